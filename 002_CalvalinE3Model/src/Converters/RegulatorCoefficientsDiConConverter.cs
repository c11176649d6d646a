/*
 * Converts between regulator coefficients in the parameter's object value (two natural frequencies
 * and a gain) and three DiCon PID bit fields, with the TC and DAMPING fields read as extra inputs.
 * ToFields encodes the coefficients into the bit fields, and FromFields decodes the bit fields
 * into a fresh object value. Validate runs both conversions without writing anything and records
 * any ArgumentException or ArithmeticException message on the parameter.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using static Calvalin.E3.Model.Converters.DefaultConverter;
using static Calvalin.E3.Model.Utils.ConverterParameterDataExtensions;
using static Calvalin.E3.Model.ValidationError;

namespace Calvalin.E3.Model.Converters
{
    public class RegulatorCoefficientsDiConConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData p)
        {
            // A missing TC field counts as 0 rather than stopping the conversion, and DAMPING uses
            // the same default throughout.
            var tc = p.GetFieldValue<double>("TC").FromMaybe(0);
            var rc = GetRegulatorCoefficients(p);
            // Nothing is caught here, so an exception from this conversion reaches the caller,
            // unlike in FromFields.
            var pt = Conversion.RegulatorCoefficientsToDiConPids(tc, rc);
            SetPids(p, pt);
        }

        public void FromFields(IConverterParameterData p)
        {
            var tc = p.GetFieldValue<double>("TC").FromMaybe(0);
            var damping = p.GetFieldValue<double>("DAMPING").FromMaybe(0);

            try
            {
                // If this throws ArgumentException, the empty catch below skips the assignment, so
                // tap values that cannot be converted leave the previous coefficients in place.
                var coefficients = Conversion.DiConPidsToRegulatorCoefficients(damping, tc, GetPids(p));
                // SetValue returns the updated object, which is why each call reassigns pd.
                var pd = new ParameterObject();

                pd = pd.SetValue("NATURAL_FREQUENCY_1", coefficients.Z1);
                pd = pd.SetValue("NATURAL_FREQUENCY_2", coefficients.Z2);
                pd = pd.SetValue("GAIN", coefficients.G);
			
                p.Cast<ParameterObject>().Value = pd;
            }
            catch (ArgumentException)
            {
            }
        }

        public void Validate(IParameter p)
        {
            var tc = p.GetFieldValue<double>("TC").FromMaybe(0);
            var damping = p.GetFieldValue<double>("DAMPING").FromMaybe(0);

            try
            {
                // The wrapper lets the helpers that take IConverterParameterData be reused here.
                // The explicit cast throws InvalidCastException if p is not an
                // IParameter<ParameterObject>, and that exception is not caught.
                var cp = new ConverterParameterData<ParameterObject>((IParameter<ParameterObject>) p, new ConverterBehaviorConstructor()); // This only reads values, does not change model value

                // The results of both directions are discarded. The first exception skips the
                // rest, so at most one message is recorded per call.
                Conversion.DiConPidsToRegulatorCoefficients(damping, tc, GetPids(cp));
                var rc = GetRegulatorCoefficients(cp);
                Conversion.RegulatorCoefficientsToDiConPids(tc, rc);
            }
            catch (ArgumentException e)
            {
                // The exception text goes to ValidationError's Set together with p.
                Set(p, e.Message);
            }
            catch (ArithmeticException e)
            {
                Set(p, e.Message);
            }
        }

        private static DiConPids GetPids(IConverterParameterData p)
        {
            var c1Pd = GetValueFromBitField(p, "PID_C1_PD");
            var c1F = GetValueFromBitField(p, "PID_C1_F");
            var c3 = GetValueFromBitField(p, "PID_C3");
            return new DiConPids(c1Pd, c1F, c3);
        }

        private static void SetPids(IConverterParameterData p, DiConPids pt)
        {
            SetValueToBitField(p, "PID_C1_PD", pt.C1Pd);
            SetValueToBitField(p, "PID_C1_F", pt.C1F);
            SetValueToBitField(p, "PID_C3", pt.C3);
        }

        private static RegulatorCoefficients GetRegulatorCoefficients(IConverterParameterData p)
        {
            var parameterObject = p.Cast<ParameterObject>().Value;
            var z1 = parameterObject.GetDoubleValue("NATURAL_FREQUENCY_1");
            var z2 = parameterObject.GetDoubleValue("NATURAL_FREQUENCY_2");
            var z = parameterObject.GetDoubleValue("GAIN");
            // DAMPING comes from a field, not from the object value. Two constructor arguments are
            // fixed at 0.
            var d = p.GetFieldValue<double>("DAMPING").FromMaybe(0);
            return new RegulatorCoefficients(z1, z2, 0, 0, d, z);
        }

        /// <summary>
        /// The value is written to every bit field with this name, each one encoded for its own
        /// model class.
        /// </summary>
        private static void SetValueToBitField(IConverterParameterData p, string bfn, int value)
        {
            foreach (var f in p.GetBitFields(bfn))
            {
                f.Value = ToBitFieldValue(f.ModelClass, value);
            }
        }

        /// <summary>
        /// Only the first bit field with this name is decoded, and the cast truncates its value to
        /// int. If no such field exists, FirstOrDefault yields 0.
        /// </summary>
        private static int GetValueFromBitField(IConverterParameterData p, string bfn)
        {
            return p.GetBitFields(bfn)
                .Select(bf => (int)FromBitFieldValue(bf.ModelClass, bf.Value))
                .FirstOrDefault();
        }
    }
}
