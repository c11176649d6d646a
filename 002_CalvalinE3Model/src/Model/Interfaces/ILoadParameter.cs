/*
 * Defines load parameters in two layers. The untyped ILoadParameter has value state, a read-only
 * switch and enum operations. The typed ILoadParameter<T> adds default, user-configured and
 * current values and looks up an enum value by name.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ILoadParameter: IModelClassifier<ILoadParameterClass>, IParameterBase, IValidationElement
    {
        string ModelClassName { get; }
        bool HasValue { get; }
        bool UserConfigured { get; }
        void Unset();
        /// <summary>
        /// Unlike IParameter.SetReadOnly, this takes only the flag and no reason.
        /// </summary>
        void SetReadOnly(bool readOnly = true);
        Maybe<IParameterEnum> GetEnum();
        bool IsEnumValue(string name);
        /// <summary>
        /// The params overload takes several names in one call.
        /// </summary>
        bool IsEnumValue(params string[] name);
        void SetEnumValue(string name);
        void TryCopyValuesFrom(ILoadParameter other);
    }

    public interface ILoadParameter<T> : ILoadParameter, IParameterBase<T>
    {
        Maybe<T> DefaultValue { get; }

        Maybe<T> UserConfiguredValue { get; set; }

        T Value { get; set; }

        Maybe<T> MValue { get; }

        Maybe<T> GetEnumValue(string name);
    }
}
