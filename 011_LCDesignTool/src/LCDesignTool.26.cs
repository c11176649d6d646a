using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
public partial class LCDesignTool : IDisposable
{
    #region Methods

    /// <summary>
    /// Provides a 17-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
        // Arguments reach the M-function by position, not by name, so this order must match its
        // input list exactly. Swapping two MWArray arguments still compiles but silently feeds the
        // wrong quantity into the simulation. The "FunctionRippleSim" string must also match the
        // compiled function's name exactly.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }


    /// <summary>
    /// Provides an 18-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
        // Each overload forwards a leading slice of one fixed argument list. Inputs left off are
        // not sent at all, so the M-function sees a smaller nargin (18 here) and takes whatever
        // path it has for absent trailing inputs.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }


    /// <summary>
    /// Provides a 19-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL)
    {
        // Optional inputs can only be dropped from the end. Passing TolL requires passing TolC and
        // TolESR as well, because no overload skips a middle argument.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }


    /// <summary>
    /// Provides a 20-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
    {
        // numArgsOut is passed through unchanged and sets how many outputs the M-function is asked
        // for. The returned array holds those results in the M-function's output order.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
    }


    /// <summary>
    /// Provides a 21-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
    {
        // To add a new trailing input, add a new overload that repeats this list plus one
        // argument. Inserting an argument into an existing overload's list would shift every later
        // position.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
    }


    /// <summary>
    /// Provides a 22-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }


    /// <summary>
    /// Provides a 23-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
        // Rpi comes after PiFilt, so any call that sets Rpi must also supply PiFilt.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
    }


    /// <summary>
    /// Provides a 24-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
        // Lpi sits after Rpi, so any call that sets it must also supply PiFilt and Rpi.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }


    /// <summary>
    /// Provides a 25-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req)
    {
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req);
    }


    /// <summary>
    /// Provides a 26-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB)
    {
        // PID_GaindB follows all the filter inputs. A caller that only wants the gain setting must
        // still pass Fix_Tol, Cnum, PiFilt, Rpi, Lpi and Req.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB);
    }


    /// <summary>
    /// Provides a 27-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns>Array of MWArray output arguments.</returns>
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF)
    {
        // This is the full list. The 17-input form carries the fixed inputs ModulePath through
        // TolC, and the ten inputs after it are optional, giving 17 + 10 = 27 here.
        return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF);
    }


    #endregion Methods
}
}
