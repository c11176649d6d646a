namespace LCDesignTool
{
  #region Using directives

  using System;

  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  #endregion

  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the FunctionSystemSim M-function.
  /// </summary>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods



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

    #region Public Methods

    /// <summary>
    /// Provides a single output, 17-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // Arguments reach the M-function by position only. Because every parameter is an MWArray,
      // the compiler cannot catch two swapped values, so this order must match the M-function's
      // parameter list exactly. This call sends 17 inputs. The 8 trailing inputs, TolESR through
      // Nphase, are left out rather than sent as empty, so the M-function's input count of 17 is
      // what tells it they were omitted. Only the first output comes back.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }

    /// <summary>
    /// Provides a single output, 18-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                     MWArray TolESR)
    {
      // This sends 18 inputs, so Fix_Tol and everything after it are omitted. To pass a later
      // input such as Nphase, every input before it must be supplied as well, because position
      // alone decides which parameter a value lands in.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }

    /// <summary>
    /// Provides a single output, 19-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                     MWArray TolESR, MWArray Fix_Tol)
    {
      // This sends 19 inputs. Fix_Tol is passed as its own argument right after TolESR, and moving
      // it changes which tolerance the M-function receives.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol);
    }

    /// <summary>
    /// Provides a single output, 20-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                     MWArray TolESR, MWArray Fix_Tol, MWArray Cnum)
    {
      // This sends 20 inputs, with Cnum last. The filter settings and phase count are not sent.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum);
    }

    /// <summary>
    /// Provides a single output, 21-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                     MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt)
    {
      // This sends 21 inputs. PiFilt goes without Rpi or Lpi, so any use of those two inside the
      // M-function depends on how it handles their absence.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt);
    }

    /// <summary>
    /// Provides a single output, 22-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                     MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi)
    {
      // This sends 22 inputs. Rpi is passed without Lpi, and the two are separate positions, so
      // sending one does not imply the other.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi);
    }

    /// <summary>
    /// Provides a single output, 23-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                     MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // This sends 23 inputs. TolL and Nphase are left off.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }

    /// <summary>
    /// Provides a single output, 24-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                     MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL)
    {
      // This sends 24 inputs. Only Nphase is omitted, so the M-function sees an input count one
      // short of the full 25.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL);
    }

    /// <summary>
    /// Provides a single output, 25-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.
    /// </returns>
    ///
    public MWArray FunctionSystemSim(MWArray ModulePath, MWArray CapDataPath, 
                                     MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                     MWArray Vout, MWArray Iload, MWArray WireR, 
                                     MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                     MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                     MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                     MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                                     MWArray Nphase)
    {
      // This is the only overload that sends all 25 inputs, so it is the only one where Nphase
      // reaches the M-function. Every other overload leaves off a tail of this list and never
      // skips a middle argument.
      return mcr.EvaluateFunction("FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Nphase);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut)
    {
      // The explicit empty array passes zero inputs, so the M-function sees an input count of 0
      // and must supply every value itself. The returned array has numArgsOut elements, one per
      // requested output, in the M-function's output order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", new MWArray[]{});
    }

    /// <summary>
    /// Provides the standard 1-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath)
    {
      // Asking for more outputs than the M-function declares makes the MATLAB runtime raise an
      // error instead of padding the result. For example, numArgsOut = 2 with this overload sends
      // 1 input and expects exactly 2 outputs back.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath);
    }

    /// <summary>
    /// Provides the standard 2-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath)
    {
      // This sends two inputs. The M-function receives the module data path and the capacitor data
      // path in this order, and nothing else.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath);
    }

    /// <summary>
    /// Provides the standard 3-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray ModuleParameters)
    {
      // This sends three inputs. The caller owns each MWArray in the returned array, and since
      // MWArray holds native memory, each one should be disposed after use.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters);
    }

    /// <summary>
    /// Provides the standard 4-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray ModuleParameters, 
                                       MWArray Freq)
    {
      // This sends four inputs. Freq is fourth, so leaving out ModuleParameters is not possible
      // without shifting Freq into its slot.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq);
    }

    /// <summary>
    /// Provides the standard 5-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray ModuleParameters, 
                                       MWArray Freq, MWArray Vin)
    {
      // This sends five inputs, ending at Vin.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin);
    }

    /// <summary>
    /// Provides the standard 6-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <param name="Vout">Input argument #6</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray ModuleParameters, 
                                       MWArray Freq, MWArray Vin, MWArray Vout)
    {
      // This sends six inputs, ending at Vout. Vin and Vout are adjacent and share the same type,
      // which makes them the easiest pair to swap by mistake.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout);
    }

    /// <summary>
    /// Provides the standard 7-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <param name="Vout">Input argument #6</param>
    /// <param name="Iload">Input argument #7</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray ModuleParameters, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload)
    {
      // This sends seven inputs, ending at Iload.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload);
    }

    /// <summary>
    /// Provides the standard 8-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <param name="Vout">Input argument #6</param>
    /// <param name="Iload">Input argument #7</param>
    /// <param name="WireR">Input argument #8</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray ModuleParameters, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR)
    {
      // This sends eight inputs, ending at WireR. No load capacitor is passed.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR);
    }

    /// <summary>
    /// Provides the standard 9-input interface to the FunctionSystemSim M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <param name="Freq">Input argument #4</param>
    /// <param name="Vin">Input argument #5</param>
    /// <param name="Vout">Input argument #6</param>
    /// <param name="Iload">Input argument #7</param>
    /// <param name="WireR">Input argument #8</param>
    /// <param name="LoadC1">Input argument #9</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.
    /// </returns>
    ///
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, 
                                       MWArray CapDataPath, MWArray ModuleParameters, 
                                       MWArray Freq, MWArray Vin, MWArray Vout, 
                                       MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      // This sends nine inputs. For example, numArgsOut = 3 gives an input count of 9 and an
      // output count of 3. Only LoadC1 is passed, so the M-function receives no other load
      // capacitors and no ESR values from this overload.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }
    #endregion Public Methods

    #region Methods

    /// <summary>
    /// Provides a 10-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // Ten inputs is the fewest any overload passes, so ModulePath through LoadC2 are always
      // sent, and the M-function sees only these ten with every later input left off the call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides an 11-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // LoadC3 is appended after LoadC2, and the first ten arguments keep the same positions in
      // every overload.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides a 12-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // Adding LoadC4 makes twelve inputs, and the argument count is all the M-function sees of
      // which optional inputs were given.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides a 13-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadESR1 sits in the thirteenth slot only because all four load capacitances come before
      // it, so a caller cannot pass an ESR without also filling LoadC3 and LoadC4.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>
    /// Provides a 14-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 is the fourteenth positional input, so it lands in the second ESR slot only
      // because LoadESR1 is passed ahead of it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides a 15-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      // LoadESR3 is the fifteenth input and can be given only together with the two ESR values
      // before it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides a 16-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // LoadESR4 completes the block of four ESR inputs that follows the four capacitance inputs,
      // with sixteen inputs in all.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    /// <summary>
    /// Provides a 17-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // TolC can be reached only after all four capacitances and all four ESR values are supplied,
      // since each overload appends exactly one trailing input to the one before it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }


    /// <summary>
    /// Provides an 18-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      // TolESR follows TolC, so an ESR tolerance cannot be given without a capacitance tolerance
      // ahead of it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }


    /// <summary>
    /// Provides a 19-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol)
    {
      // Fix_Tol is forwarded unchanged as the nineteenth input; how it is read is decided inside
      // the M-function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol);
    }


    /// <summary>
    /// Provides a 20-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum)
    {
      // numArgsOut sets how many outputs are requested and is not an input to the M-function, so
      // it does not shift these positions; Cnum is the twentieth input.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum);
    }


    /// <summary>
    /// Provides a 21-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // PiFilt is the twenty-first input, and Rpi and Lpi can follow it only in the longer
      // overloads.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt);
    }


    /// <summary>
    /// Provides a 22-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      // Lpi is left off entirely rather than passed as an empty array, so the M-function receives
      // twenty-two inputs here.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi);
    }


    /// <summary>
    /// Provides a 23-input MWArray interface to the FunctionSystemSim
    /// M-function.
    /// </summary>
    /// <returns>An array of length "numArgsOut" of MWArray containing the
    /// output arguments.
    /// </returns>
    public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // Arguments reach the M-function by position alone, not by these C# names, so this order
      // must match its signature exactly; swapping Rpi and Lpi here would feed each value into the
      // other's slot without any error from this call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
    }


    #endregion Methods

    #region Methods

        /// <summary>
        /// Provides a single output, 24-input MWArrayinterface to the FunctionSystemSim MATLAB
        /// function.
        /// </summary>
        /// <remarks>
        /// MATLAB Documentation for FunctionSystemSim follows.  Note that the MATLAB function can
        /// modify input data.  Since all inputs are sent 
        /// using output parameters, the modifications will be to copies of the original data and
        /// will not propogate back to the calling code (e.g. Visual Basic,
        /// C++, .NET, or COM).
        /// 
        /// Please make sure that the number of return arguments (out) that
        /// you request is exactly the same as the number of output arguments
        /// in the MATLAB documentation for this function.  Failure to do so
        /// will cause your program to become non-responsive, and you will have
        /// to end your program using your system's task manager.
        /// </remarks>
        /// <param name="ModulePath">
        /// Input argument #1 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="CapDataPath">
        /// Input argument #2 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="ModuleParameters">
        /// Input argument #3 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Freq">
        /// Input argument #4 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Vin">
        /// Input argument #5 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Vout">
        /// Input argument #6 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Iload">
        /// Input argument #7 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="WireR">
        /// Input argument #8 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC1">
        /// Input argument #9 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC2">
        /// Input argument #10 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC3">
        /// Input argument #11 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC4">
        /// Input argument #12 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR1">
        /// Input argument #13 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR2">
        /// Input argument #14 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR3">
        /// Input argument #15 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR4">
        /// Input argument #16 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolC">
        /// Input argument #17 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolESR">
        /// Input argument #18 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Fix_Tol">
        /// Input argument #19 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Cnum">
        /// Input argument #20 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="PiFilt">
        /// Input argument #21 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Rpi">
        /// Input argument #22 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Lpi">
        /// Input argument #23 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolL">
        /// Input argument #24 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <returns>An array of length nargout containing the
        /// output arguments as described by the MATLAB documentation for FunctionSystemSim.</returns>
        ///
        public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray 
                                           CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray 
                                           Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray 
                                           LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray 
                                           LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray 
                                           LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                           MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                           MWArray TolL)
        {
            // Every input is handed over by position, so the order here is the contract with the
            // compiled FunctionSystemSim. The MATLAB side never sees the C# parameter names.
            // Swapping two neighbours of the same kind, such as LoadC2 and LoadESR2 or TolC and
            // TolESR, still compiles but gives the model wrong physical values. The function is
            // looked up by the string name at run time, so a misspelt name is not caught when the
            // code is built. numArgsOut is passed straight through and sets how many results come
            // back in the returned array. A value of 2, for example, asks for the first two
            // outputs.
            return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, 
                                        TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL);
        }

        /// <summary>
        /// Provides a single output, 25-input MWArrayinterface to the FunctionSystemSim MATLAB
        /// function.
        /// </summary>
        /// <remarks>
        /// MATLAB Documentation for FunctionSystemSim follows.  Note that the MATLAB function can
        /// modify input data.  Since all inputs are sent 
        /// using output parameters, the modifications will be to copies of the original data and
        /// will not propogate back to the calling code (e.g. Visual Basic,
        /// C++, .NET, or COM).
        /// 
        /// Please make sure that the number of return arguments (out) that
        /// you request is exactly the same as the number of output arguments
        /// in the MATLAB documentation for this function.  Failure to do so
        /// will cause your program to become non-responsive, and you will have
        /// to end your program using your system's task manager.
        /// </remarks>
        /// <param name="ModulePath">
        /// Input argument #1 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="CapDataPath">
        /// Input argument #2 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="ModuleParameters">
        /// Input argument #3 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Freq">
        /// Input argument #4 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Vin">
        /// Input argument #5 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Vout">
        /// Input argument #6 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Iload">
        /// Input argument #7 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="WireR">
        /// Input argument #8 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC1">
        /// Input argument #9 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC2">
        /// Input argument #10 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC3">
        /// Input argument #11 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadC4">
        /// Input argument #12 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR1">
        /// Input argument #13 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR2">
        /// Input argument #14 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR3">
        /// Input argument #15 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="LoadESR4">
        /// Input argument #16 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolC">
        /// Input argument #17 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolESR">
        /// Input argument #18 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Fix_Tol">
        /// Input argument #19 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Cnum">
        /// Input argument #20 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="PiFilt">
        /// Input argument #21 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Rpi">
        /// Input argument #22 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Lpi">
        /// Input argument #23 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="TolL">
        /// Input argument #24 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <param name="Nphase">
        /// Input argument #25 as described by the MATLAB documentation for
        /// FunctionSystemSim.
        /// </param>
        /// <returns>An array of length nargout containing the
        /// output arguments as described by the MATLAB documentation for FunctionSystemSim.</returns>
        ///
        public MWArray[] FunctionSystemSim(int numArgsOut, MWArray ModulePath, MWArray 
                                           CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray 
                                           Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray 
                                           LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray 
                                           LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray 
                                           LoadESR4, MWArray TolC, MWArray TolESR, MWArray Fix_Tol, 
                                           MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                           MWArray TolL, MWArray Nphase)
        {
            // This overload matches the 24-input call above with one extra trailing argument,
            // Nphase, as input 25. The first 24 positions must stay identical in both overloads,
            // because the MATLAB side tells the calls apart only by how many inputs arrive. The
            // 24-input form reaches FunctionSystemSim with nargin equal to 24, and this form with
            // nargin equal to 25. Nphase can therefore never be placed anywhere but last.
            return mcr.EvaluateFunction(numArgsOut, "FunctionSystemSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, 
                                        TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Nphase);
        }

        /// <summary>
        /// Provides an interface for the FunctionSystemSim function in which the input and output
        /// arguments are specified as an array of MWArrays.
        /// </summary>
        /// <remarks>
        /// Please make sure that the number of return arguments (out) that
        /// you request is exactly the same as the number of output arguments
        /// in the MATLAB documentation for this function.  Failure to do so
        /// will cause your program to become non-responsive, and you will have
        /// to end your program using your system's task manager.
        /// </remarks>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="argsOut">Array of MWArray output arguments</param>
        /// <param name="argsIn">Array of MWArray input arguments</param>
        ///
        public void FunctionSystemSim(int numArgsOut, ref MWArray[] argsOut, MWArray[] 
                                      argsIn)
        {
            // In this overload the function name comes first and numArgsOut second, which is the
            // reverse of the typed overloads above. argsIn must already hold the inputs in the
            // same positional order as the typed overloads, ModulePath first and Nphase, if
            // present, last. Its length sets nargin on the MATLAB side. argsOut is passed by ref,
            // so the caller's variable may point to a different array after the call. Read the
            // results from argsOut only after the call returns.
            mcr.EvaluateFunction("FunctionSystemSim", numArgsOut, ref argsOut, argsIn);
        }
        #endregion Methods

  } // class
} // namespace
