using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Output voltages along the power path: at the load, at the module's pins, and from the
    /// product's output voltage model. PCB resistance is in milliohm.
    /// </summary>
    public static class PowerTransferFunctions
    {
        /// <summary>
        /// The voltage at the load: the set voltage when it is sensed at the load, otherwise the
        /// set voltage less the drop over the PCB (vout - iout * pcb * 1E-3).
        /// </summary>
        public static double LoadVout(double vout, double iout, double pcbResistance, bool senseAtLoad)
        {
            return senseAtLoad ? vout : vout - iout * pcbResistance * 1E-3;
        }

        /// <summary>
        /// The voltage at the module's output: when it is sensed at the load the module makes up
        /// for the drop over the PCB (vout + iout * pcb * 1E-3), otherwise it is the set voltage.
        /// </summary>
        public static double ModuleVout(double vout, double iout, double pcbResistance, bool senseAtLoad)
        {
            return senseAtLoad ? vout + iout * pcbResistance * 1E-3 : vout;
        }

        /// <summary>
        /// The output voltage the product's model gives for the input voltage, the temperature and
        /// the current of one phase (the rail current shared by nPhases).
        /// </summary>
        public static double ModelVout(IOutputVoltageModel model, double vin, double iout, double temp, int nPhases)
        {
            return model.CalcOutputVoltage(new OutputVoltageVars(vin, iout / nPhases, temp));
        }

        private class OutputVoltageVars : IOutputVoltageVars
        {
            public OutputVoltageVars(double vin, double iout, double temp)
            {
                Vin = vin;
                Iout = iout;
                Temp = temp;
            }

            public double Vin { get; }
            public double Iout { get; }
            public double Temp { get; }
        }
    }
}
