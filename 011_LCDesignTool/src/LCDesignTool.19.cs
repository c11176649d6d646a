using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS way to execute the FunctionRampDownSim MATLAB function.
  /// </summary>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides the standard 2-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath)
    {
      // The function name string must match the MATLAB function exactly, including case, because
      // the runtime looks it up by name. Arguments are positional. MATLAB sees nargin equal to the
      // number passed, 2 in this overload, and any later input the function reads without checking
      // nargin raises a MATLAB error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath);
    }


    /// <summary>
    /// Provides the standard 3-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq)
    {
      // Freq is input #3. Both path arguments must always come before it, so these overloads offer
      // no way to send a frequency on its own.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq);
    }


    /// <summary>
    /// Provides the standard 4-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin)
    {
      // Vin is input #4 and always follows Freq. MATLAB receives exactly 4 inputs in this call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin);
    }


    /// <summary>
    /// Provides the standard 5-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout)
    {
      // Vout is input #5, after Vin. Both are MWArrays of the same type, so exchanging Vin and
      // Vout at a call site compiles and is passed to MATLAB unchanged.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout);
    }


    /// <summary>
    /// Provides the standard 6-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload)
    {
      // Iload is input #6. This call passes 6 inputs, and numArgsOut is not counted among them.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload);
    }


    /// <summary>
    /// Provides the standard 7-input MWArray interface to the FunctionRampDownSim MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="Freq">Input argument #3</param>
    /// <param name="Vin">Input argument #4</param>
    /// <param name="Vout">Input argument #5</param>
    /// <param name="Iload">Input argument #6</param>
    /// <param name="WireR">Input argument #7</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR)
    {
      // WireR is input #7, the last input before the load capacitances begin at #8.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR);
    }


    /// <summary>
    /// Provides the standard 8-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1)
    {
      // LoadC1 goes in as input #8, directly after WireR. With only LoadC1 present, MATLAB sees
      // nargin of 8 and the other three capacitances are not passed at all. That is not the same
      // as passing them as zero.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1);
    }


    /// <summary>
    /// Provides the standard 9-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // LoadC2 is input #9, right after LoadC1. It is passed only by this overload and the longer
      // ones.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides the standard 10-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // LoadC3 goes in as input #10. The capacitance block still ends before any series resistance
      // value.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides the standard 11-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4)
    {
      // LoadC4 is input #11 and closes the capacitance block. Position #12 belongs to LoadESR1,
      // not to a fifth capacitance.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides the standard 12-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1)
    {
      // Positions 8 to 11 take all four capacitances and positions 12 to 15 take all four series
      // resistances, so the values are grouped by kind rather than paired per capacitor. Every
      // argument is an MWArray, so the compiler cannot catch a resistance passed in a capacitance
      // slot. The order of this list is the only contract with the MATLAB function.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1);
    }


    /// <summary>
    /// Provides the standard 13-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 is input #13, and LoadC2 is input #9. The gap between the positions of LoadCn and
      // LoadESRn is always 4 (9 and 13 here), and a caller building the list by index must keep
      // it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides the standard 14-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3)
    {
      // LoadESR3 is input #14, four positions after LoadC3 at #10.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides the standard 15-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4)
    {
      // LoadESR4 is input #15 and completes the resistance block. TolC starts at #16.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    /// <summary>
    /// Provides the standard 16-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // Each overload only appends one argument at the end, so no later input can be given while
      // an earlier one is skipped. For example, to pass TolC at #16 a caller must also supply all
      // 15 arguments before it, including all four capacitances and all four resistances.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }


    /// <summary>
    /// Provides the standard 17-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      // TolESR is input #17, directly after TolC. Both come after all eight load values, so a
      // tolerance is never sent with fewer than 15 other inputs in front of it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }


    /// <summary>
    /// Provides the standard 18-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    /// <param name="TolL">Input argument #18</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                         MWArray TolL)
    {
      // TolL is input #18 and follows TolC and TolESR. All three share the MWArray type, so
      // swapping two of them at a call site compiles and reaches MATLAB with no error from this
      // layer.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }


    /// <summary>
    /// Provides the standard 19-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                         MWArray TolL, MWArray Fix_Tol)
    {
      // Fix_Tol is input #19, after TolC, TolESR and TolL in that order. This call forwards
      // everything the 18-input call does plus this one value, and nothing else changes.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol);
    }


    /// <summary>
    /// Provides the standard 20-input MWArray interface to the FunctionRampDownSim MATLAB function.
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
    /// <param name="TolL">Input argument #18</param>
    /// <param name="Fix_Tol">Input argument #19</param>
    /// <param name="Cnum">Input argument #20</param>
    ///
    /// <returns>An array of length numArgsOut containing the output arguments.</returns>
    ///
    public MWArray[] FunctionRampDownSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                         MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, 
                                         MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, 
                                         MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, 
                                         MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                         MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
    {
      // This is the longest overload, with 20 inputs ending in Cnum. numArgsOut is not sent as an
      // input; it sets how many outputs MATLAB produces. The returned array has numArgsOut
      // elements. Asking for more outputs than the function declares makes MATLAB raise an error,
      // and that error surfaces as an exception from this call.
      return mcr.EvaluateFunction(numArgsOut, "FunctionRampDownSim", ModulePath, CapDataPath, Freq, 
                                  Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                  LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, 
                                  Fix_Tol, Cnum);
    }
    #endregion Methods
  }
}
