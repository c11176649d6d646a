/*
 * Declares one step that sets read/write state on converter parameter data.
 */
using Calvalin.E3.Model.Model.Interfaces;

// ReSharper disable InconsistentNaming
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IReadWriteSetter
    {
        void SetReadWrite(IConverterParameterData parameter);
    }
}
