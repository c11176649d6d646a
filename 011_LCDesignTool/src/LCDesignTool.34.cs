using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant, MWArray interface to the MATLAB
  /// functions contained in the files:
  /// <newpara></newpara>
  /// FunctionValidate.m
  /// <newpara></newpara>
  /// PIDfilter.m
  /// <newpara></newpara>
  /// PIfilter.m
  /// <newpara></newpara>
  /// LGfitfun.m
  /// <newpara></newpara>
  /// NLfitfun.m
  /// <newpara></newpara>
  /// zp2ss.m
  /// <newpara></newpara>
  /// parallel_imp.m
  /// <newpara></newpara>
  /// opt_filter_cap.m
  /// <newpara></newpara>
  /// cap_analyzer_opt.m
  /// <newpara></newpara>
  /// cap_analyzer.m
  /// <newpara></newpara>
  /// Solve_TF.m
  /// <newpara></newpara>
  /// HfundNFP.m
  /// <newpara></newpara>
  /// Outfiltering.m
  /// <newpara></newpara>
  /// InFiltering.m
  /// <newpara></newpara>
  /// Lfundv2.m
  /// <newpara></newpara>
  /// getLCdata.m
  /// <newpara></newpara>
  /// Cfundv2.m
  /// <newpara></newpara>
  /// minimalESRbound.m
  /// <newpara></newpara>
  /// Cindex.m
  /// </summary>
  /// <remarks>
  /// @Version 2.0
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a single output, 28-input MWArrayinterface to the FunctionValidate MATLAB
    /// function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// return array(s)
    /// </returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, MWArray Req, MWArray PIDtypedef, MWArray PID_NFdef, MWArray damping)
    {
      // This form stops at damping. Gain, PrePostFilter, Nphase and FullAnalysis are not sent at
      // all, so the routine is called with 28 inputs rather than with empty placeholders.
      // numArgsOut takes outputs from the front of the M output list: for example, 3 yields
      // LCbase, poles_zeros and PID_typed in that order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping);
    }


    /// <summary>
    /// Provides a single output, 29-input MWArrayinterface to the FunctionValidate MATLAB
    /// function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// return array(s)
    /// </returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, MWArray Req, MWArray PIDtypedef, MWArray PID_NFdef, MWArray damping, MWArray gain)
    {
      // Same call as the 28-input form, plus gain as input 29. PrePostFilter, Nphase and
      // FullAnalysis are still left off.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain);
    }


    /// <summary>
    /// Provides a single output, 30-input MWArrayinterface to the FunctionValidate MATLAB
    /// function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// return array(s)
    /// </returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, MWArray Req, MWArray PIDtypedef, MWArray PID_NFdef, MWArray damping, MWArray gain, MWArray PrePostFilter)
    {
      // Adds PrePostFilter as input 30. Nphase and FullAnalysis are left off.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter);
    }


    /// <summary>
    /// Provides a single output, 31-input MWArrayinterface to the FunctionValidate MATLAB
    /// function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// return array(s)
    /// </returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, MWArray Req, MWArray PIDtypedef, MWArray PID_NFdef, MWArray damping, MWArray gain, MWArray PrePostFilter, MWArray Nphase)
    {
      // Adds Nphase as input 31. Only FullAnalysis is left off.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter, Nphase);
    }


    /// <summary>
    /// Provides a single output, 32-input MWArrayinterface to the FunctionValidate MATLAB
    /// function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArrays containing the
    /// return array(s)
    /// </returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, MWArray Req, MWArray PIDtypedef, MWArray PID_NFdef, MWArray damping, MWArray gain, MWArray PrePostFilter, MWArray Nphase, MWArray FullAnalysis)
    {
      // The string names the compiled entry point, and the arguments go in strictly by position.
      // They must keep the order of the M signature in the remarks of the array overload. Swapping
      // two MWArray parameters compiles but feeds the wrong quantity. This is the only fixed
      // overload that passes all 32 inputs, ending with FullAnalysis.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter, Nphase, FullAnalysis);
    }


    /// <summary>
    /// Provides an interface for the FunctionValidate function in which the input and
    /// output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// M-Documentation: function&nbsp;[LCbase,poles_zeros,PID_typed,PI_typed,LGspecAC,NLfit,Bogef,Loaded_Losses,to_export,Cable_Optimization,
    /// CapDisThreePole,Crossover,Hf,Lf,filter_contributions,frequency_data,
    /// operating_point,porthandles,CM_data]
    /// =&nbsp;FunctionValidate(ModulePath,CapDataPath,ModuleParameters,
    ///  Freq,Vin,Vout,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,
    ///  LoadESR3,LoadESR4,TolC,TolESR,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,TolL,Req,PIDtypedef,
    ///  PID_NFdef,damping,gain,PrePostFilter,Nphase,FullAnalysis)<newpara></newpara>
    /// </remarks>
    /// <param name="numArgsOut">Number of output (lhs) arguments.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    ///
    public void FunctionValidate(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // argsIn is handed over by position, so argsIn[0] is ModulePath and argsIn[31] is
      // FullAnalysis. A shorter array leaves the trailing inputs off, as the fixed overloads do.
      // Per the remarks, argsOut is allocated here and returned by reference, with one entry for
      // each of the numArgsOut outputs taken from the 19 listed.
      mcr.EvaluateFunction("FunctionValidate", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will not return until all the figure windows associated with this
    /// component have been closed.
    /// </summary>
    public void WaitForFiguresToDie()
    {
      // Blocks the calling thread until every figure window associated with this component has
      // been closed. It belongs after the FunctionValidate call whose plots should stay up.
      mcr.WaitForFiguresToDie();
    }

    #endregion Methods
  }
}
