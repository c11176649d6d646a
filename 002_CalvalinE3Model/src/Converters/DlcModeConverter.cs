/*
 * Maps a DLC mode parameter with values OFF and ON onto enum bit fields with values OFF and ONCE,
 * and back. ToFields writes the same value to every bit field. FromFields takes its value from the
 * first bit field that has one.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    class DlcModeConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData p)
        {
            switch (p.GetEnumValue())
            {
                case "OFF":
                    SetBitFieldEnumValue(p, "OFF");
                    break;
                // The parameter's ON is written to the fields as ONCE; any other parameter value
                // writes nothing.
                case "ON":
                    SetBitFieldEnumValue(p, "ONCE");
                    break;
            }
        }

        public void FromFields(IConverterParameterData p)
        {
            foreach (string e in p.GetBitFields().SelectMany(bf => bf.GetEnumValue()))
            {
                switch (e)
                {
                    case "OFF":
                        p.SetEnumValue("OFF");
                        break;
                    case "ONCE":
                        p.SetEnumValue("ON");
                        break;
                    // Any field value other than OFF or ONCE is shown as CUSTOM.
                    default:
                        p.SetEnumValue("CUSTOM");
                        break;
                }
                // Only the first field value is used; if no field has one, the parameter is left
                // as it was.
                break;
            }
        }

        private static void SetBitFieldEnumValue(IConverterParameterData p, string e)
        {
            foreach (IConverterBitFieldData bf in p.GetBitFields())
                bf.SetEnumValue(e);
        }
    }
}
