using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// FunctionRampUpSim.m
  /// </summary>
  /// <remarks>
  /// @Version 4.0
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Public Methods

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="FunctionRampUpSim"/> M-function from MATLAB code compiled into a C#
    /// class using the MATLAB Builder NE product.
    /// </summary>
    ///
    /// <remarks>
    /// M-Documentation:
    /// 
    ///  %FunctionRampUp is a function version of LCDesigTool for calculating
    ///  capacitor current and output voltage ripple during ramp-up period
    /// </remarks>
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <param name="PID_NF">Input argument #26</param>
    /// <param name="PID_D">Input argument #27</param>
    /// <param name="PIDtype">Input argument #28</param>
    /// <param name="Tramp">Input argument #29</param>
    /// <param name="duty_min">Input argument #30</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                     MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                     MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, 
                                     MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, 
                                     MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, 
                                     MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                     MWArray PID_D, MWArray PIDtype, MWArray Tramp, MWArray duty_min)
    {
      // The thirty values are passed by position, and the M-function reads them by position. This
      // list must therefore stay in the same order as the parameter list and the "Input argument
      // #n" numbers. Every parameter is an MWArray, so swapping two of them, such as LoadC2 and
      // LoadESR2, still compiles and runs the simulation on the wrong data. Only the first output
      // comes back. Use an overload taking numArgsOut to get more.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min);
    }

    /// <summary>
    /// Provides the standard interface for calling the <see
    /// cref="FunctionRampUpSim"/> M-function from MATLAB code compiled into a C#
    /// class using the MATLAB Builder NE product.
    /// </summary>
    ///
    /// <remarks>
    /// M-Documentation:
    /// 
    ///  %FunctionRampUp is a function version of LCDesigTool for calculating
    ///  capacitor current and output voltage ripple during ramp-up period
    /// </remarks>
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <param name="PID_NF">Input argument #26</param>
    /// <param name="PID_D">Input argument #27</param>
    /// <param name="PIDtype">Input argument #28</param>
    /// <param name="Tramp">Input argument #29</param>
    /// <param name="duty_min">Input argument #30</param>
    /// <param name="VOtol">Input argument #31</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                     MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                     MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, 
                                     MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, 
                                     MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, 
                                     MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                     MWArray PID_D, MWArray PIDtype, MWArray Tramp, MWArray duty_min, 
                                     MWArray VOtol)
    {
      // This is the same call as the thirty-input form, with VOtol appended as input #31. VOtol
      // must stay last. Inserting it anywhere else shifts every later value into the wrong slot
      // without a compile error. This form also returns only the first output. This method
      // disposes neither the inputs nor the result, so releasing them is left to the caller.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min, VOtol);
    }
    #endregion Public Methods

    #region Class Members

    /// <summary>
    /// Provides the standard 0-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut)
    {
      // The empty array makes the M-function start with no inputs at all. Whether it can run that
      // way is decided inside the M-function. The returned array has numArgsOut entries. For
      // example, numArgsOut = 2 gives result[0] and result[1] as outputs one and two.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath)
    {
      // The string "FunctionRampUpSim" selects the M-function to run, independent of this C#
      // method's name. Renaming the method leaves the call unchanged. Changing the string, here or
      // in any overload, points the call at a different function or at none.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath)
    {
      // Inputs are always passed as a leading run of the full list: this form sends #1 and #2 and
      // nothing after. No overload here skips an earlier input and supplies a later one. To set
      // Freq, ModulePath and CapDataPath must be passed as well.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq)
    {
      // Freq is input #3. With three inputs passed, the M-function sees three arguments, and
      // inputs #4 to #31 are absent rather than zero or empty. What it uses in their place is
      // decided inside the M-function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq);
    }


    /// <summary>
    /// Provides the standard 4-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin)
    {
      // Vin follows Freq as input #4. Both are MWArray, so the compiler accepts them in reverse
      // order, and the mistake only shows up as wrong results.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin);
    }


    /// <summary>
    /// Provides the standard 5-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout)
    {
      // Vout is input #5, directly after Vin. The order of these two must match the M-function's
      // inputs. A swapped voltage pair gives a plausible-looking but wrong simulation rather than
      // an error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout);
    }


    /// <summary>
    /// Provides the standard 6-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload)
    {
      // Iload is input #6. Counting from one, each value's position in the call equals the number
      // in its parameter's "Input argument" note. Keep the two in step when editing.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
    }


    /// <summary>
    /// Provides the standard 7-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR)
    {
      // WireR is input #7, the last value before the LoadC group. Adding an argument ahead of it
      // would renumber every later input the M-function reads.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR);
    }


    /// <summary>
    /// Provides the standard 8-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1)
    {
      // LoadC1 opens the group LoadC1 to LoadC4 at positions #8 to #11. The matching LoadESR1 to
      // LoadESR4 sit at #12 to #15. The two groups are not interleaved, so LoadESR1 comes four
      // places after LoadC1.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }


    /// <summary>
    /// Provides the standard 9-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    /// <param name="LoadC1">Input argument #8</param>
    /// <param name="LoadC2">Input argument #9</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // LoadC2 is input #9. As a position check, LoadCn is always input #(n + 7), so LoadC2 is #9
      // and LoadC4 is #11.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides the standard 10-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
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
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3)
    {
      // LoadC3 is input #10. Passing only part of the LoadC group leaves the remaining LoadC
      // inputs and all LoadESR inputs absent for the M-function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides the standard 11-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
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
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4)
    {
      // LoadC4 is input #11 and completes the LoadC group. The LoadESR values start at the next
      // position.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides the standard 12-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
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
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadESR1 is input #12. LoadESRn is input #(n + 11), four places after its LoadCn. For
      // example, LoadESR3 is #14 and LoadC3 is #10.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>
    /// Provides the standard 13-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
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
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2)
    {
      // LoadESR2 is input #13. Passing it requires LoadESR1 and all four LoadC values ahead of it,
      // since inputs can only be given as a leading run.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides the standard 14-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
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
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3)
    {
      // LoadESR3 is input #14. This method does not check numArgsOut against the number of outputs
      // the M-function has. The value goes to EvaluateFunction unchanged.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides the standard 15-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // LoadESR4 is input #15 and closes both load groups. The tolerance inputs TolC, TolESR and
      // TolL follow at #16 to #18.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    /// <summary>
    /// Provides the standard 16-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC)
    {
      // TolC is input #16, the first tolerance input. Stopping here leaves TolESR, TolL, Fix_Tol
      // and every later input absent.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }


    /// <summary>
    /// Provides the standard 17-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR)
    {
      // TolESR is input #17. Like every overload here, this calls the M-function once and returns
      // EvaluateFunction's result directly, with no checking or disposing of the outputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }
    #endregion Class Members
  }
}
