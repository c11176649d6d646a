/*
 * Declares a single validation call on one parameter.
 */
using Calvalin.E3.Model.Model.Interfaces;

// ReSharper disable InconsistentNaming
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IParameterValidator
    {
        void Validate(IParameter p);
    }
}
