namespace LCDesignTool {
  using System;
  using System.Runtime.InteropServices;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

 
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant, Object (COM) based interface to the
  /// MATLAB functions contained in the assembly LCDesignTool.dll.
  /// </summary>
  public partial class LCDesignTool : IDisposable
  {

    #region Methods


    /// <summary>
    /// Provides the standard interface to calling the FunctionRampDownSim MATLAB function with 31 input arguments.
    /// </summary>
    /// <param name="numArgsOut">The maximum number of output arguments
    ///   to return. In C#, this is analagous to specifying the requested output size of
    ///   an array returned from a function.</param>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp, MWArray duty_min, MWArray VOtol)
    {
      // MATLAB binds inputs by position, not by name, so this list must stay in the exact order of
      // the MATLAB function's declared inputs. Swapping two C# parameters still compiles, since
      // all are MWArray, but it feeds MATLAB the wrong quantity. Up to numArgsOut outputs come
      // back in MATLAB's output order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min, VOtol);
    }


    /// <summary>
    /// Provides the standard interface to calling the FunctionRampDownSim MATLAB function
    /// with input and output arguments passed as arrays of MWArray objects.
    /// </summary>
    /// <param name="numArgsOut">used to specify the number of return values from the MATLAB function.
    ///   MATLAB uses this value to return the appropriate number of parameters to the caller.</param>
    /// <param name="argsOut">Receives the output arguments of the called function.</param>
    /// <param name="argsIn">Input arguments for the called function. It contains a heterogeneous list of
    ///    MATLAB types (int32, double, MLString etc). </param>
    public void FunctionRampDownSim(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The function name comes before numArgsOut here, the reverse of the call above. argsIn must
      // carry the inputs in the same positional order as the 31-parameter overload. argsOut is
      // passed by reference so that whatever the call assigns is visible to the caller.
      mcr.EvaluateFunction("FunctionRampDownSim", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 0 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim()
    {
      // Every FunctionRampUpSim overload returns a single MWArray, so only MATLAB's first output
      // reaches the caller. This one sends no inputs, and MATLAB sees nargin of 0. Any defaulting
      // of absent inputs has to happen inside the MATLAB function.
      return mcr.EvaluateFunction("FunctionRampUpSim");
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 1 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath)
    {
      // Each longer overload sends a prefix of one fixed list, in the same leading order as
      // FunctionRampDownSim. An input can only be supplied if every input before it is supplied
      // too.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 2 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 3 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq)
    {
      // With three inputs, MATLAB sees nargin of 3: ModulePath, CapDataPath and Freq are present.
      // Vin and everything after it are absent, not empty or zero.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 4 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 5 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 6 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 7 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 8 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      // A new input belongs at the end of the list, in the next overload up. Inserting it earlier
      // shifts every later positional input by one, and MATLAB would read each of them as its
      // neighbour.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 9 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 10 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 11 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 12 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadC1 through LoadC4 all come before LoadESR1. This overload therefore passes all four
      // capacitances but only the first ESR. A caller needing an ESR for every capacitor has to
      // use the 15-input overload.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 13 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 14 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 15 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 16 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // The tolerance inputs follow all the load data, so supplying TolC means passing all 15
      // earlier inputs first.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 17 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 18 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 19 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
    {
      // This overload ends at Fix_Tol, the 19th input in the shared order.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
    }
    #endregion
  }
}
