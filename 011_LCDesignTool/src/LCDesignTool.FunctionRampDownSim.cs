#pragma warning disable 1591

using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS way to execute the FunctionRampDownSim MATLAB function.
  /// </summary>
  public partial class LCDesignTool : IDisposable
  {
        #region Methods


        /// <summary>
        /// m-function
        /// </summary>
        public MWArray FunctionRampDownSim() {
            // The empty array calls FunctionRampDownSim with zero inputs. This form requests a
            // single output and returns it directly rather than in an array.
            return mcr.EvaluateFunction("FunctionRampDownSim", new MWArray[]{});
        }
        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="ModulePath"> Input argument #1 </param>
        public MWArray FunctionRampDownSim(MWArray ModulePath) {
            // Only ModulePath is forwarded as input 1; as above, one output comes back as a single
            // MWArray.
            return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath);
        }

        #endregion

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

    /// <summary>
    /// This is the shortest single-output form, with 22 inputs ending at Rpi. Each following
    /// overload repeats this list and appends exactly one trailing input, so a caller can stop
    /// after any input from Rpi through VOtol. Inputs left off are not sent at all, and how the
    /// routine fills them in is decided inside the routine.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi) {
      // Arguments reach the routine by position only, because no names are passed, so this order
      // must match the compiled routine's parameter list exactly. Swapping two inputs of the same
      // kind, such as LoadC1 and LoadESR1 or TolC and TolESR, raises no error and silently changes
      // the simulation.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
    }
    /// <summary>
    /// Lpi is appended after Rpi while positions 1 to 22 stay as they were. A new input belongs in
    /// a new overload at the end of the list, because inserting a parameter in the middle would
    /// shift every later argument for existing callers.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi) {
      // The string is how the compiled routine is looked up, so it must stay equal to that
      // function's name even if this C# method is renamed. The same literal is repeated in every
      // overload and must change everywhere together.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }
    /// <summary>
    /// Req follows Lpi, so passing Req here also means passing Lpi. A caller cannot skip an earlier
    /// input to reach a later one.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Req) {
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req);
    }
    /// <summary>
    /// PID_GaindB is the first of the controller inputs. Its position, after the filter inputs Rpi,
    /// Lpi and Req, is part of the routine's parameter order.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB) {
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB);
    }
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF) {
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF);
    }
    /// <summary>
    /// PID_D comes after PID_NF and before PIDtype. These neighbouring controller inputs are told
    /// apart only by position.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D) {
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D);
    }
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype) {
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }
    /// <summary>
    /// Tramp is appended after PIDtype, and every earlier input must be supplied to reach it.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype, MathWorks.MATLAB.NET.Arrays.MWArray Tramp) {
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp);
    }
    /// <summary>
    /// duty_min follows Tramp at the next position in the list.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min) {
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min);
    }
    /// <summary>
    /// This is the longest overload, with 31 inputs ending at VOtol. Each call returns only the
    /// routine's first output; the numArgsOut forms below are needed to get more than one.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionRampDownSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol) {
      // The full argument list is forwarded in the same order as the parameters, and each position
      // must line up with the routine's 31st-argument signature.
      return mcr.EvaluateFunction("FunctionRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min, VOtol);
    }
    /// <summary>
    /// This is the multiple-output form. numArgsOut sets how many results are requested, and the
    /// returned array holds them in the routine's own output order. No inputs are sent here, so the
    /// routine runs with none of its parameters, not even ModulePath.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionRampDownSim(int numArgsOut) {
      // The count comes before the name string in this call. That is what separates this call from
      // the single-output form, which takes the name first.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim");
    }
    /// <summary>
    /// Only ModulePath is sent, at position 1, so the positional rule above still applies when more
    /// outputs are requested.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath) {
      // The returned array has one element per requested output. Callers index it by the routine's
      // output position, not by name.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath);
    }

    #region Methods

    /// <summary>
    /// Provides the standard 2-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath)
    {
      // The function name string must match the MATLAB function exactly, including case, because
      // the runtime looks it up by name. Arguments are positional. MATLAB sees nargin equal to the
      // number passed, 2 in this overload, and any later input the function reads without checking
      // nargin raises a MATLAB error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath);
    }


    /// <summary>
    /// Provides the standard 3-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq)
    {
      // Freq is input #3. Both path arguments must always come before it, so these overloads offer
      // no way to send a frequency on its own.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq);
    }


    /// <summary>
    /// Provides the standard 4-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin)
    {
      // Vin is input #4 and always follows Freq. MATLAB receives exactly 4 inputs in this call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin);
    }


    /// <summary>
    /// Provides the standard 5-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout)
    {
      // Vout is input #5, after Vin. Both are MWArrays of the same type, so exchanging Vin and
      // Vout at a call site compiles and is passed to MATLAB unchanged.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout);
    }


    /// <summary>
    /// Provides the standard 6-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload)
    {
      // Iload is input #6. This call passes 6 inputs, and numArgsOut is not counted among them.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload);
    }


    /// <summary>
    /// Provides the standard 7-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR)
    {
      // WireR is input #7, the last input before the load capacitances begin at #8.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR);
    }


    /// <summary>
    /// Provides the standard 8-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1)
    {
      // LoadC1 goes in as input #8, directly after WireR. With only LoadC1 present, MATLAB sees
      // nargin of 8 and the other three capacitances are not passed at all. That is not the same
      // as passing them as zero.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1);
    }


    /// <summary>
    /// Provides the standard 9-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // LoadC2 is input #9, right after LoadC1. It is passed only by this overload and the longer
      // ones.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides the standard 10-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // LoadC3 goes in as input #10. The capacitance block still ends before any series resistance
      // value.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides the standard 11-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4)
    {
      // LoadC4 is input #11 and closes the capacitance block. Position #12 belongs to LoadESR1,
      // not to a fifth capacitance.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides the standard 12-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1)
    {
      // Positions 8 to 11 take all four capacitances and positions 12 to 15 take all four series
      // resistances, so the values are grouped by kind rather than paired per capacitor. Every
      // argument is an MWArray, so the compiler cannot catch a resistance passed in a capacitance
      // slot. The order of this list is the only contract with the MATLAB function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1);
    }


    /// <summary>
    /// Provides the standard 13-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 is input #13, and LoadC2 is input #9. The gap between the positions of LoadCn and
      // LoadESRn is always 4 (9 and 13 here), and a caller building the list by index must keep
      // it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides the standard 14-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3)
    {
      // LoadESR3 is input #14, four positions after LoadC3 at #10.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides the standard 15-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4)
    {
      // LoadESR4 is input #15 and completes the resistance block. TolC starts at #16.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    /// <summary>
    /// Provides the standard 16-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // Each overload only appends one argument at the end, so no later input can be given while
      // an earlier one is skipped. For example, to pass TolC at #16 a caller must also supply all
      // 15 arguments before it, including all four capacitances and all four resistances.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }


    /// <summary>
    /// Provides the standard 17-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      // TolESR is input #17, directly after TolC. Both come after all eight load values, so a
      // tolerance is never sent with fewer than 15 other inputs in front of it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }


    /// <summary>
    /// Provides the standard 18-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                         MWArray TolL)
    {
      // TolL is input #18 and follows TolC and TolESR. All three share the MWArray type, so
      // swapping two of them at a call site compiles and reaches MATLAB with no error from this
      // layer.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }


    /// <summary>
    /// Provides the standard 19-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                         MWArray TolL, MWArray Fix_Tol)
    {
      // Fix_Tol is input #19, after TolC, TolESR and TolL in that order. This call forwards
      // everything the 18-input call does plus this one value, and nothing else changes.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol);
    }


    /// <summary>
    /// Provides the standard 20-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                         MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
    {
      // This is the longest overload, with 20 inputs ending in Cnum. numArgsOut is not sent as an
      // input; it sets how many outputs MATLAB produces. The returned array has numArgsOut
      // elements. Asking for more outputs than the function declares makes MATLAB raise an error,
      // and that error surfaces as an exception from this call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol, Cnum);
    }
    #endregion Methods

    #region Methods

    /// <summary>
    /// Provides a multiple output, multiple input Object interface to the FunctionRampDownSim
    /// MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt)
    {
      // With 21 inputs, ModulePath through PiFilt, this is the shortest overload. Rpi and
      // everything after it are not passed at all, so the function receives 21 inputs rather than
      // 30. How it treats the absent trailing inputs is decided inside the compiled function, not
      // in this wrapper. The function name is a string matched only when the call runs, so a typo
      // or a rename on either side still compiles and fails only at run time.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi)
    {
      // This adds Rpi as input 22. Overloads can only drop arguments from the end, so there is no
      // way to pass Lpi or anything later while leaving Rpi out. A caller that needs a later input
      // must supply every input before it, in exactly this order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // This passes 23 inputs, ending with Lpi. Positions here must line up with the order the
      // compiled function declares. For example, LoadESR1 travels as input 12, directly after
      // LoadC4 as input 11. Moving either one in this list shifts every later input by one slot,
      // with no compile error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req)
    {
      // This passes 24 inputs, ending with Req, and PID_GaindB through duty_min are not passed.
      // Every overload forwards its MWArray arguments unchanged, with no check on units, ranges or
      // emptiness. Any such rule is enforced only by the compiled function, and its errors surface
      // from this call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB)
    {
      // This passes 25 inputs, and PID_GaindB is the first controller setting. PID_NF, PID_D and
      // PIDtype sit at 26 to 28 and are not sent here. A caller cannot set the gain in decibels
      // together with only some of the later controller settings unless it moves to a longer
      // overload and fills all of them.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <param name="PID_NF">Input argument #26</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF)
    {
      // This passes 26 inputs, ending with PID_NF. numArgsOut is forwarded unchanged and is not
      // compared with anything here. The caller must know how many outputs the compiled function
      // can return, and it must read the returned array by position in that function's output
      // order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <param name="PID_NF">Input argument #26</param>
    /// <param name="PID_D">Input argument #27</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF, MWArray PID_D)
    {
      // This passes 27 inputs, ending with PID_D. As in the other overloads, the argument list
      // written here repeats the parameter list above it in the same order. Editing one list
      // without the other still compiles whenever the count stays the same, because all the types
      // are MWArray.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <param name="PID_NF">Input argument #26</param>
    /// <param name="PID_D">Input argument #27</param>
    /// <param name="PIDtype">Input argument #28</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF, MWArray PID_D, MWArray PIDtype)
    {
      // This passes 28 inputs, ending with PIDtype. Tramp and duty_min, at positions 29 and 30,
      // are not sent. So this overload gives no control over ramp time or minimum duty from the
      // calling side.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <param name="PID_NF">Input argument #26</param>
    /// <param name="PID_D">Input argument #27</param>
    /// <param name="PIDtype">Input argument #28</param>
    /// <param name="Tramp">Input argument #29</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp)
    {
      // This passes 29 inputs, ending with Tramp. It differs from the full overload only by
      // leaving out duty_min. The two calls send identical values at positions 1 to 29, so results
      // can differ only through how the compiled function handles a missing input 30.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <param name="LoadC3">Input argument #10</param>
    /// <param name="LoadC4">Input argument #11</param>
    /// <param name="LoadESR1">Input argument #12</param>
    /// <param name="LoadESR2">Input argument #13</param>
    /// <param name="LoadESR3">Input argument #14</param>
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <param name="PID_NF">Input argument #26</param>
    /// <param name="PID_D">Input argument #27</param>
    /// <param name="PIDtype">Input argument #28</param>
    /// <param name="Tramp">Input argument #29</param>
    /// <param name="duty_min">Input argument #30</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp, 
                                MWArray duty_min)
    {
      // This is the only overload that passes all 30 inputs, so it is the one to extend when the
      // compiled function gains an input. The new argument has to go last. Every shorter overload
      // stays valid only because each passes a leading slice of this same list. Every parameter is
      // an MWArray, so swapping two of them still compiles. The simulation then reads each value
      // in the other's slot, and nothing here raises an error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min);
    }


    #endregion Methods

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
    #endregion
  }
}
