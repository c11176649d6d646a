using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

#pragma warning disable 1591

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the FunctionParallelRampDownSim M-function.
  /// </summary>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 24-input interface to the FunctionParallelRampDownSim M-function.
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Tramp">Input argument #24</param>
    /// <returns>Array of output arguments</returns>
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                               MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                               MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                               MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                               MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                               MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                               MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                               MWArray Tramp)
    {
      // The M-function receives these values by position only; the C# parameter names are labels
      // and are never sent. Swapping two adjacent MWArray arguments, such as Vin and Vout, still
      // compiles but passes each value into the other's slot. The list here must therefore follow
      // the M-function's declared input order exactly. This is the shortest single-output form,
      // with 24 inputs, so the M-function sees 24 inputs and nothing after Tramp.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Tramp);
    }

    /// <summary>
    /// Provides a single output, 25-input interface to the FunctionParallelRampDownSim M-function.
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Tramp">Input argument #24</param>
    /// <param name="duty_min">Input argument #25</param>
    /// <returns>Array of output arguments</returns>
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                               MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                               MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                               MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                               MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                               MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                               MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                               MWArray Tramp, MWArray duty_min)
    {
      // Only duty_min is appended here, as input 25. Calling this overload instead of the 24-input
      // one changes how many inputs the M-function receives, not just their values. A caller who
      // wants the default behaviour for duty_min leaves it out by choosing the 24-input form.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Tramp, duty_min);
    }

    /// <summary>
    /// Provides a single output, 26-input interface to the FunctionParallelRampDownSim M-function.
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Tramp">Input argument #24</param>
    /// <param name="duty_min">Input argument #25</param>
    /// <param name="VOtol">Input argument #26</param>
    /// <returns>Array of output arguments</returns>
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                               MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                               MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                               MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                               MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                               MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                               MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                               MWArray Tramp, MWArray duty_min, MWArray VOtol)
    {
      // VOtol is appended as input 26, after duty_min. Supplying VOtol therefore also requires
      // supplying duty_min, because there is no overload that skips a position.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Tramp, duty_min, VOtol);
    }

    /// <summary>
    /// Provides a single output, 27-input interface to the FunctionParallelRampDownSim M-function.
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Tramp">Input argument #24</param>
    /// <param name="duty_min">Input argument #25</param>
    /// <param name="VOtol">Input argument #26</param>
    /// <param name="Req">Input argument #27</param>
    /// <returns>Array of output arguments</returns>
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                               MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                               MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                               MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                               MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                               MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                               MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                               MWArray Tramp, MWArray duty_min, MWArray VOtol, MWArray Req)
    {
      // Req is appended as input 27. Inputs can only be dropped from the end, so every argument
      // before Req must be given as well.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Tramp, duty_min, VOtol, Req);
    }

    /// <summary>
    /// Provides a single output, 28-input interface to the FunctionParallelRampDownSim M-function.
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Tramp">Input argument #24</param>
    /// <param name="duty_min">Input argument #25</param>
    /// <param name="VOtol">Input argument #26</param>
    /// <param name="Req">Input argument #27</param>
    /// <param name="PID_GaindB">Input argument #28</param>
    /// <returns>Array of output arguments</returns>
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                               MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                               MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                               MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                               MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                               MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                               MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                               MWArray Tramp, MWArray duty_min, MWArray VOtol, 
                                               MWArray Req, MWArray PID_GaindB)
    {
      // PID_GaindB is appended as input 28. It is the first of the PID_ inputs, which run from
      // position 28 to 30.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Tramp, duty_min, VOtol, Req, PID_GaindB);
    }

    /// <summary>
    /// Provides a single output, 29-input interface to the FunctionParallelRampDownSim M-function.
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Tramp">Input argument #24</param>
    /// <param name="duty_min">Input argument #25</param>
    /// <param name="VOtol">Input argument #26</param>
    /// <param name="Req">Input argument #27</param>
    /// <param name="PID_GaindB">Input argument #28</param>
    /// <param name="PID_NF">Input argument #29</param>
    /// <returns>Array of output arguments</returns>
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                               MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                               MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                               MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                               MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                               MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                               MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                               MWArray Tramp, MWArray duty_min, MWArray VOtol, 
                                               MWArray Req, MWArray PID_GaindB, MWArray PID_NF)
    {
      // PID_NF is appended as input 29, directly after PID_GaindB. Passing one PID_ input means
      // passing every earlier position too.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF);
    }

    /// <summary>
    /// Provides a single output, 30-input interface to the FunctionParallelRampDownSim M-function.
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Tramp">Input argument #24</param>
    /// <param name="duty_min">Input argument #25</param>
    /// <param name="VOtol">Input argument #26</param>
    /// <param name="Req">Input argument #27</param>
    /// <param name="PID_GaindB">Input argument #28</param>
    /// <param name="PID_NF">Input argument #29</param>
    /// <param name="PID_D">Input argument #30</param>
    /// <returns>Array of output arguments</returns>
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                               MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                               MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                               MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                               MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                               MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                               MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                               MWArray Tramp, MWArray duty_min, MWArray VOtol, 
                                               MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                               MWArray PID_D)
    {
      // PID_D is appended as input 30. Only PIDtype, at position 31, remains after it.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF, PID_D);
    }

    /// <summary>
    /// Provides a single output, 31-input interface to the FunctionParallelRampDownSim M-function.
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
    /// <param name="LoadESR4">Input argument #15</param>
    /// <param name="TolC">Input argument #16</param>
    /// <param name="TolESR">Input argument #17</param>
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Tramp">Input argument #24</param>
    /// <param name="duty_min">Input argument #25</param>
    /// <param name="VOtol">Input argument #26</param>
    /// <param name="Req">Input argument #27</param>
    /// <param name="PID_GaindB">Input argument #28</param>
    /// <param name="PID_NF">Input argument #29</param>
    /// <param name="PID_D">Input argument #30</param>
    /// <param name="PIDtype">Input argument #31</param>
    /// <returns>Array of output arguments</returns>
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, 
                                               MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, 
                                               MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                               MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                               MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                               MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                               MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                               MWArray Tramp, MWArray duty_min, MWArray VOtol, 
                                               MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                               MWArray PID_D, MWArray PIDtype)
    {
      // This is the longest form and passes all 31 inputs, ending with PIDtype. Each single-output
      // overload from 24 to 31 inputs repeats the previous list and adds exactly one argument at
      // the end. That makes eight overloads that must stay in step. When an input is inserted or
      // reordered in the M-function, all eight argument lists need the same change.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }


    /// <summary>
    /// Provides an interface for the FunctionParallelRampDownSim function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] FunctionParallelRampDownSim(int numArgsOut)
    {
      // The numArgsOut forms put the output count ahead of the function name. That selects the
      // EvaluateFunction overload that returns an MWArray array instead of a single MWArray. This
      // one sends no inputs, so the M-function sees an input count of zero.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim");
    }

    /// <summary>
    /// Provides an interface for the FunctionParallelRampDownSim function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath)
    {
      // Only ModulePath is sent, as input 1. As with the single-output forms, inputs can only be
      // dropped from the end of the list, never from the middle.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath);
    }

    /// <summary>
    /// Provides an interface for the FunctionParallelRampDownSim function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath)
    {
      // ModulePath and CapDataPath are sent as inputs 1 and 2, in that order. Swapping them
      // compiles but hands each path to the other's slot.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath);
    }

    /// <summary>
    /// Provides an interface for the FunctionParallelRampDownSim function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                                 MWArray Freq)
    {
      // Freq is appended as input 3. The M-function sees three inputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq);
    }

    /// <summary>
    /// Provides an interface for the FunctionParallelRampDownSim function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                                 MWArray Freq, MWArray Vin)
    {
      // Vin is appended as input 4. Calls that supply a voltage must also supply ModulePath,
      // CapDataPath and Freq ahead of it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin);
    }

    /// <summary>
    /// Provides an interface for the FunctionParallelRampDownSim function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                                 MWArray Freq, MWArray Vin, MWArray Vout)
    {
      // Vout is appended as input 5, after Vin. Both voltages have the same MWArray type, so
      // exchanging them is not caught at compile time.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout);
    }

    /// <summary>
    /// Provides an interface for the FunctionParallelRampDownSim function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                                 MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload)
    {
      // Iload is appended as input 6. The numArgsOut forms in this group stop at six inputs, and
      // the single-output forms above them start at 24. The numArgsOut forms for seven inputs and
      // more come further down, after the single-output forms from 0 inputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload);
    }
    #endregion Methods

        #region Public Methods

        /// <summary>
        /// Provides a single output, 0-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim()
        {
            // With no inputs, nargin in the M-function is zero. This single-output form returns
            // only the first output of FunctionParallelRampDownSim, and any further outputs it
            // produces are dropped.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim");
        }
        
        /// <summary>
        /// Provides a single output, 1-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath)
        {
            // The M-function receives a single input, ModulePath, so nargin is 1. The result is
            // only the first output.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath);
        }
        
        /// <summary>
        /// Provides a single output, 2-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath)
        {
            // Two inputs are sent: ModulePath first, then CapDataPath. Their order here matches
            // the first two inputs of FunctionLoadStepSim.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath);
        }
        
        /// <summary>
        /// Provides a single output, 3-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq)
        {
            // Freq is the third input here but the fourth in FunctionLoadStepSim, because
            // ModulePath and CapDataPath are followed directly by Freq, with no ModuleParameters
            // between them. An argument list built for one function cannot be reused by index for
            // the other.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq);
        }
        
        /// <summary>
        /// Provides a single output, 4-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin)
        {
            // Vin is appended as the fourth input. In FunctionLoadStepSim it is the fifth, because
            // ModuleParameters comes before Freq there.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin);
        }
        
        /// <summary>
        /// Provides a single output, 5-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout)
        {
            // Vout is the fifth input here and the sixth in FunctionLoadStepSim. Each longer form
            // only adds one argument at the end, so nargin equals the number of parameters of this
            // method.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout);
        }
        
        /// <summary>
        /// Provides a single output, 6-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                           MWArray Vout, MWArray Iload)
        {
            // Iload is the sixth input here. In FunctionLoadStepSim, VinLowLim comes between Vout
            // and Iload, so Iload is the eighth input there.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
        }
        
        /// <summary>
        /// Provides a single output, 7-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                           MWArray Vout, MWArray Iload, MWArray WireR)
        {
            // In this function the positions are ModulePath 1, CapDataPath 2, Freq 3, Vin 4, Vout
            // 5, Iload 6, WireR 7. In FunctionLoadStepSim the same names sit at 1, 2, 4, 5, 6, 8
            // and 9. Nothing here disposes the inputs or the returned array. MWArray is
            // disposable, so the caller that created or received them is responsible for releasing
            // them.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                        WireR);
        }
        #endregion

    /// <summary>
    /// Provides a single output, 8-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      // Arguments reach the M-function by position, not by name, so this order must match its
      // input list. Renaming a C# parameter changes nothing on the other side. This shortest
      // overload passes eight inputs, so the M-function receives only eight. Only the first output
      // argument comes back.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }

    /// <summary>
    /// Provides a single output, 9-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // The function name is a plain string, so the compiler cannot check it against the
      // M-function. A mismatch shows up only when the call runs.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }

    /// <summary>
    /// Provides a single output, 10-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // LoadC3 is input 10. Every argument has the same MWArray type, so passing capacitances in
      // the wrong order still compiles.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }

    /// <summary>
    /// Provides a single output, 11-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // LoadC4 is input 11, completing the capacitance group before any ESR value.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }

    /// <summary>
    /// Provides a single output, 12-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadESR1 is input 12, after all four LoadC values. A caller giving even one load ESR has
      // to give four capacitances first.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }

    /// <summary>
    /// Provides a single output, 13-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 is input 13, right after LoadESR1.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }

    /// <summary>
    /// Provides a single output, 14-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      // LoadESR3 is input 14. LoadESR4 is left out, so the M-function sees 14 arguments.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }

    /// <summary>
    /// Provides a single output, 15-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // LoadESR4 is input 15, closing the group of four load ESR values.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }

    /// <summary>
    /// Provides a single output, 16-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // The four load capacitances come before the four load ESR values. That puts TolC at input
      // 16 (7 leading inputs + 4 capacitances + 4 ESR values + 1).
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }

    /// <summary>
    /// Provides a single output, 17-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      // TolESR is input 17, directly after TolC.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }

    /// <summary>
    /// Provides a single output, 18-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL)
    {
      // TolL is input 18. Swapping it with TolC or TolESR would go unnoticed at compile time,
      // since all three share the MWArray type.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }

    /// <summary>
    /// Provides a single output, 19-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
    {
      // Fix_Tol is input 19, following TolC, TolESR and TolL in that order.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
    }

    /// <summary>
    /// Provides a single output, 20-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
    {
      // Cnum is input 20, placed after Fix_Tol and the three tolerance arguments.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
    }

    /// <summary>
    /// Provides a single output, 21-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // PiFilt is input 21. Neither Rpi nor Lpi is sent here.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }

    /// <summary>
    /// Provides a single output, 22-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      // Rpi is input 22. Lpi is not sent, so the M-function receives 22 arguments.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
    }

    /// <summary>
    /// Provides a single output, 23-input interface to the FunctionParallelRampDownSim
    /// M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // This longest overload passes all 23 inputs. Each shorter overload drops inputs from the
      // end only, so a caller cannot skip one in the middle. To set Lpi, every earlier input,
      // including PiFilt and Rpi, must be given too.
      return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }

    #region Methods 
 
    #region Functions 
 
    /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR) 
   {       
      // Forwards the first 7 inputs in a fixed order: the two paths, then Freq, Vin, Vout, Iload
      // and WireR. The M-function receives exactly these 7, and nothing here supplies the later
      // parameters. The name string must match the compiled M-function exactly, or the call cannot
      // be resolved.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1) 
   {       
      // Adds LoadC1 as position 8, making 8 inputs. No argument is checked, converted or copied
      // here; each MWArray is handed on as received.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2) 
   {       
      // Adds LoadC2 as position 9, making 9 inputs. The leading 7 keep their order, so the shorter
      // and longer overloads stay interchangeable for those values.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3) 
   {       
      // Adds LoadC3 as position 10, making 10 inputs. Reordering these parameters in the signature
      // without also reordering the forwarded list would silently swap values, since both are
      // plain MWArray.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4) 
   {       
      // Adds LoadC4 as position 11, making 11 inputs. This is the last capacitance slot; the ESR
      // slots start at 12.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1) 
   {       
      // LoadESR1 is position 12. Passing it also requires LoadC1 to LoadC4 in positions 8 to 11.
      // Leaving out any load capacitance shifts every later value one slot left, so the M-function
      // would read an ESR as a capacitance.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2) 
   {       
      // Adds LoadESR2 as position 13, making 13 inputs. The ESR entries follow the same 1 to 4
      // order as the capacitances they sit after.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3) 
   {       
      // Adds LoadESR3 as position 14, making 14 inputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4) 
   {       
      // Adds LoadESR4 as position 15, making 15 inputs. This completes the four capacitance and
      // four ESR slots, 8 in total, between positions 8 and 15.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC) 
   {       
      // TolC is position 16. Each overload repeats the previous one's argument list and appends
      // one parameter, so these overloads form a strict prefix chain: 7, 8, 9 and so on up to 22
      // inputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR) 
   {       
      // Adds TolESR as position 17, making 17 inputs. TolC must also be supplied in position 16.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL) 
   {       
      // Adds TolL as position 18, making 18 inputs. The three Tol values occupy positions 16, 17
      // and 18 in the order C, ESR, L.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol) 
   {       
      // Adds Fix_Tol as position 19, making 19 inputs. It is forwarded as given, with no
      // conversion.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                     MWArray Cnum) 
   {       
      // Adds Cnum as position 20, making 20 inputs. The returned array length is set by
      // numArgsOut, not by how many inputs are passed.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol, Cnum); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                     MWArray Cnum, MWArray PiFilt) 
   {       
      // PiFilt is position 21. Rpi is added only by the next overload, so this call sends 21
      // inputs and never passes Rpi.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol, Cnum, PiFilt); 
   } 
 
   /// <summary> 
    /// Provides an interface to the FunctionParallelRampDownSim M-function. 
    /// </summary> 
    /// <param name="numArgsOut">The number of output arguments to return.</param> 
    /// <returns>An array of length "numArgsOut" containing the output 
    /// arguments.</returns> 
    /// 
    /// <remarks>Provides gateway to MATLAB M-code.</remarks> 
    /// 
   public MWArray[] FunctionParallelRampDownSim(int numArgsOut, MWArray ModulePath, MWArray 
                                     CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, 
                                     MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray 
                                     LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                     MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray 
                                     TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                     MWArray Cnum, MWArray PiFilt, MWArray Rpi) 
   {       
      // This is the longest overload and passes all 22 inputs. Rpi is in position 22 and can only
      // be supplied together with the 21 inputs before it, because EvaluateFunction matches
      // arguments by position, not by name.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, 
                                  Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol, Cnum, PiFilt, Rpi); 
   } 
 
 
    #endregion Functions 
 
    #endregion Methods 

    #region Methods

    /// <summary>
    /// Provides a multiple output, 23-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi)
    {
      // Arguments travel by position only, so this order must match the parameter list of the
      // M-function exactly: ModulePath is input 1 and Lpi is input 23. Swapping two arguments of
      // the same array type still compiles but feeds the wrong values into the simulation. The
      // function is looked up by the name string at run time, not at build time, so that string
      // must match the compiled function's name. numArgsOut sets how many outputs are requested.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }


    /// <summary>
    /// Provides a multiple output, 24-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp)
    {
      // Tramp becomes input 24, after all 23 earlier inputs. Each longer overload only appends one
      // trailing argument, so a later setting can never be given while an earlier one is left out.
      // For example, passing duty_min also means passing Tramp. When trailing arguments are
      // omitted, the M-function receives fewer inputs, and how it treats the absent settings is
      // decided inside the M-function, not here.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp);
    }


    /// <summary>
    /// Provides a multiple output, 25-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min)
    {
      // duty_min is input 25 and must follow Tramp.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min);
    }


    /// <summary>
    /// Provides a multiple output, 26-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol)
    {
      // VOtol is input 26.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol);
    }


    /// <summary>
    /// Provides a multiple output, 27-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req)
    {
      // Req is input 27.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req);
    }


    /// <summary>
    /// Provides a multiple output, 28-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB)
    {
      // PID_GaindB is input 28, the first of the controller settings.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req, PID_GaindB);
    }


    /// <summary>
    /// Provides a multiple output, 29-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF)
    {
      // PID_NF is input 29.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF);
    }


    /// <summary>
    /// Provides a multiple output, 30-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D)
    {
      // PID_D is input 30.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF, PID_D);
    }


    /// <summary>
    /// Provides a multiple output, 31-input interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] FunctionParallelRampDownSim(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray ModulePath, MathWorks.MATLAB.NET.Arrays.MWArray CapDataPath, MathWorks.MATLAB.NET.Arrays.MWArray Freq, MathWorks.MATLAB.NET.Arrays.MWArray Vin, MathWorks.MATLAB.NET.Arrays.MWArray Vout, MathWorks.MATLAB.NET.Arrays.MWArray Iload, MathWorks.MATLAB.NET.Arrays.MWArray WireR, MathWorks.MATLAB.NET.Arrays.MWArray LoadC1, MathWorks.MATLAB.NET.Arrays.MWArray LoadC2, MathWorks.MATLAB.NET.Arrays.MWArray LoadC3, MathWorks.MATLAB.NET.Arrays.MWArray LoadC4, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR1, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR2, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR3, MathWorks.MATLAB.NET.Arrays.MWArray LoadESR4, MathWorks.MATLAB.NET.Arrays.MWArray TolC, MathWorks.MATLAB.NET.Arrays.MWArray TolESR, MathWorks.MATLAB.NET.Arrays.MWArray TolL, MathWorks.MATLAB.NET.Arrays.MWArray Fix_Tol, MathWorks.MATLAB.NET.Arrays.MWArray Cnum, MathWorks.MATLAB.NET.Arrays.MWArray PiFilt, MathWorks.MATLAB.NET.Arrays.MWArray Rpi, MathWorks.MATLAB.NET.Arrays.MWArray Lpi, MathWorks.MATLAB.NET.Arrays.MWArray Tramp, MathWorks.MATLAB.NET.Arrays.MWArray duty_min, MathWorks.MATLAB.NET.Arrays.MWArray VOtol, MathWorks.MATLAB.NET.Arrays.MWArray Req, MathWorks.MATLAB.NET.Arrays.MWArray PID_GaindB, MathWorks.MATLAB.NET.Arrays.MWArray PID_NF, MathWorks.MATLAB.NET.Arrays.MWArray PID_D, MathWorks.MATLAB.NET.Arrays.MWArray PIDtype)
    {
      // PIDtype is input 31, the longest list offered by a named overload. The ref form below
      // takes the same list as an array.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Tramp, duty_min, VOtol, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }
    /// <summary>
    /// Provides the standard interface to the FunctionParallelRampDownSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void FunctionParallelRampDownSim(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // Here the input count comes from the length of argsIn rather than from the overload chosen.
      // This form can carry any of the argument lists above, in the same positional order. The
      // results come back through argsOut, which is why it is passed by ref.
      mcr.EvaluateFunction("FunctionParallelRampDownSim", numArgsOut, ref argsOut, argsIn);
    }
    #endregion //Methods
  }
}
