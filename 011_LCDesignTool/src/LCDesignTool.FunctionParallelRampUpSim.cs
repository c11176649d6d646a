#pragma warning disable 1591
#pragma warning restore 1574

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
        #endregion
    }
}
