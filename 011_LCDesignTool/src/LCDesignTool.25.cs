using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
	public partial class LCDesignTool : IDisposable
	{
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
	}
}
