using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a 10-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // Ten inputs is the fewest any overload passes, so ModulePath through LoadC2 are always
      // sent, and the M-function sees only these ten with every later input left off the call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides an 11-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // LoadC3 is appended after LoadC2, and the first ten arguments keep the same positions in
      // every overload.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides a 12-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // Adding LoadC4 makes twelve inputs, and the argument count is all the M-function sees of
      // which optional inputs were given.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides a 13-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadESR1 sits in the thirteenth slot only because all four load capacitances come before
      // it, so a caller cannot pass an ESR without also filling LoadC3 and LoadC4.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>
    /// Provides a 14-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 is the fourteenth positional input, so it lands in the second ESR slot only
      // because LoadESR1 is passed ahead of it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides a 15-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      // LoadESR3 is the fifteenth input and can be given only together with the two ESR values
      // before it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides a 16-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // LoadESR4 completes the block of four ESR inputs that follows the four capacitance inputs,
      // with sixteen inputs in all.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    /// <summary>
    /// Provides a 17-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // TolC can be reached only after all four capacitances and all four ESR values are supplied,
      // since each overload appends exactly one trailing input to the one before it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }


    /// <summary>
    /// Provides an 18-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      // TolESR follows TolC, so an ESR tolerance cannot be given without a capacitance tolerance
      // ahead of it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }


    /// <summary>
    /// Provides a 19-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol)
    {
      // Fix_Tol is forwarded unchanged as the nineteenth input; how it is read is decided inside
      // the M-function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol);
    }


    /// <summary>
    /// Provides a 20-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum)
    {
      // numArgsOut sets how many outputs are requested and is not an input to the M-function, so
      // it does not shift these positions; Cnum is the twentieth input.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum);
    }


    /// <summary>
    /// Provides a 21-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // PiFilt is the twenty-first input, and Rpi and Lpi can follow it only in the longer
      // overloads.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt);
    }


    /// <summary>
    /// Provides a 22-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      // Lpi is left off entirely rather than passed as an empty array, so the M-function receives
      // twenty-two inputs here.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi);
    }


    /// <summary>
    /// Provides a 23-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // Arguments reach the M-function by position alone, not by these C# names, so this order
      // must match its signature exactly; swapping Rpi and Lpi here would feed each value into the
      // other's slot without any error from this call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }


    #endregion Methods
  }
}
