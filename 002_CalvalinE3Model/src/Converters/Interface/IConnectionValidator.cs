/*
 * Declares a single check run against a whole connection.
 */
using Calvalin.E3.Model.Model.Interfaces;

// ReSharper disable InconsistentNaming
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IConnectionValidator
    {
        void Validate(IConnection connection);
    }
}
