using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a 25-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi)
    {
      // Arguments are matched to the M-function by position, not by name, so the order here must
      // stay exactly as the compiled function declares its parameters. Swapping two neighbours
      // such as LoadC1 and LoadESR1 still compiles and runs, but the simulation gets the wrong
      // values. The function name string must also match the compiled M-function, and renaming
      // this C# method does not change which function is called.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi);
    }

    /// <summary>
    /// Provides a 26-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi,MWArray Req)
    {
      // The M-function sees only the arguments actually passed, so here nargin is 26. Any
      // parameters after Req count as not supplied, rather than as empty or zero. The same applies
      // to every shorter overload.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,Req);
    }

    /// <summary>
    /// Provides a 27-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi,MWArray Req,MWArray PID_GaindB)
    {
      // This overload is the same as the 26-input form with PID_GaindB added last. PID_GaindB can
      // only be supplied together with every argument before it, because none of the overloads
      // lets an earlier argument be skipped.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,Req,PID_GaindB);
    }

    /// <summary>
    /// Provides a 28-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi,MWArray Req,MWArray PID_GaindB,MWArray PID_NF)
    {
      // PID_NF goes in position 28, straight after PID_GaindB. Leaving PID_GaindB out while
      // passing PID_NF would shift every later value into the wrong parameter.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,Req,PID_GaindB,PID_NF);
    }

    /// <summary>
    /// Provides a 29-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi,MWArray Req,MWArray PID_GaindB,MWArray PID_NF,MWArray PID_D)
    {
      // This is the 29-input form, with PID_D appended after PID_NF.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,Req,PID_GaindB,PID_NF,PID_D);
    }

    /// <summary>
    /// Provides a 30-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi,MWArray Req,MWArray PID_GaindB,MWArray PID_NF,MWArray PID_D,MWArray PIDtype)
    {
      // This is the 30-input form, with PIDtype appended after PID_D.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,Req,PID_GaindB,PID_NF,PID_D,PIDtype);
    }

    /// <summary>
    /// Provides a 31-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi,MWArray Req,MWArray PID_GaindB,MWArray PID_NF,MWArray PID_D,MWArray PIDtype,MWArray Istep)
    {
      // This is the 31-input form, with Istep appended after PIDtype. The load-step settings
      // Istep, dIdt and step_period come last, so they can only be given once all controller
      // settings are given.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,Req,PID_GaindB,PID_NF,PID_D,PIDtype,Istep);
    }

    /// <summary>
    /// Provides a 32-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi,MWArray Req,MWArray PID_GaindB,MWArray PID_NF,MWArray PID_D,MWArray PIDtype,MWArray Istep,MWArray dIdt)
    {
      // This is the 32-input form, with dIdt appended after Istep. The returned array has
      // numArgsOut entries. Nothing in these methods disposes the input arrays or the returned
      // arrays.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,Req,PID_GaindB,PID_NF,PID_D,PIDtype,Istep,dIdt);
    }

    /// <summary>
    /// Provides a 33-input interface to the FunctionLoadStepSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// This method returns an array of MATLAB objects corresponding to the
    /// M-function's output.
    /// <returns>An Array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    ///</returns>
    ///
    public MWArray[] FunctionLoadStepSim(int numArgsOut,MWArray ModulePath,MWArray CapDataPath,MWArray ModuleParameters,MWArray Freq,MWArray Vin,MWArray Vout,MWArray VinLowLim,MWArray Iload,MWArray WireR,MWArray LoadC1,MWArray LoadC2,MWArray LoadC3,MWArray LoadC4,MWArray LoadESR1,MWArray LoadESR2,MWArray LoadESR3,MWArray LoadESR4,MWArray TolC,MWArray TolESR,MWArray TolL,MWArray Fix_Tol,MWArray Cnum,MWArray PiFilt,MWArray Rpi,MWArray Lpi,MWArray Req,MWArray PID_GaindB,MWArray PID_NF,MWArray PID_D,MWArray PIDtype,MWArray Istep,MWArray dIdt,MWArray step_period)
    {
      // This is the longest form, with 33 inputs. The count starts at 25 in the first overload and
      // grows by one trailing argument per overload, so the count is 25 + 8 = 33. Adding another
      // input means adding a new overload with the new argument appended at the end. Existing
      // calls then keep their positions.
      return mcr.EvaluateFunction(numArgsOut,"FunctionLoadStepSim",ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,VinLowLim,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,TolL,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,Req,PID_GaindB,PID_NF,PID_D,PIDtype,Istep,dIdt,step_period);
    }
    #endregion //Methods
  }
}
