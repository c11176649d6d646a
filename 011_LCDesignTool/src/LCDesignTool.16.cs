using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool {
    /// <summary>
    /// The LCDesignTool class provides an Interface to the MATLAB functions
    /// FunctionParallelRampUpSim and FunctionRampDownSim
    /// </summary>
    /// <remarks>
    /// @Version 0.0.0.0
    /// </remarks>
    public partial class LCDesignTool : IDisposable {

        #region Methods

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="ModulePath"> Input argument #1 </param>
        /// <param name="CapDataPath"> Input argument #2 </param>
        /// <param name="Freq"> Input argument #3 </param>
        /// <param name="Vin"> Input argument #4 </param>
        /// <param name="Vout"> Input argument #5 </param>
        /// <param name="Iload"> Input argument #6 </param>
        /// <param name="WireR"> Input argument #7 </param>
        /// <param name="LoadC1"> Input argument #8 </param>
        /// <param name="LoadC2"> Input argument #9 </param>
        /// <param name="LoadC3"> Input argument #10 </param>
        /// <param name="LoadC4"> Input argument #11 </param>
        /// <param name="LoadESR1"> Input argument #12 </param>
        /// <param name="LoadESR2"> Input argument #13 </param>
        /// <param name="LoadESR3"> Input argument #14 </param>
        /// <param name="LoadESR4"> Input argument #15 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4) {
            // Inputs reach the m-function by position only, so swapping any two arguments here
            // silently swaps them inside the simulation. This form sends fifteen inputs, so
            // everything from TolC on is absent and left to the m-function.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="TolC"> Input argument #16 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC) {
            // Each longer overload repeats the previous list and appends one input at the end,
            // here TolC as input 16. Optional inputs can only be dropped from the tail, so a
            // caller wanting a later one must also supply every one before it.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="TolESR"> Input argument #17 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR) {
            // TolESR is input 17 and can only be sent together with TolC.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="TolL"> Input argument #18 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL) {
            // TolL is input 18; all three tolerances must be supplied to reach it.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="Fix_Tol"> Input argument #19 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol) {
            // Fix_Tol is input 19, placed after the three tolerance values it follows in the
            // argument list.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="Cnum"> Input argument #20 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum) {
            // Cnum is input 20; every tolerance argument must be given before it.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="PiFilt"> Input argument #21 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt) {
            // PiFilt is input 21. It follows Cnum, so Cnum must be supplied to pass it.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="Rpi"> Input argument #22 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi) {
            // Rpi is input 22, following PiFilt in the list.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="Lpi"> Input argument #23 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi) {
            // Lpi is input 23, following Rpi; PiFilt and Rpi must both be present to pass it.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="Tramp"> Input argument #24 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Tramp) {
            // Tramp is input 24 and needs all filter inputs ahead of it to be supplied.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="min_duty_frac"> Input argument #25 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Tramp, MWArray min_duty_frac) {
            // min_duty_frac is input 25, so every earlier input must be given to set it.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, min_duty_frac);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="VOtol"> Input argument #26 </param>
        /// <returns>An array of length "numArgsOut" containing the
        /// output arguments.
        /// </returns>
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Tramp, MWArray min_duty_frac, MWArray VOtol) {
            // VOtol is input 26, the last one any fixed overload sends. Passing more inputs needs
            // the argsIn form below. The returned array holds numArgsOut outputs, read by
            // position.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, min_duty_frac, VOtol);
        }

        /// <summary>
        /// m-function
        /// </summary>
        /// <param name="argsOut"> Array of length "numArgsOut" which will contain the
        /// output arguments </param>
        /// <param name="argsIn"> Array of length "numArgsIn" which will contain the
        /// input arguments </param>
        public void FunctionParallelRampUpSim(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
            // The input count comes from argsIn's length, so this form can send any leading run of
            // the 26 ramp-up inputs. Entries must sit in the same positions the fixed overloads
            // use. argsOut is passed by ref and receives numArgsOut results.
            mcr.EvaluateFunction("FunctionParallelRampUpSim", numArgsOut, ref argsOut, argsIn);
        }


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
    }
}
