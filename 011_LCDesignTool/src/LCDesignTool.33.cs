#region Using directives

using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

#endregion

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class wraps a .NET assembly containing MATLAB functions.
  /// </summary>
  /// <remarks>
  /// <para>The LCDesignTool class wraps a .NET assembly that can be instantiated.  It can be 
  /// used like any other .NET assembly.</para>
  /// 
  /// <para>The contents of this auto-generated file are subject to change 
  /// without notice. </para>
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a multiple output, 17-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC)
    {
      // Every input is an MWArray, so the compiler cannot catch two inputs passed in each other's
      // slot. FunctionValidate reads them purely by position, and this order must match its input
      // list exactly. The order is eight path, setting and operating-point inputs, then LoadC1 to
      // LoadC4 as one block, then LoadESR1 to LoadESR4 as a second block. Capacitor n therefore
      // pairs with ESR n by position in its block, not by being its neighbour. Interleaving the
      // two blocks would pair each capacitance with the wrong resistance and raise no error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC);
    }

    /// <summary>
    /// Provides a multiple output, 18-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR)
    {
      // This overload adds only TolESR after TolC, giving 18 inputs. The routine is found by the
      // name in the string at run time, not checked when this file builds. A misspelt or renamed
      // name only shows up as a failure when the call is made.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR);
    }

    /// <summary>
    /// Provides a multiple output, 19-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol)
    {
      // This overload has 19 inputs, with Fix_Tol in slot 19. When a shorter overload is used, the
      // routine simply receives fewer inputs. How it treats the absent trailing ones is decided
      // inside FunctionValidate, not here.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol);
    }

    /// <summary>
    /// Provides a multiple output, 20-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum)
    {
      // numArgsOut sets the length of the returned array; for example, 3 yields three MWArray
      // results in FunctionValidate's output order. Asking for more outputs than the routine
      // declares raises an error from this call rather than returning extra empty entries. Neither
      // the inputs nor the results are disposed here, so the caller keeps ownership of both.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum);
    }

    /// <summary>
    /// Provides a multiple output, 21-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt)
    {
      // PiFilt is slot 21. Rpi and Lpi follow only in the wider overloads. A caller passing PiFilt
      // without them relies on FunctionValidate handling their absence.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt);
    }

    /// <summary>
    /// Provides a multiple output, 22-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi)
    {
      // This overload has 22 inputs. Rpi comes directly after PiFilt and before Lpi, and these
      // positions must match the routine's input list.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi);
    }

    /// <summary>
    /// Provides a multiple output, 23-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // This overload has 23 inputs, ending in Lpi. TolL arrives only through the next overload,
      // so Lpi can be sent without its tolerance.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi);
    }

    /// <summary>
    /// Provides a multiple output, 24-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL)
    {
      // This overload has 24 inputs. TolL sits after Lpi rather than next to TolC and TolESR, so
      // the tolerance inputs do not form one contiguous group. Adding a tolerance next to TolC
      // would shift every later slot.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi, TolL);
    }

    /// <summary>
    /// Provides a multiple output, 25-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                            MWArray Req)
    {
      // This overload has 25 inputs, ending in Req. Req always arrives after all the filter and
      // tolerance inputs it follows.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi, TolL, Req);
    }

    /// <summary>
    /// Provides a multiple output, 26-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                            MWArray Req, MWArray PIDtypedef)
    {
      // This overload has 26 inputs. PIDtypedef comes before PID_NFdef, which exists only in the
      // 27-input overload.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi, TolL, Req, PIDtypedef);
    }

    /// <summary>
    /// Provides a multiple output, 27-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                            MWArray Req, MWArray PIDtypedef, MWArray PID_NFdef)
    {
      // This is the widest overload, with 27 inputs after numArgsOut, the last two being
      // PIDtypedef and PID_NFdef. Each narrower overload drops exactly one input from the end. So
      // no caller can supply a later input while leaving out an earlier one. Adding a trailing
      // input means adding a new overload here that passes it in the same position
      // FunctionValidate expects.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi, TolL, Req, PIDtypedef, PID_NFdef);
    }

    #endregion Methods
  }
}
