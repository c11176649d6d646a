using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace LCDesignTool
{
    /// <summary>
    /// The LCDesignTool class provides a CLS compliant interface to the compiled
    /// M-functions.
    /// </summary>
    /// <remarks>
    /// @Version 0.0.0.0
    /// </remarks>
    public partial class LCDesignTool : IDisposable
    {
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
    }
}
