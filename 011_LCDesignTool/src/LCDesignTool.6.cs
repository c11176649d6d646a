using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;


#region Public Class

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant Interface to the compiled M-functions.
  /// </summary>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods
    /// <summary>
    /// Provides the standard interface for evaluating MATLAB M-functions.
    /// </summary>
    /// <param name="ModulePath">
    /// MWArray data
    /// </param>
    /// <param name="CapDataPath">
    /// MWArray data
    /// </param>
    /// <param name="ModuleParameters">
    /// MWArray data
    /// </param>
    /// <param name="Freq">
    /// MWArray data
    /// </param>
    /// <param name="Vin">
    /// MWArray data
    /// </param>
    /// <param name="Vout">
    /// MWArray data
    /// </param>
    /// <param name="VinLowLim">
    /// MWArray data
    /// </param>
    /// <param name="Iload">
    /// MWArray data
    /// </param>
    /// <param name="WireR">
    /// MWArray data
    /// </param>
    /// <param name="LoadC1">
    /// MWArray data
    /// </param>
    /// <param name="LoadC2">
    /// MWArray data
    /// </param>
    /// <param name="LoadC3">
    /// MWArray data
    /// </param>
    /// <param name="LoadC4">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR1">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR2">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR3">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR4">
    /// MWArray data
    /// </param>
    /// <param name="TolC">
    /// MWArray data
    /// </param>
    /// <param name="TolESR">
    /// MWArray data
    /// </param>
    /// <param name="TolL">
    /// MWArray data
    /// </param>
    /// <param name="Fix_Tol">
    /// MWArray data
    /// </param>
    /// <param name="Cnum">
    /// MWArray data
    /// </param>
    /// <param name="PiFilt">
    /// MWArray data
    /// </param>
    /// <param name="Rpi">
    /// MWArray data
    /// </param>
    /// <param name="Lpi">
    /// MWArray data
    /// </param>
    /// <param name="Req">
    /// MWArray data
    /// </param>
    /// <param name="PID_GaindB">
    /// MWArray data
    /// </param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray ModuleParameters, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, 
                                       MWArray LoadESR4, MWArray TolC, 
                                       MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, 
                                       MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB)
    {
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                  TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Req, PID_GaindB);
    }


    /// <summary>
    /// Provides the standard interface for evaluating MATLAB M-functions.
    /// </summary>
    /// <param name="ModulePath">
    /// MWArray data
    /// </param>
    /// <param name="CapDataPath">
    /// MWArray data
    /// </param>
    /// <param name="ModuleParameters">
    /// MWArray data
    /// </param>
    /// <param name="Freq">
    /// MWArray data
    /// </param>
    /// <param name="Vin">
    /// MWArray data
    /// </param>
    /// <param name="Vout">
    /// MWArray data
    /// </param>
    /// <param name="VinLowLim">
    /// MWArray data
    /// </param>
    /// <param name="Iload">
    /// MWArray data
    /// </param>
    /// <param name="WireR">
    /// MWArray data
    /// </param>
    /// <param name="LoadC1">
    /// MWArray data
    /// </param>
    /// <param name="LoadC2">
    /// MWArray data
    /// </param>
    /// <param name="LoadC3">
    /// MWArray data
    /// </param>
    /// <param name="LoadC4">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR1">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR2">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR3">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR4">
    /// MWArray data
    /// </param>
    /// <param name="TolC">
    /// MWArray data
    /// </param>
    /// <param name="TolESR">
    /// MWArray data
    /// </param>
    /// <param name="TolL">
    /// MWArray data
    /// </param>
    /// <param name="Fix_Tol">
    /// MWArray data
    /// </param>
    /// <param name="Cnum">
    /// MWArray data
    /// </param>
    /// <param name="PiFilt">
    /// MWArray data
    /// </param>
    /// <param name="Rpi">
    /// MWArray data
    /// </param>
    /// <param name="Lpi">
    /// MWArray data
    /// </param>
    /// <param name="Req">
    /// MWArray data
    /// </param>
    /// <param name="PID_GaindB">
    /// MWArray data
    /// </param>
    /// <param name="PID_NF">
    /// MWArray data
    /// </param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray ModuleParameters, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, 
                                       MWArray LoadESR4, MWArray TolC, 
                                       MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, 
                                       MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF)
    {
      // This call sends 28 arguments, and PID_NF is the only one added to the base 27. It goes at
      // position 28, right after PID_GaindB. The same order must hold in every longer overload,
      // because they all send PID_NF in this place.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                  TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Req, PID_GaindB, PID_NF);
    }


    /// <summary>
    /// Provides the standard interface for evaluating MATLAB M-functions.
    /// </summary>
    /// <param name="ModulePath">
    /// MWArray data
    /// </param>
    /// <param name="CapDataPath">
    /// MWArray data
    /// </param>
    /// <param name="ModuleParameters">
    /// MWArray data
    /// </param>
    /// <param name="Freq">
    /// MWArray data
    /// </param>
    /// <param name="Vin">
    /// MWArray data
    /// </param>
    /// <param name="Vout">
    /// MWArray data
    /// </param>
    /// <param name="VinLowLim">
    /// MWArray data
    /// </param>
    /// <param name="Iload">
    /// MWArray data
    /// </param>
    /// <param name="WireR">
    /// MWArray data
    /// </param>
    /// <param name="LoadC1">
    /// MWArray data
    /// </param>
    /// <param name="LoadC2">
    /// MWArray data
    /// </param>
    /// <param name="LoadC3">
    /// MWArray data
    /// </param>
    /// <param name="LoadC4">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR1">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR2">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR3">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR4">
    /// MWArray data
    /// </param>
    /// <param name="TolC">
    /// MWArray data
    /// </param>
    /// <param name="TolESR">
    /// MWArray data
    /// </param>
    /// <param name="TolL">
    /// MWArray data
    /// </param>
    /// <param name="Fix_Tol">
    /// MWArray data
    /// </param>
    /// <param name="Cnum">
    /// MWArray data
    /// </param>
    /// <param name="PiFilt">
    /// MWArray data
    /// </param>
    /// <param name="Rpi">
    /// MWArray data
    /// </param>
    /// <param name="Lpi">
    /// MWArray data
    /// </param>
    /// <param name="Req">
    /// MWArray data
    /// </param>
    /// <param name="PID_GaindB">
    /// MWArray data
    /// </param>
    /// <param name="PID_NF">
    /// MWArray data
    /// </param>
    /// <param name="PID_D">
    /// MWArray data
    /// </param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray ModuleParameters, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, 
                                       MWArray LoadESR4, MWArray TolC, 
                                       MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, 
                                       MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D)
    {
      // This call sends 29 arguments, with PID_D appended at position 29 directly after PID_NF at
      // 28. Everything from PIDtype onward is left off, so the call is exactly 29 long.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                  TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Req, PID_GaindB, PID_NF, PID_D);
    }


    /// <summary>
    /// Provides the standard interface for evaluating MATLAB M-functions.
    /// </summary>
    /// <param name="ModulePath">
    /// MWArray data
    /// </param>
    /// <param name="CapDataPath">
    /// MWArray data
    /// </param>
    /// <param name="ModuleParameters">
    /// MWArray data
    /// </param>
    /// <param name="Freq">
    /// MWArray data
    /// </param>
    /// <param name="Vin">
    /// MWArray data
    /// </param>
    /// <param name="Vout">
    /// MWArray data
    /// </param>
    /// <param name="VinLowLim">
    /// MWArray data
    /// </param>
    /// <param name="Iload">
    /// MWArray data
    /// </param>
    /// <param name="WireR">
    /// MWArray data
    /// </param>
    /// <param name="LoadC1">
    /// MWArray data
    /// </param>
    /// <param name="LoadC2">
    /// MWArray data
    /// </param>
    /// <param name="LoadC3">
    /// MWArray data
    /// </param>
    /// <param name="LoadC4">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR1">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR2">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR3">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR4">
    /// MWArray data
    /// </param>
    /// <param name="TolC">
    /// MWArray data
    /// </param>
    /// <param name="TolESR">
    /// MWArray data
    /// </param>
    /// <param name="TolL">
    /// MWArray data
    /// </param>
    /// <param name="Fix_Tol">
    /// MWArray data
    /// </param>
    /// <param name="Cnum">
    /// MWArray data
    /// </param>
    /// <param name="PiFilt">
    /// MWArray data
    /// </param>
    /// <param name="Rpi">
    /// MWArray data
    /// </param>
    /// <param name="Lpi">
    /// MWArray data
    /// </param>
    /// <param name="Req">
    /// MWArray data
    /// </param>
    /// <param name="PID_GaindB">
    /// MWArray data
    /// </param>
    /// <param name="PID_NF">
    /// MWArray data
    /// </param>
    /// <param name="PID_D">
    /// MWArray data
    /// </param>
    /// <param name="PIDtype">
    /// MWArray data
    /// </param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray ModuleParameters, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, 
                                       MWArray LoadESR4, MWArray TolC, 
                                       MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, 
                                       MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype)
    {
      // This call sends 30 arguments, with PIDtype at position 30 after PID_NF at 28 and PID_D at
      // 29. Because PIDtype comes after those two, it cannot be given while they are left off.
      // Istep, dIdt, step_period and RecLoad are not part of this call.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                  TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Req, PID_GaindB, PID_NF, PID_D, PIDtype);
    }


    /// <summary>
    /// Provides the standard interface for evaluating MATLAB M-functions.
    /// </summary>
    /// <param name="ModulePath">
    /// MWArray data
    /// </param>
    /// <param name="CapDataPath">
    /// MWArray data
    /// </param>
    /// <param name="ModuleParameters">
    /// MWArray data
    /// </param>
    /// <param name="Freq">
    /// MWArray data
    /// </param>
    /// <param name="Vin">
    /// MWArray data
    /// </param>
    /// <param name="Vout">
    /// MWArray data
    /// </param>
    /// <param name="VinLowLim">
    /// MWArray data
    /// </param>
    /// <param name="Iload">
    /// MWArray data
    /// </param>
    /// <param name="WireR">
    /// MWArray data
    /// </param>
    /// <param name="LoadC1">
    /// MWArray data
    /// </param>
    /// <param name="LoadC2">
    /// MWArray data
    /// </param>
    /// <param name="LoadC3">
    /// MWArray data
    /// </param>
    /// <param name="LoadC4">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR1">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR2">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR3">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR4">
    /// MWArray data
    /// </param>
    /// <param name="TolC">
    /// MWArray data
    /// </param>
    /// <param name="TolESR">
    /// MWArray data
    /// </param>
    /// <param name="TolL">
    /// MWArray data
    /// </param>
    /// <param name="Fix_Tol">
    /// MWArray data
    /// </param>
    /// <param name="Cnum">
    /// MWArray data
    /// </param>
    /// <param name="PiFilt">
    /// MWArray data
    /// </param>
    /// <param name="Rpi">
    /// MWArray data
    /// </param>
    /// <param name="Lpi">
    /// MWArray data
    /// </param>
    /// <param name="Req">
    /// MWArray data
    /// </param>
    /// <param name="PID_GaindB">
    /// MWArray data
    /// </param>
    /// <param name="PID_NF">
    /// MWArray data
    /// </param>
    /// <param name="PID_D">
    /// MWArray data
    /// </param>
    /// <param name="PIDtype">
    /// MWArray data
    /// </param>
    /// <param name="Istep">
    /// MWArray data
    /// </param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray ModuleParameters, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, 
                                       MWArray LoadESR4, MWArray TolC, 
                                       MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, 
                                       MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype, 
                                       MWArray Istep)
    {
      // This call sends 31 arguments, with Istep appended at position 31 after PID_NF, PID_D and
      // PIDtype. A caller who wants to give Istep must therefore also give those three values,
      // since no overload pairs Istep with only the base 27. The trailing dIdt, step_period and
      // RecLoad are not sent at all, and nothing stands in for them.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                  TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep);
    }


    /// <summary>
    /// Provides the standard interface for evaluating MATLAB M-functions.
    /// </summary>
    /// <param name="ModulePath">
    /// MWArray data
    /// </param>
    /// <param name="CapDataPath">
    /// MWArray data
    /// </param>
    /// <param name="ModuleParameters">
    /// MWArray data
    /// </param>
    /// <param name="Freq">
    /// MWArray data
    /// </param>
    /// <param name="Vin">
    /// MWArray data
    /// </param>
    /// <param name="Vout">
    /// MWArray data
    /// </param>
    /// <param name="VinLowLim">
    /// MWArray data
    /// </param>
    /// <param name="Iload">
    /// MWArray data
    /// </param>
    /// <param name="WireR">
    /// MWArray data
    /// </param>
    /// <param name="LoadC1">
    /// MWArray data
    /// </param>
    /// <param name="LoadC2">
    /// MWArray data
    /// </param>
    /// <param name="LoadC3">
    /// MWArray data
    /// </param>
    /// <param name="LoadC4">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR1">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR2">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR3">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR4">
    /// MWArray data
    /// </param>
    /// <param name="TolC">
    /// MWArray data
    /// </param>
    /// <param name="TolESR">
    /// MWArray data
    /// </param>
    /// <param name="TolL">
    /// MWArray data
    /// </param>
    /// <param name="Fix_Tol">
    /// MWArray data
    /// </param>
    /// <param name="Cnum">
    /// MWArray data
    /// </param>
    /// <param name="PiFilt">
    /// MWArray data
    /// </param>
    /// <param name="Rpi">
    /// MWArray data
    /// </param>
    /// <param name="Lpi">
    /// MWArray data
    /// </param>
    /// <param name="Req">
    /// MWArray data
    /// </param>
    /// <param name="PID_GaindB">
    /// MWArray data
    /// </param>
    /// <param name="PID_NF">
    /// MWArray data
    /// </param>
    /// <param name="PID_D">
    /// MWArray data
    /// </param>
    /// <param name="PIDtype">
    /// MWArray data
    /// </param>
    /// <param name="Istep">
    /// MWArray data
    /// </param>
    /// <param name="dIdt">
    /// MWArray data
    /// </param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray ModuleParameters, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, 
                                       MWArray LoadESR4, MWArray TolC, 
                                       MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, 
                                       MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype, 
                                       MWArray Istep, MWArray dIdt)
    {
      // This call sends 32 arguments, with Istep at 31 and dIdt at 32. Nothing is filled in for
      // step_period or RecLoad; they are simply absent, and the call is 32 long. To set dIdt, a
      // caller must also choose PID_NF, PID_D, PIDtype and Istep, because each of them sits before
      // dIdt in the list.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                  TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, 
                                  dIdt);
    }


    /// <summary>
    /// Provides the standard interface for evaluating MATLAB M-functions.
    /// </summary>
    /// <param name="ModulePath">
    /// MWArray data
    /// </param>
    /// <param name="CapDataPath">
    /// MWArray data
    /// </param>
    /// <param name="ModuleParameters">
    /// MWArray data
    /// </param>
    /// <param name="Freq">
    /// MWArray data
    /// </param>
    /// <param name="Vin">
    /// MWArray data
    /// </param>
    /// <param name="Vout">
    /// MWArray data
    /// </param>
    /// <param name="VinLowLim">
    /// MWArray data
    /// </param>
    /// <param name="Iload">
    /// MWArray data
    /// </param>
    /// <param name="WireR">
    /// MWArray data
    /// </param>
    /// <param name="LoadC1">
    /// MWArray data
    /// </param>
    /// <param name="LoadC2">
    /// MWArray data
    /// </param>
    /// <param name="LoadC3">
    /// MWArray data
    /// </param>
    /// <param name="LoadC4">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR1">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR2">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR3">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR4">
    /// MWArray data
    /// </param>
    /// <param name="TolC">
    /// MWArray data
    /// </param>
    /// <param name="TolESR">
    /// MWArray data
    /// </param>
    /// <param name="TolL">
    /// MWArray data
    /// </param>
    /// <param name="Fix_Tol">
    /// MWArray data
    /// </param>
    /// <param name="Cnum">
    /// MWArray data
    /// </param>
    /// <param name="PiFilt">
    /// MWArray data
    /// </param>
    /// <param name="Rpi">
    /// MWArray data
    /// </param>
    /// <param name="Lpi">
    /// MWArray data
    /// </param>
    /// <param name="Req">
    /// MWArray data
    /// </param>
    /// <param name="PID_GaindB">
    /// MWArray data
    /// </param>
    /// <param name="PID_NF">
    /// MWArray data
    /// </param>
    /// <param name="PID_D">
    /// MWArray data
    /// </param>
    /// <param name="PIDtype">
    /// MWArray data
    /// </param>
    /// <param name="Istep">
    /// MWArray data
    /// </param>
    /// <param name="dIdt">
    /// MWArray data
    /// </param>
    /// <param name="step_period">
    /// MWArray data
    /// </param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray ModuleParameters, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, 
                                       MWArray LoadESR4, MWArray TolC, 
                                       MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, 
                                       MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype, 
                                       MWArray Istep, MWArray dIdt, 
                                       MWArray step_period)
    {
      // This call sends 33 arguments, with step_period at position 33, directly after dIdt and
      // before the position RecLoad takes in the longest overload. Leaving RecLoad off makes this
      // call one argument shorter than that overload, not a call with an empty value in the last
      // place.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                  TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, 
                                  dIdt, step_period);
    }


    /// <summary>
    /// Provides the standard interface for evaluating MATLAB M-functions.
    /// </summary>
    /// <param name="ModulePath">
    /// MWArray data
    /// </param>
    /// <param name="CapDataPath">
    /// MWArray data
    /// </param>
    /// <param name="ModuleParameters">
    /// MWArray data
    /// </param>
    /// <param name="Freq">
    /// MWArray data
    /// </param>
    /// <param name="Vin">
    /// MWArray data
    /// </param>
    /// <param name="Vout">
    /// MWArray data
    /// </param>
    /// <param name="VinLowLim">
    /// MWArray data
    /// </param>
    /// <param name="Iload">
    /// MWArray data
    /// </param>
    /// <param name="WireR">
    /// MWArray data
    /// </param>
    /// <param name="LoadC1">
    /// MWArray data
    /// </param>
    /// <param name="LoadC2">
    /// MWArray data
    /// </param>
    /// <param name="LoadC3">
    /// MWArray data
    /// </param>
    /// <param name="LoadC4">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR1">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR2">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR3">
    /// MWArray data
    /// </param>
    /// <param name="LoadESR4">
    /// MWArray data
    /// </param>
    /// <param name="TolC">
    /// MWArray data
    /// </param>
    /// <param name="TolESR">
    /// MWArray data
    /// </param>
    /// <param name="TolL">
    /// MWArray data
    /// </param>
    /// <param name="Fix_Tol">
    /// MWArray data
    /// </param>
    /// <param name="Cnum">
    /// MWArray data
    /// </param>
    /// <param name="PiFilt">
    /// MWArray data
    /// </param>
    /// <param name="Rpi">
    /// MWArray data
    /// </param>
    /// <param name="Lpi">
    /// MWArray data
    /// </param>
    /// <param name="Req">
    /// MWArray data
    /// </param>
    /// <param name="PID_GaindB">
    /// MWArray data
    /// </param>
    /// <param name="PID_NF">
    /// MWArray data
    /// </param>
    /// <param name="PID_D">
    /// MWArray data
    /// </param>
    /// <param name="PIDtype">
    /// MWArray data
    /// </param>
    /// <param name="Istep">
    /// MWArray data
    /// </param>
    /// <param name="dIdt">
    /// MWArray data
    /// </param>
    /// <param name="step_period">
    /// MWArray data
    /// </param>
    /// <param name="RecLoad">
    /// MWArray data
    /// </param>
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                       MWArray ModuleParameters, MWArray Freq, 
                                       MWArray Vin, MWArray Vout, 
                                       MWArray VinLowLim, MWArray Iload, 
                                       MWArray WireR, MWArray LoadC1, 
                                       MWArray LoadC2, MWArray LoadC3, 
                                       MWArray LoadC4, MWArray LoadESR1, 
                                       MWArray LoadESR2, MWArray LoadESR3, 
                                       MWArray LoadESR4, MWArray TolC, 
                                       MWArray TolESR, MWArray TolL, 
                                       MWArray Fix_Tol, MWArray Cnum, 
                                       MWArray PiFilt, MWArray Rpi, 
                                       MWArray Lpi, MWArray Req, 
                                       MWArray PID_GaindB, MWArray PID_NF, 
                                       MWArray PID_D, MWArray PIDtype, 
                                       MWArray Istep, MWArray dIdt, 
                                       MWArray step_period, MWArray RecLoad)
    {
      // This is the longest list, with 34 arguments, and RecLoad is last at position 34. No
      // overload skips a position. To pass RecLoad, a caller must therefore supply every value
      // from PID_NF through step_period as well; RecLoad cannot be sent with only the base 27.
      // Overloads are told apart only by how many arguments they take, because all parameters
      // share one type. Two overloads with the same count cannot coexist, so any further parameter
      // must get its own overload that is one argument longer. That new argument has to be
      // appended after RecLoad, not inserted earlier, or every later position shifts and existing
      // callers send values to the wrong inputs.
      return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                  Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                  TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                  Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, 
                                  dIdt, step_period, RecLoad);
    }


    #endregion Methods
  }
}
#endregion Public Class
