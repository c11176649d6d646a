using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;


namespace LCDesignTool {
    //
    // The LCDesignTool class provides a CLS compliant interface to the M-functions
    // contained in the files:
    //   FunctionRippleSim.m
    // deployed from the MATLAB Function:
    //   'FunctionRippleSim'
    //

    public partial class LCDesignTool: IDisposable {
        //
        // Invokes the first output of the corresponding M function within the MCR instance.
        //
        public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D) {
            return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D);
        }
        //
        // Invokes the first output of the corresponding M function within the MCR instance.
        //
        public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype) {
            return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype);
        }
        //
        // Invokes the first output of the corresponding M function within the MCR instance.
        //
        public MWArray FunctionRippleSim(MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4, MWArray TolC, MWArray TolESR, MWArray TolL, MWArray Fix_Tol, MWArray Cnum, MWArray PiFilt, MWArray Rpi, MWArray Lpi, MWArray Req, MWArray PID_GaindB, MWArray PID_NF, MWArray PID_D, MWArray PIDtype, MWArray Nphase) {
            return mcr.EvaluateFunction("FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4, TolC, TolESR, TolL, Fix_Tol, Cnum, PiFilt, Rpi, Lpi, Req, PID_GaindB, PID_NF, PID_D, PIDtype, Nphase);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim");
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //

        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3);
        }
        //
        // Invokes the specified number of outputs of the corresponding M function within the MCR instance.
        //
        public MWArray[] FunctionRippleSim(int numArgsOut, MWArray ModulePath, MWArray CapDataPath, MWArray Freq, MWArray Vin, MWArray Vout, MWArray VinLowLim, MWArray Iload, MWArray WireR, MWArray LoadC1, MWArray LoadC2, MWArray LoadC3, MWArray LoadC4, MWArray LoadESR1, MWArray LoadESR2, MWArray LoadESR3, MWArray LoadESR4) {
            return mcr.EvaluateFunction(numArgsOut, "FunctionRippleSim", ModulePath, CapDataPath, Freq, Vin, Vout, VinLowLim, Iload, WireR, LoadC1, LoadC2, LoadC3, LoadC4, LoadESR1, LoadESR2, LoadESR3, LoadESR4);
        }
        }
    }
