/*
 * Declares the step that fills a parameter's data from its fields.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IParameterFromFieldsConverter
    {
        void FromFields(IConverterParameterData parameter);
    }
}
