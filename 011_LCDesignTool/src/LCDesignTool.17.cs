using System;
using MathWorks.MATLAB.NET.Arrays;

namespace LCDesignTool
{
  /// <summary>
  /// The Class contains the wrapper methods to call the compiled MATLAB functions.
  /// </summary>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>     
    /// Provides a single output, 2-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath)
    {
      // The string must match the compiled routine's name exactly, and renaming this C# method
      // does not change which routine is called. Only the two arguments listed are sent, so the
      // routine sees an argument count of two and gets no Freq or later inputs.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath);
    }


    /// <summary>     
    /// Provides a single output, 3-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq)
    {
      // Each overload below adds exactly one trailing argument to the one before it. No overload
      // lets a caller leave out an input in the middle of the list and still pass a later one.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq);
    }


    /// <summary>     
    /// Provides a single output, 4-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin)
    {
      // Vin goes fourth. Every parameter has the same type, MWArray, so the compiler cannot catch
      // Vin and Vout being swapped at a call site or in any of these argument lists.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin);
    }


    /// <summary>     
    /// Provides a single output, 5-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout)
    {
      // Vout is fifth and must keep that place in every longer overload below, or the routine gets
      // the voltages in the wrong slots.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout);
    }


    /// <summary>     
    /// Provides a single output, 6-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload)
    {
      // Iload is sixth. A caller that wants to set only the load current still has to pass the
      // data paths, the frequency and both voltages.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload);
    }


    /// <summary>     
    /// Provides a single output, 7-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR)
    {
      // WireR is seventh and is the last scalar input before the group of load capacitances.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR);
    }


    /// <summary>     
    /// Provides a single output, 8-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      // LoadC1 to LoadC4 take positions 8 to 11. All four must be given before LoadESR1, which is
      // 12th, can be passed at all.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1);
    }


    /// <summary>     
    /// Provides a single output, 9-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2)
    {
      // This form of EvaluateFunction asks the routine for one output only, so the result is its
      // first output argument. This holds for every overload here.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>     
    /// Provides a single output, 10-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3)
    {
      // LoadC3 is tenth. Its place in the argument list is the same in all later overloads.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3);
    }


    /// <summary>     
    /// Provides a single output, 11-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // With LoadC4 at position 11, the capacitance group is full. A caller with fewer
      // capacitances still has to fill all four slots to reach any series resistance.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4);
    }


    /// <summary>     
    /// Provides a single output, 12-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1)
    {
      // LoadESR1 is 12th. The four resistances follow in positions 12 to 15, in the same numbered
      // order as LoadC1 to LoadC4.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>     
    /// Provides a single output, 13-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 is 13th and sits two places after LoadC4, following the numbering of the
      // capacitances.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2);
    }


    /// <summary>     
    /// Provides a single output, 14-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3)
    {
      // LoadESR3 is 14th. Moving it would shift every input after it by one place.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>     
    /// Provides a single output, 15-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4)
    {
      // LoadESR4 is 15th and closes the resistance group. Every later input sits after all eight
      // load values.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4);
    }


    /// <summary>     
    /// Provides a single output, 16-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // TolC is 16th and is the first of the tolerance inputs. Passing it means supplying all
      // eight load values before it.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC);
    }


    /// <summary>     
    /// Provides a single output, 17-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR)
    {
      // TolESR is 17th, after TolC. A caller that wants only an ESR tolerance must still pass
      // TolC.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR);
    }


    /// <summary>     
    /// Provides a single output, 18-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, MWArray TolL)
    {
      // TolL is 18th and is the last of the three tolerance values.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL);
    }


    /// <summary>     
    /// Provides a single output, 19-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol)
    {
      // Fix_Tol is 19th and comes after all three tolerances. It cannot be set unless TolC, TolESR
      // and TolL are given as well.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL, Fix_Tol);
    }


    /// <summary>     
    /// Provides a single output, 20-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum)
    {
      // Cnum is 20th. For example, setting only the capacitor count still takes 19 inputs before
      // it, so 20 arguments are sent in total.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
    }


    /// <summary>     
    /// Provides a single output, 21-input interface to the FunctionRampDownSim function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray FunctionRampDownSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // This overload is the only one that sends all 21 inputs. Each input reaches the routine's
      // parameter by its position, not by its C# name. PiFilt is 21st, so it is passed only when
      // all 20 inputs before it are supplied.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, 
                                  LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }

    #endregion //Methods
  }
}
