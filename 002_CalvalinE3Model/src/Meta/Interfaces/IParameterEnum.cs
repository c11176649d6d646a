using Calvalin.E3.Model.Base.Interface;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Definition of enum value.
    /// </summary>
    public interface IParameterEnum : IModelClassElement
    {
        /// <summary>
        /// Untyped value for the enum.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// False for enum values that can be read back but are not offered to the user for
        /// selection.
        /// </summary>
        bool IsSelectable { get; }
    }

    /// <summary>
    /// Definition of typed enum value.
    /// </summary>
    public interface IParameterEnum<out T> : IParameterEnum
    {
        /// <summary>
        /// Typed value.
        /// </summary>
        T Value { get; }
    }
}
