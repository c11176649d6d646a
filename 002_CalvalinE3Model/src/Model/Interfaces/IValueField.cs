using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Represents a typed value with associated default value
    /// Types: bool, byte[], enum, numeric types
    /// </summary>
    public interface IValueField: IModelClassifier<IValueFieldClass>, IField, IValidationElement
    {
        // this maybe conversion should be done elsewhere, but is conveniently available
        Maybe<string> TextualUserConfiguredValue { get; }
        /// <summary>
        /// Textual values are empty when no value of that kind is set.
        /// </summary>
        Maybe<string> TextualDefaultValue { get; }

        /// <summary>
        /// Parses text into the value type; the text must be in the form the type accepts.
        /// </summary>
        void ParseUserConfiguredValue(string text);
        void ParseDefaultValue(string text);
    }

    /// <summary>
    /// Represents a typed value with associated default value
    /// Types: bool, byte[], enum, numeric types
    /// </summary>
    public interface IValueField<T> : IValueField, IField<T>
    {
        /// <summary>
        /// An empty Maybe clears the default.
        /// </summary>
        void SetDefaultValue(Maybe<T> v);
    }
}
