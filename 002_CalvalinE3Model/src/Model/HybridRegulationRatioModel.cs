using System;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model {
  /// <summary>
  /// Returns NaN instead of throwing when an input makes a divisor zero.
  /// </summary>
  public class HybridRegulationRatioModel : IHybridRegulationRatioModel {
    /// <summary>
    /// Calculates the Output Voltage (V) for this Hybrid Regulation Ratio Load.
    /// </summary>
    /// <param name="vars">Variables obtained from an HRR load, see <see cref="IHrrOutputVoltageVars"/>.</param>
    /// <param name="isAnalog">True if HRR load is analog; otherwise false if it's digital.</param>
    /// <returns>The Output Voltage (V) or NaN if input is invalid.</returns>
    public double CalcOutputVoltage(IHrrOutputVoltageVars vars, bool isAnalog) {
      if (isAnalog) {
        return CalcOutputVoltage(vars.Vin, vars.VinWarn, vars.VoutNom, vars.TurnRatio);
      } else {
        return CalcOutputVoltage(vars.Vin, vars.VinWarn, vars.VinOffsetOn, vars.VinScaleOn, vars.VoutNom,
                                 vars.VoutMode, vars.VoutCalcOffset, vars.VoutScaleLoop,vars.TurnRatio);
      }
    }

    /// <summary>
    /// Calculates the Duty Cycle (percentage) for this Hybrid Regulation Ratio Load.
    /// </summary>
    /// <param name="vars">Variables obtained from an HRR load, see <see cref="IHrrDutyCycleVars"/>.</param>
    /// <returns>The Duty Cycle (percentage) or NaN if input is invalid.</returns>
    public double CalcDutyCycle(IHrrDutyCycleVars vars) {
      return CalcDutyCycle(vars.Vin, vars.Vout, vars.Iout, vars.RLoss, vars.TurnRatio);
    }

    /// <summary>
    /// Calculates the Input Voltage (V) for this Hybrid Regulation Ratio Load.
    /// </summary>
    /// <param name="vars">Variables obtained from an HRR load, see <see cref="InputVoltageVars"/>.</param>
    /// <returns>The Input Voltage (V) or NaN if input is invalid.</returns>
    public double CalcInputVoltage(InputVoltageVars vars) {
      return CalcInputVoltage(vars.Vout, vars.Iout, vars.DutyCycle, vars.RLoss, vars.TurnRatio);
    }

    private static double CalcOutputVoltage(double vin, double vinWarn, int vinOffsetOn, int vinScaleOn,
                                            double voutNom, double voutMode, int voutCalcOffset, int voutScaleLoop, double turnRatio) {
      double vinRawWarn = CalcVinRaw(vinWarn, vinOffsetOn, vinScaleOn);
      double vinRaw = CalcVinRaw(vin, vinOffsetOn, vinScaleOn);
      // Raw counts per volt at the warning level, truncated; zero vinWarn forces NaN.
      double c = vinWarn.Equals(0) ? 0 : Math.Truncate(vinRawWarn / vinWarn);

      if (c.Equals(0) ||
          voutNom.Equals(0) ||
          turnRatio.Equals(0)) {
        return double.NaN;
      }

      // Only inputs below the warning level lower the output; above it the drop is 0.
      double diff = vinRawWarn - vinRaw > 0 ? vinRawWarn - vinRaw : 0;
      double a = CalcVoutNomRaw(voutNom, voutMode, voutCalcOffset, voutScaleLoop);
      // Truncation at each step keeps results integral like the raw counts.
      double b = Math.Truncate(Math.Truncate(Math.Truncate(Math.Truncate(Math.Truncate(1000 / c) / turnRatio)
                                               * a / voutNom) / 1000));
      // Rescales the raw target back to volts using VoutMode and the loop scale.
      double d = (a - b * diff) * Math.Pow(2, (1 - voutMode)) / voutScaleLoop - voutCalcOffset;
      return d / Math.Pow(2, -voutMode);
    }

    private static double CalcOutputVoltage(double vin, double vinWarn, double voutNom, double turnRatio) {
      if (turnRatio.Equals(0)) {
        return double.NaN;
      }
      // Example: vinWarn 48, vin 46, turnRatio 4 gives a 2 V diff and vout = voutNom - 0.5.
      double diff = vinWarn - vin > 0 ? vinWarn - vin : 0;
      return voutNom - 1 / turnRatio * diff;
    }

    private static double CalcDutyCycle(double vin, double vout, double iout, double rLoss, double turnRatio) {
      // rLoss is in milliohms: 10 A through 5 mOhm gives 0.05 V.
      double vloss = iout * rLoss / 1000;
      if (vin.Equals(0)) {
        return double.NaN;
      }

      // Example: vout 12, loss 0.05, ratio 4, vin 48 gives 100.4 percent.
      return (vout + vloss) * turnRatio / vin * 100;
    }

    private static double CalcInputVoltage(double vout, double iout, double dutyCycle, double rLoss, double turnRatio) {
      double vloss = iout * rLoss / 1000;
      if (turnRatio.Equals(0) || dutyCycle.Equals(0)) {
        return double.NaN;
      }

      // Inverse of CalcDutyCycle; dutyCycle is a percentage.
      return (vout + vloss) * turnRatio * 100 / dutyCycle;
    }

    private static double CalcVinRaw(double vin, int vinOffsetOn, int vinScaleOn) {
      // Truncated to whole counts, so small voltage changes may yield the same raw value.
      return Math.Truncate((vin * 8 - vinOffsetOn) * Math.Pow(2, 17) / vinScaleOn);
    }

    private static double CalcVoutNomRaw(double voutNom, double voutMode, int voutCalcOffset, double voutScaleLoop) {
      return Math.Truncate((Math.Truncate(voutNom / Math.Pow(2, voutMode)) + voutCalcOffset)
             * voutScaleLoop / Math.Pow(2, 1 - voutMode));
    }

    public double CalcVinOff(double vout, double vinWarn, int vinOffsetOn, int vinScaleOn,
                             double voutNom, double voutMode, int voutCalcOffset, int voutScaleLoop, double turnRatio) {
      double vinRawWarn = CalcVinRaw(vinWarn, vinOffsetOn, vinScaleOn);
      double c = vinWarn.Equals(0) ? 0 : Math.Truncate(vinRawWarn / vinWarn);

      if (c.Equals(0) ||
          voutNom.Equals(0) ||
          turnRatio.Equals(0)) {
        return double.NaN;
      }

      double a = CalcVoutNomRaw(voutNom, voutMode, voutCalcOffset, voutScaleLoop);
      double b = Math.Truncate(Math.Truncate(Math.Truncate(Math.Truncate(Math.Truncate(1000 / c) / turnRatio)
                                               * a / voutNom) / 1000));

      // Solves the output formula backwards for the raw input level that gives vout.
      double d = ((vout * Math.Pow(2, -voutMode) + voutCalcOffset) * voutScaleLoop / Math.Pow(2, 1 - voutMode) - a) / -b;
      double e = (d - vinRawWarn) * vinScaleOn / Math.Pow(2, 17) - vinOffsetOn;
      // Rounded up to one decimal volt, e.g. 35.21 becomes 35.3.
      return Math.Ceiling(e / -8 * 10) / 10;
    }
  }
}
