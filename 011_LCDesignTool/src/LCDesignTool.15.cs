#pragma warning disable 1591

namespace LCDesignTool {
    using System;
    using MathWorks.MATLAB.NET.Arrays;
    using MathWorks.MATLAB.NET.Utility;
    
    /// <summary>
    /// The LCDesignTool class provides a CLS compliant Interface to the MATLAB functions contained
    /// in the files:
    /// <newpara>
    ///   FunctionParallelRampUpSim.m
    /// </newpara>
    /// </summary>
    public partial class LCDesignTool : IDisposable
    {
        #region Methods
        #region FunctionParallelRampUpSim
        
        /// <summary>
        /// Provides a single output, 22-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionParallelRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                                 MWArray Vin, MWArray Vout, MWArray Iload, 
                                                 MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                                 MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                                 MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                                 MWArray TolC, MWArray TolESR, MWArray TolL, 
                                                 MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                                 MWArray Rpi)
        {
            // The 22 arguments are passed by position, so their order here must match the
            // parameter order of the MATLAB function. Swapping two same-typed MWArray parameters
            // still compiles but feeds the wrong values into the simulation. This form asks for no
            // output count, so only the first output argument comes back. Lpi, Tramp,
            // min_duty_frac and VOtol are not passed at all.
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
        }
        
