/*
 * LCDesignTool.cs
 *
 * C# interface to the MATLAB function FunctionSystemSim.
 *
 * MATLAB Compiler: 6.5 (R2017b)
 */

using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// Provides a single class to manage a MATLAB Compiler shared library for the
  /// MATLAB function(s) compiled into LCDesignTool.dll.
  /// </summary>
  /// <remarks>
  /// Provides a single class to manage a MATLAB Compiler shared library, or
  /// DLL, for the MATLAB function(s) compiled into LCDesignTool.dll.  This class will be
  /// responsible for library instantiation and termination and will provide
  /// a .NET function wrapper(s) for each MATLAB function contained within
  /// LCDesignTool.dll.
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

        /// <summary>
        /// Provides a single output, 24-input MWArrayinterface to the FunctionSystemSim MATLAB
        /// function.
        /// </summary>
        /// <remarks>
        /// MATLAB Documentation for FunctionSystemSim follows.  Note that the MATLAB function can
        /// modify input data.  Since all inputs are sent 
        /// using output parameters, the modifications will be to copies of the original data and
        /// will not propogate back to the calling code (e.g. Visual Basic,
        /// C++, .NET, or COM).
        /// 
        /// Please make sure that the number of return arguments (out) that
        /// you request is exactly the same as the number of output arguments
        /// in the MATLAB documentation for this function.  Failure to do so
        /// will cause your program to become non-responsive, and you will have
        /// to end your program using your system's task manager.
        /// </remarks>
        /// <param name="ModulePath">
        /// Input argument #1 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="CapDataPath">
        /// Input argument #2 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="ModuleParameters">
        /// Input argument #3 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Freq">
        /// Input argument #4 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Vin">
        /// Input argument #5 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Vout">
        /// Input argument #6 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Iload">
        /// Input argument #7 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="WireR">
        /// Input argument #8 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC1">
        /// Input argument #9 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC2">
        /// Input argument #10 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC3">
        /// Input argument #11 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC4">
        /// Input argument #12 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR1">
        /// Input argument #13 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR2">
        /// Input argument #14 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR3">
        /// Input argument #15 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR4">
        /// Input argument #16 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolC">
        /// Input argument #17 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolESR">
        /// Input argument #18 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Fix_Tol">
        /// Input argument #19 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Cnum">
        /// Input argument #20 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="PiFilt">
        /// Input argument #21 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Rpi">
        /// Input argument #22 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Lpi">
        /// Input argument #23 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolL">
        /// Input argument #24 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <returns>An array of length nargout containing the
        /// output arguments as described by the MATLAB documentation for FunctionSystemSim.</returns>
        ///
        public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray 
                                           CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray 
                                           Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray 
                                           LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray 
                                           LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray 
                                           LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                           MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                           MWArray TolL)
        {
            // Every input is handed over by position, so the order here is the contract with the
            // compiled FunctionSystemSim. The MATLAB side never sees the C# parameter names.
            // Swapping two neighbours of the same kind, such as LoadC2 and LoadESR2 or TolC and
            // TolESR, still compiles but gives the model wrong physical values. The function is
            // looked up by the string name at run time, so a misspelt name is not caught when the
            // code is built. numArgsOut is passed straight through and sets how many results come
            // back in the returned array. A value of 2, for example, asks for the first two
            // outputs.
            return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, 
                                        TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL);
        }

        /// <summary>
        /// Provides a single output, 25-input MWArrayinterface to the FunctionSystemSim MATLAB
        /// function.
        /// </summary>
        /// <remarks>
        /// MATLAB Documentation for FunctionSystemSim follows.  Note that the MATLAB function can
        /// modify input data.  Since all inputs are sent 
        /// using output parameters, the modifications will be to copies of the original data and
        /// will not propogate back to the calling code (e.g. Visual Basic,
        /// C++, .NET, or COM).
        /// 
        /// Please make sure that the number of return arguments (out) that
        /// you request is exactly the same as the number of output arguments
        /// in the MATLAB documentation for this function.  Failure to do so
        /// will cause your program to become non-responsive, and you will have
        /// to end your program using your system's task manager.
        /// </remarks>
        /// <param name="ModulePath">
        /// Input argument #1 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="CapDataPath">
        /// Input argument #2 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="ModuleParameters">
        /// Input argument #3 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Freq">
        /// Input argument #4 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Vin">
        /// Input argument #5 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Vout">
        /// Input argument #6 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Iload">
        /// Input argument #7 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="WireR">
        /// Input argument #8 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC1">
        /// Input argument #9 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC2">
        /// Input argument #10 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC3">
        /// Input argument #11 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC4">
        /// Input argument #12 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR1">
        /// Input argument #13 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR2">
        /// Input argument #14 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR3">
        /// Input argument #15 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR4">
        /// Input argument #16 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolC">
        /// Input argument #17 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolESR">
        /// Input argument #18 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Fix_Tol">
        /// Input argument #19 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Cnum">
        /// Input argument #20 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="PiFilt">
        /// Input argument #21 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Rpi">
        /// Input argument #22 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Lpi">
        /// Input argument #23 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolL">
        /// Input argument #24 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Nphase">
        /// Input argument #25 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <returns>An array of length nargout containing the
        /// output arguments as described by the MATLAB documentation for FunctionSystemSim.</returns>
        ///
        public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray 
                                           CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray 
                                           Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray 
                                           LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray 
                                           LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray 
                                           LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                           MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                           MWArray TolL, MWArray Nphase)
        {
            // This overload matches the 24-input call above with one extra trailing argument,
            // Nphase, as input 25. The first 24 positions must stay identical in both overloads,
            // because the MATLAB side tells the calls apart only by how many inputs arrive. The
            // 24-input form reaches FunctionSystemSim with nargin equal to 24, and this form with
            // nargin equal to 25. Nphase can therefore never be placed anywhere but last.
            return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, 
                                        TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Nphase);
        }

        /// <summary>
        /// Provides an interface for the FunctionSystemSim function in which the input and output
        /// arguments are specified as an array of MWArrays.
        /// </summary>
        /// <remarks>
        /// Please make sure that the number of return arguments (out) that
        /// you request is exactly the same as the number of output arguments
        /// in the MATLAB documentation for this function.  Failure to do so
        /// will cause your program to become non-responsive, and you will have
        /// to end your program using your system's task manager.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="argsOut">Array of MWArray output arguments</param>
        /// <param name="argsIn">Array of MWArray input arguments</param>
        ///
        public void FunctionSystemSim(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                      argsIn)
        {
            // In this overload the function name comes first and numArgsOut second, which is the
            // reverse of the typed overloads above. argsIn must already hold the inputs in the
            // same positional order as the typed overloads, ModulePath first and Nphase, if
            // present, last. Its length sets nargin on the MATLAB side. argsOut is passed by ref,
            // so the caller's variable may point to a different array after the call. Read the
            // results from argsOut only after the call returns.
            mcr.EvaluateFunction("FunctionSystemSim", numArgsOut, ref argsOut, argsIn);
        }

        /// <summary>
        /// Provides a single output, 0-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate()
        {
            // An empty input array reaches FunctionValidate with nargin equal to 0. No module,
            // capacitor or operating-point data is passed. This overload returns one MWArray, not
            // an array, so only the first output of FunctionValidate reaches the caller.
            return mcr.EvaluateFunction("FunctionValidate", new MWArray[] { });
        }
        
        /// <summary>
        /// Provides a single output, 1-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath)
        {
            // Only ModulePath is passed, so FunctionValidate runs with nargin equal to 1. Inputs 2
            // to 18 are absent rather than empty. Like every FunctionValidate overload here, it
            // returns a single MWArray holding the first output.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath);
        }
        
        /// <summary>
        /// Provides a single output, 2-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath)
        {
            // ModulePath and CapDataPath go over in that order, giving nargin equal to 2. The two
            // paths have the same type, so swapping them would compile but hand each path to the
            // wrong input slot.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath);
        }
        
        /// <summary>
        /// Provides a single output, 3-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters)
        {
            // The first three inputs go over in the fixed order ModulePath, CapDataPath,
            // ModuleParameters, giving nargin equal to 3. Inputs 4 to 18 are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters);
        }
        
        /// <summary>
        /// Provides a single output, 4-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq)
        {
            // Freq is input 4, after the three data inputs, giving nargin equal to 4. Every
            // FunctionValidate overload passes a prefix of the same 18-input sequence, so a new
            // argument can only be added at the end.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq);
        }
        
        /// <summary>
        /// Provides a single output, 5-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin)
        {
            // Vin is input 5, giving nargin equal to 5. The other thirteen inputs, Vout to TolESR,
            // are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin);
        }
        
        /// <summary>
        /// Provides a single output, 6-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout)
        {
            // Vout follows Vin as input 6, giving nargin equal to 6. Both are plain MWArray
            // values, so swapping them would compile but hand each voltage to the wrong input.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout);
        }
        
        /// <summary>
        /// Provides a single output, 7-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload)
        {
            // Iload is input 7. It completes the operating point given by Freq, Vin and Vout, and
            // nargin is 7.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload);
        }
        
        /// <summary>
        /// Provides a single output, 8-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR)
        {
            // WireR is input 8 and the last value before the load capacitances begin, giving
            // nargin equal to 8.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR);
        }
        
        /// <summary>
        /// Provides a single output, 9-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <param name="LoadC1">Input argument #9</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1)
        {
            // LoadC1 is input 9 and the first of four load capacitances, giving nargin equal to 9.
            // A call through this overload supplies one capacitance and none of the matching
            // LoadESR values.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1);
        }
        
        /// <summary>
        /// Provides a single output, 10-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <param name="LoadC1">Input argument #9</param>
        /// <param name="LoadC2">Input argument #10</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
        {
            // LoadC1 and LoadC2 fill inputs 9 and 10, giving nargin equal to 10. Inputs 11 to 18
            // are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2);
        }
        
        /// <summary>
        /// Provides a single output, 11-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <param name="LoadC1">Input argument #9</param>
        /// <param name="LoadC2">Input argument #10</param>
        /// <param name="LoadC3">Input argument #11</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3)
        {
            // Load capacitances 1 to 3 fill inputs 9 to 11, giving nargin equal to 11. LoadC4 and
            // all LoadESR values are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3);
        }
        
        /// <summary>
        /// Provides a single output, 12-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <param name="LoadC1">Input argument #9</param>
        /// <param name="LoadC2">Input argument #10</param>
        /// <param name="LoadC3">Input argument #11</param>
        /// <param name="LoadC4">Input argument #12</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4)
        {
            // All four load capacitances now fill inputs 9 to 12, giving nargin equal to 12. The
            // matching series resistances start at input 13, so LoadESRn always sits four places
            // after LoadC n. For example, LoadC1 is input 9 and LoadESR1 is input 13.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4);
        }
        
        /// <summary>
        /// Provides a single output, 13-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <param name="LoadC1">Input argument #9</param>
        /// <param name="LoadC2">Input argument #10</param>
        /// <param name="LoadC3">Input argument #11</param>
        /// <param name="LoadC4">Input argument #12</param>
        /// <param name="LoadESR1">Input argument #13</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
        {
            // LoadESR1 is input 13 and pairs with LoadC1 at input 9, giving nargin equal to 13.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1);
        }
        
        /// <summary>
        /// Provides a single output, 14-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <param name="LoadC1">Input argument #9</param>
        /// <param name="LoadC2">Input argument #10</param>
        /// <param name="LoadC3">Input argument #11</param>
        /// <param name="LoadC4">Input argument #12</param>
        /// <param name="LoadESR1">Input argument #13</param>
        /// <param name="LoadESR2">Input argument #14</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                        MWArray LoadESR2)
        {
            // LoadESR1 and LoadESR2 fill inputs 13 and 14, giving nargin equal to 14. They keep
            // the same one-to-four numbering as the capacitances they follow.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
        }
        
        /// <summary>
        /// Provides a single output, 15-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <param name="LoadC1">Input argument #9</param>
        /// <param name="LoadC2">Input argument #10</param>
        /// <param name="LoadC3">Input argument #11</param>
        /// <param name="LoadC4">Input argument #12</param>
        /// <param name="LoadESR1">Input argument #13</param>
        /// <param name="LoadESR2">Input argument #14</param>
        /// <param name="LoadESR3">Input argument #15</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray 
                                        LoadESR2, MWArray LoadESR3)
        {
            // Series resistances 1 to 3 fill inputs 13 to 15, giving nargin equal to 15. LoadESR4
            // and both tolerances are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
        }
        
        /// <summary>
        /// Provides a single output, 16-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray 
                                        LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
        {
            // All four series resistances fill inputs 13 to 16, giving nargin equal to 16. With
            // this overload every load capacitance has its resistance, but no tolerance is passed.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                        LoadESR4);
        }
        
        /// <summary>
        /// Provides a single output, 17-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray 
                                        LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
        {
            // TolC is input 17 and comes after all eight load values, giving nargin equal to 17.
            // TolESR is absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                        LoadESR4, TolC);
        }
        
        /// <summary>
        /// Provides a single output, 18-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray 
                                        LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                        MWArray TolESR)
        {
            // This is the widest FunctionValidate overload, with 18 inputs. Its order matches the
            // first 18 inputs of FunctionSystemSim, so the same set of values can be passed to
            // both calls in the same sequence. FunctionSystemSim also takes Fix_Tol, Cnum, PiFilt,
            // Rpi, Lpi, TolL and Nphase, but none of these reach FunctionValidate through any
            // overload here.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                        LoadESR4, TolC, TolESR);
        }
        #endregion Methods
    }
}
