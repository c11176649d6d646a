#pragma warning restore 1574

namespace LCDesignTool
{
    using System;
    using MathWorks.MATLAB.NET.Arrays;
    using MathWorks.MATLAB.NET.Utility;
    
    public partial class LCDesignTool : System.IDisposable
    {
        /// <summary>
        /// The shortest overload passes only the four leading arguments. Each longer overload below
        /// appends exactly one more, so the number of arguments reaching the compiled function is
        /// what tells it which trailing inputs were supplied. No placeholder values are sent for
        /// omitted inputs, and any defaults for them are applied inside the compiled function, not
        /// here.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin)
        {
            // The name string must match the compiled function name exactly, including case. A
            // mismatch shows up only when the call is evaluated at run time, never at build time.
            // All eighteen overloads repeat this literal, so a rename must touch every one of
            // them. Arguments bind by position, so the order here has to match the compiled
            // function's parameter order.
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin);
        }
        
        /// <summary>
        /// The overloads differ only in arity, and each parameter list is a strict prefix of the
        /// next. Inserting a parameter into the middle of one list without changing all the longer
        /// ones would shift every later value onto the wrong compiled parameter.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout);
        }
        
        /// <summary>
        /// No overload skips a trailing argument. A caller who wants to set Iload must also supply
        /// Vout and everything before it.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR);
        }
        
        /// <summary>
        /// LoadC1 through LoadC4 come before LoadESR1 through LoadESR4. Setting any ESR value
        /// therefore requires all four capacitance values to be passed first.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
        }
        
        /// <summary>
        /// The tolerance inputs follow the four ESR values. TolC cannot be given on its own without
        /// every one of the fifteen earlier arguments.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
        }
        
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum)
        {
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
        }
        
        /// <summary>
        /// This is the longest overload, with twenty-one arguments, and the only one that passes
        /// PiFilt. Adding another trailing input means adding a further overload that repeats this
        /// full list in the same order, with the new argument last.
        /// </summary>
        public MathWorks.MATLAB.NET.Arrays.MWArray FunctionParallelRampUpSim(MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt)
        {
            // Only a single result is requested here, so if the compiled function produces more
            // than one output, the rest do not cross this boundary. The returned array is not
            // disposed here, so disposing it is up to the caller. The caller also keeps ownership
            // of every argument passed in, since none of them is disposed by this method.
            return mcr.EvaluateFunction("FunctionParallelRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
        }
    }
}
