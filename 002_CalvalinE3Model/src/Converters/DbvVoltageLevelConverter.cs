using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /*
     * DBV VOLTAGE LEVELS are only written to the fields once DBV is enabled (DYNAMIC_BUS_VOLTAGE_ENABLED)
     */
    internal class DbvVoltageLevelConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData p)
        {
            var c = p.RailFunction.GetParameter<bool>("DYNAMIC_BUS_VOLTAGE_ENABLED");
            // An absent or unset enable parameter counts as disabled.
            if (c.Bind(ep => ep.MValue).FromMaybe(false))
                DefaultConverter.Instance.ToFields(p);
        }

        public void FromFields(IConverterParameterData p)
        {
            DefaultConverter.Instance.FromFields(p);
        }
    }
}
