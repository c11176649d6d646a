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
        #region Public Methods

        /// <summary>
        /// Provides the 34-input MWArrayinterface to the FunctionLoadStepSim M-function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        /// <param name="Lpi">Input argument #25</param>
        /// <param name="Req">Input argument #26</param>
        /// <param name="PID_GaindB">Input argument #27</param>
        /// <param name="PID_NF">Input argument #28</param>
        /// <param name="PID_D">Input argument #29</param>
        /// <param name="PIDtype">Input argument #30</param>
        /// <param name="Istep">Input argument #31</param>
        /// <param name="dIdt">Input argument #32</param>
        /// <param name="step_period">Input argument #33</param>
        /// <param name="RecLoad">Input argument #34</param>
        /// <returns>Array of length numArgsOut of output arguments to the function</returns>
        public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                     MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                     MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                     MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                     MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, 
                                     MWArray step_period, MWArray RecLoad)
        {
            // The inputs reach the M-function by position only, so this argument order must follow
            // the M-function's own parameter order. Every argument is an MWArray, so swapping two
            // of them, for example Freq and Vin, still compiles and only shows up at run time as
            // an error or as wrong results. The string names the M-function to run and is matched
            // against the MATLAB side, not against this C# method, so renaming the method changes
            // nothing there. The result has numArgsOut elements. Asking for more outputs than the
            // M-function declares raises a MATLAB error, which reaches the caller as an exception.
            return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                        LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                        Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, step_period, 
                                        RecLoad);
        }
        
        /// <summary>
        /// Provides the 35-input MWArrayinterface to the FunctionLoadStepSim M-function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        /// <param name="Lpi">Input argument #25</param>
        /// <param name="Req">Input argument #26</param>
        /// <param name="PID_GaindB">Input argument #27</param>
        /// <param name="PID_NF">Input argument #28</param>
        /// <param name="PID_D">Input argument #29</param>
        /// <param name="PIDtype">Input argument #30</param>
        /// <param name="Istep">Input argument #31</param>
        /// <param name="dIdt">Input argument #32</param>
        /// <param name="step_period">Input argument #33</param>
        /// <param name="RecLoad">Input argument #34</param>
        /// <param name="Droop">Input argument #35</param>
        /// <returns>Array of length numArgsOut of output arguments to the function</returns>
        public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                     MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                     MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                     MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                     MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, 
                                     MWArray step_period, MWArray RecLoad, MWArray Droop)
        {
            // This is the 34-input call with Droop appended as the 35th argument. A caller using
            // the shorter form makes a call with nargin 34, not one with an empty Droop. Any value
            // Droop takes when it is absent is decided inside the M-function, not here.
            return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                        LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                        Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, step_period, RecLoad, 
                                        Droop);
        }
        
        /// <summary>
        /// Provides the 36-input MWArrayinterface to the FunctionLoadStepSim M-function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        /// <param name="Lpi">Input argument #25</param>
        /// <param name="Req">Input argument #26</param>
        /// <param name="PID_GaindB">Input argument #27</param>
        /// <param name="PID_NF">Input argument #28</param>
        /// <param name="PID_D">Input argument #29</param>
        /// <param name="PIDtype">Input argument #30</param>
        /// <param name="Istep">Input argument #31</param>
        /// <param name="dIdt">Input argument #32</param>
        /// <param name="step_period">Input argument #33</param>
        /// <param name="RecLoad">Input argument #34</param>
        /// <param name="Droop">Input argument #35</param>
        /// <param name="DutyLimits">Input argument #36</param>
        /// <returns>Array of length numArgsOut of output arguments to the function</returns>
        public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                     MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                     MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                     MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                     MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, 
                                     MWArray step_period, MWArray RecLoad, MWArray Droop, MWArray DutyLimits)
        {
            // DutyLimits is appended as the 36th argument. The first 35 must stay in the same
            // order as in the 35-input form, because the M-function tells them apart only by
            // position.
            return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                        LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                        Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, step_period, RecLoad, 
                                        Droop, DutyLimits);
        }
        
        /// <summary>
        /// Provides the 37-input MWArrayinterface to the FunctionLoadStepSim M-function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        /// <param name="Lpi">Input argument #25</param>
        /// <param name="Req">Input argument #26</param>
        /// <param name="PID_GaindB">Input argument #27</param>
        /// <param name="PID_NF">Input argument #28</param>
        /// <param name="PID_D">Input argument #29</param>
        /// <param name="PIDtype">Input argument #30</param>
        /// <param name="Istep">Input argument #31</param>
        /// <param name="dIdt">Input argument #32</param>
        /// <param name="step_period">Input argument #33</param>
        /// <param name="RecLoad">Input argument #34</param>
        /// <param name="Droop">Input argument #35</param>
        /// <param name="DutyLimits">Input argument #36</param>
        /// <param name="BinLimits">Input argument #37</param>
        /// <returns>Array of length numArgsOut of output arguments to the function</returns>
        public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                     MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                     MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                     MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                     MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, 
                                     MWArray step_period, MWArray RecLoad, MWArray Droop, MWArray DutyLimits, 
                                     MWArray BinLimits)
        {
            // BinLimits is appended as the 37th argument, directly after DutyLimits. Adding a new
            // input anywhere except at the end would shift every later position and break all the
            // longer forms.
            return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                        LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                        Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, step_period, RecLoad, 
                                        Droop, DutyLimits, BinLimits);
        }
        
        /// <summary>
        /// Provides the 38-input MWArrayinterface to the FunctionLoadStepSim M-function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        /// <param name="Lpi">Input argument #25</param>
        /// <param name="Req">Input argument #26</param>
        /// <param name="PID_GaindB">Input argument #27</param>
        /// <param name="PID_NF">Input argument #28</param>
        /// <param name="PID_D">Input argument #29</param>
        /// <param name="PIDtype">Input argument #30</param>
        /// <param name="Istep">Input argument #31</param>
        /// <param name="dIdt">Input argument #32</param>
        /// <param name="step_period">Input argument #33</param>
        /// <param name="RecLoad">Input argument #34</param>
        /// <param name="Droop">Input argument #35</param>
        /// <param name="DutyLimits">Input argument #36</param>
        /// <param name="BinLimits">Input argument #37</param>
        /// <param name="Nphase">Input argument #38</param>
        /// <returns>Array of length numArgsOut of output arguments to the function</returns>
        public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                     MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                     MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                     MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                     MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, 
                                     MWArray step_period, MWArray RecLoad, MWArray Droop, MWArray DutyLimits, 
                                     MWArray BinLimits, MWArray Nphase)
        {
            // Nphase is appended as the 38th argument. With this form nargin is 38. Only the
            // 39-input form or the params form can supply ExtraData.
            return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                        LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                        Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, step_period, RecLoad, 
                                        Droop, DutyLimits, BinLimits, Nphase);
        }
        
        /// <summary>
        /// Provides the 39-input MWArrayinterface to the FunctionLoadStepSim M-function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        /// <param name="Lpi">Input argument #25</param>
        /// <param name="Req">Input argument #26</param>
        /// <param name="PID_GaindB">Input argument #27</param>
        /// <param name="PID_NF">Input argument #28</param>
        /// <param name="PID_D">Input argument #29</param>
        /// <param name="PIDtype">Input argument #30</param>
        /// <param name="Istep">Input argument #31</param>
        /// <param name="dIdt">Input argument #32</param>
        /// <param name="step_period">Input argument #33</param>
        /// <param name="RecLoad">Input argument #34</param>
        /// <param name="Droop">Input argument #35</param>
        /// <param name="DutyLimits">Input argument #36</param>
        /// <param name="BinLimits">Input argument #37</param>
        /// <param name="Nphase">Input argument #38</param>
        /// <param name="ExtraData">Input argument #39</param>
        /// <returns>Array of length numArgsOut of output arguments to the function</returns>
        public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                                     MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, 
                                     MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                     MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                                     MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, 
                                     MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, 
                                     MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Istep, MWArray dIdt, 
                                     MWArray step_period, MWArray RecLoad, MWArray Droop, MWArray DutyLimits, 
                                     MWArray BinLimits, MWArray Nphase, MWArray ExtraData)
        {
            // This is the longest fixed form: 39 inputs, ending with ExtraData after Nphase. Going
            // beyond 39 inputs needs the params form, which takes its arguments as an array.
            return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, 
                                        LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, 
                                        Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Istep, dIdt, step_period, RecLoad, 
                                        Droop, DutyLimits, BinLimits, Nphase, ExtraData);
        }

        /// <summary>
        /// Provides the standard MWArrayinterface to the FunctionLoadStepSim M-function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return</param>
        /// <param name="argsOut">Array of MWArray output arguments</param>
        /// <param name="argsIn">Array of MWArray input arguments</param>
        public void FunctionLoadStepSim(int numArgsOut, ref MWArray[] argsOut, params MWArray[] argsIn)
        {
            // This form sends argsIn exactly as given, so its length sets nargin. An empty argsIn
            // calls the M-function with zero inputs. Unlike the fixed forms, it has no upper limit
            // on the argument count, so a 40th input could only be passed through here. The
            // outputs come back through argsOut rather than as a return value, and numArgsOut sets
            // how many are requested.
            mcr.EvaluateFunction("FunctionLoadStepSim", numArgsOut, ref argsOut, argsIn);
        }
        #endregion

        #region Class Members
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim()
        {
            // The empty array makes this a call with no inputs, so nargin is 0. Unlike the
            // FunctionAutoGain overloads, no FunctionLoadStepSim overload takes an output count.
            // Each returns a single MWArray holding the first output, so later outputs cannot be
            // reached through them.
            return mcr.EvaluateFunction("FunctionLoadStepSim", new MWArray[0]);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath)
        {
            // ModulePath is documented as a char array, so it carries text. With it alone, nargin
            // is 1, and the M-function handles the missing inputs.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath)
        {
            // CapDataPath is input 2 in both functions and is documented with the same char shape
            // in each.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters)
        {
            // ModuleParameters has no counterpart in FunctionAutoGain. Because it is input 3, Freq
            // becomes the fourth input in this function, whereas it is the third in
            // FunctionAutoGain.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq)
        {
            // Freq is documented as 1-by-1 here but 1-by-N3 in FunctionAutoGain. By those shapes,
            // a frequency vector built for FunctionAutoGain has to be reduced to one value before
            // it is passed here. The same holds for Vin, Iload, WireR and the LoadC inputs, which
            // are arrays there and scalars here.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin)
        {
            // Vin is input 5 and is scalar here, while FunctionAutoGain documents it as an N4-by-1
            // column.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin, MWArray Vout)
        {
            // Vout is input 6. It is the only input documented as 1-by-1 in both
            // FunctionLoadStepSim and FunctionAutoGain.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="VinLowLim">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim)
        {
            // VinLowLim exists only in this function and sits between Vout and Iload. As a result,
            // Iload is input 8 here but input 6 in FunctionAutoGain, so argument lists cannot be
            // shared between the two by position.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="VinLowLim">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload)
        {
            // Iload is a single value here, against an N5-by-1 column in FunctionAutoGain, so only
            // one entry of such a column fits this input.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="VinLowLim">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="WireR">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR)
        {
            // WireR is input 9 and is scalar here, while FunctionAutoGain documents it as a matrix
            // with one column per Iload entry.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="VinLowLim">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="WireR">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC1">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, 
                MWArray LoadC1)
        {
            // LoadC1 is input 10. It is a scalar here, while FunctionAutoGain documents it with
            // one column per Iload entry.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="VinLowLim">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="WireR">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC1">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC2">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, 
                MWArray LoadC1, MWArray LoadC2)
        {
            // LoadC2 is input 11. Unlike FunctionAutoGain, no FunctionLoadStepSim overload takes
            // ESR, tolerance or filter inputs after the capacitances.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="VinLowLim">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="WireR">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC1">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC2">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC3">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, 
                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
        {
            // LoadC3 is input 12 and directly follows LoadC2 here, unlike its position in
            // FunctionAutoGain.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionLoadStepSim function.
        /// </summary>
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="ModuleParameters">MATLAB M-Array, 1-by-N3 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vin">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="VinLowLim">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="WireR">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC1">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC2">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC3">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="LoadC4">MATLAB M-Array, 1-by-1 double</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, 
                MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
        {
            // This is the largest FunctionLoadStepSim overload, with LoadC4 as input 13. The
            // returned MWArray is not disposed here. MWArray is IDisposable, so releasing it, like
            // releasing the inputs, falls to the caller.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, 
                                        Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 14 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1)
        {
            // The function is looked up by the literal name "FunctionLoadStepSim", so this string
            // must match the compiled M-function's name exactly. A mismatch is only found at run
            // time, when the call is made. The method returns a single MWArray, so only one output
            // of the M-function reaches the caller. Passing 14 arguments makes nargin 14 inside
            // the M-function, so the 12 inputs from LoadESR2 through Req are absent rather than
            // empty. How those absent inputs are handled is decided on the MATLAB side.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 15 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2)
        {
            // Each overload passes the same arguments as the one before it, plus one more at the
            // end. The arguments therefore always form a prefix of the full 26-input list. Here
            // the prefix stops at LoadESR2, so nargin is 15 and the 11 inputs from LoadESR3
            // through Req are not passed. A later input can only be supplied if every input before
            // it is supplied too, so a caller that needs Req must fill in all 25 earlier inputs.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 16 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3)
        {
            // nargin is 16 and the list ends at LoadESR3, leaving the 10 inputs from LoadESR4
            // through Req unpassed. The LoadESR values take positions 14 to 17, in the same order
            // as LoadC1 to LoadC4 at positions 10 to 13. Each LoadESRn therefore sits exactly four
            // places after LoadCn; for example, LoadC2 is at 11 and LoadESR2 is at 15.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 17 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4)
        {
            // With 17 arguments, all four LoadC and all four LoadESR values are passed, and the 9
            // inputs from TolC through Req are left out. The returned MWArray wraps a native array
            // and is IDisposable. The caller is responsible for disposing it; this method keeps no
            // reference to it.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 18 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC)
        {
            // nargin is 18, and the list ends at TolC, so the 8 inputs from TolESR through Req are
            // not passed. Every argument goes to the M-function unchanged, with no conversion or
            // range check here. Any unit or range the M-function expects must already hold in the
            // values the caller passes in.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 19 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC, 
                                           MWArray TolESR)
        {
            // With 19 arguments, the list ends at TolESR, and the 7 inputs from TolL through Req
            // are left out. Nothing in this method catches errors from the call, so anything
            // EvaluateFunction throws, including errors raised inside the M-function, reaches the
            // caller unchanged.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                        TolESR);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 20 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC, 
                                           MWArray TolESR, MWArray TolL)
        {
            // With 20 arguments, the list ends at TolL, and the 6 inputs from Fix_Tol through Req
            // are not passed. The three Tol inputs sit at positions 18, 19 and 20, in the order
            // TolC, TolESR, TolL. This order must stay fixed in every overload that passes them.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                        TolESR, TolL);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 21 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC, 
                                           MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
        {
            // With 21 arguments, the list ends at Fix_Tol, and the 5 inputs from Cnum through Req
            // are not passed. Fix_Tol has to stay at position 21, directly after TolL, for the
            // M-function to read it in the right slot.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                        TolESR, TolL, Fix_Tol);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 22 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC, 
                                           MWArray TolESR, MWArray TolL, MWArray Fix_Tol, 
                                           MWArray Cnum)
        {
            // With 22 arguments, the list ends at Cnum, and the 4 inputs PiFilt, Rpi, Lpi and Req
            // are left out. Cnum is at position 22 in this overload and in all longer ones.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                        TolESR, TolL, Fix_Tol, Cnum);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 23 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC, 
                                           MWArray TolESR, MWArray TolL, 
                                           MWArray Fix_Tol, MWArray Cnum, 
                                           MWArray PiFilt)
        {
            // With 23 arguments, the list ends at PiFilt, and the 3 inputs Rpi, Lpi and Req are
            // not passed. This is the only overload that passes PiFilt without Rpi. Passing Rpi as
            // well requires the 24-argument overload below.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                        TolESR, TolL, Fix_Tol, Cnum, PiFilt);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 24 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC, 
                                           MWArray TolESR, MWArray TolL, 
                                           MWArray Fix_Tol, MWArray Cnum, 
                                           MWArray PiFilt, MWArray Rpi)
        {
            // With 24 arguments, the list ends at Rpi, and Lpi and Req are not passed. Rpi is at
            // position 24, directly after PiFilt.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                        TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 25 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        /// <param name="Lpi">Input argument #25</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC, 
                                           MWArray TolESR, MWArray TolL, 
                                           MWArray Fix_Tol, MWArray Cnum, 
                                           MWArray PiFilt, MWArray Rpi, MWArray Lpi)
        {
            // With 25 arguments, the list ends at Lpi, so Req is the only input not passed. This
            // overload and the 26-argument one differ by that single trailing input. Lpi must stay
            // at position 25 for Req to follow it at 26.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                        TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi);
        }

        /// <summary>
        /// Provides the standard interface for calling the <see
        /// cref="FunctionLoadStepSim"/> M-function with 26 input arguments.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="VinLowLim">Input argument #7</param>
        /// <param name="Iload">Input argument #8</param>
        /// <param name="WireR">Input argument #9</param>
        /// <param name="LoadC1">Input argument #10</param>
        /// <param name="LoadC2">Input argument #11</param>
        /// <param name="LoadC3">Input argument #12</param>
        /// <param name="LoadC4">Input argument #13</param>
        /// <param name="LoadESR1">Input argument #14</param>
        /// <param name="LoadESR2">Input argument #15</param>
        /// <param name="LoadESR3">Input argument #16</param>
        /// <param name="LoadESR4">Input argument #17</param>
        /// <param name="TolC">Input argument #18</param>
        /// <param name="TolESR">Input argument #19</param>
        /// <param name="TolL">Input argument #20</param>
        /// <param name="Fix_Tol">Input argument #21</param>
        /// <param name="Cnum">Input argument #22</param>
        /// <param name="PiFilt">Input argument #23</param>
        /// <param name="Rpi">Input argument #24</param>
        /// <param name="Lpi">Input argument #25</param>
        /// <param name="Req">Input argument #26</param>
        public MWArray FunctionLoadStepSim(MWArray ModulePath, MWArray CapDataPath, 
                                           MWArray ModuleParameters, MWArray Freq, 
                                           MWArray Vin, MWArray Vout, MWArray VinLowLim, 
                                           MWArray Iload, MWArray WireR, MWArray LoadC1,
                                           MWArray LoadC2, MWArray LoadC3, 
                                           MWArray LoadC4, MWArray LoadESR1, 
                                           MWArray LoadESR2, MWArray LoadESR3, 
                                           MWArray LoadESR4, MWArray TolC, 
                                           MWArray TolESR, MWArray TolL, 
                                           MWArray Fix_Tol, MWArray Cnum, 
                                           MWArray PiFilt, MWArray Rpi, MWArray Lpi, 
                                           MWArray Req)
        {
            // This is the only overload that passes every input, so it fixes the full positional
            // order of the M-function's parameters, from ModulePath at position 1 to Req at
            // position 26. The M-function matches arguments by position alone, and every parameter
            // here has the same MWArray type. Swapping two arguments in this call, or in any
            // shorter overload, still compiles but silently feeds the wrong value into the
            // simulation. Any change to the M-function's parameter list has to be copied into this
            // order and into every overload above it, because each of them repeats the same
            // leading arguments.
            return mcr.EvaluateFunction("FunctionLoadStepSim", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, VinLowLim, 
                                        Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, 
                                        LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, 
                                        TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, 
                                        Req);
        }
        #endregion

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

    #region Methods

    /// <summary>
    /// Provides a multiple output, 11-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
    {
      // Arguments reach the M-function by position, not by name, so this order must match
      // FunctionLoadStepSim's parameter order. numArgsOut is not one of the inputs: this overload
      // takes 12 parameters but sends 11 inputs, and nothing from LoadC3 onward is sent.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2);
    }


    /// <summary>
    /// Provides a multiple output, 12-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3)
    {
      // The string selects the M-function that is run. Changing it calls a different function,
      // while renaming this C# method does not. Each larger overload adds exactly one trailing
      // input to the previous one.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3);
    }


    /// <summary>
    /// Provides a multiple output, 13-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      // This is the first overload that can carry all four load capacitors. It is also the last
      // one that sends no ESR value.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
    }


    /// <summary>
    /// Provides a multiple output, 14-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
    {
      // LoadESR1 comes only after all four capacitors, so a caller can pass any ESR value only by
      // also passing LoadC1 through LoadC4. The inputs are positional and none can be skipped.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
    }


    /// <summary>
    /// Provides a multiple output, 15-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2)
    {
      // LoadESR2 can be passed only after LoadESR1, because the ESR inputs keep the same 1 to 4
      // order as the capacitors.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }


    /// <summary>
    /// Provides a multiple output, 16-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      // LoadESR3 requires LoadESR1 and LoadESR2 ahead of it in that order.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }


    /// <summary>
    /// Provides a multiple output, 17-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
    {
      // This overload sends all four ESRs but no tolerance inputs.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }


    /// <summary>
    /// Provides a multiple output, 18-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
    {
      // TolC follows LoadESR4, so no tolerance can be given until all four ESR values are given.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC);
    }


    /// <summary>
    /// Provides a multiple output, 19-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR)
    {
      // TolESR follows TolC in a fixed position, so it cannot be sent alone.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR);
    }


    /// <summary>
    /// Provides a multiple output, 20-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL)
    {
      // The three tolerances are always sent in the order TolC, TolESR, TolL.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL);
    }


    /// <summary>
    /// Provides a multiple output, 21-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol)
    {
      // Fix_Tol comes after all three tolerances, so it needs TolC, TolESR and TolL to be passed
      // too.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol);
    }


    /// <summary>
    /// Provides a multiple output, 22-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum)
    {
      // Cnum follows Fix_Tol, so a caller must also pass Fix_Tol and every tolerance to reach it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum);
    }


    /// <summary>
    /// Provides a multiple output, 23-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // PiFilt sits after Fix_Tol and Cnum, so passing it means passing both of those and all
      // three tolerances as well.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt);
    }


    /// <summary>
    /// Provides a multiple output, 24-input interface to the FunctionLoadStepSim
    /// M-function.
    /// </summary>
    public MWArray[] FunctionLoadStepSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi)
    {
      // This is the widest form. It sends 9 leading inputs, 4 capacitors, 4 ESRs, 3 tolerances,
      // Fix_Tol, Cnum, PiFilt and Rpi, for 9 + 4 + 4 + 3 + 4 = 24 inputs. Rpi can be passed only
      // together with PiFilt and every input before it.
      return mcr.EvaluateFunction(numArgsOut, "FunctionLoadStepSim", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi);
    }


    #endregion Methods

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
