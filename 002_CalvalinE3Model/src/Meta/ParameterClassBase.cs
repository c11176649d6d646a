/*
 * Holds the settings shared by parameter classes: type, unit, converter and default flags. The
 * typed default, minimum and maximum values are stored through the inherited Get and Set, keyed by
 * the marker interfaces IDefaultValue, IMinValue and IMaxValue. Subclasses supply the enum
 * composite that HasEnum searches.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
namespace Calvalin.E3.Model.Meta
{
    public abstract class ParameterClassBase : ModelClassElement, IParameterClassBase
    {
        protected ParameterClassBase( IModelClass root )
            : base( root )
        {
        }

        public abstract IClassComposite<IParameterEnum> ParameterEnums { get; }

        public IParameterConverter ParameterConverter { get; set; }

        public ParameterType ParameterType { get; set; }

        public string Unit { get; set; }

        public bool DefaultLocksFields { get; set; }

        public bool DefaultReadOnly { get; set; }

        /// <summary>
        /// The result is wrapped in Maybe rather than returned as a bare T, and the same pattern is
        /// used for the minimum and maximum getters.
        /// </summary>
        public Maybe<T> GetDefaultValue<T>()
        {
            return Get<IDefaultValue, T>();
        }

        public void SetDefaultValue<T>( T value )
        {
            Set<IDefaultValue, T>( value );
        }

        public Maybe<T> GetMinValue<T>()
        {
            return Get<IMinValue, T>();
        }

        public void SetMinValue<T>( T value )
        {
            Set<IMinValue, T>( value );
        }

        public Maybe<T> GetMaxValue<T>()
        {
            return Get<IMaxValue, T>();
        }

        public void SetMaxValue<T>( T value )
        {
            Set<IMaxValue, T>( value );
        }

        /// <summary>
        /// The match on Name is ordinal and case-sensitive. With enums named "Low" and "High",
        /// HasEnum("low") returns false.
        /// </summary>
        public bool HasEnum( string name )
        {
            return ParameterEnums.Any( e => string.Equals( name, e.Name ) );
        }
    }
}
