#define EXCLUDE_MPARRAY
#define EXCLUDE_MWSPARSE
#define EXCLUDE_MWCODEWARNING_BAD_ALIGNMENT

using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;


namespace LCDesignTool {
    //
    // The LCDesignTool class provides a CLS compliant interface to the M-functions
    // contained in the files:
    //   FunctionRippleSim.m
    // deployed from the MATLAB Function:
    //   'FunctionRippleSim'
    //

    public partial class LCDesignTool: IDisposable {
		/// <summary>
		/// This is the shortest form: the 17 inputs from ModulePath to TolC are always passed. Each
		/// longer overload below adds exactly one trailing input in a fixed order. A caller
		/// therefore cannot set a later option, such as PiFilt, without also supplying every input
		/// before it. Only a single MWArray result comes back.
		/// </summary>
		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
		{
			// Arguments go by position only. Every parameter is an MWArray, so swapping two of
			// them here still compiles but hands the function the wrong quantity. The name string
			// must match the compiled function exactly.
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
		}

		/// <summary>
		/// Trailing inputs a caller does not give are left out of the call rather than passed as
		/// empty arrays, so the function receives fewer arguments; here it gets 18.
		/// </summary>
		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
		}

		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
		}

		/// <summary>
		/// Fix_Tol is the 20th input and follows the three tolerances TolC, TolESR and TolL.
		/// </summary>
		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
		}

		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
		}

		/// <summary>
		/// PiFilt, the 22nd input, comes before Rpi and Lpi, so setting either of those also means
		/// passing PiFilt.
		/// </summary>
		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
		}

		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
		}

		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
		}

		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req);
		}

		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB);
		}

		/// <summary>
		/// This is the longest form, with 27 inputs ending in PID_GaindB and PID_NF as the 26th and
		/// 27th. Any further input belongs after PID_NF in a new overload, with all earlier
		/// positions left unchanged, or existing callers would shift onto the wrong parameters.
		/// </summary>
		public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF)
		{
			return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF);
		}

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

    #region Methods

    /// <summary>
    /// Provides an interface with the requested number of outputs and 28 inputs to the
    /// FunctionRippleSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="VinLowLim">Input argument #6</param>
    /// <param name="Iload">Input argument #7</param>
    /// <param name="WireR">Input argument #8</param>
    /// <param name="LoadC1">Input argument #9</param>
    /// <param name="LoadC2">Input argument #10</param>
    /// <param name="LoadC3">Input argument #11</param>
    /// <param name="LoadC4">Input argument #12</param>
    /// <param name="LoadESR1">Input argument #13</param>
    /// <param name="LoadESR2">Input argument #14</param>
    /// <param name="LoadESR3">Input argument #15</param>
    /// <param name="LoadESR4">Input argument #16</param>
    /// <param name="TolC">Input argument #17</param>
    /// <param name="TolESR">Input argument #18</param>
    /// <param name="TolL">Input argument #19</param>
    /// <param name="Fix_Tol">Input argument #20</param>
    /// <param name="Cnum">Input argument #21</param>
    /// <param name="PiFilt">Input argument #22</param>
    /// <param name="Rpi">Input argument #23</param>
    /// <param name="Lpi">Input argument #24</param>
    /// <param name="Req">Input argument #25</param>
    /// <param name="PID_GaindB">Input argument #26</param>
    /// <param name="PID_NF">Input argument #27</param>
    /// <param name="PID_D">Input argument #28</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray 
                                       Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray 
                                       LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray 
                                       TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D)
    {
      // Arguments reach the M-function by position only, so this list must keep its exact input
      // order. Every parameter is an MWArray, so swapping two of them still compiles and silently
      // sends one value into the other's slot. LoadCk sits at position 8+k and LoadESRk at 12+k:
      // LoadC3 is #11 and its ESR is #15. PIDtype and Nphase are not passed here, so the
      // M-function gets 28 inputs. Nothing in these methods disposes the input arrays or the
      // returned ones, so disposing them is left to the caller.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, 
                                  Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, 
                                  Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D);
    }


    /// <summary>
    /// Provides an interface with the requested number of outputs and 29 inputs to the
    /// FunctionRippleSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="VinLowLim">Input argument #6</param>
    /// <param name="Iload">Input argument #7</param>
    /// <param name="WireR">Input argument #8</param>
    /// <param name="LoadC1">Input argument #9</param>
    /// <param name="LoadC2">Input argument #10</param>
    /// <param name="LoadC3">Input argument #11</param>
    /// <param name="LoadC4">Input argument #12</param>
    /// <param name="LoadESR1">Input argument #13</param>
    /// <param name="LoadESR2">Input argument #14</param>
    /// <param name="LoadESR3">Input argument #15</param>
    /// <param name="LoadESR4">Input argument #16</param>
    /// <param name="TolC">Input argument #17</param>
    /// <param name="TolESR">Input argument #18</param>
    /// <param name="TolL">Input argument #19</param>
    /// <param name="Fix_Tol">Input argument #20</param>
    /// <param name="Cnum">Input argument #21</param>
    /// <param name="PiFilt">Input argument #22</param>
    /// <param name="Rpi">Input argument #23</param>
    /// <param name="Lpi">Input argument #24</param>
    /// <param name="Req">Input argument #25</param>
    /// <param name="PID_GaindB">Input argument #26</param>
    /// <param name="PID_NF">Input argument #27</param>
    /// <param name="PID_D">Input argument #28</param>
    /// <param name="PIDtype">Input argument #29</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray 
                                       Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray 
                                       LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray 
                                       TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype)
    {
      // This is the 28-input list with PIDtype added as #29. Nphase is left off, so the M-function
      // gets 29 inputs. Inputs can be dropped only from the end, so a caller that wants to pass
      // Nphase must also pass PIDtype.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, 
                                  Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, 
                                  Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }


    /// <summary>
    /// Provides an interface with the requested number of outputs and 30 inputs to the
    /// FunctionRippleSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="VinLowLim">Input argument #6</param>
    /// <param name="Iload">Input argument #7</param>
    /// <param name="WireR">Input argument #8</param>
    /// <param name="LoadC1">Input argument #9</param>
    /// <param name="LoadC2">Input argument #10</param>
    /// <param name="LoadC3">Input argument #11</param>
    /// <param name="LoadC4">Input argument #12</param>
    /// <param name="LoadESR1">Input argument #13</param>
    /// <param name="LoadESR2">Input argument #14</param>
    /// <param name="LoadESR3">Input argument #15</param>
    /// <param name="LoadESR4">Input argument #16</param>
    /// <param name="TolC">Input argument #17</param>
    /// <param name="TolESR">Input argument #18</param>
    /// <param name="TolL">Input argument #19</param>
    /// <param name="Fix_Tol">Input argument #20</param>
    /// <param name="Cnum">Input argument #21</param>
    /// <param name="PiFilt">Input argument #22</param>
    /// <param name="Rpi">Input argument #23</param>
    /// <param name="Lpi">Input argument #24</param>
    /// <param name="Req">Input argument #25</param>
    /// <param name="PID_GaindB">Input argument #26</param>
    /// <param name="PID_NF">Input argument #27</param>
    /// <param name="PID_D">Input argument #28</param>
    /// <param name="PIDtype">Input argument #29</param>
    /// <param name="Nphase">Input argument #30</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray 
                                       Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray 
                                       LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray 
                                       TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype, MWArray Nphase)
    {
      // This is the full 30-input form, with Nphase last at #30. These MWArray overloads differ
      // only in how many parameters they take. A new trailing input therefore needs its own
      // overload with one more parameter, and an overload with the same count but a different
      // order cannot sit beside an existing one.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, 
                                  Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, 
                                  Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, 
                                  Nphase);
    }


    /// <summary>
    /// Provides the standard interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void FunctionRippleSim(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Here the input count is argsIn.Length, not a fixed parameter list, and the order in argsIn
      // must be the same as in the 30-input overload. The function name comes before the output
      // count in this call, which is the reverse of the fixed-arity overloads. argsOut is passed
      // by ref, so the caller's variable may end up pointing to a different array than the one it
      // passed in.
      mcr.EvaluateFunction("FunctionRippleSim", numArgsOut, ref argsOut, argsIn);
    }
    #endregion Methods

        //
        // Invokes the first output of the corresponding M function within the MCR instance.
        //
        public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D) {
            return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D);
        }
        //
        // Invokes the first output of the corresponding M function within the MCR instance.
        //
        public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype) {
            return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
        }
        //
        // Invokes the first output of the corresponding M function within the MCR instance.
        //
        public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Nphase) {
            return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Nphase);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim");
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //

        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
        }

    #region Methods

    /// <summary>
    /// Provides a single output, 0-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim()
    {
      // An empty array runs the M-function with zero inputs. Every value then comes from whatever
      // the function does when called bare.
      return mcr.EvaluateFunction("FunctionRippleSim", new MWArray[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath)
    {
      // Each shorter overload leaves its trailing inputs out rather than passing empty arrays. The
      // M-function therefore sees a smaller input count, not placeholder values. The same rule
      // holds for every FunctionRippleSim form below.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath);
    }


    /// <summary>
    /// Provides a single output, 2-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath);
    }


    /// <summary>
    /// Provides a single output, 3-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq)
    {
      // The function name is a string resolved at run time. Renaming either this literal or the
      // M-function still compiles, and fails only when the call is made.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq);
    }


    /// <summary>
    /// Provides a single output, 4-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin);
    }


    /// <summary>
    /// Provides a single output, 5-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout);
    }


    /// <summary>
    /// Provides a single output, 6-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim);
    }


    /// <summary>
    /// Provides a single output, 7-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload)
    {
      // Iload is the seventh input here but the sixth in FunctionRampUpSim, because VinLowLim sits
      // at position six only in this function. An argument list built for one simulation cannot be
      // reused for the other without shifting every later value by one place.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload);
    }


    /// <summary>
    /// Provides a single output, 8-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR);
    }


    /// <summary>
    /// Provides a single output, 9-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1);
    }


    /// <summary>
    /// Provides a single output, 10-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides a single output, 11-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides a single output, 12-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // LoadC1 to LoadC4 occupy positions nine to twelve here and eight to eleven in
      // FunctionRampUpSim. Their ESR counterparts follow in the same order, so LoadESRn must stay
      // paired with LoadCn.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides a single output, 13-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>
    /// Provides a single output, 14-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides a single output, 15-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides a single output, 16-input interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <returns> An MWArray containing the first output argument.
    ///
    /// </returns>
    ///
    public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // These overloads return only the first output of FunctionRippleSim. No form here takes an
      // output count, so any further outputs cannot be reached through this class.
      return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    #endregion Methods
        }
    }
