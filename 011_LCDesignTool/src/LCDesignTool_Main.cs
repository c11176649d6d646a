using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  /// <newpara>FunctionRampUpSim.m</newpara>
  /// <newpara>FunctionRippleSim.m</newpara>
  /// </summary>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a 29-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns> An array of MWArrays holding the requested number of output arguments.
    ///
    /// </returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp)
    {
      // The M-function receives its inputs by position alone, so the C# parameter names bind
      // nothing. Swapping two arguments of the same kind, such as LoadC2 and LoadESR2, feeds the
      // values to the wrong inputs without any error. The returned array holds numArgsOut entries,
      // so numArgsOut = 2 gives a two-element array.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp);
    }


    /// <summary>
    /// Provides a 30-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns> An array of MWArrays holding the requested number of output arguments.
    ///
    /// </returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp, MWArray duty_min)
    {
      // duty_min can only be passed after all 29 inputs before it. No overload supplies duty_min
      // while leaving Tramp or any earlier input out.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min);
    }


    /// <summary>
    /// Provides a 31-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns> An array of MWArrays holding the requested number of output arguments.
    ///
    /// </returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp, MWArray duty_min, MWArray VOtol)
    {
      // VOtol is the 31st input and can only be given together with duty_min. This is the longest
      // named form; the array overload below takes the same order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min, VOtol);
    }


    /// <summary>
    /// Provides an interface to the FunctionRampUpSim M-function in which the input
    /// and output arguments are passed as arrays of MWArrays.
    /// </summary>
    ///
    public void FunctionRampUpSim(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn is forwarded as given, so its length sets how many inputs the M-function sees, and
      // its order must match the 31-input form. argsOut is replaced through ref with the
      // numArgsOut results. Any array the caller held in argsOut before the call is no longer
      // referenced by it afterwards.
      mcr.EvaluateFunction("FunctionRampUpSim", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim()
    {
      // An empty array runs the M-function with zero inputs. Every value then comes from whatever
      // the function does when called bare.
      return mcr.EvaluateFunction("FunctionRippleSim", new MWArray[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath)
    {
      // Each shorter overload leaves its trailing inputs out rather than passing empty arrays. The
      // M-function therefore sees a smaller input count, not placeholder values. The same rule
      // holds for every FunctionRippleSim form below.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath);
    }


    /// <summary>
    /// Provides a single output, 2-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath);
    }


    /// <summary>
    /// Provides a single output, 3-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq)
    {
      // The function name is a string resolved at run time. Renaming either this literal or the
      // M-function still compiles, and fails only when the call is made.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq);
    }


    /// <summary>
    /// Provides a single output, 4-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin);
    }


    /// <summary>
    /// Provides a single output, 5-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout);
    }


    /// <summary>
    /// Provides a single output, 6-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim);
    }


    /// <summary>
    /// Provides a single output, 7-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload)
    {
      // Iload is the seventh input here but the sixth in FunctionRampUpSim, because VinLowLim sits
      // at position six only in this function. An argument list built for one simulation cannot be
      // reused for the other without shifting every later value by one place.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload);
    }


    /// <summary>
    /// Provides a single output, 8-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR);
    }


    /// <summary>
    /// Provides a single output, 9-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1);
    }


    /// <summary>
    /// Provides a single output, 10-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides a single output, 11-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides a single output, 12-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // LoadC1 to LoadC4 occupy positions nine to twelve here and eight to eleven in
      // FunctionRampUpSim. Their ESR counterparts follow in the same order, so LoadESRn must stay
      // paired with LoadCn.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides a single output, 13-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>
    /// Provides a single output, 14-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides a single output, 15-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides a single output, 16-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // These overloads return only the first output of FunctionRippleSim. No form here takes an
      // output count, so any further outputs cannot be reached through this class.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    #endregion Methods
  }
}
