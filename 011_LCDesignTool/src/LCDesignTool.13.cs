namespace LCDesignTool
{
  public partial class LCDesignTool : System.IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a multiple output, 23-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi)
    {
      // Arguments travel by position only, so this order must match the parameter list of the
      // M-function exactly: ModulePath is input 1 and Lpi is input 23. Swapping two arguments of
      // the same array type still compiles but feeds the wrong values into the simulation. The
      // function is looked up by the name string at run time, not at build time, so that string
      // must match the compiled function's name. numArgsOut sets how many outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }


    /// <summary>
    /// Provides a multiple output, 24-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp)
    {
      // Tramp becomes input 24, after all 23 earlier inputs. Each longer overload only appends one
      // trailing argument, so a later setting can never be given while an earlier one is left out.
      // For example, passing duty_min also means passing Tramp. When trailing arguments are
      // omitted, the M-function receives fewer inputs, and how it treats the absent settings is
      // decided inside the M-function, not here.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp);
    }


    /// <summary>
    /// Provides a multiple output, 25-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min)
    {
      // duty_min is input 25 and must follow Tramp.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min);
    }


    /// <summary>
    /// Provides a multiple output, 26-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol)
    {
      // VOtol is input 26.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol);
    }


    /// <summary>
    /// Provides a multiple output, 27-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req)
    {
      // Req is input 27.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req);
    }


    /// <summary>
    /// Provides a multiple output, 28-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB)
    {
      // PID_GaindB is input 28, the first of the controller settings.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req, PID_GaindB);
    }


    /// <summary>
    /// Provides a multiple output, 29-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF)
    {
      // PID_NF is input 29.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF);
    }


    /// <summary>
    /// Provides a multiple output, 30-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D)
    {
      // PID_D is input 30.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF, PID_D);
    }


    /// <summary>
    /// Provides a multiple output, 31-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype)
    {
      // PIDtype is input 31, the longest list offered by a named overload. The ref form below
      // takes the same list as an array.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }
    /// <summary>
    /// Provides the standard interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void FunctionParallelRampDownSim(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // Here the input count comes from the length of argsIn rather than from the overload chosen.
      // This form can carry any of the argument lists above, in the same positional order. The
      // results come back through argsOut, which is why it is passed by ref.
      mcr.EvaluateFunction("FunctionParallelRampDownSim", numArgsOut, ref argsOut, argsIn);
    }

    /// <summary>
    /// Provides a single output, 0-input interface to the FunctionParallelRampUpSim M-function.
    /// </summary>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim()
    {
      // Unlike the ramp-down wrappers, these ramp-up overloads take no output count and return a
      // single MWArray. Only the first output of the M-function comes back to the caller. With no
      // arguments, the M-function receives no inputs at all.
      return mcr.EvaluateFunction("FunctionParallelRampUpSim");
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the FunctionParallelRampUpSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath)
    {
      // ModulePath is input 1 here, the same first position it holds in the ramp-down lists.
      return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath);
    }


    /// <summary>
    /// Provides a single output, 2-input interface to the FunctionParallelRampUpSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath)
    {
      // CapDataPath is input 2 and must follow ModulePath.
      return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath);
    }


    /// <summary>
    /// Provides a single output, 3-input interface to the FunctionParallelRampUpSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq)
    {
      // Freq is input 3. These three leading inputs open the ramp-down lists in the same order.
      return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq);
    }

    #endregion //Methods
  }
}
