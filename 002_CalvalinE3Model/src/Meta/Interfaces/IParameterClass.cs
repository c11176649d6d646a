using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Describes a parameter type; instances are created against a model and map onto fields
    /// through the parameter converter.
    /// </summary>
    public interface IParameterClass : IModelClassElement<IParameter>, IParameterClassBase, IFieldClass
    {
        /// <summary>
        /// Who owns/sponsors this parameter class. This should be the most specific owner, e.g. for GEN1 ZilkerlLabs
        /// the owner reported here should be ZilkerLabs or TPS53676.
        /// Do not use this for product related checks. The names of parameters need to be consistent
        /// over all products, if a parameter from one product appears in another one, do not use them
        /// to display different things.
        /// 
        /// The sole purpose of this is to detect definitions/fragments which work on parameters in a vendor
        /// specific manner.
        /// </summary>
        IProduct Product { get; }

        /// <summary>
        /// Names of the fields that this parameter is built from.
        /// </summary>
        List<string> Fields { get; }

        /// <summary>
        /// Translates between the parameter value and its underlying fields.
        /// </summary>
        IParameterConverter ParameterConverter { get; }

        IParameter CreateInstance(IModel context);

        /// <summary>
        /// Tells whether the given parameter was created from this class.
        /// </summary>
        bool IsInstance(IParameter parameter);

        /// <summary>
        /// Initial lock state for the fields of a new instance; compare
        /// IConverterParameterData.LocksFields.
        /// </summary>
        bool DefaultLocksFields { get; }
    }

    /// <summary>
    /// Type, unit, enum and range information shared by parameter classes.
    /// </summary>
    public interface IParameterClassBase : IModelClassElement
    {
        Utils.ParameterType ParameterType { get; }

        string Unit { get; }

        /// <summary>
        /// Will correspond to PARAMETER/@read_only.
        /// Indicates if a field in a parameter should be in read or read/write mode as default.
        /// </summary>
        bool DefaultReadOnly { get; }

        IClassComposite<IParameterEnum> ParameterEnums { get; }

        /// <summary>
        /// Returns an empty Maybe when no default exists; T must match the parameter's value type.
        /// </summary>
        Maybe<T> GetDefaultValue<T>();

        Maybe<T> GetMinValue<T>();

        Maybe<T> GetMaxValue<T>();

        /// <summary>
        /// Looks up an enum value by name among ParameterEnums.
        /// </summary>
        bool HasEnum(string name);
    }
}
