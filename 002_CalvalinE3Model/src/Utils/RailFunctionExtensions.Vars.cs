using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    public static partial class RailFunctionExtensions
    {
        private partial struct Vars
        {
            /// <summary>
            /// The operating point of the rail function, as PolynomialModelConverterBase.Vars reads
            /// it from a parameter's fields: its parameters in model units (see GetScalingFactor),
            /// MODULE_VOUT before VOUT, the rail's phase count (cell devices plus one where it has
            /// them), the rail's current share error times the product's phase count, and the
            /// DPMn_THR phase-shedding thresholds. Missing values count as 0.
            /// </summary>
            public Vars(IRailFunction rf) : this()
            {
                var rail = (IRail)rf.Parent;
                Vin = GetScaledParameterValue(rf, "VIN");
                Vout = rf.GetParameterValue<double>("MODULE_VOUT").Coalesce(rf.GetParameterValue<double>("VOUT")).FromMaybe(0);
                Iout = GetScaledParameterValue(rf, "IOUT");
                Temp = GetScaledParameterValue(rf, "TEMPERATURE");
                AirSpeed = GetScaledParameterValue(rf, "AIR_SPEED");
                AirTemp = GetScaledParameterValue(rf, "AIR_TEMPERATURE");
                PcbTemp = GetScaledParameterValue(rf, "PCB_TEMPERATURE");
                PcbDepth = GetScaledParameterValue(rf, "PCB_DEPTH");
                PcbCuRatio = GetScaledParameterValue(rf, "PCB_CU_RATIO");
                FixedEfficiency = GetScaledParameterValue(rf, "MODULE_EFFICIENCY");
                NumPhases = rail.GetNumberOfPhases();
                CurrentShareError = rail.GetCurrentShareError() * rail.GetProduct().NumberOfPhases;
                MinPhases = rf.GetParameterValue<int>("MIN_NUMBER_OF_PHASES").FromMaybe(1);
                PhaseSheddingThresholds = rf.GetPhaseSheddingThresholds().ToList();
            }
        }
    }
}
