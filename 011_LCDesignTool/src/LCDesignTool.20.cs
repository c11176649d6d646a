#pragma warning disable 1591

using System;
using MathWorks.MATLAB.NET.Arrays;

namespace LCDesignTool
{
  
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a multiple output, multiple input Object interface to the FunctionRampDownSim
    /// MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt)
    {
      // With 21 inputs, ModulePath through PiFilt, this is the shortest overload. Rpi and
      // everything after it are not passed at all, so the function receives 21 inputs rather than
      // 30. How it treats the absent trailing inputs is decided inside the compiled function, not
      // in this wrapper. The function name is a string matched only when the call runs, so a typo
      // or a rename on either side still compiles and fails only at run time.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi)
    {
      // This adds Rpi as input 22. Overloads can only drop arguments from the end, so there is no
      // way to pass Lpi or anything later while leaving Rpi out. A caller that needs a later input
      // must supply every input before it, in exactly this order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // This passes 23 inputs, ending with Lpi. Positions here must line up with the order the
      // compiled function declares. For example, LoadESR1 travels as input 12, directly after
      // LoadC4 as input 11. Moving either one in this list shifts every later input by one slot,
      // with no compile error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req)
    {
      // This passes 24 inputs, ending with Req, and PID_GaindB through duty_min are not passed.
      // Every overload forwards its MWArray arguments unchanged, with no check on units, ranges or
      // emptiness. Any such rule is enforced only by the compiled function, and its errors surface
      // from this call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB)
    {
      // This passes 25 inputs, and PID_GaindB is the first controller setting. PID_NF, PID_D and
      // PIDtype sit at 26 to 28 and are not sent here. A caller cannot set the gain in decibels
      // together with only some of the later controller settings unless it moves to a longer
      // overload and fills all of them.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF)
    {
      // This passes 26 inputs, ending with PID_NF. numArgsOut is forwarded unchanged and is not
      // compared with anything here. The caller must know how many outputs the compiled function
      // can return, and it must read the returned array by position in that function's output
      // order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF, MWArray PID_D)
    {
      // This passes 27 inputs, ending with PID_D. As in the other overloads, the argument list
      // written here repeats the parameter list above it in the same order. Editing one list
      // without the other still compiles whenever the count stays the same, because all the types
      // are MWArray.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF, MWArray PID_D, MWArray PIDtype)
    {
      // This passes 28 inputs, ending with PIDtype. Tramp and duty_min, at positions 29 and 30,
      // are not sent. So this overload gives no control over ramp time or minimum duty from the
      // calling side.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp)
    {
      // This passes 29 inputs, ending with Tramp. It differs from the full overload only by
      // leaving out duty_min. The two calls send identical values at positions 1 to 29, so results
      // can differ only through how the compiled function handles a missing input 30.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp);
    }

    /// <summary>
    /// Provides a multiple output, multiple input MATLAB Object interface to the
    /// FunctionRampDownSim function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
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
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp, 
                                MWArray duty_min)
    {
      // This is the only overload that passes all 30 inputs, so it is the one to extend when the
      // compiled function gains an input. The new argument has to go last. Every shorter overload
      // stays valid only because each passes a leading slice of this same list. Every parameter is
      // an MWArray, so swapping two of them still compiles. The simulation then reads each value
      // in the other's slot, and nothing here raises an error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, 
                                  Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min);
    }


    #endregion Methods
  }
}
