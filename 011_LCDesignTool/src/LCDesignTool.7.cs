using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// FunctionLoadStepSim.m
  /// VariableBinning.m
  /// </summary>
  /// <remarks>
  /// @Version 5.0
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 0-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Iload">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="WireR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC1">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC2">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC3">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC4">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadESR1">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR2">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR3">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR4">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="TolC">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolESR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolL">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Fix_Tol">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Cnum">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PiFilt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Rpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Lpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Req">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_GaindB">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="PID_NF">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_D">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PIDtype">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Istep">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="dIdt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="step_period">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="RecLoad">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Droop">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray 
                   ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray 
                   VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                   MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                   MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                   MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray 
                   Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                   MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, MWArray 
                   step_period, MWArray RecLoad, MWArray Droop)
    {
      // The 35 values reach the routine by position only, in the order listed here, ModulePath
      // first and Droop last. The names on this side mean nothing to the callee. Swapping two
      // arguments of the same type, such as LoadC1 and LoadESR1, compiles and runs but feeds the
      // wrong quantity into the simulation. Only the first output comes back from this overload.
      // This method neither disposes nor keeps the arguments, so their lifetime stays with the
      // caller.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                  Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, 
                                  step_period, RecLoad, Droop);
    }

    /// <summary>
    /// Provides a single output, 1-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Iload">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="WireR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC1">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC2">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC3">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC4">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadESR1">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR2">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR3">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR4">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="TolC">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolESR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolL">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Fix_Tol">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Cnum">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PiFilt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Rpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Lpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Req">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_GaindB">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="PID_NF">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_D">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PIDtype">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Istep">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="dIdt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="step_period">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="RecLoad">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Droop">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="DutyLimits">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray 
                   ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray 
                   VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                   MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                   MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                   MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray 
                   Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                   MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, MWArray 
                   step_period, MWArray RecLoad, MWArray Droop, MWArray DutyLimits)
    {
      // The first 35 arguments are the same as in the shorter overload and in the same order, with
      // DutyLimits appended as argument 36. Appending is the only way to extend this list without
      // breaking existing calls. Inserting a value earlier would shift every later argument by one
      // and change what the routine receives.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                  Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, 
                                  step_period, RecLoad, Droop, DutyLimits);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Iload">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="WireR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC1">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC2">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC3">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC4">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadESR1">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR2">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR3">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR4">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="TolC">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolESR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolL">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Fix_Tol">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Cnum">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PiFilt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Rpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Lpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Req">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_GaindB">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="PID_NF">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_D">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PIDtype">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Istep">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="dIdt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="step_period">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="RecLoad">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Droop">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="DutyLimits">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="BinLimits">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray 
                   ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray 
                   VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                   MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                   MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                   MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray 
                   Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                   MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, MWArray 
                   step_period, MWArray RecLoad, MWArray Droop, MWArray DutyLimits, MWArray 
                   BinLimits)
    {
      // This call takes 37 arguments: the 35 fixed ones, DutyLimits at position 36 and BinLimits
      // at 37. A position cannot be skipped, so BinLimits can only be given together with
      // DutyLimits. A caller that wants to set BinLimits must still pass something in position 36.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                  Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, 
                                  step_period, RecLoad, Droop, DutyLimits, BinLimits);
    }

    /// <summary>
    /// Provides a single output, 3-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Iload">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="WireR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC1">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC2">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC3">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC4">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadESR1">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR2">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR3">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR4">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="TolC">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolESR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolL">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Fix_Tol">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Cnum">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PiFilt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Rpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Lpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Req">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_GaindB">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="PID_NF">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_D">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PIDtype">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Istep">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="dIdt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="step_period">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="RecLoad">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Droop">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="DutyLimits">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="BinLimits">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Nphase">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray 
                   ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray 
                   VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                   MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                   MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                   MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray 
                   Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                   MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, MWArray 
                   step_period, MWArray RecLoad, MWArray Droop, MWArray DutyLimits, MWArray 
                   BinLimits, MWArray Nphase)
    {
      // This call passes 38 arguments, with Nphase at position 38. The count in the summary above
      // ("3-input") counts only the values added after Droop, so the routine receives 35 + 3 = 38.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                  Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, 
                                  step_period, RecLoad, Droop, DutyLimits, BinLimits, Nphase);
    }

    /// <summary>
    /// Provides a single output, 4-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Iload">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="WireR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC1">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC2">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC3">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC4">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadESR1">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR2">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR3">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="LoadESR4">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="TolC">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolESR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="TolL">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Fix_Tol">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Cnum">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PiFilt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Rpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Lpi">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Req">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_GaindB">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="PID_NF">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PID_D">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="PIDtype">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Istep">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="dIdt">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="step_period">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="RecLoad">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Droop">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="DutyLimits">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="BinLimits">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Nphase">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ExtraData">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray 
                   ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray 
                   VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                   MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                   MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                   MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray 
                   Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, 
                   MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, MWArray 
                   step_period, MWArray RecLoad, MWArray Droop, MWArray DutyLimits, MWArray 
                   BinLimits, MWArray Nphase, MWArray ExtraData)
    {
      // This call passes 39 arguments, ending with ExtraData at position 39, the longest list
      // here. Like every single-output overload it returns one MWArray rather than an array, so
      // results after the first cannot be reached through it.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                  LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                  Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, 
                                  step_period, RecLoad, Droop, DutyLimits, BinLimits, Nphase, 
                                  ExtraData);
    }

    /// <summary>
    /// Provides a variable return count, M-input Objectargs method interface to the 
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>A ObjectArray containing the returned values.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut)
    {
      // numArgsOut comes first in every variable-output overload, ahead of the inputs. The string
      // names the routine to run. Renaming this C# method leaves the call unchanged, while editing
      // the string changes which routine runs. This overload passes no inputs at all, only the
      // requested output count.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim");
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath)
    {
      // This call passes one input, ModulePath, after the requested output count. The result is an
      // array of MWArray even when numArgsOut is 1, unlike the single-output overloads.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath)
    {
      // This call passes two inputs. Each variable-output overload in this run adds the next
      // argument of the full list, in the same order as the 35-argument form. So the n-input
      // overload always supplies the first n arguments of that list, never a later one on its own.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath, MWArray ModuleParameters)
    {
      // This call passes three inputs, the first three positions of the full list: ModulePath,
      // CapDataPath and ModuleParameters.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath, MWArray ModuleParameters, MWArray Freq)
    {
      // This call passes four inputs, ending at Freq in position 4.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin)
    {
      // This call passes five inputs, ending at Vin in position 5.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray 
                   Vout)
    {
      // This call passes six inputs, ending at Vout. Vin must come before Vout, and both have the
      // same type, so swapping them is not caught at compile time.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray 
                   Vout, MWArray VinLowLim)
    {
      // This call passes seven inputs, ending at VinLowLim, which sits directly after Vout in the
      // full list.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Iload">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray 
                   Vout, MWArray VinLowLim, MWArray Iload)
    {
      // This call passes eight inputs, ending at Iload in position 8.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Iload">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="WireR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray 
                   Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR)
    {
      // This call passes nine inputs, ending at WireR, the last value before LoadC1 at position
      // 10.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR);
    }

    /// <summary>
    /// Provides a variable return count, X-input Objectargs method interface to the
    /// FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="ModulePath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="CapDataPath">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="ModuleParameters">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Freq">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Vin">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="Vout">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="VinLowLim">0-input argument passed to M function
    /// FunctionLoadStepSim.</param>
    /// <param name="Iload">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="WireR">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="LoadC1">0-input argument passed to M function FunctionLoadStepSim.</param>
    /// <param name="numArgsOut">The desired number of returns.</param>
    /// <returns>An Array of length "numArgsOut" containing the returned outputs.</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray 
                   CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray 
                   Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      // This call takes ten inputs, ending at LoadC1, position 10 of the full list. With 1 + 10 =
      // 11 parameters it is the longest variable-output signature here. The shortest single-output
      // form takes 35 parameters, so the two groups of overloads never share a parameter count and
      // cannot clash.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, 
                                  LoadC1);
    }

    #endregion Methods
  }
}
