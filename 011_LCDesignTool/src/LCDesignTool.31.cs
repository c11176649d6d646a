using System;
using MathWorks.MATLAB.NET.Arrays;

namespace LCDesignTool
{
  /// <summary>
  /// The LCDesignTool class provides a CLS compliant interface to the M-functions
  /// contained in the files:
  /// <newpara></newpara>
  /// FunctionValidate.m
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
  }
}
