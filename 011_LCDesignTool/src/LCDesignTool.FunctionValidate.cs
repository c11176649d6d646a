using System;
using MathWorks.MATLAB.NET.Arrays;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the M-functions
  /// contained in the files:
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
  /// At the time this file was generated, the server contained the following
  /// M-functions:
  /// <newpara></newpara>
  /// function [CinP,CoutP,VoutP,VinP,CinS,CoutS,VoutS,VinS,P,Vcs,ILout,VRs,VCout,LCout,VCa,VCb,VCc,VCd,...
  ///  WCout,NT,ESR_1,ESR_2,ESR_3,ESR_4,Wc,Wsw,SV1,TD1,TD2,ST1,ST2,ST3,QrT,QrB,Ver_List,...
  ///  Ver_Name,Ver_Rate,valid,absV,boundary,gainBoundary,bodePlotPath,DCGain,Vstep,PID,D,Vpk,tes,...
  ///  Pcout,Pc1,Pc2,Pc3,Pc4,HardEff,SoftEff,VripOut,VDCGain,VPkPk] = FunctionValidate(
  ///  ModulePath,CapDataPath,ModuleParameters,Freq,Vin,Vout,Iload,WireR,LoadC1,LoadC2,LoadC3,LoadC4,LoadESR1,...
  ///  LoadESR2,LoadESR3,LoadESR4,TolC,TolESR,Fix_Tol,Cnum,PiFilt,Rpi,Lpi,TolL,Req,PIDtypedef,PID_NFdef,...
  ///  damping,gain)
  /// <newpara></newpara>
  /// * OCCURRENCES OF 'I_out' IN THE CODE HAVE BEEN CHANGED TO 'ILoad' 
  /// 
  /// VarArg    = [SwFreq; VinData; VoutData; I_OutData; Wire_R; C_install; C_ESRData; C_ESR_Install;
  /// dC_acc; ...
  /// dESR_acc]
  /// 
  /// VarArg_SVs  = [Wp_FD; Rpi; Lpi; fZCA1; fpCA1; fzCA4; fpCA4; fzCA5; fpCA5]
  /// 
  /// * Data output was classified by four groups and they are addressing through the following matlab code
  /// 
  /// CinP       = [CinP,CinPKind];    CoutP   = [CoutP,CoutPKind];
  /// VoutP      = [VoutP;VoutPdata];  VinP    = [VinP;VinPdata];
  /// CinS       = [CinS,CinSKind];    CoutS   = [CoutS,CoutSKind];
  /// VoutS      = [VoutS,VoutSdata];  VinS    = [VinS;VinSdata];
  /// P       = [P,Pkind];
  /// Vcs     = [Vcs;VnCs];         VRs     = [VRs;VnVRs];
  /// ILout      = [ILout;ILoutPdata]; VCout   = [VCout;VCoutPdata];
  /// LCout      = [LCout;LCoutdata]; VCa     = [VCa;VCaData];
  /// VCb     = [VCb;VnVCb];        VCc     = [VCc;VnVCc];
  /// VCd     = [VCd;VnVCd];        WCout     = [WCout;WCoutP];
  /// NT         = [NT,tcount];        
  /// ESR_1      = [ESR_1,EsrH1];      ESR_2   = [ESR_2,EsrH2];
  /// ESR_3   = [ESR_3,EsrH3];      ESR_4   = [ESR_4,EsrH4];
  /// Wc      = [Wc;WcVal];         Wsw     = [Wsw, Wsw];
  /// SV1     = [fLC, WoLC, Qa, Qb, Qc, Qd, D];
  /// TD1     = [RTI,RTIL, RTICa, RTICb, RTICc, RTICd];
  /// TD2     = [RTIESR,RTILESR,RTICaESR,RTICbESR,RTICcESR,RTICdESR];
  /// ST1     = [fzLC; fzLCC; fzLCESR1; fzLCESR2; fzLCESR3; fzLCESR4];
  /// ST2     = [f_LC; f_LCC; f_LC_ESR1; f_LC_ESR2; f_LC_ESR3; f_LC_ESR4];
  /// 
  /// % 		[1]    1/QL 
  /// % 		[2]    1/QLC 
  /// % 		[3]    1/Q_LC_ESR1 
  /// % 		[4]    1/Q_LC_ESR2 
  /// % 		[5]    1/Q_LC_ESR3 
  /// % 		[6]    1/Q_LC_ESR4
  /// ST3     = [QInv_L; QInv_LC; QInv_LC_ESR1; QInv_LC_ESR2; QInv_LC_ESR3; QInv_LC_ESR4];
  /// Ver_List   = CellData;
  /// Ver_Name   = CellNames;
  /// Ver_Rate   = CellRatings;
  /// valid   = Valid;
  /// absV    = VldV;
  /// boundary   = bound;
  /// gainBoundary = gainBoundaryT;
  /// bodePlotPath = bodePlotPath;
  /// DCGain     = [vG;sG;peakGain;Cse_peakGain;adjGain];
  /// Vstep      = [VinStep;sStep;peakStep;Cse_peakStep;adjVstep];
  /// PID        = [cG;dcGp;p0;z0;p1];
  /// D      = [ESROut,LoadL,LoadC,LoadESR,LoadESR2,LoadESR3,LoadESR4,InputRipple, VinCh, VoutCh,PM ,GM,QES,Wvf,tMaxV,MaxV, damping,Final_Bandwidth,Delay];
  ///  Vpk     = [VpkPA;VpkPB;VpkPC];
  /// tes     = [tpkAltPA;tpkClassicPA; tpkPA;tpkAltPB;tpkClassicPB;tpkPB;tpkAltPC;tpkClassicPC;tpkPC];
  /// Pcout      = [PCf; PCi]; Pc1      = [Pc1f; Pc1i];
  /// 
  /// Pc2        = [Pc2f; Pc2i]; Pc3      = [Pc3f; Pc3i];
  /// Pc4        = [Pc4f; Pc4i];
  /// HardEff = 1-P(4)/P(2);
  /// SoftEff = 1-P(5)/P(1);
  /// VripOut       = Ripple;
  /// VDCGain = vG*dcGp;
  /// VPkPk = [VpkpkPA;VpkpkPB;VpkpkPC];
  /// 
  /// % Output should be equal to [P;PCout]
  /// % 1st of Cin 2nd of Vin
  /// </remarks>
  public partial class LCDesignTool : IDisposable
  {
    #region Methods

        /// <summary>
        /// Provides a single output, 0-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate()
        {
            // An empty input array reaches FunctionValidate with nargin equal to 0. No module,
            // capacitor or operating-point data is passed. This overload returns one MWArray, not
            // an array, so only the first output of FunctionValidate reaches the caller.
            return mcr.EvaluateFunction("FunctionValidate", new MWArray[] { });
        }
        
        /// <summary>
        /// Provides a single output, 1-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath)
        {
            // Only ModulePath is passed, so FunctionValidate runs with nargin equal to 1. Inputs 2
            // to 18 are absent rather than empty. Like every FunctionValidate overload here, it
            // returns a single MWArray holding the first output.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath);
        }
        
        /// <summary>
        /// Provides a single output, 2-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath)
        {
            // ModulePath and CapDataPath go over in that order, giving nargin equal to 2. The two
            // paths have the same type, so swapping them would compile but hand each path to the
            // wrong input slot.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath);
        }
        
        /// <summary>
        /// Provides a single output, 3-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters)
        {
            // The first three inputs go over in the fixed order ModulePath, CapDataPath,
            // ModuleParameters, giving nargin equal to 3. Inputs 4 to 18 are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters);
        }
        
        /// <summary>
        /// Provides a single output, 4-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq)
        {
            // Freq is input 4, after the three data inputs, giving nargin equal to 4. Every
            // FunctionValidate overload passes a prefix of the same 18-input sequence, so a new
            // argument can only be added at the end.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq);
        }
        
        /// <summary>
        /// Provides a single output, 5-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin)
        {
            // Vin is input 5, giving nargin equal to 5. The other thirteen inputs, Vout to TolESR,
            // are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin);
        }
        
        /// <summary>
        /// Provides a single output, 6-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout)
        {
            // Vout follows Vin as input 6, giving nargin equal to 6. Both are plain MWArray
            // values, so swapping them would compile but hand each voltage to the wrong input.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout);
        }
        
        /// <summary>
        /// Provides a single output, 7-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload)
        {
            // Iload is input 7. It completes the operating point given by Freq, Vin and Vout, and
            // nargin is 7.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload);
        }
        
        /// <summary>
        /// Provides a single output, 8-input interface to the FunctionValidate M-function.
        /// </summary>
        /// <param name="ModulePath">Input argument #1</param>
        /// <param name="CapDataPath">Input argument #2</param>
        /// <param name="ModuleParameters">Input argument #3</param>
        /// <param name="Freq">Input argument #4</param>
        /// <param name="Vin">Input argument #5</param>
        /// <param name="Vout">Input argument #6</param>
        /// <param name="Iload">Input argument #7</param>
        /// <param name="WireR">Input argument #8</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR)
        {
            // WireR is input 8 and the last value before the load capacitances begin, giving
            // nargin equal to 8.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR);
        }
        
        /// <summary>
        /// Provides a single output, 9-input interface to the FunctionValidate M-function.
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1)
        {
            // LoadC1 is input 9 and the first of four load capacitances, giving nargin equal to 9.
            // A call through this overload supplies one capacitance and none of the matching
            // LoadESR values.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1);
        }
        
        /// <summary>
        /// Provides a single output, 10-input interface to the FunctionValidate M-function.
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2)
        {
            // LoadC1 and LoadC2 fill inputs 9 and 10, giving nargin equal to 10. Inputs 11 to 18
            // are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2);
        }
        
        /// <summary>
        /// Provides a single output, 11-input interface to the FunctionValidate M-function.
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3)
        {
            // Load capacitances 1 to 3 fill inputs 9 to 11, giving nargin equal to 11. LoadC4 and
            // all LoadESR values are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3);
        }
        
        /// <summary>
        /// Provides a single output, 12-input interface to the FunctionValidate M-function.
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4)
        {
            // All four load capacitances now fill inputs 9 to 12, giving nargin equal to 12. The
            // matching series resistances start at input 13, so LoadESRn always sits four places
            // after LoadC n. For example, LoadC1 is input 9 and LoadESR1 is input 13.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4);
        }
        
        /// <summary>
        /// Provides a single output, 13-input interface to the FunctionValidate M-function.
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1)
        {
            // LoadESR1 is input 13 and pairs with LoadC1 at input 9, giving nargin equal to 13.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1);
        }
        
        /// <summary>
        /// Provides a single output, 14-input interface to the FunctionValidate M-function.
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                        MWArray LoadESR2)
        {
            // LoadESR1 and LoadESR2 fill inputs 13 and 14, giving nargin equal to 14. They keep
            // the same one-to-four numbering as the capacitances they follow.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
        }
        
        /// <summary>
        /// Provides a single output, 15-input interface to the FunctionValidate M-function.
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray 
                                        LoadESR2, MWArray LoadESR3)
        {
            // Series resistances 1 to 3 fill inputs 13 to 15, giving nargin equal to 15. LoadESR4
            // and both tolerances are absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
        }
        
        /// <summary>
        /// Provides a single output, 16-input interface to the FunctionValidate M-function.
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
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray 
                                        LoadESR2, MWArray LoadESR3, MWArray LoadESR4)
        {
            // All four series resistances fill inputs 13 to 16, giving nargin equal to 16. With
            // this overload every load capacitance has its resistance, but no tolerance is passed.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                        LoadESR4);
        }
        
        /// <summary>
        /// Provides a single output, 17-input interface to the FunctionValidate M-function.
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
        /// <param name="TolC">Input argument #17</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray 
                                        LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC)
        {
            // TolC is input 17 and comes after all eight load values, giving nargin equal to 17.
            // TolESR is absent.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                        LoadESR4, TolC);
        }
        
        /// <summary>
        /// Provides a single output, 18-input interface to the FunctionValidate M-function.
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
        /// <param name="TolC">Input argument #17</param>
        /// <param name="TolESR">Input argument #18</param>
        /// <returns>An array of length nargout containing the output arguments returned by the M-function</returns>
        ///
        public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, MWArray 
                                        ModuleParameters, MWArray Freq, MWArray Vin, MWArray Vout, 
                                        MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                        MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray 
                                        LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, 
                                        MWArray TolESR)
        {
            // This is the widest FunctionValidate overload, with 18 inputs. Its order matches the
            // first 18 inputs of FunctionSystemSim, so the same set of values can be passed to
            // both calls in the same sequence. FunctionSystemSim also takes Fix_Tol, Cnum, PiFilt,
            // Rpi, Lpi, TolL and Nphase, but none of these reach FunctionValidate through any
            // overload here.
            return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                        ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                        LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                        LoadESR4, TolC, TolESR);
        }
        #endregion Methods

    #region Methods

    /// <summary>
    /// Provides a single output, 19-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol)
    {
      // This is the shortest form. It stops after Fix_Tol, so Cnum and every later input are left
      // out of the call entirely; they are not sent as empty arrays. The M-function therefore sees
      // a call with 19 inputs. The literal "FunctionValidate" is matched by name at run time, so a
      // typo in it fails only when called, never at build time. Renaming this C# method does not
      // change which M-function runs.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol);
    }

    /// <summary>
    /// Provides a single output, 20-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum)
    {
      // Every longer form repeats the argument list of the form before it and appends one input at
      // the end. A change to the shared prefix, such as a reorder, has to be made in every
      // overload, or some call counts will send inputs to the wrong positions. Cnum is position
      // 20.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum);
    }

    /// <summary>
    /// Provides a single output, 21-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt)
    {
      // All parameters are MWArray and none is optional, so C# chooses the overload only by how
      // many arguments the caller passes. That is why each count from 19 to 29 needs its own
      // method. A call with fewer than 19 arguments has no form and does not compile. PiFilt is
      // position 21.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt);
    }

    /// <summary>
    /// Provides a single output, 22-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                    MWArray Rpi)
    {
      // Rpi is position 22. A caller that stops here sends PiFilt and Rpi but no Lpi. Whatever
      // happens with the missing trailing inputs is decided inside the M-function, not in this
      // wrapper.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi);
    }

    /// <summary>
    /// Provides a single output, 23-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                    MWArray Rpi, MWArray Lpi)
    {
      // Lpi is position 23. The arguments are handed on unchanged; nothing here checks, converts
      // or copies them, so their sizes and units must already match what the M-function expects.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi);
    }

    /// <summary>
    /// Provides a single output, 24-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                    MWArray Rpi, MWArray Lpi, MWArray TolL)
    {
      // TolL is position 24, after the three capacitor and ESR tolerance inputs at positions 17 to
      // 19. Keep it after Lpi; moving it would shift Req and every input after it by one.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL);
    }

    /// <summary>
    /// Provides a single output, 25-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                    MWArray Rpi, MWArray Lpi, MWArray TolL, 
                                    MWArray Req)
    {
      // Req is position 25. The result array is returned as is, and this method does not dispose
      // it or any of the input arrays. Releasing them is left to whoever holds them.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL, Req);
    }

    /// <summary>
    /// Provides a single output, 26-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                    MWArray Rpi, MWArray Lpi, MWArray TolL, 
                                    MWArray Req, MWArray PIDtypedef)
    {
      // PIDtypedef is position 26. Only trailing inputs can be left off. A caller that wants to
      // set PIDtypedef must still supply every input before it, including Cnum, PiFilt, Rpi, Lpi,
      // TolL and Req.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef);
    }

    /// <summary>
    /// Provides a single output, 27-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                    MWArray Rpi, MWArray Lpi, MWArray TolL, 
                                    MWArray Req, MWArray PIDtypedef, 
                                    MWArray PID_NFdef)
    {
      // PID_NFdef is position 27. It differs from the 26-input form only by this last argument, so
      // both must be kept in the same order up to PIDtypedef.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef);
    }

    /// <summary>
    /// Provides a single output, 28-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                    MWArray Rpi, MWArray Lpi, MWArray TolL, 
                                    MWArray Req, MWArray PIDtypedef, 
                                    MWArray PID_NFdef, MWArray damping)
    {
      // damping is position 28. This is the last form before gain. To add a new trailing input,
      // add a new overload that appends it after gain, rather than inserting it into an existing
      // list.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, 
                                  damping);
    }

    /// <summary>
    /// Provides a single output, 29-input interface to the FunctionValidate
    /// M-function.
    /// </summary>
    /// <param name="ModulePath">
    ///  varargin{1}
    /// </param>
    /// <param name="CapDataPath">
    ///  varargin{2}
    /// </param>
    /// <param name="ModuleParameters">
    ///  varargin{3}
    /// </param>
    /// <param name="Freq">
    ///  varargin{4}
    /// </param>
    /// <param name="Vin">
    ///  varargin{5}
    /// </param>
    /// <param name="Vout">
    ///  varargin{6}
    /// </param>
    /// <param name="Iload">
    ///  varargin{7}
    /// </param>
    /// <param name="WireR">
    ///  varargin{8}
    /// </param>
    /// <param name="LoadC1">
    ///  varargin{9}
    /// </param>
    /// <param name="LoadC2">
    ///  varargin{10}
    /// </param>
    /// <param name="LoadC3">
    ///  varargin{11}
    /// </param>
    /// <param name="LoadC4">
    ///  varargin{12}
    /// </param>
    /// <param name="LoadESR1">
    ///  varargin{13}
    /// </param>
    /// <param name="LoadESR2">
    ///  varargin{14}
    /// </param>
    /// <param name="LoadESR3">
    ///  varargin{15}
    /// </param>
    /// <param name="LoadESR4">
    ///  varargin{16}
    /// </param>
    /// <param name="TolC">
    ///  varargin{17}
    /// </param>
    /// <param name="TolESR">
    ///  varargin{18}
    /// </param>
    /// <param name="Fix_Tol">
    ///  varargin{19}
    /// </param>
    /// <param name="Cnum">
    ///  varargin{20}
    /// </param>
    /// <param name="PiFilt">
    ///  varargin{21}
    /// </param>
    /// <param name="Rpi">
    ///  varargin{22}
    /// </param>
    /// <param name="Lpi">
    ///  varargin{23}
    /// </param>
    /// <param name="TolL">
    ///  varargin{24}
    /// </param>
    /// <param name="Req">
    ///  varargin{25}
    /// </param>
    /// <param name="PIDtypedef">
    ///  varargin{26}
    /// </param>
    /// <param name="PID_NFdef">
    ///  varargin{27}
    /// </param>
    /// <param name="damping">
    ///  varargin{28}
    /// </param>
    /// <param name="gain">
    ///  varargin{29}
    /// </param>
    /// <returns>CinP</returns>
    public MWArray FunctionValidate(MWArray ModulePath, MWArray CapDataPath, 
                                    MWArray ModuleParameters, MWArray Freq, 
                                    MWArray Vin, MWArray Vout, MWArray Iload, 
                                    MWArray WireR, MWArray LoadC1, MWArray LoadC2, 
                                    MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                                    MWArray LoadESR2, MWArray LoadESR3, 
                                    MWArray LoadESR4, MWArray TolC, MWArray TolESR, 
                                    MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, 
                                    MWArray Rpi, MWArray Lpi, MWArray TolL, 
                                    MWArray Req, MWArray PIDtypedef, 
                                    MWArray PID_NFdef, MWArray damping, MWArray gain)
    {
      // This is the only form that passes all 29 inputs. Positions 1 to 29 map to varargin{1}
      // through varargin{29} of the M-function, so the order here must follow its signature
      // exactly. Every parameter has the same type, MWArray, so the compiler cannot catch a
      // swapped pair such as LoadC1 and LoadESR1, or TolC and TolESR. Such a swap would still run
      // and would only show up as wrong numbers. This form returns only the first output, CinP.
      // The other outputs listed in the class remarks cannot be reached through it.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, 
                                  LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, 
                                  LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, 
                                  PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, 
                                  damping, gain);
    }
    #endregion

    #region Methods
    /// <summary>
    /// Returns the first output only. Thirty inputs are passed and Nphase and FullAnalysis are left
    /// off, so the M-function sees a smaller input count. Nothing here supplies a default for them.
    /// </summary>
    public MWArray FunctionValidate(
                MWArray ModulePath, 
                MWArray CapDataPath, 
                MWArray ModuleParameters, 
                MWArray Freq, 
                MWArray Vin, 
                MWArray Vout, 
                MWArray Iload, 
                MWArray WireR, 
                MWArray LoadC1, 
                MWArray LoadC2, 
                MWArray LoadC3, 
                MWArray LoadC4, 
                MWArray LoadESR1, 
                MWArray LoadESR2, 
                MWArray LoadESR3, 
                MWArray LoadESR4, 
                MWArray TolC, 
                MWArray TolESR, 
                MWArray Fix_Tol, 
                MWArray Cnum, 
                MWArray PiFilt, 
                MWArray Rpi, 
                MWArray Lpi, 
                MWArray TolL, 
                MWArray Req, 
                MWArray PIDtypedef, 
                MWArray PID_NFdef, 
                MWArray damping, 
                MWArray gain, 
                MWArray PrePostFilter)
    {
      // Arguments are positional and their names are not sent, so this order must match the
      // M-function's input list exactly. Swapping two MWArray parameters still compiles but feeds
      // the wrong values.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter);
    }

    /// <summary>
    /// Same as the thirty-input form, with Nphase as the thirty-first input. FullAnalysis is still
    /// omitted.
    /// </summary>
    public MWArray FunctionValidate(
                MWArray ModulePath, 
                MWArray CapDataPath, 
                MWArray ModuleParameters, 
                MWArray Freq, 
                MWArray Vin, 
                MWArray Vout, 
                MWArray Iload, 
                MWArray WireR, 
                MWArray LoadC1, 
                MWArray LoadC2, 
                MWArray LoadC3, 
                MWArray LoadC4, 
                MWArray LoadESR1, 
                MWArray LoadESR2, 
                MWArray LoadESR3, 
                MWArray LoadESR4, 
                MWArray TolC, 
                MWArray TolESR, 
                MWArray Fix_Tol, 
                MWArray Cnum, 
                MWArray PiFilt, 
                MWArray Rpi, 
                MWArray Lpi, 
                MWArray TolL, 
                MWArray Req, 
                MWArray PIDtypedef, 
                MWArray PID_NFdef, 
                MWArray damping, 
                MWArray gain, 
                MWArray PrePostFilter, 
                MWArray Nphase)
    {
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter, Nphase);
    }

    /// <summary>
    /// Full thirty-two-input form, with FullAnalysis as the last positional input.
    /// </summary>
    public MWArray FunctionValidate(
                MWArray ModulePath, 
                MWArray CapDataPath, 
                MWArray ModuleParameters, 
                MWArray Freq, 
                MWArray Vin, 
                MWArray Vout, 
                MWArray Iload, 
                MWArray WireR, 
                MWArray LoadC1, 
                MWArray LoadC2, 
                MWArray LoadC3, 
                MWArray LoadC4, 
                MWArray LoadESR1, 
                MWArray LoadESR2, 
                MWArray LoadESR3, 
                MWArray LoadESR4, 
                MWArray TolC, 
                MWArray TolESR, 
                MWArray Fix_Tol, 
                MWArray Cnum, 
                MWArray PiFilt, 
                MWArray Rpi, 
                MWArray Lpi, 
                MWArray TolL, 
                MWArray Req, 
                MWArray PIDtypedef, 
                MWArray PID_NFdef, 
                MWArray damping, 
                MWArray gain, 
                MWArray PrePostFilter, 
                MWArray Nphase, 
                MWArray FullAnalysis)
    {
      // The function name string is resolved when the call is made, so a mismatch with the
      // compiled function shows up at run time rather than at build time.
      return mcr.EvaluateFunction("FunctionValidate", ModulePath, CapDataPath, ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, TolL, Req, PIDtypedef, PID_NFdef, damping, gain, PrePostFilter, Nphase, FullAnalysis);
    }


    /// <summary>
    /// Multi-output overloads return an array of numArgsOut results. They pass however many leading
    /// inputs are given, in the same order as the single-output forms.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut)
    {
      // An empty array is passed, so the M-function is called with no inputs at all and returns
      // numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", new MWArray[]{});
    }

    /// <summary>
    /// Each following overload adds exactly the next input in sequence. An earlier input cannot be
    /// skipped to supply a later one.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR);
    }

    /// <summary>
    /// LoadC1 through LoadC4 all come before the four LoadESR values, so a capacitance and its ESR
    /// are never adjacent in the argument list.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4);
    }

    /// <summary>
    /// From here the ESR values follow in the same 1-to-4 order as the capacitances, so LoadESR1
    /// pairs with LoadC1.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                      MWArray LoadESR1)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4, LoadESR1);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                      MWArray LoadESR1, MWArray LoadESR2)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
    }

    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                      MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
    }

    /// <summary>
    /// Sixteen inputs, ModulePath through LoadESR4, in the same leading order as the single-output
    /// forms.
    /// </summary>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                                      MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                                      MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                                      MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, 
                                      MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, 
                                      MWArray LoadESR4)
    {
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                  ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                  LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
    }
    #endregion Methods

    #region Methods

    /// <summary>
    /// Provides a multiple output, 17-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC)
    {
      // Every input is an MWArray, so the compiler cannot catch two inputs passed in each other's
      // slot. FunctionValidate reads them purely by position, and this order must match its input
      // list exactly. The order is eight path, setting and operating-point inputs, then LoadC1 to
      // LoadC4 as one block, then LoadESR1 to LoadESR4 as a second block. Capacitor n therefore
      // pairs with ESR n by position in its block, not by being its neighbour. Interleaving the
      // two blocks would pair each capacitance with the wrong resistance and raise no error.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC);
    }

    /// <summary>
    /// Provides a multiple output, 18-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR)
    {
      // This overload adds only TolESR after TolC, giving 18 inputs. The routine is found by the
      // name in the string at run time, not checked when this file builds. A misspelt or renamed
      // name only shows up as a failure when the call is made.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR);
    }

    /// <summary>
    /// Provides a multiple output, 19-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol)
    {
      // This overload has 19 inputs, with Fix_Tol in slot 19. When a shorter overload is used, the
      // routine simply receives fewer inputs. How it treats the absent trailing ones is decided
      // inside FunctionValidate, not here.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol);
    }

    /// <summary>
    /// Provides a multiple output, 20-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum)
    {
      // numArgsOut sets the length of the returned array; for example, 3 yields three MWArray
      // results in FunctionValidate's output order. Asking for more outputs than the routine
      // declares raises an error from this call rather than returning extra empty entries. Neither
      // the inputs nor the results are disposed here, so the caller keeps ownership of both.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum);
    }

    /// <summary>
    /// Provides a multiple output, 21-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt)
    {
      // PiFilt is slot 21. Rpi and Lpi follow only in the wider overloads. A caller passing PiFilt
      // without them relies on FunctionValidate handling their absence.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt);
    }

    /// <summary>
    /// Provides a multiple output, 22-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi)
    {
      // This overload has 22 inputs. Rpi comes directly after PiFilt and before Lpi, and these
      // positions must match the routine's input list.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi);
    }

    /// <summary>
    /// Provides a multiple output, 23-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi)
    {
      // This overload has 23 inputs, ending in Lpi. TolL arrives only through the next overload,
      // so Lpi can be sent without its tolerance.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi);
    }

    /// <summary>
    /// Provides a multiple output, 24-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL)
    {
      // This overload has 24 inputs. TolL sits after Lpi rather than next to TolC and TolESR, so
      // the tolerance inputs do not form one contiguous group. Adding a tolerance next to TolC
      // would shift every later slot.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi, TolL);
    }

    /// <summary>
    /// Provides a multiple output, 25-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                            MWArray Req)
    {
      // This overload has 25 inputs, ending in Req. Req always arrives after all the filter and
      // tolerance inputs it follows.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi, TolL, Req);
    }

    /// <summary>
    /// Provides a multiple output, 26-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                            MWArray Req, MWArray PIDtypedef)
    {
      // This overload has 26 inputs. PIDtypedef comes before PID_NFdef, which exists only in the
      // 27-input overload.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi, TolL, Req, PIDtypedef);
    }

    /// <summary>
    /// Provides a multiple output, 27-input Objectmethod call. For more detailed information about the
    /// Objectmethod, see the help for FunctionValidate.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ModulePath">Input argument #1</param>
    /// <param name="CapDataPath">Input argument #2</param>
    /// <param name="ModuleParameters">Input argument #3</param>
    /// <returns>An array of length numArgsOut containing the output arguments</returns>
    public MWArray[] FunctionValidate(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, 
                            MWArray ModuleParameters, MWArray Freq, MWArray Vin, 
                            MWArray Vout, MWArray Iload, MWArray WireR, MWArray LoadC1, 
                            MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, 
                            MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, 
                            MWArray TolC, MWArray TolESR, MWArray Fix_Tol, MWArray Cnum, 
                            MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray TolL, 
                            MWArray Req, MWArray PIDtypedef, MWArray PID_NFdef)
    {
      // This is the widest overload, with 27 inputs after numArgsOut, the last two being
      // PIDtypedef and PID_NFdef. Each narrower overload drops exactly one input from the end. So
      // no caller can supply a later input while leaving out an earlier one. Adding a trailing
      // input means adding a new overload here that passes it in the same position
      // FunctionValidate expects.
      return mcr.EvaluateFunction(numArgsOut, "FunctionValidate", ModulePath, CapDataPath, 
                                   ModuleParameters, Freq, Vin, Vout, Iload, WireR, LoadC1, 
                                   LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, 
                                   LoadESR4, TolC, TolESR, Fix_Tol, Cnum, PiFilt, Rpi, 
                                   Lpi, TolL, Req, PIDtypedef, PID_NFdef);
    }

    #endregion Methods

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

    #endregion Methods
  }
}
