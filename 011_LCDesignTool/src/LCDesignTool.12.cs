using System; 
using MathWorks.MATLAB.NET.Arrays; 
using MathWorks.MATLAB.NET.Utility; 
 
namespace LCDesignTool 
{ 
  /// <summary> 
  /// The LCDesignTool class provides a CLS compliant interface to the M-functions 
  /// compiled into this assembly. 
  /// </summary> 
  /// <remarks> 
  /// @Version 0.0.0 
  /// </remarks> 
  public partial class LCDesignTool : IDisposable 
  { 
    #region Methods 
 
    #region Functions 
 
    /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR) 
   {       
      // Forwards the first 7 inputs in a fixed order: the two paths, then Freq, Vin, Vout, Iload
      // and WireR. The M-function receives exactly these 7, and nothing here supplies the later
      // parameters. The name string must match the compiled M-function exactly, or the call cannot
      // be resolved.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1) 
   {       
      // Adds LoadC1 as position 8, making 8 inputs. No argument is checked, converted or copied
      // here; each MWArray is handed on as received.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2) 
   {       
      // Adds LoadC2 as position 9, making 9 inputs. The leading 7 keep their order, so the shorter
      // and longer overloads stay interchangeable for those values.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3) 
   {       
      // Adds LoadC3 as position 10, making 10 inputs. Reordering these parameters in the signature
      // without also reordering the forwarded list would silently swap values, since both are
      // plain MWArray.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4) 
   {       
      // Adds LoadC4 as position 11, making 11 inputs. This is the last capacitance slot; the ESR
      // slots start at 12.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1) 
   {       
      // LoadESR1 is position 12. Passing it also requires LoadC1 to LoadC4 in positions 8 to 11.
      // Leaving out any load capacitance shifts every later value one slot left, so the M-function
      // would read an ESR as a capacitance.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2) 
   {       
      // Adds LoadESR2 as position 13, making 13 inputs. The ESR entries follow the same 1 to 4
      // order as the capacitances they sit after.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3) 
   {       
      // Adds LoadESR3 as position 14, making 14 inputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4) 
   {       
      // Adds LoadESR4 as position 15, making 15 inputs. This completes the four capacitance and
      // four ESR slots, 8 in total, between positions 8 and 15.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC) 
   {       
      // TolC is position 16. Each overload repeats the previous one's argument list and appends
      // one parameter, so these overloads form a strict prefix chain: 7, 8, 9 and so on up to 22
      // inputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR) 
   {       
      // Adds TolESR as position 17, making 17 inputs. TolC must also be supplied in position 16.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL) 
   {       
      // Adds TolL as position 18, making 18 inputs. The three Tol values occupy positions 16, 17
      // and 18 in the order C, ESR, L.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol) 
   {       
      // Adds Fix_Tol as position 19, making 19 inputs. It is forwarded as given, with no
      // conversion.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                     MWArray Cnum) 
   {       
      // Adds Cnum as position 20, making 20 inputs. The returned array length is set by
      // numArgsOut, not by how many inputs are passed.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol, Cnum); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                     MWArray Cnum, MWArray PiFilt) 
   {       
      // PiFilt is position 21. Rpi is added only by the next overload, so this call sends 21
      // inputs and never passes Rpi.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol, Cnum, PiFilt); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                     MWArray Cnum, MWArray PiFilt, MWArray Rpi) 
   {       
      // This is the longest overload and passes all 22 inputs. Rpi is in position 22 and can only
      // be supplied together with the 21 inputs before it, because EvaluateFunction matches
      // arguments by position, not by name.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol, Cnum, PiFilt, Rpi); 
   } 
 
 
    #endregion Functions 
 
    #endregion Methods 
  } 
} 
