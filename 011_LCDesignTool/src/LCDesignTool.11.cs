namespace LCDesignTool {

  using System;
  using MathWorks.MATLAB.NET.Arrays;

  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the
  /// FunctionParallelRampDownSim M-function.
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0.0
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    /// <summary>
    /// Provides a single output, 8-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      // Arguments reach the M-function by position, not by name, so this order must match its
      // input list. Renaming a C# parameter changes nothing on the other side. This shortest
      // overload passes eight inputs, so the M-function receives only eight. Only the first output
      // argument comes back.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }

    /// <summary>
    /// Provides a single output, 9-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // The function name is a plain string, so the compiler cannot check it against the
      // M-function. A mismatch shows up only when the call runs.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }

    /// <summary>
    /// Provides a single output, 10-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // LoadC3 is input 10. Every argument has the same MWArray type, so passing capacitances in
      // the wrong order still compiles.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }

    /// <summary>
    /// Provides a single output, 11-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // LoadC4 is input 11, completing the capacitance group before any ESR value.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }

    /// <summary>
    /// Provides a single output, 12-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadESR1 is input 12, after all four LoadC values. A caller giving even one load ESR has
      // to give four capacitances first.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }

    /// <summary>
    /// Provides a single output, 13-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 is input 13, right after LoadESR1.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }

    /// <summary>
    /// Provides a single output, 14-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      // LoadESR3 is input 14. LoadESR4 is left out, so the M-function sees 14 arguments.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }

    /// <summary>
    /// Provides a single output, 15-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // LoadESR4 is input 15, closing the group of four load ESR values.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }

    /// <summary>
    /// Provides a single output, 16-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // The four load capacitances come before the four load ESR values. That puts TolC at input
      // 16 (7 leading inputs + 4 capacitances + 4 ESR values + 1).
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }

    /// <summary>
    /// Provides a single output, 17-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      // TolESR is input 17, directly after TolC.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }

    /// <summary>
    /// Provides a single output, 18-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL)
    {
      // TolL is input 18. Swapping it with TolC or TolESR would go unnoticed at compile time,
      // since all three share the MWArray type.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }

    /// <summary>
    /// Provides a single output, 19-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
    {
      // Fix_Tol is input 19, following TolC, TolESR and TolL in that order.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
    }

    /// <summary>
    /// Provides a single output, 20-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
    {
      // Cnum is input 20, placed after Fix_Tol and the three tolerance arguments.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
    }

    /// <summary>
    /// Provides a single output, 21-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // PiFilt is input 21. Neither Rpi nor Lpi is sent here.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }

    /// <summary>
    /// Provides a single output, 22-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      // Rpi is input 22. Lpi is not sent, so the M-function receives 22 arguments.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
    }

    /// <summary>
    /// Provides a single output, 23-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // This longest overload passes all 23 inputs. Each shorter overload drops inputs from the
      // end only, so a caller cannot skip one in the middle. To set Lpi, every earlier input,
      // including PiFilt and Rpi, must be given too.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }
  }
}
