using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IFieldClass : IModelClassElement
    {
        /// <summary>
        /// Check if the specific field can be converted to the current field type.
        /// </summary>
        /// <param name="element">The field to be converted.</param>
        /// <returns>Return true in case the field can be converted, otherwise false.</returns>
        bool IsConvertible(IField element);
    }
}
