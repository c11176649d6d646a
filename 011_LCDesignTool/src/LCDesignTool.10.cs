namespace LCDesignTool
{
    #region Using Directives

    using System;
    
    using MathWorks.MATLAB.NET.Arrays;
    using MathWorks.MATLAB.NET.Utility;
    
    #endregion

    /// <summary>
    /// The LCDesignTool class provides a CLS compliant interface to the M-functions contained in the files:<newpara></newpara>
    /// FunctionLoadStepSim.m<newpara></newpara>
    /// FunctionParallelRampDownSim.m
    /// </summary>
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

        /// <summary>
        /// Provides a single output, 0-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim()
        {
            // With no inputs, nargin in the M-function is zero. This single-output form returns
            // only the first output of FunctionParallelRampDownSim, and any further outputs it
            // produces are dropped.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim");
        }
        
        /// <summary>
        /// Provides a single output, 1-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath)
        {
            // The M-function receives a single input, ModulePath, so nargin is 1. The result is
            // only the first output.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath);
        }
        
        /// <summary>
        /// Provides a single output, 2-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath)
        {
            // Two inputs are sent: ModulePath first, then CapDataPath. Their order here matches
            // the first two inputs of FunctionLoadStepSim.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath);
        }
        
        /// <summary>
        /// Provides a single output, 3-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq)
        {
            // Freq is the third input here but the fourth in FunctionLoadStepSim, because
            // ModulePath and CapDataPath are followed directly by Freq, with no ModuleParameters
            // between them. An argument list built for one function cannot be reused by index for
            // the other.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq);
        }
        
        /// <summary>
        /// Provides a single output, 4-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin)
        {
            // Vin is appended as the fourth input. In FunctionLoadStepSim it is the fifth, because
            // ModuleParameters comes before Freq there.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin);
        }
        
        /// <summary>
        /// Provides a single output, 5-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout)
        {
            // Vout is the fifth input here and the sixth in FunctionLoadStepSim. Each longer form
            // only adds one argument at the end, so nargin equals the number of parameters of this
            // method.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout);
        }
        
        /// <summary>
        /// Provides a single output, 6-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                           MWArray Vout, MWArray Iload)
        {
            // Iload is the sixth input here. In FunctionLoadStepSim, VinLowLim comes between Vout
            // and Iload, so Iload is the eighth input there.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload);
        }
        
        /// <summary>
        /// Provides a single output, 7-input MWArrayinterface to the FunctionParallelRampDownSim M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="Freq">Input argument #3</param>
        /// <param name="Vin">Input argument #4</param>
        /// <param name="Vout">Input argument #5</param>
        /// <param name="Iload">Input argument #6</param>
        /// <param name="WireR">Input argument #7</param>
        /// <returns>The output argument of the function</returns>
        public MWArray FunctionParallelRampDownSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, 
                                           MWArray Vout, MWArray Iload, MWArray WireR)
        {
            // In this function the positions are ModulePath 1, CapDataPath 2, Freq 3, Vin 4, Vout
            // 5, Iload 6, WireR 7. In FunctionLoadStepSim the same names sit at 1, 2, 4, 5, 6, 8
            // and 9. Nothing here disposes the inputs or the returned array. MWArray is
            // disposable, so the caller that created or received them is responsible for releasing
            // them.
            return mcr.EvaluateFunction("FunctionParallelRampDownSim", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                                        WireR);
        }
        #endregion
    }
}
