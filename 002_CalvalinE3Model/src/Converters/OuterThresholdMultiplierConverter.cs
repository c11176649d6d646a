/*
 * Maps an outer threshold multiplier enum onto the NLR_COMPARATOR_CONTROL bitfield, where DISABLE
 * stays DISABLE and any other value becomes ENABLE. Reading back, DISABLE or a missing field gives
 * DISABLE and anything else gives X2, so values other than DISABLE and X2 do not round-trip.
 */
using System;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class OuterThresholdMultiplierConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            parameter.SetBitFieldEnumValue("NLR_COMPARATOR_CONTROL", "DISABLE".Equals(parameter.GetEnumValue()) ? "DISABLE" : "ENABLE");
        }

        public void FromFields(IConverterParameterData parameter)
        {
            var nlrCtrl = parameter.GetBitFields("NLR_COMPARATOR_CONTROL").MaybeFirst().Bind(bf => bf.GetEnumValue()).FromMaybe("DISABLE");
            parameter.SetEnumValue("DISABLE".Equals(nlrCtrl) ? "DISABLE" : "X2");
        }
    }
}
