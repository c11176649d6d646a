namespace LCDesignTool
{
  using System;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  #region Class LCDesignTool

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
    #region Methods


    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 0 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim()
    {
      // Every FunctionRampUpSim overload returns a single MWArray, so only MATLAB's first output
      // reaches the caller. This one sends no inputs, and MATLAB sees nargin of 0. Any defaulting
      // of absent inputs has to happen inside the MATLAB function.
      return mcr.EvaluateFunction("FunctionRampUpSim");
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 1 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath)
    {
      // Each longer overload sends a prefix of one fixed list, in the same leading order as
      // FunctionRampDownSim. An input can only be supplied if every input before it is supplied
      // too.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 2 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 3 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq)
    {
      // With three inputs, MATLAB sees nargin of 3: ModulePath, CapDataPath and Freq are present.
      // Vin and everything after it are absent, not empty or zero.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 4 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 5 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 6 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 7 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 8 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      // A new input belongs at the end of the list, in the next overload up. Inserting it earlier
      // shifts every later positional input by one, and MATLAB would read each of them as its
      // neighbour.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 9 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 10 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 11 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 12 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadC1 through LoadC4 all come before LoadESR1. This overload therefore passes all four
      // capacitances but only the first ESR. A caller needing an ESR for every capacitor has to
      // use the 15-input overload.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 13 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 14 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 15 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 16 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // The tolerance inputs follow all the load data, so supplying TolC means passing all 15
      // earlier inputs first.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 17 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 18 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL)
    {
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }
    /// <summary>
    /// Provides the standard interface to calling the FunctionRampUpSim MATLAB function with 19 input arguments. 
    /// </summary>
    public MWArray FunctionRampUpSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
    {
      // This overload ends at Fix_Tol, the 19th input in the shared order.
      return mcr.EvaluateFunction("FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
    }
    #endregion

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

    /// <summary>
    /// Provides a multiple output, 0-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <param name="ModulePath">MATLAB array corresponding to the M-function's 1st input argument.</param>
    /// <param name="CapDataPath">MATLAB array corresponding to the M-function's 2nd input argument.</param>
    /// <param name="Freq">MATLAB array corresponding to the M-function's 3rd input argument.</param>
    /// <param name="Vin">MATLAB array corresponding to the M-function's 4th input argument.</param>
    /// <param name="Vout">MATLAB array corresponding to the M-function's 5th input argument.</param>
    /// <param name="Iload">MATLAB array corresponding to the M-function's 6th input argument.</param>
    /// <param name="WireR">MATLAB array corresponding to the M-function's 7th input argument.</param>
    /// <param name="LoadC1">MATLAB array corresponding to the M-function's 8th input argument.</param>
    /// <param name="LoadC2">MATLAB array corresponding to the M-function's 9th input argument.</param>
    /// <param name="LoadC3">MATLAB array corresponding to the M-function's 10th input argument.</param>
    /// <param name="LoadC4">MATLAB array corresponding to the M-function's 11th input argument.</param>
    /// <param name="LoadESR1">MATLAB array corresponding to the M-function's 12th input argument.</param>
    /// <param name="LoadESR2">MATLAB array corresponding to the M-function's 13th input argument.</param>
    /// <param name="LoadESR3">MATLAB array corresponding to the M-function's 14th input argument.</param>
    /// <param name="LoadESR4">MATLAB array corresponding to the M-function's 15th input argument.</param>
    /// <param name="TolC">MATLAB array corresponding to the M-function's 16th input argument.</param>
    /// <param name="TolESR">MATLAB array corresponding to the M-function's 17th input argument.</param>
    /// <param name="TolL">MATLAB array corresponding to the M-function's 18th input argument.</param>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 0-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL)
    {
              // All eighteen inputs reach the M-function by position, not by name. The first value
              // after the function name becomes its first input, and so on through TolL as the
              // eighteenth. The C# parameter names play no part in that mapping, and every
              // argument is an MWArray. Swapping two values in this call therefore compiles and
              // runs, but silently feeds, say, Vin where Freq is expected. The function name
              // string must match the compiled M-function exactly, because it is only looked up
              // when this call runs. numArgsOut is forwarded unchanged and sets the length of the
              // returned array, whose element 0 is the M-function's first output; no range check
              // happens here. This is the shortest overload: MATLAB sees nargin equal to 18, and
              // every later optional input is absent rather than passed as empty.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL);
    }

    /// <summary>
    /// Provides a multiple output, 1-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 1-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol)
    {
              // Adds Fix_Tol as the nineteenth input, so nargin is 19 on the MATLAB side. The
              // summary's "1-input" counts only the optional inputs after TolL: 18 fixed plus 1
              // gives 19. Each longer overload repeats the shorter list and appends one value.
              // Everything up to TolL must therefore keep exactly the same position as in the
              // 18-input call. A change to the shared prefix has to be made identically in all
              // eleven calls, or the overloads will disagree about which value is which.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol);
    }

    /// <summary>
    /// Provides a multiple output, 2-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 2-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum)
    {
              // Cnum is input 20 (18 fixed + 2 optional). MATLAB tells which optional inputs exist
              // only from nargin. Calling this overload instead of a shorter one is therefore the
              // only way to let the M-function know Cnum was given. Any value used when Cnum is
              // omitted comes from the M-function, not from this wrapper.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum);
    }

    /// <summary>
    /// Provides a multiple output, 3-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 3-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum, MWArray PiFilt)
    {
              // PiFilt is input 21 (18 + 3). Rpi and Lpi follow it in the longer overloads, so a
              // caller who supplies Rpi or Lpi must also supply PiFilt. Whatever PiFilt holds is
              // passed through unchanged; this wrapper does not inspect it or decide which later
              // inputs matter.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum, PiFilt);
    }

    /// <summary>
    /// Provides a multiple output, 4-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 4-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum, MWArray PiFilt, 
                                       MWArray Rpi)
    {
              // Rpi is input 22 (18 + 4) and sits strictly between PiFilt and Lpi. If it moved in
              // this call but not in the 23- to 28-input calls, Rpi would arrive in a different
              // position depending on which overload was used.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum, PiFilt, Rpi);
    }

    /// <summary>
    /// Provides a multiple output, 5-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 5-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum, MWArray PiFilt, 
                                       MWArray Rpi, MWArray Lpi)
    {
              // Lpi is input 23 (18 + 5). Only the number of values differs from the 22-input
              // call; the function name, the numArgsOut handling and all earlier positions are the
              // same.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }

    /// <summary>
    /// Provides a multiple output, 6-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 6-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum, MWArray PiFilt, 
                                       MWArray Rpi, MWArray Lpi, MWArray Req)
    {
              // Req is input 24 (18 + 6) and the last input before the PID settings. The four
              // PID-related values in the longer overloads can only be given together with Req and
              // everything before it.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req);
    }

    /// <summary>
    /// Provides a multiple output, 7-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 7-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum, MWArray PiFilt, 
                                       MWArray Rpi, MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB)
    {
              // PID_GaindB is input 25 (18 + 7). It is forwarded as whatever MWArray the caller
              // built, with no conversion or range check in C#.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, 
                                          PID_GaindB);
    }

    /// <summary>
    /// Provides a multiple output, 8-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 8-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    /// <param name="PiFilt">Input argument #21</param>
    /// <param name="Rpi">Input argument #22</param>
    /// <param name="Lpi">Input argument #23</param>
    /// <param name="Req">Input argument #24</param>
    /// <param name="PID_GaindB">Input argument #25</param>
    /// <param name="PID_NF">Input argument #26</param>
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum, MWArray PiFilt, 
                                       MWArray Rpi, MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF)
    {
              // PID_NF is input 26 (18 + 8). It is sent after PID_GaindB and before PID_D in every
              // overload that carries it.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, 
                                          PID_GaindB, PID_NF);
    }

    /// <summary>
    /// Provides a multiple output, 9-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 9-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum, MWArray PiFilt, 
                                       MWArray Rpi, MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D)
    {
              // PID_D is input 27 (18 + 9). With this overload nargin is 27, so only PIDtype is
              // absent. PID_D is the last position the M-function receives before the 28-input
              // form.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, 
                                          PID_GaindB, PID_NF, PID_D);
    }

    /// <summary>
    /// Provides a multiple output, 10-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// output arguments.
    /// </returns>
    /// <remarks>
    /// Provides the standard 10-input interface to the FunctionRampUpSim M-function.
    /// </remarks>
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
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, 
                                       MWArray LoadC1, MWArray LoadC2, 
                                       MWArray LoadC3, MWArray LoadC4, 
                                       MWArray LoadESR1, MWArray LoadESR2, 
                                       MWArray LoadESR3, MWArray LoadESR4, 
                                       MWArray TolC, MWArray TolESR, 
                                       MWArray TolL, MWArray Fix_Tol, 
                                       MWArray Cnum, MWArray PiFilt, 
                                       MWArray Rpi, MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype)
    {
              // This is the longest overload and passes all 28 inputs. The count in its summary
              // ("10-input") is the number of optional inputs after the eighteen fixed ones, so 18
              // + 10 = 28 values reach the M-function. PIDtype is last, so a caller who wants to
              // set only PIDtype must still supply every input from Fix_Tol through PID_D, because
              // positional MATLAB inputs cannot be skipped. Adding a 29th input would take a new
              // overload that extends this same list in the same order. None of the MWArray inputs
              // is disposed here, so the caller keeps responsibility for them.
              return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath
                                          , CapDataPath, Freq, Vin, Vout, Iload, WireR, 
                                          LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                          LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, 
                                          TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, 
                                          PID_GaindB, PID_NF, PID_D, PIDtype);
    }

    #region Methods

    /// <summary>
    /// Provides a 29-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns> An array of MWArrays holding the requested number of output arguments.
    ///
    /// </returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp)
    {
      // The M-function receives its inputs by position alone, so the C# parameter names bind
      // nothing. Swapping two arguments of the same kind, such as LoadC2 and LoadESR2, feeds the
      // values to the wrong inputs without any error. The returned array holds numArgsOut entries,
      // so numArgsOut = 2 gives a two-element array.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp);
    }


    /// <summary>
    /// Provides a 30-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns> An array of MWArrays holding the requested number of output arguments.
    ///
    /// </returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp, MWArray duty_min)
    {
      // duty_min can only be passed after all 29 inputs before it. No overload supplies duty_min
      // while leaving Tramp or any earlier input out.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min);
    }


    /// <summary>
    /// Provides a 31-input interface to the FunctionRampUpSim M-function.
    /// </summary>
    /// <returns> An array of MWArrays holding the requested number of output arguments.
    ///
    /// </returns>
    ///
    public MWArray[] FunctionRampUpSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Tramp, MWArray duty_min, MWArray VOtol)
    {
      // VOtol is the 31st input and can only be given together with duty_min. This is the longest
      // named form; the array overload below takes the same order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampUpSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Tramp, duty_min, VOtol);
    }


    /// <summary>
    /// Provides an interface to the FunctionRampUpSim M-function in which the input
    /// and output arguments are passed as arrays of MWArrays.
    /// </summary>
    ///
    public void FunctionRampUpSim(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn is forwarded as given, so its length sets how many inputs the M-function sees, and
      // its order must match the 31-input form. argsOut is replaced through ref with the
      // numArgsOut results. Any array the caller held in argsOut before the call is no longer
      // referenced by it afterwards.
      mcr.EvaluateFunction("FunctionRampUpSim", numArgsOut, ref argsOut, argsIn);
    }
    #endregion Methods
  }
  #endregion Class LCDesignTool
}
