/*
 * Converts between a parameter that holds regulator coefficients in a ParameterObject (two natural
 * frequencies, damping and gain) and three PID tap bit fields. Both directions use the switching
 * frequency decoded from FREQUENCY_SWITCH. A key suffix taken from the parameter name chooses
 * which coefficient set is read and written. ToFields turns coefficients into taps, FromFields
 * turns taps into coefficients, and Validate tries both directions and records argument or
 * arithmetic failures as a validation error on the parameter.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;


namespace Calvalin.E3.Model.Converters
{
    [WorkbenchExport(typeof(IParameterBidirectionalConverter), "RegulatorCoefficientsConverter", "V1.0")]
    [WorkbenchExport(typeof(IParameterToFieldsConverter), "RegulatorCoefficientsConverter", "V1.0")]
    [WorkbenchExport(typeof(IParameterFromFieldsConverter), "RegulatorCoefficientsConverter", "V1.0")]
    [WorkbenchExport(typeof(IParameterValidator), "RegulatorCoefficientsConverter", "V1.0")]
    public class RegulatorCoefficientsConverter :
        IParameterBidirectionalConverter,
        IParameterToFieldsConverter,
        IParameterFromFieldsConverter,
        IParameterValidator
    {
        private static PidTaps GetPidTaps(IConverterParameterData p)
        {
            // Each tap's raw bytes are decoded with Conversion.Pid; ToFields passes the computed
            // taps through Conversion.Pid to get the values it writes back.
            var a = Conversion.Pid(p.GetField<byte[]>("TAP_A").Value.Value);
            var b = Conversion.Pid(p.GetField<byte[]>("TAP_B").Value.Value);
            var c = Conversion.Pid(p.GetField<byte[]>("TAP_C").Value.Value);

            return new PidTaps(a, b, c);
        }

        /// <summary>
        /// The trailing number of the parameter name selects the coefficient set: a name ending in
        /// 0 uses the plain keys, one ending in 2 keys ending in _2. A name without a numeric
        /// suffix makes the conversion throw.
        /// </summary>
        private static string KeySuffix(IConverterParameterData p)
        {
            var n = Convert.ToInt32(p.ModelClass.Name.Split('_').Last());
            return n == 0 ? "" : "_" + n;
        }

        internal static RegulatorCoefficients GetRegulatorCoefficients(IConverterParameterData p)
        {
            var ns = KeySuffix(p);
            var po = p.Cast<ParameterObject>().Value;
            // With suffix "_2" the keys read are NATURAL_FREQUENCY_1_2, NATURAL_FREQUENCY_2_2,
            // DAMPING_2 and GAIN_2; with an empty suffix they are the plain names.
            var z1 = po.GetDoubleValue("NATURAL_FREQUENCY_1" + ns);
            var z2 = po.GetDoubleValue("NATURAL_FREQUENCY_2" + ns);
            var d = po.GetDoubleValue("DAMPING" + ns);
            var g = po.GetDoubleValue("GAIN" + ns);
            return new RegulatorCoefficients(z1, z2, d, g);
        }

        /// <inheritdoc />
        public void ToFields(IConverterParameterData p)
        {
            // The switching frequency is decoded linearly from the raw FREQUENCY_SWITCH bytes, and
            // the coefficient-to-tap conversion needs it.
            var f = Conversion.Linear(p.GetField<byte[]>("FREQUENCY_SWITCH").Value.Value);
            var rc = GetRegulatorCoefficients(p);
            var taps = Conversion.RegulatorCoefficientsToPidTaps(f, rc);

            p.SetBitFieldValue("TAP_A", Conversion.Pid(taps.A));
            p.SetBitFieldValue("TAP_B", Conversion.Pid(taps.B));
            p.SetBitFieldValue("TAP_C", Conversion.Pid(taps.C));
        }

        /// <inheritdoc />
        public void FromFields(IConverterParameterData p)
        {
            var f = Conversion.Linear(p.GetField<byte[]>("FREQUENCY_SWITCH").Value.Value);
            // If the taps cannot be turned into coefficients, the ArgumentException is caught and
            // the parameter keeps its previous value.
            try
            {
                var rc = Conversion.PidTapsToRegulatorCoefficients(f, GetPidTaps(p));
                // A fresh object replaces the whole value, so afterwards it holds only the four
                // keys for this suffix.
                var po = new ParameterObject();
                // Keys are written with the same suffix that GetRegulatorCoefficients reads.
                var ns = KeySuffix(p);
                po = po.SetValue("NATURAL_FREQUENCY_1" + ns, rc.Z1);
                po = po.SetValue("NATURAL_FREQUENCY_2" + ns, rc.Z2);
                po = po.SetValue("DAMPING" + ns, rc.D);
                po = po.SetValue("GAIN" + ns, rc.G);
                p.Cast<ParameterObject>().Value = po;
            }
            catch (ArgumentException)
            {
            }
        }

        /// <inheritdoc />
        public void Validate(IParameter p)
        {
            // The frequency is read before the try block, so a failure while reading it is not
            // turned into a validation error.
            var f = Conversion.Linear(p.GetFieldValue<byte[]>("FREQUENCY_SWITCH").Value);
            try
            {
                // Wraps the parameter in converter data so that the same tap and coefficient
                // getters used by ToFields and FromFields can be reused.
                var cf = new ConverterParameterData<ParameterObject>((IParameter<ParameterObject>) p,
                    new ConverterBehaviorConstructor());

                // Check if PID taps can be converted to regulator coefficients
                Conversion.PidTapsToRegulatorCoefficients(f, GetPidTaps(cf));

                // Check if regulator coefficients can be converted to PID taps
                var rc = GetRegulatorCoefficients(cf);
                Conversion.RegulatorCoefficientsToPidTaps(f, rc);
            }
            catch (ArgumentException ex)
            {
                // Both caught exception kinds record their message on the parameter; any other
                // exception propagates to the caller.
                ValidationError.Set(p, ex.Message);
            }
            catch (ArithmeticException ex)
            {
                ValidationError.Set(p, ex.Message);
            }
        }
    }
}
