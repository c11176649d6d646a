/*
 * Immutable set of nine values read through IHrrOutputVoltageVars and filled once by the
 * constructor, whose parameters follow the property order. Vin, VinWarn, VoutNom, VoutMode and
 * TurnRatio are doubles, while VinOffsetOn, VinScaleOn, VoutCalcOffset and VoutScaleLoop are ints,
 * so a caller holding doubles for those four must cast them explicitly before construction.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class OutputVoltageVars : IHrrOutputVoltageVars
    {
        public double Vin { get; }
        public double VinWarn { get; }
        public int VinOffsetOn { get; }
        public int VinScaleOn { get; }
        public double VoutNom { get; }
        public double VoutMode { get; }
        public int VoutCalcOffset { get; }
        public int VoutScaleLoop { get; }
        public double TurnRatio { get; }

        public OutputVoltageVars(double vin, double vinWarn, int vinOffsetOn, int vinScaleOn, double voutNom,
            double voutMode, int voutCalcOffset, int voutScaleLoop, double turnRatio)
        {
            Vin = vin;
            VinWarn = vinWarn;
            VinOffsetOn = vinOffsetOn;
            VinScaleOn = vinScaleOn;
            VoutNom = voutNom;
            VoutMode = voutMode;
            VoutCalcOffset = voutCalcOffset;
            VoutScaleLoop = voutScaleLoop;
            TurnRatio = turnRatio;
        }
    }
}
