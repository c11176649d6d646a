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

  } // class
} // namespace
