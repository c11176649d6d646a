using System;
using MathWorks.MATLAB.NET.Arrays;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant, MWArray interface to the
  /// FunctionValidate M-function.
  /// </summary>
  /// <remarks>
  /// @Version 0.0
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods
    /// <summary>
    /// Returns the first output only. Thirty inputs are passed and Nphase and FullAnalysis are left
    /// off, so the M-function sees a smaller input count. Nothing here supplies a default for them.
    /// </summary>
    public MWArray FunctionValidate(
                MWArray ModulePath, 
                MWArray CapDataPath, 
                MWArray ModuleParameters, 
                MWArray Freq, 
                MWArray Vin, 
                MWArray Vout, 
                MWArray Iload, 
                MWArray WireR, 
                MWArray LoadC1, 
                MWArray LoadC2, 
                MWArray LoadC3, 
                MWArray LoadC4, 
                MWArray LoadESR1, 
                MWArray LoadESR2, 
                MWArray LoadESR3, 
                MWArray LoadESR4, 
                MWArray TolC, 
                MWArray TolESR, 
                MWArray Fix_Tol, 
                MWArray Cnum, 
                MWArray PiFilt, 
                MWArray Rpi, 
                MWArray Lpi, 
                MWArray TolL, 
                MWArray Req, 
                MWArray PIDtypedef, 
                MWArray PID_NFdef, 
                MWArray damping, 
                MWArray gain, 
                MWArray PrePostFilter)
    {
      // Arguments are positional and their names are not sent, so this order must match the
      // M-function's input list exactly. Swapping two MWArray parameters still compiles but feeds
      // the wrong values.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter);
    }

    /// <summary>
    /// Same as the thirty-input form, with Nphase as the thirty-first input. FullAnalysis is still
    /// omitted.
    /// </summary>
    public MWArray FunctionValidate(
                MWArray ModulePath, 
                MWArray CapDataPath, 
                MWArray ModuleParameters, 
                MWArray Freq, 
                MWArray Vin, 
                MWArray Vout, 
                MWArray Iload, 
                MWArray WireR, 
                MWArray LoadC1, 
                MWArray LoadC2, 
                MWArray LoadC3, 
                MWArray LoadC4, 
                MWArray LoadESR1, 
                MWArray LoadESR2, 
                MWArray LoadESR3, 
                MWArray LoadESR4, 
                MWArray TolC, 
                MWArray TolESR, 
                MWArray Fix_Tol, 
                MWArray Cnum, 
                MWArray PiFilt, 
                MWArray Rpi, 
                MWArray Lpi, 
                MWArray TolL, 
                MWArray Req, 
                MWArray PIDtypedef, 
                MWArray PID_NFdef, 
                MWArray damping, 
                MWArray gain, 
                MWArray PrePostFilter, 
                MWArray Nphase)
    {
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter, Nphase);
    }

    /// <summary>
    /// Full thirty-two-input form, with FullAnalysis as the last positional input.
    /// </summary>
    public MWArray FunctionValidate(
                MWArray ModulePath, 
                MWArray CapDataPath, 
                MWArray ModuleParameters, 
                MWArray Freq, 
                MWArray Vin, 
                MWArray Vout, 
                MWArray Iload, 
                MWArray WireR, 
                MWArray LoadC1, 
                MWArray LoadC2, 
                MWArray LoadC3, 
                MWArray LoadC4, 
                MWArray LoadESR1, 
                MWArray LoadESR2, 
                MWArray LoadESR3, 
                MWArray LoadESR4, 
                MWArray TolC, 
                MWArray TolESR, 
                MWArray Fix_Tol, 
                MWArray Cnum, 
                MWArray PiFilt, 
                MWArray Rpi, 
                MWArray Lpi, 
                MWArray TolL, 
                MWArray Req, 
                MWArray PIDtypedef, 
                MWArray PID_NFdef, 
                MWArray damping, 
                MWArray gain, 
                MWArray PrePostFilter, 
                MWArray Nphase, 
                MWArray FullAnalysis)
    {
      // The function name string is resolved when the call is made, so a mismatch with the
      // compiled function shows up at run time rather than at build time.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter, Nphase, FullAnalysis);
    }


    /// <summary>
    /// Multi-output overloads return an array of numArgsOut results. They pass however many leading
    /// inputs are given, in the same order as the single-output forms.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut)
    {
      // An empty array is passed, so the M-function is called with no inputs at all and returns
      // numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", new MWArray[]{});
    }

    /// <summary>
    /// Each following overload adds exactly the next input in sequence. An earlier input cannot be
    /// skipped to supply a later one.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR);
    }

    /// <summary>
    /// LoadC1 through LoadC4 all come before the four LoadESR values, so a capacitance and its ESR
    /// are never adjacent in the argument list.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4);
    }

    /// <summary>
    /// From here the ESR values follow in the same 1-to-4 order as the capacitances, so LoadESR1
    /// pairs with LoadC1.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                      MWArray LoadESR1)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4, LoadESR1);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                      MWArray LoadESR1, MWArray LoadESR2)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                      MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }

    /// <summary>
    /// Sixteen inputs, ModulePath through LoadESR4, in the same leading order as the single-output
    /// forms.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                      MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, 
                                      MWArray LoadESR4)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }
    #endregion Methods
  }
}
