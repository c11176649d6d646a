#pragma warning disable 1591

using MathWorks.MATLAB.NET.Arrays;

namespace LCDesignTool {
  
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant Interface to the MATLAB
  /// functions contained in the files:
  /// <newpara></newpara>
  /// D:/LCDesignTool/matlab_libs/FunctionAutoGain.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0.0
  /// </remarks>
  public partial class LCDesignTool : System.IDisposable {
    
    /// <summary>
    /// Provides a single output, 21-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionAutoGain(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4) {
      // Argument order follows the M-function's positional signature, not any grouping by meaning.
      // LoadC3 and LoadC4 come after TolL rather than after LoadC2, and the runtime matches values
      // by position only. Swapping two MWArray arguments still compiles but silently hands the
      // function the wrong quantity.
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4);
    }
    
    /// <summary>
    /// Provides a single output, 22-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionAutoGain(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3) {
      // LoadESR3 sits after LoadC4, away from LoadESR1 and LoadESR2. Each longer single-output
      // overload appends exactly one argument to the same prefix, so the first 21 positions must
      // stay identical in all of them.
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3);
    }
    
    /// <summary>
    /// Provides a single output, 23-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionAutoGain(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4) {
      // LoadESR4 is position 23. Up to this overload the added arguments extend the load network,
      // and Req and the controller options begin after it.
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4);
    }
    
    /// <summary>
    /// Provides a single output, 24-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionAutoGain(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray Req) {
      // Req follows the four ESR values. Because these overloads have no named or optional
      // parameters, Req and every later option can only be supplied once all earlier positions are
      // filled.
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req);
    }
    
    /// <summary>
    /// Provides a single output, 25-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionAutoGain(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype) {
      // PIDtype is position 25. A caller that sets it must also supply Req and all 23 values
      // before it, in the order shown.
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype);
    }
    
    /// <summary>
    /// Provides a single output, 26-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionAutoGain(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF) {
      // PID_NF is position 26. It can only be sent together with PIDtype and every earlier
      // argument.
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF);
    }
    
    /// <summary>
    /// Provides a single output, 27-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionAutoGain(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D) {
      // PID_D is position 27, one short of the full signature. Nphase is the only input left out.
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF, PID_D);
    }
    
    /// <summary>
    /// Provides a single output, 28-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionAutoGain(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D, MathWorks.MATLAB.NET.Arrays.MWArray Nphase) {
      // This is the widest overload, with 28 inputs after the function name and Nphase last.
      // Shorter overloads drop arguments only from the end, so the M-function receives a smaller
      // nargin rather than placeholder values. For example, the 21-input form ends at LoadC4, and
      // nargin is 21.
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF, PID_D, Nphase);
    }
    
    /// <summary>
    /// Provides the standard 0-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut) {
      // No inputs are passed here, so the M-function sees nargin 0. numArgsOut sets how many
      // outputs the runtime asks for. Requesting more than the M-function declares raises a
      // runtime error instead of padding the array.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain");
    }
    
    /// <summary>
    /// Provides the standard 1-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath) {
      // The function is located by the string "FunctionAutoGain" when the call runs. Renaming the
      // M-function or this literal therefore only fails at call time, not at compile time. The
      // same literal must match in every overload.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath);
    }
    
    /// <summary>
    /// Provides the standard 2-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath) {
      // These standard overloads cover only the first nine positions, from ModulePath through
      // LoadC2. Their inputs appear in the same order as in the single-output overloads, so
      // position 2 is CapDataPath in both families.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath);
    }
    
    /// <summary>
    /// Provides the standard 3-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq) {
      // Every array-returning overload passes numArgsOut before the function name, while the
      // single-output overloads do not. The leading int is what separates the two families during
      // C# overload resolution.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq);
    }
    
    /// <summary>
    /// Provides the standard 4-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin) {
      // Vin is position 4. Omitting everything after it passes nargin 4 to the M-function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin);
    }
    
    /// <summary>
    /// Provides the standard 5-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout) {
      // Vout is position 5. Omitting everything after it passes nargin 5 to the M-function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout);
    }
    
    /// <summary>
    /// Provides the standard 6-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload) {
      // Iload is position 6. Omitting everything after it passes nargin 6 to the M-function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
    }
    
    /// <summary>
    /// Provides the standard 7-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR) {
      // WireR is position 7. Omitting everything after it passes nargin 7 to the M-function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR);
    }
    
    /// <summary>
    /// Provides the standard 8-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1) {
      // LoadC1 is position 8. LoadESR1 cannot be reached through these standard overloads, because
      // the widest one ends at LoadC2.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }
    
    /// <summary>
    /// Provides the standard 9-input Interface to the FunctionAutoGain M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2) {
      // This is the widest standard overload, with nine inputs ending at LoadC2. The array has
      // length numArgsOut, unlike the single-output forms, which return only the first output
      // argument.
      return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }

        /// <summary>
        /// Each overload repeats the previous one and adds one trailing input, from 10 inputs here
        /// up to 23 in the last one. Choose the shortest overload that still carries every value
        /// the engine should see. The engine receives exactly the arguments listed, and nothing is
        /// padded or defaulted on this side.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1) {
            // Inputs reach the engine by position only, so this array order must match the engine
            // function's parameter order. Swapping two entries still compiles, because every entry
            // is an MWArray, but it feeds the wrong quantity. numArgsOut is passed through
            // unchanged and sets how many results are requested.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1});
        }
        /// <summary>
        /// LoadESR2 is input 11. The first four load values are LoadC1, LoadC2, LoadESR1, LoadESR2
        /// at positions 8 to 11: both capacitors first, then both ESR values.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2});
        }
        /// <summary>
        /// TolC is input 12. Positions cannot be skipped, so a caller that only wants to set TolC
        /// must still supply both ESR values before it.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC});
        }
        /// <summary>
        /// TolESR is input 13.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR});
        }
        /// <summary>
        /// Fix_Tol is input 14.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol});
        }
        /// <summary>
        /// Cnum is input 15.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum});
        }
        /// <summary>
        /// PiFilt is input 16. Any pi-filter value requires every earlier input, including all
        /// tolerances, Fix_Tol and Cnum.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt});
        }
        /// <summary>
        /// Rpi is input 17. It can only be given together with PiFilt.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi});
        }
        /// <summary>
        /// Lpi is input 18, following Rpi.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi});
        }
        /// <summary>
        /// TolL is input 19, placed after the pi-filter values rather than next to TolC and TolESR.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL});
        }
        /// <summary>
        /// LoadC3 is input 20. It comes after the pi-filter values and TolL, not beside LoadC1 and
        /// LoadC2. A third load capacitor therefore cannot be passed without also passing PiFilt,
        /// Rpi, Lpi and TolL.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3});
        }
        /// <summary>
        /// LoadC4 is input 21.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4});
        }
        /// <summary>
        /// LoadESR3 is input 22, after both LoadC3 and LoadC4. This repeats the capacitors-then-ESR
        /// pattern of positions 8 to 11, so LoadESR3 sits two places after LoadC3, not directly
        /// after it.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3});
        }
        /// <summary>
        /// This is the full list of 23 inputs: 7 operating and wiring values, 4 load values, 3
        /// tolerance settings, Cnum, 3 pi-filter values, TolL, and 4 more load values.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionAutoGain(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4) {
            // Nothing here catches exceptions, so any failure raised by the engine reaches the
            // caller unchanged. Nothing here disposes the input arrays or the returned ones, so
            // disposal is left to the caller.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", new MathWorks.MATLAB.NET.Arrays.MWArray[]{ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4});
        }

        #region Methods

        /// <summary>
        /// Provides a single output, multi-in/multi-out abstract wrapper for the .m function "FunctionAutoGain"
        /// to enable nargout in MATLAB. 
        /// </summary>
        /// <param name="numArgsOut">The desired number of function outputs.</param>
        /// <param name="argsIn">Array of Matlab function input arguments.</param>
        public void FunctionAutoGain(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // Results come back only through argsOut, which is passed by ref and set by the call;
            // this overload returns nothing. numArgsOut is the nargout MATLAB sees, so asking for
            // more outputs than FunctionAutoGain defines fails inside the call, and nothing here
            // catches that. Inputs bind by position, so argsIn must follow the M-function's
            // parameter order exactly.
            mcr.EvaluateFunction("FunctionAutoGain",numArgsOut, ref argsOut,argsIn);
        }
        
        #endregion


        #region Class Members

        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req)
        {
            // This is the shortest FunctionAutoGain overload with named inputs. The longer ones
            // append PIDtype, PID_NF, PID_D and Nphase, in that order. Leaving trailing inputs off
            // lowers nargin, and any default for them comes from the M-function, since this
            // wrapper fills in nothing. The returned array holds the outputs requested through
            // numArgsOut, with the first output at index 0. The function name string must match
            // the compiled M-function name, case included.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <param name="PIDtype">MATLAB M-Array, 1-by-N24 char array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req, 
                MWArray PIDtype)
        {
            // PIDtype is documented as a char array, so it carries text rather than a number.
            // Every input is forwarded unchanged and in declared order. The list given to
            // EvaluateFunction must be edited in step with the parameter list, or values land in
            // the wrong positions.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <param name="PIDtype">MATLAB M-Array, 1-by-N24 char array</param>
        /// <param name="PID_NF">MATLAB M-Array, N25-by-1 double array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req, 
                MWArray PIDtype, MWArray PID_NF)
        {
            // Each longer overload adds exactly one trailing input. PID_NF is input 26 of at most
            // 28. A caller that needs PID_D or Nphase must also supply PIDtype and PID_NF, because
            // there is no way to skip an earlier position.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <param name="PIDtype">MATLAB M-Array, 1-by-N24 char array</param>
        /// <param name="PID_NF">MATLAB M-Array, N25-by-1 double array</param>
        /// <param name="PID_D">MATLAB M-Array, N26-by-1 double array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req, 
                MWArray PIDtype, MWArray PID_NF, MWArray PID_D)
        {
            // LoadC3, LoadC4, LoadESR3 and LoadESR4 sit after Lpi and TolL rather than next to
            // LoadC1 and LoadC2. Regrouping them in either list shifts every later input by
            // position, and inputs with matching shapes would then be swapped without any error.
            // PID_D is input 27, so MATLAB sees nargin 27.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF, PID_D);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <param name="PIDtype">MATLAB M-Array, 1-by-N24 char array</param>
        /// <param name="PID_NF">MATLAB M-Array, N25-by-1 double array</param>
        /// <param name="PID_D">MATLAB M-Array, N26-by-1 double array</param>
        /// <param name="Nphase">MATLAB M-Array, N27-by-N5 double array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req, 
                MWArray PIDtype, MWArray PID_NF, MWArray PID_D, MWArray Nphase)
        {
            // By the documented shapes, Iload is an N5-by-1 column and every input documented as
            // N-by-N5 shares its column count, Nphase included. With three load currents, Iload is
            // 3-by-1, and WireR, LoadC1 to LoadC4, LoadESR1 to LoadESR4, TolC, TolESR, Rpi, TolL
            // and Nphase each need three columns. Nothing here checks sizes, so a mismatch reaches
            // the M-function as is.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF, PID_D, 
                    Nphase);
        }
        #endregion

    /// <summary>
    /// Overloads from here on pass exactly the arguments they receive, in the same order, so the
    /// engine sees only the leading inputs given. A new trailing input needs one more overload that
    /// keeps this order.
    /// </summary>
    public MWArray FunctionAutoGain()
    {
      // An empty array calls the engine function with no inputs.
      return mcr.EvaluateFunction("FunctionAutoGain", new MWArray[]{});
    }


    public MWArray FunctionAutoGain(MWArray ModulePath)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL);
    }


    public MWArray FunctionAutoGain(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                    MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                    MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                                    MWArray LoadC3)
    {
      return mcr.EvaluateFunction("FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                  WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL, LoadC3);
    }
  }
}
