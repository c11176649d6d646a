// Stand-in for the MATLAB Runtime's MathWorks.MATLAB.NET.Utility.MWMCR (a host that can't be had here). The real
// runtime runs the M-functions compiled into a component's .ctf archive; this one evaluates the LCDesignTool
// functions plainly in C# (see LCDesignToolFunctions), by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    public class MWMCR
    {
        private static readonly Dictionary<string, Func<MWArray[], MWArray[]>> Functions =
            new Dictionary<string, Func<MWArray[], MWArray[]>>
            {
                { "FunctionSystemSim", LCDesignToolFunctions.SystemSim },
                { "FunctionValidate", LCDesignToolFunctions.Validate },
                { "FunctionAutoGain", LCDesignToolFunctions.AutoGain },
                { "FunctionLoadStepSim", LCDesignToolFunctions.LoadStepSim },
                { "FunctionRippleSim", LCDesignToolFunctions.RippleSim },
                { "FunctionRampUpSim", a => LCDesignToolFunctions.RampSim(a, LCDesignToolFunctions.RampNames, true) },
                { "FunctionRampDownSim", a => LCDesignToolFunctions.RampSim(a, LCDesignToolFunctions.RampNames, false) },
                { "FunctionParallelRampUpSim", a => LCDesignToolFunctions.RampSim(a, LCDesignToolFunctions.ParallelRampUpNames, true) },
                { "FunctionParallelRampDownSim", a => LCDesignToolFunctions.RampSim(a, LCDesignToolFunctions.ParallelRampDownNames, false) },
            };

        /// <summary>Nothing to start here, so the runtime always counts as initialized.</summary>
        public static bool MCRAppInitialized => true;

        public MWMCR(string componentId, string componentPath, Stream embeddedCtfStream, bool isLibrary)
        {
        }

        public MWArray EvaluateFunction(string functionName, params MWArray[] argsIn) =>
            EvaluateFunction(1, functionName, argsIn)[0];

        public MWArray[] EvaluateFunction(int numArgsOut, string functionName, params MWArray[] argsIn)
        {
            if (!Functions.TryGetValue(functionName, out var function))
                throw new Exception($"Undefined function '{functionName}'.");
            var outputs = function(argsIn);
            if (numArgsOut > outputs.Length)
                throw new Exception($"Too many output arguments for {functionName}.");
            return outputs.Take(numArgsOut).ToArray();
        }

        public void EvaluateFunction(string functionName, int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            argsOut = EvaluateFunction(numArgsOut, functionName, argsIn);
        }

        /// <summary>This runtime draws no figures, so there are none to wait for.</summary>
        public void WaitForFiguresToDie()
        {
        }
    }
}
