namespace LCDesignTool {
  public partial class LCDesignTool : System.IDisposable {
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
  }
}
