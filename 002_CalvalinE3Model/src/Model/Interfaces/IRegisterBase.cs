/*
 * State shared by registers and memory registers: byte-array values, user-configured and default
 * values, pin-strap defaults, lock and read-only flags, and a value read with masks.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IRegisterBase : IValidationElement
    {
        IRegisterClassBase BaseModelClass { get; }

        int Length { get; }

        bool IsReadonly { get; set; }

        bool Locked { get; }

        bool UserConfigured { get; }

        /// <summary>
        /// IsUserConfigured leaves volatile bit fields out by default, while GetValue keeps them in
        /// by default.
        /// </summary>
        bool IsUserConfigured(bool excludeVolatileBFs = true);

        void Unset();

        byte[] Value { get; set; }

        Maybe<byte[]> UserConfiguredValue { get; set; }

        IRegisterValue GetValue(bool excludeVolatileBFs = false);

        bool HasDefaultValue { get; }       //default value exists for register

        byte[] DefaultValue { get; }        //default value unless overridden by Pin Strap

        bool HasValue { get; }

        byte[] PinStrapDefaultValue { get; set; }

        bool IsPinStrapDependent { get; }
    }
}
