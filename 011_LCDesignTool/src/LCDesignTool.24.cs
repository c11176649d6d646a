namespace LCDesignTool
{
  using System;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  #region Class1

  public partial class LCDesignTool : IDisposable
  {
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
  }
  #endregion Class1
}
