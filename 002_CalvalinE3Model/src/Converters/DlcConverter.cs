/*
 * Keeps the TAP_A, TAP_B and TAP_C bit fields of REGULATOR_COEFFICIENTS in step with the
 * DLC_ENABLED parameter. When a rail function is added, a static handler subscribes to
 * PropertyChanged on its DLC_ENABLED parameters, and the same handler is detached when the rail
 * function is removed. On a change, if the rail function supports both coefficient parameters, OFF
 * writes default taps into fields the user has not configured. Every other value unsets the taps.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.E3.Model.Converters.Types;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// DLC parameter -> REGULATOR_COEFFICIENTS.TAP values default behavior
    /// </summary>
    internal class DlcConverter : IRailFunctionInitializer
    {
        /// <summary>
        /// These names serve both as bit field names and as keys in the default coefficient object.
        /// </summary>
        static readonly string[] RegulatorCoefficientNames = new[] { "TAP_A", "TAP_B", "TAP_C"};

        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            foreach (IParameter<int> parameter in rf.GetParameter<int>("DLC_ENABLED"))
            {
                // Any property change fires the handler, not only a value change.
                parameter.PropertyChanged += OnPropertyChanged;
            }
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf) { }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            foreach (IParameter<int> parameter in rf.GetParameter<int>("DLC_ENABLED"))
            {
                // The handler is a static method, so removal matches the delegate added in
                // RailFunctionAdded.
                parameter.PropertyChanged -= OnPropertyChanged;
            }
        }

        /// <summary>
        /// Phase events need no handling here, nor does the pre-removal hook.
        /// </summary>
        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase) { }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase) { }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase) { }

        private static void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            var parameter = sender as IParameter<int>;
            // Senders that are not integer parameters are ignored.
            if (parameter == null)
                return;

            IRailFunction rf = parameter.GetAncestor<IRailFunction>().Value;

            if (!rf.SupportsParameter("REGULATOR_COEFFICIENTS") || !rf.SupportsParameter("DEFAULT_REGULATOR_COEFFICIENTS"))
                return;

            // UNDEF and any unrecognised enum value are handled like ON.
            switch (parameter.GetEnumValue())
            {
                case "OFF":
                    UpdatePidTapsValues(rf, false);
                    break;
                case "ON":
                    UpdatePidTapsValues(rf, true);
                    break;
                case "UNDEF":
                default:
                    UpdatePidTapsValues(rf, true); // "UNDEF"
                    break;
            }
        }

        private static void UpdatePidTapsValues(IRailFunction rf, bool dlcEnabled)
        {
            // Pairs every default coefficient parameter with every regulator coefficient
            // parameter; with several defaults, the last one's values remain.
            foreach (IParameter<ParameterObject> defaultRegulatorCoefficient in rf.GetParameter<ParameterObject>("DEFAULT_REGULATOR_COEFFICIENTS"))
            {
                foreach (IParameter<ParameterObject> parameter in rf.GetParameter<ParameterObject>("REGULATOR_COEFFICIENTS"))
                {
                    foreach (var taps in RegulatorCoefficientNames)
                    {
                        foreach (IBitFieldBase bf in parameter.GetBitFields(taps))
                        {
                            if (dlcEnabled)
                            {
                                // When DLC is on, all taps are cleared, including user-configured
                                // ones.
                                bf.Unset();
                            }
                            else
                            {
                                // With DLC off, user-configured taps are kept and only the others
                                // take defaults.
                                if (!bf.UserConfigured)
                                    bf.Value = DefaultConverter.ToBitFieldValue(bf.BaseModelClass, defaultRegulatorCoefficient.Value.GetDoubleValue(taps));
                            }
                        }
                    }
                }
            }
        }
    }
}
