/*
 * Declares one optional converter step that acts on converter parameter data.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IOverridingDefaultFromFieldsConverter
    {
        void SetOverridingDefaultFromFields(IConverterParameterData parameter);
    }
}
