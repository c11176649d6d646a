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
      // Iload is appended as input 6. The numArgsOut forms in this file stop at six inputs, and
      // the single-output forms start at 24. A call that needs both several outputs and more than
      // six inputs has no matching overload here.
      return mcr.EvaluateFunction(numArgsOut, "FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload);
    }
    #endregion Methods
  }
}
