using Calvalin.E3.Model.Base.Interface;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Ownership and access flags shared by register classes, plus hex conversion helpers.
    /// </summary>
    public interface IRegisterClassBase : IModelClassElement
    {
        /// <summary>
        /// Who owns/sponsors this register class. This should be the most specific owner, e.g. for GEN1K ZilkerLabs
        /// the owner reported here should be ZilkerLabs and for GEN1K TPS the owner should be TPS53676.
        /// Do not use this for product related checks. The names of parameters need to be consistent
        /// over all products, if a parameter from one product appears in another one, do not use them
        /// to display different things.
        /// 
        /// The sole purpose of this is to detect definitions/fragments which work on parameters in a vendor
        /// specific manner.
        /// </summary>
        IProduct Product { get; }

        /// <summary>
        /// A read-only register is not written to the device.
        /// </summary>
        bool IsReadonly { get; }

        /// <summary>
        /// A volatile value can change on the device, so a cached copy may be out of date.
        /// </summary>
        bool IsVolatile { get; }
        bool IsUnitSpecific { get; }
        bool IsHidden { get; }

        IEnumerable<IBitFieldClassBase> GetBaseBitFieldClasses();

        /// <summary>
        /// ParseHexString and ToHexString convert between hex text and the register's raw bytes.
        /// </summary>
        byte[] ParseHexString(string hexString);
        string ToHexString(byte[] bytes);
        /// <summary>
        /// Trims a raw value.
        /// </summary>
        byte[] Trim(byte[] value);
    }
}
