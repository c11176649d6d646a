#define EXCLUDE_MPARRAY
#define EXCLUDE_MWSPARSE
#define EXCLUDE_MWCODEWARNING_BAD_ALIGNMENT

using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  #region Class LCDesignTool

  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// FunctionRippleSim.m
  /// <newpara></newpara>
  /// FunctionSystemSim.m
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0.0
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides an interface with the requested number of outputs and 28 inputs to the
    /// FunctionRippleSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="VinLowLim">Input argument #6</param>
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
    /// <param name="TolL">Input argument #19</param>
    /// <param name="Fix_Tol">Input argument #20</param>
    /// <param name="Cnum">Input argument #21</param>
    /// <param name="PiFilt">Input argument #22</param>
    /// <param name="Rpi">Input argument #23</param>
    /// <param name="Lpi">Input argument #24</param>
    /// <param name="Req">Input argument #25</param>
    /// <param name="PID_GaindB">Input argument #26</param>
    /// <param name="PID_NF">Input argument #27</param>
    /// <param name="PID_D">Input argument #28</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray 
                                       Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray 
                                       LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray 
                                       TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D)
    {
      // Arguments reach the M-function by position only, so this list must keep its exact input
      // order. Every parameter is an MWArray, so swapping two of them still compiles and silently
      // sends one value into the other's slot. LoadCk sits at position 8+k and LoadESRk at 12+k:
      // LoadC3 is #11 and its ESR is #15. PIDtype and Nphase are not passed here, so the
      // M-function gets 28 inputs. Nothing in these methods disposes the input arrays or the
      // returned ones, so disposing them is left to the caller.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, 
                                  Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, 
                                  Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D);
    }


    /// <summary>
    /// Provides an interface with the requested number of outputs and 29 inputs to the
    /// FunctionRippleSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="VinLowLim">Input argument #6</param>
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
    /// <param name="TolL">Input argument #19</param>
    /// <param name="Fix_Tol">Input argument #20</param>
    /// <param name="Cnum">Input argument #21</param>
    /// <param name="PiFilt">Input argument #22</param>
    /// <param name="Rpi">Input argument #23</param>
    /// <param name="Lpi">Input argument #24</param>
    /// <param name="Req">Input argument #25</param>
    /// <param name="PID_GaindB">Input argument #26</param>
    /// <param name="PID_NF">Input argument #27</param>
    /// <param name="PID_D">Input argument #28</param>
    /// <param name="PIDtype">Input argument #29</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray 
                                       Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray 
                                       LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray 
                                       TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype)
    {
      // This is the 28-input list with PIDtype added as #29. Nphase is left off, so the M-function
      // gets 29 inputs. Inputs can be dropped only from the end, so a caller that wants to pass
      // Nphase must also pass PIDtype.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, 
                                  Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, 
                                  Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }


    /// <summary>
    /// Provides an interface with the requested number of outputs and 30 inputs to the
    /// FunctionRippleSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="VinLowLim">Input argument #6</param>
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
    /// <param name="TolL">Input argument #19</param>
    /// <param name="Fix_Tol">Input argument #20</param>
    /// <param name="Cnum">Input argument #21</param>
    /// <param name="PiFilt">Input argument #22</param>
    /// <param name="Rpi">Input argument #23</param>
    /// <param name="Lpi">Input argument #24</param>
    /// <param name="Req">Input argument #25</param>
    /// <param name="PID_GaindB">Input argument #26</param>
    /// <param name="PID_NF">Input argument #27</param>
    /// <param name="PID_D">Input argument #28</param>
    /// <param name="PIDtype">Input argument #29</param>
    /// <param name="Nphase">Input argument #30</param>
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray 
                                       Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray 
                                       LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray 
                                       TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype, MWArray Nphase)
    {
      // This is the full 30-input form, with Nphase last at #30. These MWArray overloads differ
      // only in how many parameters they take. A new trailing input therefore needs its own
      // overload with one more parameter, and an overload with the same count but a different
      // order cannot sit beside an existing one.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, 
                                  Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, 
                                  Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, 
                                  Nphase);
    }


    /// <summary>
    /// Provides the standard interface to the FunctionRippleSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void FunctionRippleSim(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Here the input count is argsIn.Length, not a fixed parameter list, and the order in argsIn
      // must be the same as in the 30-input overload. The function name comes before the output
      // count in this call, which is the reverse of the fixed-arity overloads. argsOut is passed
      // by ref, so the caller's variable may end up pointing to a different array than the one it
      // passed in.
      mcr.EvaluateFunction("FunctionRippleSim", numArgsOut, ref argsOut, argsIn);
    }



    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim()
    {
      // An empty array is passed, so the M-function receives no inputs. This overload returns only
      // the first output, as does every FunctionSystemSim overload in this class, because none of
      // them takes an output count.
      return mcr.EvaluateFunction("FunctionSystemSim", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath)
    {
      // Each FunctionSystemSim overload passes a leading part of one fixed order. An input can
      // only be given when every input before it is given too, so a later input cannot be supplied
      // by skipping earlier ones.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath);
    }


    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath)
    {
      // CapDataPath is #2 here, as in FunctionRippleSim. The two functions' orders split at #3.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath);
    }


    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters)
    {
      // ModuleParameters is #3 here and has no counterpart in FunctionRippleSim. This pushes Freq,
      // Vin and Vout one place later than there: Freq is #4 here but #3 in FunctionRippleSim.
      // FunctionRippleSim's VinLowLim at #6 brings the two orders back into line, so from Iload
      // (#7) onward the shared inputs sit at the same positions again. Between #3 and #6 an
      // argument list copied from one function into the other is off by one.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters);
    }


    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq)
    {
      // Freq is #4 here, one place later than in FunctionRippleSim.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq);
    }


    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin)
    {
      // Vin is #5 here, against #4 in FunctionRippleSim.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin);
    }


    /// <summary>
    /// Provides a single output, 6-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <param name="Vout">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout)
    {
      // This function has no VinLowLim, so Iload follows Vout directly. Vout is #6 here but #5 in
      // FunctionRippleSim.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout);
    }


    /// <summary>
    /// Provides a single output, 7-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <param name="Vout">Input argument #6</param>
    /// <param name="Iload">Input argument #7</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload)
    {
      // Iload is #7 in both functions. From here on the two input orders agree.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload);
    }


    /// <summary>
    /// Provides a single output, 8-input Objectinterface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <param name="Vout">Input argument #6</param>
    /// <param name="Iload">Input argument #7</param>
    /// <param name="WireR">Input argument #8</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR)
    {
      // WireR is #8 in both functions, which puts LoadC1 at #9 in each.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR);
    }


    /// <summary>
    /// Provides a single output, 9-input Objectinterface to the FunctionSystemSim M-function.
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
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR, MWArray LoadC1)
    {
      // With only LoadC1 given, the M-function receives nine inputs and no ESR values at all.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1);
    }


    /// <summary>
    /// Provides a single output, 10-input Objectinterface to the FunctionSystemSim M-function.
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
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // LoadC2 is #10, so LoadC1 and LoadC2 arrive without LoadC3, LoadC4 or any ESR.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides a single output, 11-input Objectinterface to the FunctionSystemSim M-function.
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
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // LoadC3 is #11. Its ESR, LoadESR3, is four places later at #15.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides a single output, 12-input Objectinterface to the FunctionSystemSim M-function.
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
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                     LoadC4)
    {
      // All four LoadC values come before any ESR value. A caller that wants LoadESR1 must first
      // pass LoadC1 through LoadC4, and this 12-input form is the last one that holds no ESR.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides a single output, 13-input Objectinterface to the FunctionSystemSim M-function.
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
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                     LoadC4, MWArray LoadESR1)
    {
      // LoadESR1 at #13 pairs with LoadC1 at #9, the same four-place gap that every LoadC and
      // LoadESR pair keeps.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>
    /// Provides a single output, 14-input Objectinterface to the FunctionSystemSim M-function.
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
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                     LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 is #14 and pairs with LoadC2 at #10.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2);
    }


    /// <summary>
    /// Provides a single output, 15-input Objectinterface to the FunctionSystemSim M-function.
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
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                     LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      // LoadESR3 is #15 and pairs with LoadC3 at #11. LoadESR4 is the only load input this
      // overload leaves off.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides a single output, 16-input Objectinterface to the FunctionSystemSim M-function.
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
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray 
                                     WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray 
                                     LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, 
                                     MWArray LoadESR4)
    {
      // This is the largest FunctionSystemSim form, with 16 inputs. It is identical to
      // FunctionRippleSim's layout from #7 to #16, but it has no tolerance, filter or control-loop
      // inputs and no output count.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                  LoadESR2, LoadESR3, LoadESR4);
    }

    #endregion Methods
  }

  #endregion Class LCDesignTool
}
