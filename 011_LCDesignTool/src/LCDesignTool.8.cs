using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the M-function
  /// contained in the file FunctionLoadStepSim.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a multiple output, 11-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // Arguments reach the M-function by position, not by name, so this order must match
      // FunctionLoadStepSim's parameter order. numArgsOut is not one of the inputs: this overload
      // takes 12 parameters but sends 11 inputs, and nothing from LoadC3 onward is sent.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides a multiple output, 12-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // The string selects the M-function that is run. Changing it calls a different function,
      // while renaming this C# method does not. Each larger overload adds exactly one trailing
      // input to the previous one.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides a multiple output, 13-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // This is the first overload that can carry all four load capacitors. It is also the last
      // one that sends no ESR value.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides a multiple output, 14-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadESR1 comes only after all four capacitors, so a caller can pass any ESR value only by
      // also passing LoadC1 through LoadC4. The inputs are positional and none can be skipped.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>
    /// Provides a multiple output, 15-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 can be passed only after LoadESR1, because the ESR inputs keep the same 1 to 4
      // order as the capacitors.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides a multiple output, 16-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      // LoadESR3 requires LoadESR1 and LoadESR2 ahead of it in that order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides a multiple output, 17-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // This overload sends all four ESRs but no tolerance inputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    /// <summary>
    /// Provides a multiple output, 18-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // TolC follows LoadESR4, so no tolerance can be given until all four ESR values are given.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }


    /// <summary>
    /// Provides a multiple output, 19-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      // TolESR follows TolC in a fixed position, so it cannot be sent alone.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }


    /// <summary>
    /// Provides a multiple output, 20-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL)
    {
      // The three tolerances are always sent in the order TolC, TolESR, TolL.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }


    /// <summary>
    /// Provides a multiple output, 21-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
    {
      // Fix_Tol comes after all three tolerances, so it needs TolC, TolESR and TolL to be passed
      // too.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
    }


    /// <summary>
    /// Provides a multiple output, 22-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
    {
      // Cnum follows Fix_Tol, so a caller must also pass Fix_Tol and every tolerance to reach it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
    }


    /// <summary>
    /// Provides a multiple output, 23-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // PiFilt sits after Fix_Tol and Cnum, so passing it means passing both of those and all
      // three tolerances as well.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }


    /// <summary>
    /// Provides a multiple output, 24-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      // This is the widest form. It sends 9 leading inputs, 4 capacitors, 4 ESRs, 3 tolerances,
      // Fix_Tol, Cnum, PiFilt and Rpi, for 9 + 4 + 4 + 3 + 4 = 24 inputs. Rpi can be passed only
      // together with PiFilt and every input before it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
    }


    #endregion Methods
  }
}
