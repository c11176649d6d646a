/*
 * Converts a regulator description (two natural frequencies, gain and damping held in a
 * ParameterObject) to and from the KP, KI and KD register bit fields. Validate checks that the
 * registers survive conversion both ways. Each direction passes through an intermediate PID
 * coefficient set. Each also takes the SAMPLING_FREQUENCY field (0 when absent) and the LP_PRE_2
 * filter register as extra inputs.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
    public class RegulatorCoefficientsShastaConverter : IParameterBidirectionalConverter, IParameterValidator
    {
        /// <summary>
        /// Path is regulator coefficients → PID set → register integers → bit fields. Nothing is
        /// caught here, so a failure inside the conversions reaches the caller before any bit field
        /// is written.
        /// </summary>
        public void ToFields(IConverterParameterData p)
        {
            var samplingFrequency = p.GetFieldValue<double>("SAMPLING_FREQUENCY").FromMaybe(0.0);
            var regulatorCoeffs = GetRegulatorCoefficients(p);
            var Lp2FilterCoeff = GetLp2FilterCoeff(p);

            var pidCoeffSetComposite
                = Conversion.RegulatorCoeffsToShastaPidCoeffSet(samplingFrequency, regulatorCoeffs, Lp2FilterCoeff);
            var shastaRegisterCoeffs = Conversion.PidCoeffSetToShastaRegisterCoeffs(pidCoeffSetComposite);
            SetRegisterCoeffs(p, shastaRegisterCoeffs);
        }

        public void FromFields(IConverterParameterData p)
        {
            // An ArgumentException from any conversion step leaves the parameter's value as it
            // was.
            try
            {
                var samplingFrequency = p.GetFieldValue<double>("SAMPLING_FREQUENCY").FromMaybe(0.0);
                var pidCoeffSet = Conversion.ShastaRegisterCoeffsToPidCoeffSet(GetShastaRegisterCoeffs(p));
                var Lp2FilterCoeff = GetLp2FilterCoeff(p);

                var regulatorCoefficients
                    = Conversion.ShastaPidCoeffSetToRegulatorCoeffs(samplingFrequency, pidCoeffSet, Lp2FilterCoeff);

                var po = new ParameterObject();
                // Output keys take an _ACTUAL suffix when the class name ends with one, so the
                // _ACTUAL parameter receives suffixed keys.
                var suffix = p.ModelClass.Name.EndsWith("_ACTUAL") ? "_ACTUAL" : "";
                po = po.SetValue("NATURAL_FREQUENCY_1" + suffix, regulatorCoefficients.Z1);
                po = po.SetValue("NATURAL_FREQUENCY_2" + suffix, regulatorCoefficients.Z2);
                po = po.SetValue("GAIN" + suffix, regulatorCoefficients.G);
                po = po.SetValue("DAMPING" + suffix, regulatorCoefficients.D);

                p.Cast<ParameterObject>().Value = po;
            }
            catch (ArgumentException)
            {
                // Conversion is not valid
            }
        }

        /// <summary>
        /// Runs the full register → regulator → register round trip and discards the result; only
        /// whether a step throws matters. ArgumentException and ArithmeticException messages become
        /// the validation error. Any other exception propagates, including the cast failing when p
        /// is not an IParameter&lt;ParameterObject&gt;.
        /// </summary>
        public void Validate(IParameter p)
        {
            try
            {
                var samplingFrequency = p.GetFieldValue<double>("SAMPLING_FREQUENCY").FromMaybe(0.0);
                var parameter = new ConverterParameterData<ParameterObject>(
                    (IParameter<ParameterObject>)p, new ConverterBehaviorConstructor());
                var pidCoeffSet
                    = Conversion.ShastaRegisterCoeffsToPidCoeffSet(GetShastaRegisterCoeffs(parameter));
                var Lp2FilterCoeff = GetLp2FilterCoeff(parameter);

                var regulatorCoefficients
                    = Conversion.ShastaPidCoeffSetToRegulatorCoeffs(samplingFrequency, pidCoeffSet, Lp2FilterCoeff);

                Conversion.PidCoeffSetToShastaRegisterCoeffs(Conversion.RegulatorCoeffsToShastaPidCoeffSet
                    (samplingFrequency, regulatorCoefficients, Lp2FilterCoeff));
            }
            catch (ArgumentException aex)
            {
                ValidationError.Set(p, aex.Message);
                return;
            }
            catch (ArithmeticException arex)
            {
                ValidationError.Set(p, arex.Message);
                return;
            }
        }

        /// <summary>
        /// The filter coefficient comes from the LP_PRE_2 register, not from this parameter's
        /// value, and is converted with fixed arguments.
        /// </summary>
        private double GetLp2FilterCoeff(IConverterParameterData p)
        {
            var composite = GetValueFromBitField(p, "LP_PRE_2");
            return Conversion.ShastaRegisterCoeffToPidCoeff(composite, 3, 3, -13);
        }

        private static ShastaRegisterCoeffs GetShastaRegisterCoeffs(IConverterParameterData p)
        {
            var Kp = GetValueFromBitField(p, "KP");
            var Ki = GetValueFromBitField(p, "KI");
            var Kd = GetValueFromBitField(p, "KD");
            return new ShastaRegisterCoeffs(Kp, Ki, Kd);
        }

        private static void SetRegisterCoeffs(IConverterParameterData p, ShastaRegisterCoeffs coeffs)
        {
            SetValueToBitField(p, "KP", coeffs.Kp);
            SetValueToBitField(p, "KI", coeffs.Ki);
            SetValueToBitField(p, "KD", coeffs.Kd);
        }

        private static RegulatorCoefficients GetRegulatorCoefficients(IConverterParameterData p)
        {
            var parameterObj = p.Cast<ParameterObject>().Value;

            var Z1 = parameterObj.GetDoubleValue("NATURAL_FREQUENCY_1");
            var Z2 = parameterObj.GetDoubleValue("NATURAL_FREQUENCY_2");
            var G = parameterObj.GetDoubleValue("GAIN");
            var D = parameterObj.GetDoubleValue("DAMPING");

            // Only Z1, Z2, damping and gain come from the object, read without any _ACTUAL suffix;
            // the two other coefficient slots are passed as 0.
            return new RegulatorCoefficients(Z1, Z2, 0, 0, D, G);
        }

        /// <summary>
        /// Writes the same value to every bit field with that name; nothing happens if there is
        /// none.
        /// </summary>
        private static void SetValueToBitField(IConverterParameterData p, string bfn, int value)
        {
            var dataPorts = p.GetBitFields(bfn);
            foreach (var dataPort in dataPorts)
            {
                dataPort.Value = DefaultConverter.ToBitFieldValue(dataPort.ModelClass, value);
            }
        }

        /// <summary>
        /// Reads only the first bit field with the name, as an int. With no matching field the
        /// result is 0, which then flows into the conversions like a real register value.
        /// </summary>
        private static int GetValueFromBitField(IConverterParameterData p, string bfn)
        {
            var bfs = p.GetBitFields(bfn);
            return bfs
                .Select(bf => (int)DefaultConverter.FromBitFieldValue(bf.ModelClass, bf.Value))
                .FirstOrDefault();
        }
    }
}
