/*
 * Works only in the fields-to-parameter direction. It reads no fields and sets the output-current
 * parameter's default to the rail's maximum current.
 */
using System.Linq;

using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    internal class OutputCurrentBmr481Converter : IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData parameter)
        {
            SetDefaultMaxCurrent(parameter);
        }

        private static void SetDefaultMaxCurrent(IConverterParameterData parameter)
        {
            var p = parameter.Cast<double>();
            // Only the default is changed here, taken from the rail this parameter's rail function
            // belongs to.
            p.SetDefaultValue(p.RailFunction.Rail.GetMaxCurrent());
        }
    }
}
