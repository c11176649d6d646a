/*
 * Converts between a regulator's frequency-domain form and the analog component values that build
 * it. The frequency-domain form is four zero/pole frequencies in kHz and a gain in dB, kept in a
 * ParameterObject. The component values are resistances in kΩ and capacitances in nF, kept as
 * fields. ToFields turns the coefficients into SI units (rad/s, linear gain, ohms) and passes them
 * to Conversion.RegulatorCoefficientsToAnalogComponents, then writes R1, R3 and C1–C3 back in
 * display units. FromFields runs the mirror path through
 * Conversion.AnalogComponentsToRegulatorCoefficients. It also derives a divider resistor from VOUT
 * and REFERENCE_VOLTAGE and passes HIDDEN_GAIN through unchanged.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System;
using System.Linq;
using Math = System.Math;

namespace Calvalin.E3.Model.Converters
{
    internal class AnalogRegulatorConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            var coefficients = parameter.Cast<ParameterObject>().Value;

            double natFreq1 = coefficients.GetDoubleValue("NATURAL_FREQUENCY_ZERO_1");
            double natFreq2 = coefficients.GetDoubleValue("NATURAL_FREQUENCY_ZERO_2");
            double natFreq3 = coefficients.GetDoubleValue("NATURAL_FREQUENCY_POLE_2");
            double natFreq4 = coefficients.GetDoubleValue("NATURAL_FREQUENCY_POLE_3");
            double gain = coefficients.GetDoubleValue("GAIN");

            // The field is held in kΩ and used in ohms; a missing field reads as 0.
            double r4 = parameter.GetFieldValue<double>("REGULATOR_RESISTANCE_2").FromMaybe(0) * 1000.0;

            // Treats the stored frequency as kHz, so 1.0 becomes 2π·1000 ≈ 6283.2 rad/s.
            Func<double, double> hzToRad = x => 2 * Math.PI * 1000.0 * x;

            natFreq1 = hzToRad(natFreq1);
            natFreq2 = hzToRad(natFreq2);
            natFreq3 = hzToRad(natFreq3);
            natFreq4 = hzToRad(natFreq4);
            // Turns decibels into a linear amplitude ratio, e.g. 20 dB gives 10.
            gain = Math.Pow(10.0, gain / 20.0);

            var rc = new RegulatorCoefficients(natFreq1, natFreq2, natFreq3, natFreq4, 1.0, gain);
            var components = Conversion.RegulatorCoefficientsToAnalogComponents(rc, r4);

            // Component values come back in ohms and farads and are stored as kΩ and nF, the
            // inverse of the scaling in FromFields.
            parameter.SetFieldValue<double>("REGULATOR_RESISTANCE_1", components.R1 * 0.001);
            parameter.SetFieldValue<double>("REGULATOR_RESISTANCE_3", components.R3 * 0.001);
            parameter.SetFieldValue<double>("REGULATOR_CAPACITANCE_1", components.C1 * 1E+09);
            parameter.SetFieldValue<double>("REGULATOR_CAPACITANCE_2", components.C2 * 1E+09);
            parameter.SetFieldValue<double>("REGULATOR_CAPACITANCE_3", components.C3 * 1E+09);
        }

        public void FromFields(IConverterParameterData parameter)
        {
            Func<string, double> getValue = x => parameter.GetFieldValue<double>(x).FromMaybe(0.0);

            double vout = getValue("VOUT");
            double vref = getValue("REFERENCE_VOLTAGE");
            double r4 = getValue("REGULATOR_RESISTANCE_2") * 1000.0;

            //compute r2
            double voutVref = vref / vout;
            // Divider resistor from the ratio of VREF to VOUT, e.g. VREF 0.6 and VOUT 1.2 give a
            // ratio of 0.5 and r2 equal to r4. A missing VOUT reads as 0 and makes the ratio
            // infinite.
            double r2 = r4 * voutVref / (1.0 - voutVref);

            double hiddenGain = getValue("HIDDEN_GAIN");

            // Stored kΩ and nF values are brought to ohms and farads before conversion.
            double r1 = getValue("REGULATOR_RESISTANCE_1") * 1000.0;
            double r3 = getValue("REGULATOR_RESISTANCE_3") * 1000.0;
            double c1 = getValue("REGULATOR_CAPACITANCE_1") * 0.000000001;
            double c2 = getValue("REGULATOR_CAPACITANCE_2") * 0.000000001;
            double c3 = getValue("REGULATOR_CAPACITANCE_3") * 0.000000001;

            // REGULATOR_RESISTANCE_2 fills the second resistor slot here, matching the r4 argument
            // used by ToFields.
            var comp = new AnalogComponents(r1, r4, r3, c1, c2, c3);
            RegulatorCoefficients rc = Conversion.AnalogComponentsToRegulatorCoefficients(comp);

            // Inverse of the kHz-to-rad/s scaling in ToFields.
            Func<double, double> radToHz = x => x / (2 * Math.PI * 1000.0);

            ParameterObject po = new ParameterObject();

            // SetValue returns the updated object, so each result is kept in po for the next call.
            po = po.SetValue("NATURAL_FREQUENCY_ZERO_1", radToHz(rc.Z1));
            po = po.SetValue("NATURAL_FREQUENCY_ZERO_2", radToHz(rc.Z2));
            po = po.SetValue("NATURAL_FREQUENCY_POLE_2", radToHz(rc.P1));
            po = po.SetValue("NATURAL_FREQUENCY_POLE_3", radToHz(rc.P2));
            // Linear gain back to decibels, e.g. 10 gives 20 dB.
            po = po.SetValue("GAIN", 20 * Math.Log10(rc.G));
            po = po.SetValue("REGULATOR_RESISTANCE_4", r2);
            po = po.SetValue("HIDDEN_GAIN", hiddenGain);

            // Replaces the whole coefficient object rather than merging into the old one.
            parameter.Cast<ParameterObject>().Value = po;
        }
    }
}
