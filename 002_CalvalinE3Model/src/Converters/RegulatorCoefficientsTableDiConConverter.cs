/*
 * Converts between a PID coefficient set (KP, KI, KD) in the parameter's object value and three
 * DiCon PID tap bit fields, using the TC field (0 when absent) in both directions. ToFields
 * encodes the coefficients into the taps. FromFields decodes the taps into a fresh object and
 * keeps the old value when the conversion throws ArgumentException.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using static Calvalin.E3.Model.Converters.DefaultConverter;
using static Calvalin.E3.Model.Utils.ConverterParameterDataExtensions;

namespace Calvalin.E3.Model.Converters
{
    public class RegulatorCoefficientsTableDiConConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData p)
        {
            var tc = p.GetFieldValue<double>("TC").FromMaybe(0);
            var coeffSet = GetCoeffSet(p);
            // Exceptions from this conversion are not caught, so they reach the caller.
            var pt = Conversion.CoeffSetToDiConPids(tc, coeffSet);
            SetDiConPidTaps(p, pt);
        }

        public void FromFields(IConverterParameterData p)
        {
            var tc = p.GetFieldValue<double>("TC").FromMaybe(0);

            try
            {
                // If this throws ArgumentException, the empty catch skips the assignment and the
                // existing coefficients stay.
                var coeffSet = Conversion.DiConPidTapsToCoeffSet(tc, GetPidTaps(p));
                // SetValue returns the updated object, so each call reassigns pd.
                var pd = new ParameterObject();
                pd = pd.SetValue("PID_COEFF_KP", coeffSet.P);
                pd = pd.SetValue("PID_COEFF_KI", coeffSet.I);
                pd = pd.SetValue("PID_COEFF_KD", coeffSet.D);
                p.Cast<ParameterObject>().Value = pd;
            }
            catch (System.ArgumentException)
            {
            }
        }

        private static DiConPids GetPidTaps(IConverterParameterData p)
        {
            var c1Pd = GetValueFromBitField(p, "PID_C1_PD");
            var c1F = GetValueFromBitField(p, "PID_C1_F");
            var c3 = GetValueFromBitField(p, "PID_C3");
            return new DiConPids(c1Pd, c1F, c3);
        }

        private static PidCoeffSet GetCoeffSet(IConverterParameterData p)
        {
            var parameterObject = p.Cast<ParameterObject>().Value;
            var kp = parameterObject.GetDoubleValue("PID_COEFF_KP");
            var ki = parameterObject.GetDoubleValue("PID_COEFF_KI");
            var kd = parameterObject.GetDoubleValue("PID_COEFF_KD");
            return new PidCoeffSet(kp, ki, kd);
        }

        /// <summary>
        /// The read path asks GetBitFields for the name, but this write path filters all bit fields
        /// by ModelClassName. It also encodes the value as an unsigned integer sized by the model
        /// class Length, so reads and writes pass through different encoders.
        /// </summary>
        private static void SetValueToBitField(IConverterParameterData p, string bfn, int value)
        {
            foreach (var f in p.GetBitFields().Where(bf => bf.ModelClassName.Equals(bfn)))
            {
                f.Value = Conversion.UnsignedInteger(value, f.ModelClass.Length);
            }
        }

        private static void SetDiConPidTaps(IConverterParameterData p, DiConPids pt)
        {
            SetValueToBitField(p, "PID_C1_PD", pt.C1Pd);
            SetValueToBitField(p, "PID_C1_F", pt.C1F);
            SetValueToBitField(p, "PID_C3", pt.C3);
        }

        /// <summary>
        /// Only the first matching bit field is decoded and truncated to int. The result is 0 when
        /// no field has this name.
        /// </summary>
        private static int GetValueFromBitField(IConverterParameterData p, string bfn)
        {
            return p.GetBitFields(bfn)
                .Select(bf => (int)FromBitFieldValue(bf.ModelClass, bf.Value))
                .FirstOrDefault();
        }
    }
}
