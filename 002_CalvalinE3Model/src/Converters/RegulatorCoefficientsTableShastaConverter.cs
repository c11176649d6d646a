/*
 * Converts a table of PID coefficients (PID_COEFF_KP, _KI and _KD in a ParameterObject) to and
 * from the KP, KI and KD register bit fields. No sampling frequency or filter coefficient is
 * involved. ToFields converts the set to register integers and writes them. FromFields reads the
 * registers back and rebuilds the object, suffixing keys with _ACTUAL when the class name carries
 * it.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Model.Interfaces;
using System;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
    public class RegulatorCoefficientsTableShastaConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData p)
        {
            var shastaRegisterCoeffs = Conversion.PidCoeffSetToShastaRegisterCoeffs(GetPidCoeffSet(p));
            SetShastaRegisterCoeffs(p, shastaRegisterCoeffs);
        }

        public void FromFields(IConverterParameterData p)
        {
            // An ArgumentException from the conversion leaves the parameter value unchanged.
            try
            {
                var pidCoeffSet
                    = Conversion.ShastaRegisterCoeffsToPidCoeffSet(GetShastaRegisterCoeffs(p));

                var po = new ParameterObject();
                var suffix = p.ModelClass.Name.EndsWith("_ACTUAL") ? "_ACTUAL" : "";
                po = po.SetValue("PID_COEFF_KP" + suffix, pidCoeffSet.P); // P
                po = po.SetValue("PID_COEFF_KI" + suffix, pidCoeffSet.I); // I
                po = po.SetValue("PID_COEFF_KD" + suffix, pidCoeffSet.D); // D

                p.Cast<ParameterObject>().Value = po;
            }
            catch (ArgumentException)
            {
                // Conversion is not valid
            }
        }

        /// <summary>
        /// Keys are read without the _ACTUAL suffix that FromFields may add.
        /// </summary>
        private static PidCoeffSet GetPidCoeffSet(IConverterParameterData p)
        {
            var po = p.Cast<ParameterObject>().Value;

            var P = po.GetDoubleValue("PID_COEFF_KP");
            var I = po.GetDoubleValue("PID_COEFF_KI");
            var D = po.GetDoubleValue("PID_COEFF_KD");

            return new PidCoeffSet(P, I, D);
        }

        private static void SetShastaRegisterCoeffs(IConverterParameterData p, ShastaRegisterCoeffs coeffs)
        {
            SetValueToBitField(p, "KP", coeffs.Kp);
            SetValueToBitField(p, "KI", coeffs.Ki);
            SetValueToBitField(p, "KD", coeffs.Kd);
        }

        /// <summary>
        /// Selects fields by ModelClassName across all bit fields and encodes with
        /// Conversion.UnsignedInteger sized to each field's length. This differs from the reader
        /// below; every match is written.
        /// </summary>
        private static void SetValueToBitField(IConverterParameterData p, string bfn, int value)
        {
            foreach (var dataPort in p.GetBitFields().Where(bf => bf.ModelClassName.Equals(bfn)))
            {
                dataPort.Value = Conversion.UnsignedInteger(value, dataPort.ModelClass.Length);
            }
        }

        private static ShastaRegisterCoeffs GetShastaRegisterCoeffs(IConverterParameterData p)
        {
            var Kp = GetValueFromBitField(p, "KP");
            var Ki = GetValueFromBitField(p, "KI");
            var Kd = GetValueFromBitField(p, "KD");
            return new ShastaRegisterCoeffs(Kp, Ki, Kd);
        }

        /// <summary>
        /// First matching field as an int, or 0 when none exists.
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
