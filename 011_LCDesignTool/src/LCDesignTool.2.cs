#pragma warning disable 1591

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
  }
}
