using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
    /// <summary>
    /// The LCDesignTool class provides a CLS compliant interface to the M-functions contained in the files:<newpara></newpara>
    /// FunctionLoadStepSim.m<newpara></newpara>
    /// FunctionAutoGain.m<newpara></newpara>
    /// </summary>
    /// <remarks>
    /// @Version 0.0.0.0
    /// </remarks>
    public partial class LCDesignTool : IDisposable
    {
        #region Methods

        /// <summary>
        /// Provides a single output, multi-in/multi-out abstract wrapper for the .m function "FunctionAutoGain"
        /// to enable nargout in MATLAB. 
        /// </summary>
        /// <param name="numArgsOut">The desired number of function outputs.</param>
        /// <param name="argsIn">Array of Matlab function input arguments.</param>
        public void FunctionAutoGain(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            // Results come back only through argsOut, which is passed by ref and set by the call;
            // this overload returns nothing. numArgsOut is the nargout MATLAB sees, so asking for
            // more outputs than FunctionAutoGain defines fails inside the call, and nothing here
            // catches that. Inputs bind by position, so argsIn must follow the M-function's
            // parameter order exactly.
            mcr.EvaluateFunction("FunctionAutoGain",numArgsOut, ref argsOut,argsIn);
        }
        
        #endregion


        #region Class Members

        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req)
        {
            // This is the shortest FunctionAutoGain overload with named inputs. The longer ones
            // append PIDtype, PID_NF, PID_D and Nphase, in that order. Leaving trailing inputs off
            // lowers nargin, and any default for them comes from the M-function, since this
            // wrapper fills in nothing. The returned array holds the outputs requested through
            // numArgsOut, with the first output at index 0. The function name string must match
            // the compiled M-function name, case included.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <param name="PIDtype">MATLAB M-Array, 1-by-N24 char array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req, 
                MWArray PIDtype)
        {
            // PIDtype is documented as a char array, so it carries text rather than a number.
            // Every input is forwarded unchanged and in declared order. The list given to
            // EvaluateFunction must be edited in step with the parameter list, or values land in
            // the wrong positions.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <param name="PIDtype">MATLAB M-Array, 1-by-N24 char array</param>
        /// <param name="PID_NF">MATLAB M-Array, N25-by-1 double array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req, 
                MWArray PIDtype, MWArray PID_NF)
        {
            // Each longer overload adds exactly one trailing input. PID_NF is input 26 of at most
            // 28. A caller that needs PID_D or Nphase must also supply PIDtype and PID_NF, because
            // there is no way to skip an earlier position.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <param name="PIDtype">MATLAB M-Array, 1-by-N24 char array</param>
        /// <param name="PID_NF">MATLAB M-Array, N25-by-1 double array</param>
        /// <param name="PID_D">MATLAB M-Array, N26-by-1 double array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req, 
                MWArray PIDtype, MWArray PID_NF, MWArray PID_D)
        {
            // LoadC3, LoadC4, LoadESR3 and LoadESR4 sit after Lpi and TolL rather than next to
            // LoadC1 and LoadC2. Regrouping them in either list shifts every later input by
            // position, and inputs with matching shapes would then be swapped without any error.
            // PID_D is input 27, so MATLAB sees nargin 27.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF, PID_D);
        }
        
        /// <summary>
        /// Provides an interface for the FunctionAutoGain function.
        /// </summary>
        /// <param name="numArgsOut">The number of output arguments to return.</param> 
        /// <param name="ModulePath">MATLAB M-Array, 1-by-N1 char array</param>
        /// <param name="CapDataPath">MATLAB M-Array, 1-by-N2 char array</param>
        /// <param name="Freq">MATLAB M-Array, 1-by-N3 double array</param>
        /// <param name="Vin">MATLAB M-Array, N4-by-1 double array</param>
        /// <param name="Vout">MATLAB M-Array, 1-by-1 double</param>
        /// <param name="Iload">MATLAB M-Array, N5-by-1 double array</param>
        /// <param name="WireR">MATLAB M-Array, N6-by-N5 double array</param>
        /// <param name="LoadC1">MATLAB M-Array, N7-by-N5 double array</param>
        /// <param name="LoadC2">MATLAB M-Array, N8-by-N5 double array</param>
        /// <param name="LoadESR1">MATLAB M-Array, N9-by-N5 double array</param>
        /// <param name="LoadESR2">MATLAB M-Array, N10-by-N5 double array</param>
        /// <param name="TolC">MATLAB M-Array, N11-by-N5 double array</param>
        /// <param name="TolESR">MATLAB M-Array, N12-by-N5 double array</param>
        /// <param name="Fix_Tol">MATLAB M-Array, N13-by-1 double array</param>
        /// <param name="Cnum">MATLAB M-Array, N14-by-1 double array</param>
        /// <param name="PiFilt">MATLAB M-Array, N15-by-1 double array</param>
        /// <param name="Rpi">MATLAB M-Array, N16-by-N5 double array</param>
        /// <param name="Lpi">MATLAB M-Array, N17-by-1 double array</param>
        /// <param name="TolL">MATLAB M-Array, N18-by-N5 double array</param>
        /// <param name="LoadC3">MATLAB M-Array, N19-by-N5 double array</param>
        /// <param name="LoadC4">MATLAB M-Array, N20-by-N5 double array</param>
        /// <param name="LoadESR3">MATLAB M-Array, N21-by-N5 double array</param>
        /// <param name="LoadESR4">MATLAB M-Array, N22-by-N5 double array</param>
        /// <param name="Req">MATLAB M-Array, N23-by-1 double array</param>
        /// <param name="PIDtype">MATLAB M-Array, 1-by-N24 char array</param>
        /// <param name="PID_NF">MATLAB M-Array, N25-by-1 double array</param>
        /// <param name="PID_D">MATLAB M-Array, N26-by-1 double array</param>
        /// <param name="Nphase">MATLAB M-Array, N27-by-N5 double array</param>
        /// <returns>An MWArray containing the first output argument.</returns>
        ///
        public MWArray[] FunctionAutoGain(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                MWArray Freq, MWArray Vin, MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                MWArray LoadC2, MWArray LoadESR1, MWArray LoadESR2, MWArray TolC, MWArray TolESR, 
                MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                MWArray LoadC3, MWArray LoadC4, MWArray LoadESR3, MWArray LoadESR4, MWArray Req, 
                MWArray PIDtype, MWArray PID_NF, MWArray PID_D, MWArray Nphase)
        {
            // By the documented shapes, Iload is an N5-by-1 column and every input documented as
            // N-by-N5 shares its column count, Nphase included. With three load currents, Iload is
            // 3-by-1, and WireR, LoadC1 to LoadC4, LoadESR1 to LoadESR4, TolC, TolESR, Rpi, TolL
            // and Nphase each need three columns. Nothing here checks sizes, so a mismatch reaches
            // the M-function as is.
            return mcr.EvaluateFunction(numArgsOut, "FunctionAutoGain", ModulePath, CapDataPath, Freq, Vin, Vout, Iload, 
                    WireR, LoadC1, LoadC2, LoadESR1, LoadESR2, TolC, TolESR, Fix_Tol, Cnum, 
                    PiFilt, Rpi, Lpi, TolL, LoadC3, LoadC4, LoadESR3, LoadESR4, Req, PIDtype, PID_NF, PID_D, 
                    Nphase);
        }
        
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
    }
}
