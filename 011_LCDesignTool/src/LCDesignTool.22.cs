using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant Interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0.0
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 20-input Interface to the
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
    {
      // The twenty arguments reach the M-function by position, not by name, so their order here
      // must match its parameter list exactly. Swapping two values of the same shape, such as
      // LoadC2 and LoadESR2, would still run but silently give wrong results. No type, size or
      // range check happens on this side, so a bad input only shows up when the M-function runs.
      // Any exception thrown by EvaluateFunction reaches the caller unchanged, since nothing here
      // catches it.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
    }


    /// <summary>
    /// Provides a single output, 21-input Interface to the
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // PiFilt is the first of the optional trailing inputs. Each longer overload adds exactly one
      // argument at the end, so optional inputs can only be given in order: to pass Rpi you must
      // also pass PiFilt. This form sends 21 inputs, and nothing here fills in the ones it leaves
      // out; they are simply not sent.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }


    /// <summary>
    /// Provides a single output, 22-input Interface to
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      // The target is found by this name string at run time, so a typo or rename is not caught by
      // the compiler and fails only when called. Every overload uses the same string, and a change
      // must be made in all ten. Rpi goes after PiFilt, and passing it makes the call carry 22
      // inputs.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
    }


    /// <summary>
    /// Provides a single output, 23-input Interface to
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // Lpi reaches the simulation only together with PiFilt and Rpi. No overload accepts it
      // without them, so this form sends 23 inputs.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }


    /// <summary>
    /// Provides a single output, 24-input Interface to
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req)
    {
      // Req is the 24th input and the last of the optional filter settings. Passing it requires
      // PiFilt, Rpi and Lpi ahead of it.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req);
    }


    /// <summary>
    /// Provides a single output, 25-input Interface to
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB)
    {
      // PID_GaindB is the first controller setting. No overload takes controller values on their
      // own, so setting it also means passing all four filter inputs, PiFilt, Rpi, Lpi and Req,
      // ahead of it. That makes 25 inputs in all.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB);
    }


    /// <summary>
    /// Provides a single output, 26-input Interface to
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF)
    {
      // PID_NF follows PID_GaindB. Its position, 26, is fixed by the order shared by every longer
      // overload.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF);
    }


    /// <summary>
    /// Provides a single output, 27-input Interface to
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D)
    {
      // The returned MWArray goes straight to the caller, and this method keeps no reference to
      // it, so releasing it is left to the caller. The same holds for every overload. PID_D is the
      // 27th input.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D);
    }


    /// <summary>
    /// Provides a single output, 28-input Interface to
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype)
    {
      // PIDtype is the 28th input and sits after the three numeric controller values. Because
      // dispatch is positional, putting it before PID_D would hand that value to the wrong
      // parameter.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }


    /// <summary>
    /// Provides a single output, 29-input Interface to
    /// FunctionRampUpSim_V43_新建每次测试之间导草图更新电压值 M-function.
    /// </summary>
    /// <param name="ModulePath">
    /// Input argument #1
    /// </param>
    /// <param name="CapDataPath">
    /// Input argument #2
    /// </param>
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
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp)
    {
      // This is the longest form, with Tramp as the 29th and last input. The M-function receives
      // as many inputs as the chosen overload passes, so it sees 29 here and 20 in the shortest
      // form. Calling a shorter overload is therefore not the same as passing empty arrays for the
      // remaining arguments, because the input count the M-function sees differs.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp);
    }


    #endregion Methods
  }
}
