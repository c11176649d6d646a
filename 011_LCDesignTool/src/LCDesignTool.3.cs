namespace LCDesignTool {
    public partial class LCDesignTool : System.IDisposable {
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
    }
}