        /// <summary>
        /// Provides a single output, 23-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionParallelRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                                 MWArray Vin, MWArray Vout, MWArray Iload, 
                                                 MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                                 MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                                 MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                                 MWArray TolC, MWArray TolESR, MWArray TolL, 
                                                 MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                                 MWArray Rpi, MWArray Lpi)
        {
            // This is the 22-input call with Lpi appended as argument 23. Each longer overload
            // adds exactly one argument at the end, so a caller can only leave inputs off the
            // tail. Tramp cannot be given without also giving Lpi.
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
        }
        
        /// <summary>
        /// Provides a single output, 24-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionParallelRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                                 MWArray Vin, MWArray Vout, MWArray Iload, 
                                                 MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                                 MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                                 MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                                 MWArray TolC, MWArray TolESR, MWArray TolL, 
                                                 MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                                 MWArray Rpi, MWArray Lpi, MWArray Tramp)
        {
            // Tramp goes in as argument 24, after Lpi. The leading 23 arguments must stay in the
            // same order as in the shorter overloads.
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp);
        }
        
        /// <summary>
        /// Provides a single output, 25-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionParallelRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                                 MWArray Vin, MWArray Vout, MWArray Iload, 
                                                 MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                                 MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                                 MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                                 MWArray TolC, MWArray TolESR, MWArray TolL, 
                                                 MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                                 MWArray Rpi, MWArray Lpi, MWArray Tramp, MWArray min_duty_frac)
        {
            // min_duty_frac is argument 25. It sits after Tramp, so supplying it also requires Lpi
            // and Tramp.
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, min_duty_frac);
        }
        
        /// <summary>
        /// Provides a single output, 26-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionParallelRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                                 MWArray Vin, MWArray Vout, MWArray Iload, 
                                                 MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                                 MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                                 MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                                 MWArray TolC, MWArray TolESR, MWArray TolL, 
                                                 MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                                 MWArray Rpi, MWArray Lpi, MWArray Tramp, MWArray min_duty_frac, 
                                                 MWArray VOtol)
        {
            // This is the longest single-output form, passing all 26 inputs, with VOtol last.
            // Adding an input on the MATLAB side means adding another overload that appends after
            // VOtol, not inserting into the middle.
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, min_duty_frac, VOtol);
        }
        
        /// <summary>
        /// Provides the standard 0-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut)
        {
            // The explicit empty array passes zero inputs to the MATLAB function. numArgsOut alone
            // sets how many outputs are requested, and the returned array has that many elements.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", new MWArray[]{});
        }
        
        /// <summary>
        /// Provides the standard 1-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath)
        {
            // The standard overloads take the requested output count first, then the inputs in
            // MATLAB order. ModulePath is always argument 1, so the first MWArray given is treated
            // as the module path.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath);
        }
        
        /// <summary>
        /// Provides the standard 2-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath)
        {
            // CapDataPath is argument 2 and must follow ModulePath. The function name string must
            // match the MATLAB function exactly, or the call is not resolved.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath);
        }
        
        /// <summary>
        /// Provides the standard 3-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq)
        {
            // Freq is argument 3. Any inputs after it are not sent, so the MATLAB function sees
            // three arguments.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq);
        }
        
        /// <summary>
        /// Provides the standard 4-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin)
        {
            // Vin is argument 4, passed after Freq and before Vout.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin);
        }
        
        /// <summary>
        /// Provides the standard 5-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout)
        {
            // Vout is argument 5. Vin and Vout share a type, so exchanging them still compiles but
            // reverses their roles.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout);
        }
        
        /// <summary>
        /// Provides the standard 6-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload)
        {
            // Iload is argument 6. It comes right after the two voltages and before WireR.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
        }
        
        /// <summary>
        /// Provides the standard 7-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload, MWArray WireR)
        {
            // WireR is argument 7. It is the last input before the load capacitance group starts.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR);
        }
        
        /// <summary>
        /// Provides the standard 8-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <param name="LoadC1">Input argument #8</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload, MWArray WireR, MWArray 
                                                   LoadC1)
        {
            // LoadC1 is argument 8, the first of four capacitance inputs. The C and ESR inputs are
            // grouped by kind, not paired as capacitor and resistance. All capacitances come
            // before any ESR value.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1);
        }
        
        /// <summary>
        /// Provides the standard 9-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <param name="LoadC1">Input argument #8</param>
        /// <param name="LoadC2">Input argument #9</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload, MWArray WireR, MWArray 
                                                   LoadC1, MWArray LoadC2)
        {
            // LoadC2 is argument 9. The index in each name matches its place within the
            // capacitance group.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
        }
        
        /// <summary>
        /// Provides the standard 10-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <param name="LoadC1">Input argument #8</param>
        /// <param name="LoadC2">Input argument #9</param>
        /// <param name="LoadC3">Input argument #10</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload, MWArray WireR, MWArray 
                                                   LoadC1, MWArray LoadC2, MWArray LoadC3)
        {
            // LoadC3 is argument 10. LoadC4 is not passed by this overload.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
        }
        
        /// <summary>
        /// Provides the standard 11-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <param name="LoadC1">Input argument #8</param>
        /// <param name="LoadC2">Input argument #9</param>
        /// <param name="LoadC3">Input argument #10</param>
        /// <param name="LoadC4">Input argument #11</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload, MWArray WireR, MWArray 
                                                   LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                                   LoadC4)
        {
            // LoadC4 completes the capacitance group as argument 11. The ESR inputs start at the
            // next position.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
        }
        
        /// <summary>
        /// Provides the standard 12-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <param name="LoadC1">Input argument #8</param>
        /// <param name="LoadC2">Input argument #9</param>
        /// <param name="LoadC3">Input argument #10</param>
        /// <param name="LoadC4">Input argument #11</param>
        /// <param name="LoadESR1">Input argument #12</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload, MWArray WireR, MWArray 
                                                   LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                                   LoadC4, MWArray LoadESR1)
        {
            // LoadESR1 is argument 12. It is placed after all four capacitances, not next to
            // LoadC1.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
        }
        
        /// <summary>
        /// Provides the standard 13-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <param name="LoadC1">Input argument #8</param>
        /// <param name="LoadC2">Input argument #9</param>
        /// <param name="LoadC3">Input argument #10</param>
        /// <param name="LoadC4">Input argument #11</param>
        /// <param name="LoadESR1">Input argument #12</param>
        /// <param name="LoadESR2">Input argument #13</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload, MWArray WireR, MWArray 
                                                   LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                                   LoadC4, MWArray LoadESR1, MWArray LoadESR2)
        {
            // LoadESR2 is argument 13 and follows LoadESR1.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
        }
        
        /// <summary>
        /// Provides the standard 14-input interface to the FunctionParallelRampUpSim MATLAB function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <param name="LoadC1">Input argument #8</param>
        /// <param name="LoadC2">Input argument #9</param>
        /// <param name="LoadC3">Input argument #10</param>
        /// <param name="LoadC4">Input argument #11</param>
        /// <param name="LoadESR1">Input argument #12</param>
        /// <param name="LoadESR2">Input argument #13</param>
        /// <param name="LoadESR3">Input argument #14</param>
        /// <returns>An MWArray array of length "numArgsOut" containing the output
        /// arguments.</returns>
        ///
        public MWArray[] FunctionParallelRampUpSim(int numArgsOut, MWArray ModulePath, MWArray 
                                                   CapDataPath, MWArray Freq, MWArray Vin, MWArray 
                                                   Vout, MWArray Iload, MWArray WireR, MWArray 
                                                   LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                                   LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                                   MWArray LoadESR3)
        {
            // LoadESR3 is argument 14, the longest input list among these output-count overloads.
            // Callers needing more inputs and a single output use the overloads without
            // numArgsOut, which start at 22 inputs.
            return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
        }
        #endregion
        #endregion
    }
}
