/*
 * Keeps the parameters of a current-sharing rail function in step with the device bit fields and
 * with each other. As a rail function hook it seeds AVAILABLE, AUTO_CONFIG and the sharing
 * coefficients when a function is added. It also listens to ACTIVE_CURRENT_SHARING so that later
 * toggles re-run the same coefficient update. ToFields pushes edited values into bit fields and
 * cascades changes: a new cell count clamps the phase minimum and re-derives auto configuration
 * and availability, and AUTO_CONFIG reloads limits from the CONSTANTS table. FromFields reads
 * values back, rebuilding the peak current from three bit fields and refreshing its enum list, and
 * Validate adds droop and CURRENT_LEVEL range rules to the default checks.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// One instance can serve many rail functions: its only state is the read-only name list, and
    /// per-function data is always reached through the method arguments.
    /// </summary>
    public class CurrentSharingBmr481Converter : IRailFunctionInitializer, IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter, IRailFunctionValidator
    {
        /// <summary>
        /// Names matched against ModelClassName in Validate; parameters with these names get no
        /// DefaultConverter validation.
        /// </summary>
        private readonly string[] _notValidatedParameterNames =
        {
            "AUTO_CONFIG",
            "ACTIVE_CURRENT_SHARING",
            "OC_PEAK"
        };

        /// <summary>
        /// Called after rf joins the rail, in three steps. AVAILABLE is set from the cell count
        /// except during undo, which restores it. The change handler is attached in every case, so
        /// functions brought back by loading or undo still react. Defaults are then seeded only for
        /// real additions.
        /// </summary>
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            IModel model = rail.Root;
            if (!model.UndoRedoInProgress)
            {
                foreach (IParameter<int> cellDevicesParam in rf.GetParameter<int>("NUMBER_OF_CELL_DEVICES"))
                {
                    rf.SetParameterValue("AVAILABLE", cellDevicesParam.Value > 0);
                }
            }

            foreach (IParameter<bool> activeCurrentSharingParameter in rf.GetParameter<bool>("ACTIVE_CURRENT_SHARING"))
            {
                // The handler is a static method, so the matching -= in RailFunctionRemoved
                // detaches it whichever converter instance attached it.
                activeCurrentSharingParameter.PropertyChanged += OnPropertyChanged;
            }

            // Defaults are set up only for new additions; loading and undo restore state that
            // already holds them.
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
            {
                return;
            }

            foreach (IParameter<bool> activeCurrentSharingParameter in rf.GetParameter<bool>("ACTIVE_CURRENT_SHARING"))
            {
                // Sets the KP and KI values and locks from the sharing flag and cell count; this
                // runs once per ACTIVE_CURRENT_SHARING parameter found, so it is skipped when the
                // function has none.
                UpdateActiveCurrentSharingParameters(new ConverterRailFunctionData(rf, new ConverterBehaviorConstructor()));
            }

            foreach (IParameter<int> numberOfCellDevicesParam in rf.GetParameter<int>("NUMBER_OF_CELL_DEVICES"))
            {
                foreach (IParameter<bool> autoConfigParam in rf.GetParameter<bool>("AUTO_CONFIG"))
                {
                    // AUTO_CONFIG defaults to on when at least one cell device exists (2 cells
                    // gives true, 0 gives false), and ForceToFields writes that value to the bit
                    // fields without a user edit.
                    autoConfigParam.SetDefaultValue(numberOfCellDevicesParam.Value > 0);
                }

                rf.ForceToFields<bool>("AUTO_CONFIG");
            }
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            // Without this the parameter would keep calling UpdateActiveCurrentSharingParameters
            // for a function that is no longer on the rail.
            foreach (IParameter<bool> activeCurrentSharingParameter in rf.GetParameter<bool>("ACTIVE_CURRENT_SHARING"))
            {
                activeCurrentSharingParameter.PropertyChanged -= OnPropertyChanged;
            }
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        /// <summary>
        /// Dispatches on the parameter class name, and names not listed are left alone. Droop, KP
        /// and KI each scale into a single bit field, while NUMBER_OF_CELL_DEVICES, OC_PEAK and
        /// AUTO_CONFIG update other parameters or several fields.
        /// </summary>
        public void ToFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "EFFECTIVE_VOUT_DROOP":
                    IConverterParameterData<double> voutDroopParam = parameter.Cast<double>();
                    foreach (IConverterBitFieldData voutDroopBf in parameter.GetBitFields("VOUT_DROOP"))
                    {
                        voutDroopBf.Value = DefaultConverter.ToBitFieldValue(voutDroopBf.ModelClass, voutDroopParam.Value);
                    }

                    break;
                case "NUMBER_OF_CELL_DEVICES":
                    IConverterParameterData<int> cellDevicesParam = parameter.Cast<int>();
                    foreach (IConverterParameterData<int> minNrOfPhaseParam in parameter.RailFunction.GetParameter<int>("MIN_NUMBER_OF_PHASES"))
                    {
                        // The phase count is cells plus one, so the minimum phase count is capped
                        // there: with 2 cell devices a MIN_NUMBER_OF_PHASES of 5 becomes 3, while
                        // 2 is kept.
                        if (minNrOfPhaseParam.Value > cellDevicesParam.Value + 1)
                        {
                            minNrOfPhaseParam.Value = cellDevicesParam.Value + 1;
                        }
                    }

                    foreach (IConverterParameterData<bool> autoConfigParam in parameter.RailFunction.GetParameter<bool>("AUTO_CONFIG"))
                    {
                        Maybe<bool> userConfiguredValue = autoConfigParam.UserConfiguredValue;
                        // A user-chosen AUTO_CONFIG survives a cell count change unless the count
                        // drops to zero; in that case the default of false is imposed.
                        if (!userConfiguredValue.HasValue || cellDevicesParam.Value == 0)
                        {
                            autoConfigParam.SetDefaultValue(cellDevicesParam.Value > 0);
                        }

                        int defaultCellDeviceValue = ((IParameterClassBase)cellDevicesParam.ModelClass).GetDefaultValue<int>().FromMaybe(0);
                        // When the count equals its class default (0 if the class has none), the
                        // AUTO_CONFIG fields are unset before ConvertToFields runs.
                        if (cellDevicesParam.Value == defaultCellDeviceValue)
                        {
                            foreach (IConverterFieldData fieldData in autoConfigParam.GetFields())
                            {
                                fieldData.Unset();
                            }
                        }

                        autoConfigParam.ConvertToFields();
                    }

                    // AVAILABLE follows the cell count here in the same way as in
                    // RailFunctionAdded.
                    foreach (IConverterParameterData<bool> availableParam in parameter.RailFunction.GetParameter<bool>("AVAILABLE"))
                    {
                        availableParam.Value = cellDevicesParam.Value > 0;
                    }

                    // The cell count gates KP and KI, so their values and locks are recomputed
                    // after every count change.
                    UpdateActiveCurrentSharingParameters(parameter.RailFunction);
                    break;
                case "OC_PEAK":
                    IConverterParameterData<double> peakParam = parameter.Cast<double>();
                    // RIMON_RG is derived only when IMONX2 and DCR_INV_COEFF both hold values;
                    // otherwise the Maybe chain carries no value into UserConfiguredValue. The
                    // gain is 2100 × DCR_INV_COEFF / (IMONX2 + 1) / OC_PEAK. For example,
                    // coefficient 2, IMONX2 index 1 and peak 35 give 2100×2/2/35 = 60 before
                    // scaling to the field.
                    foreach (IConverterBitFieldData rimonRg in peakParam.GetBitFields("RIMON_RG"))
                    {
                        rimonRg.UserConfiguredValue =
                            peakParam.GetBitFields("IMONX2")
                                .MaybeFirst()
                                .Bind(bf => bf.MValue)
                                .Bind(imonX2BValue => peakParam.GetBitFields("DCR_INV_COEFF").MaybeFirst().Bind(dcr =>
                                    dcr.MValue.Map(dcrBValue =>
                                    {
                                        int imonX2 = Conversion.Enum(imonX2BValue);
                                        double dcrInvCoeff = (double) DefaultConverter.FromBitFieldValue(dcr.ModelClass, dcrBValue);
                                        return DefaultConverter.ToBitFieldValue(rimonRg.ModelClass,
                                            2100d * dcrInvCoeff / (imonX2 + 1) / peakParam.Value);
                                    })));
                    }

                    foreach (IConverterBitFieldData fsr in peakParam.GetBitFields("TEL_IOUT_FSR"))
                    {
                        // TEL_IOUT_FSR mirrors OC_PEAK directly and gets no user value while
                        // OC_PEAK has none.
                        fsr.UserConfiguredValue = peakParam.MValue.Map(peakValue => DefaultConverter.ToBitFieldValue(fsr.ModelClass, peakValue));
                    }

                    break;
                case "COEFF_KP":
                    IConverterParameterData<double> coeffKpParam = parameter.Cast<double>();
                    foreach (IConverterBitFieldData coeffKpBf in parameter.GetBitFields("COEFF_PROPORTIONAL_KP"))
                    {
                        coeffKpBf.Value = DefaultConverter.ToBitFieldValue(coeffKpBf.ModelClass, coeffKpParam.Value);
                    }

                    break;
                case "COEFF_KI":
                    IConverterParameterData<double> coeffKiParam = parameter.Cast<double>();
                    foreach (IConverterBitFieldData coeffKiBf in parameter.GetBitFields("COEFF_INTEGRATIVE_KI"))
                    {
                        coeffKiBf.Value = DefaultConverter.ToBitFieldValue(coeffKiBf.ModelClass, coeffKiParam.Value);
                    }

                    break;
                case "AUTO_CONFIG":
                    IConverterParameterData<bool> autoConfigSetting = parameter.Cast<bool>();
                    int cellCount = parameter.RailFunction.GetFirstOrDefaultValue<int>("NUMBER_OF_CELL_DEVICES");
                    foreach (IConverterParameterData<int> usedNumberOfCellDevicesParam in parameter.GetParameterField<int>("USED_NUMBER_OF_CELLS"))
                    {
                        usedNumberOfCellDevicesParam.Value = cellCount;
                        // USED_NUMBER_OF_CELLS always copies the cell count, but it is locked only
                        // while auto configuration is on; preserve keeps its bit field values when
                        // it unlocks.
                        LockParameter(usedNumberOfCellDevicesParam, autoConfigSetting.Value, true);
                    }

                    int defaultValue =
                        parameter.RailFunction.ModelClass.ParameterClasses
                            .MaybeFirst(p => "NUMBER_OF_CELL_DEVICES".Equals(p.Name)).Bind(p => p.GetDefaultValue<int>())
                            .FromMaybe(0);
                    // Unless auto configuration is on, the rest runs only when there are no cell
                    // devices and the class default count is positive. Auto off with 2 cells stops
                    // here, while auto off with 0 cells and a default of 1 continues.
                    if (!autoConfigSetting.Value && (cellCount != 0 || defaultValue <= 0))
                    {
                        break;
                    }

                    string[] parametersToClear =
                    {
                        "IOUT_OC_FAULT_LIMIT",
                        "IOUT_OC_WARN_LIMIT",
                        "OC_PEAK"
                    };
                    // Each named limit is replaced only when the CONSTANTS table has an entry for
                    // the current phase count.
                    foreach (IConverterParameterData<ParameterObject> constantsParam in
                        parameter.RailFunction.GetParameter<ParameterObject>("CONSTANTS"))
                    {
                        foreach (string param in parametersToClear)
                        {
                            foreach (IConverterParameterData<double> paramToClear in parameter.GetParameterField<double>(param))
                            {
                                // Constant keys carry the phase count, which is cells plus one: 2
                                // cells looks up IOUT_OC_FAULT_LIMIT_3PH. A missing key leaves the
                                // parameter unchanged.
                                string parameterName = $"{param}_{cellCount+1}PH";
                                if (constantsParam.Value.HasValue(parameterName))
                                {
                                    paramToClear.Value = constantsParam.Value.GetDoubleValue(parameterName);
                                }
                            }
                        }
                    }

                    // This runs after the constants step, so the power limit uses the fault
                    // current just loaded: a limit of 40 with VoutMax 1.2 gives 48.
                    foreach (IConverterParameterData<double> powerLimitParam in parameter.GetParameterField<double>("POUT_OP_FAULT_LIMIT"))
                    {
                        foreach (IConverterParameterData<double> iout in parameter.GetParameterField<double>("IOUT_OC_FAULT_LIMIT"))
                        {
                            powerLimitParam.Value = iout.Value*parameter.RailFunction.Product.VoutMax;
                        }
                    }

                    foreach (IConverterParameterData<double> dpmOffsetParam in parameter.GetParameterField<double>("DPM_OFFSET"))
                    {
                        foreach (IConverterParameterData<bool> paramConfigParam in dpmOffsetParam.GetParameterField<bool>("DPM_OFFSET_CONFIG"))
                        {
                            if (paramConfigParam.Value)
                            {
                                // do not touch'em
                                continue;
                            }

                            double vin = parameter.RailFunction.GetFirstOrDefaultValue<double>("VIN");
                            double vout = parameter.RailFunction.GetFirstOrDefaultValue<double>("VOUT");

                            foreach (IConverterBitFieldData dpmOffset in dpmOffsetParam.GetBitFields("DPM_OFFSET"))
                            {
                                foreach (IConverterParameterData<ParameterObject> constantParam in
                                    parameter.RailFunction.GetParameter<ParameterObject>("CONSTANTS"))
                                {
                                    double kvin = constantParam.Value.GetDoubleValue("DPM_OFFSET_KVIN");
                                    double kvout = constantParam.Value.GetDoubleValue("DPM_OFFSET_KVOUT");
                                    double kphase = constantParam.Value.GetDoubleValue("DPM_OFFSET_KPHASE");
                                    double kconst = constantParam.Value.GetDoubleValue("DPM_OFFSET_KCONST");

                                    // A linear model in input voltage, output voltage and phase
                                    // count. For example, kvin 0.1 with vin 12, kvout 0.5 with
                                    // vout 1, kphase 0.2 with 3 phases and kconst 1 give 1.2 + 0.5
                                    // + 0.6 + 1 = 3.3.
                                    dpmOffset.Value = DefaultConverter.ToBitFieldValue(dpmOffset.ModelClass,
                                        kvin*vin + kvout*vout + kphase*(cellCount + 1) + kconst);
                                }
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Reads values back for the droop, peak and coefficient parameters; the cell count and
        /// AUTO_CONFIG have no read-back here.
        /// </summary>
        public void FromFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "EFFECTIVE_VOUT_DROOP":
                    IConverterParameterData<double> voutDroopParam = parameter.Cast<double>();
                    foreach (IConverterBitFieldData bitField in parameter.GetBitFields("VOUT_DROOP"))
                    {
                        // Each VOUT_DROOP field overwrites the value, so with several fields the
                        // last one wins.
                        voutDroopParam.Value = bitField.ModelClass.ToDoubleValue(bitField.Value);
                    }

                    break;
                case "OC_PEAK":
                    IConverterParameterData<double> peakParam = parameter.Cast<double>();
                    // The peak current is rebuilt only as a default, and only when the parameter
                    // holds no value, so a user or stored value is kept. The formula inverts the
                    // RIMON_RG derivation in ToFields, and the result is rounded to three
                    // decimals.
                    if (!peakParam.MValue.HasValue)
                    {
                        foreach (IConverterBitFieldData imonX2Bf in parameter.GetBitFields("IMONX2"))
                        {
                            foreach (IConverterBitFieldData dcrInvCoeffBf in parameter.GetBitFields("DCR_INV_COEFF"))
                            {
                                foreach (IConverterBitFieldData rimonRgBf in parameter.GetBitFields("RIMON_RG"))
                                {
                                    int imonX2 = Conversion.Enum(imonX2Bf.Value);
                                    double dcrInvCoeff = (double) DefaultConverter.FromBitFieldValue(dcrInvCoeffBf.ModelClass, dcrInvCoeffBf.Value);
                                    double peak = 2100d * dcrInvCoeff / (imonX2 + 1) / (double) DefaultConverter.FromBitFieldValue(rimonRgBf.ModelClass, rimonRgBf.Value);
                                    peakParam.SetDefaultValue(Math.Round(peak, 3));
                                }
                            }
                        }
                    }

                    // The enum list is rebuilt on every read-back, whether or not the peak was
                    // rebuilt.
                    FillPeakCurrentLimitParameterEnums(parameter);
                    break;
                case "COEFF_KP":
                    IConverterParameterData<double> coeffKpParam = parameter.Cast<double>();
                    foreach (IConverterBitFieldData coeffKpBf in parameter.GetBitFields("COEFF_PROPORTIONAL_KP"))
                    {
                        // ToFields scales through DefaultConverter, but read-back takes the raw
                        // unsigned field value as the coefficient.
                        coeffKpParam.Value = Conversion.UnsignedInteger(coeffKpBf.Value);
                    }

                    break;
                case "COEFF_KI":
                    IConverterParameterData<double> coeffKiParam = parameter.Cast<double>();
                    foreach (IConverterBitFieldData coeffKiBf in parameter.GetBitFields("COEFF_INTEGRATIVE_KI"))
                    {
                        coeffKiParam.Value = Conversion.UnsignedInteger(coeffKiBf.Value);
                    }

                    break;
            }
        }

        /// <summary>
        /// Default checks run first, then two extra rules. Droop must lie inside its VOUT_DROOP
        /// field range. CURRENT_LEVEL values from MIN_NUMBER_OF_PHASES up to the cell count must
        /// form a non-decreasing series within device limits.
        /// </summary>
        public void Validate(IRailFunction rf)
        {
            foreach (IParameter parameter in rf.Parameters.Where(p => !_notValidatedParameterNames.Contains(p.ModelClassName)))
            {
                DefaultConverter.Instance.Validate(parameter);
            }

            foreach (IParameter<double> parameter in rf.GetParameter<double>("EFFECTIVE_VOUT_DROOP"))
            {
                // The break leaves the whole droop loop, so a fresh error from the default pass is
                // not replaced by a range message.
                if (parameter.ValidationError != null && !parameter.ValidationError.IsOld)
                {
                    // No need to validate it.
                    break;
                }

                foreach (IBitFieldBase bitField in parameter.GetBitFields("VOUT_DROOP"))
                {
                    // The bounds come from the bit field class, so droop is limited to what
                    // VOUT_DROOP can encode.
                    if (parameter.Value < bitField.BaseModelClass.DoubleMinValue)
                    {
                        ValidationError.Set(parameter,
                            $"Value {parameter.Value} is out of range. Min value is {bitField.BaseModelClass.DoubleMinValue:F2}.");
                    }

                    if (parameter.Value > bitField.BaseModelClass.DoubleMaxValue)
                    {
                        ValidationError.Set(parameter,
                            $"Value {parameter.Value} is out of range. Max value is {bitField.BaseModelClass.DoubleMaxValue:F2}.");
                    }
                }
            }

            int cellDevicesNumber = rf.GetFirstOrDefaultValue<int>("NUMBER_OF_CELL_DEVICES");
            int minPhaseDevicesNumber = rf.GetFirstOrDefaultValue<int>("MIN_NUMBER_OF_PHASES");
            // The running lower bound starts at the minimum allowed for the first level checked,
            // or 0 if there is none.
            double previousValue =
                rf.GetMinValue<double>($"CURRENT_LEVEL_{minPhaseDevicesNumber}").FromMaybe(0d);
            // With MIN_NUMBER_OF_PHASES 1 and 3 cell devices, levels 1, 2 and 3 are checked; when
            // the minimum exceeds the cell count, no level is checked.
            for (int i = minPhaseDevicesNumber; i <= cellDevicesNumber; ++i)
            {
                foreach (IParameter<double> parameter in rf.GetParameter<double>($"CURRENT_LEVEL_{i}"))
                {
                    if (parameter.ValidationError != null && !parameter.ValidationError.IsOld)
                    {
                        // No need to validate it.
                        break;
                    }

                    double currentValue = parameter.Value;
                    double maxAllowed = rf.GetMaxCurrentLevel(i);
                    // The upper bound is the smaller of the device maximum for this level and the
                    // next level's value; the last level, or a missing next value, uses the device
                    // maximum alone. For example, levels 10 then 8 with a maximum of 20 make level
                    // 1 fail with max 8, and level 2 then fails its min of 10.
                    double maxValue = Math.Min(maxAllowed,
                        i + 1 <= cellDevicesNumber ? rf.GetParameterValue<double>($"CURRENT_LEVEL_{i + 1}").FromMaybe(double.MaxValue) : maxAllowed);
                    if (currentValue > maxValue)
                    {
                        ValidationError.Set(parameter, $"Value {currentValue} is out of range. Max value is {maxValue}.");
                    }

                    if (currentValue < previousValue)
                    {
                        ValidationError.Set(parameter, $"Value {currentValue} is out of range. Min value is {previousValue}.");
                    }

                    // The bound is carried forward only after a level is checked; a level skipped
                    // by the break leaves the earlier bound in place.
                    previousValue = currentValue;
                }
            }
        }

        /// <summary>
        /// Fires on any property change of an ACTIVE_CURRENT_SHARING parameter, not only its value,
        /// and wraps the sender in converter data to reach its rail function.
        /// </summary>
        private static void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var param = sender as IParameter<bool>;
            if (param != null)
            {
                UpdateActiveCurrentSharingParameters(new ConverterParameterData<bool>(param, new ConverterBehaviorConstructor()).RailFunction);
            }
        }

        /// <summary>
        /// KP and KI are never both active. KP is active when sharing is on and FBCOT is not
        /// RESONANT, and KI when sharing is on and FBCOT is RESONANT. With no cell devices both are
        /// unset and locked. An inactive coefficient is forced to 0 and locked, and an active one
        /// is unlocked with its field values preserved.
        /// </summary>
        private static void UpdateActiveCurrentSharingParameters(IConverterRailFunctionData rf)
        {
            int cellCount = rf.GetFirstOrDefaultValue<int>("NUMBER_OF_CELL_DEVICES");
            foreach (IConverterParameterData<bool> param in rf.GetParameter<bool>("ACTIVE_CURRENT_SHARING"))
            {
                bool resonant = false;
                // When there are several FBCOT fields, the last one decides.
                foreach (IConverterBitFieldData fbctBf in param.GetBitFields("FBCOT"))
                {
                    resonant = "RESONANT".Equals(fbctBf.GetEnumValue().Value);
                }

                Maybe<IConverterParameterData<double>> mKp = param.GetParameterField<double>("COEFF_KP");
                foreach (IConverterParameterData<double> kp in mKp)
                {
                    if (cellCount < 1)
                    {
                        kp.Unset();
                        LockParameter(kp, true, false);
                    }
                    else if (!param.Value || resonant)
                    {
                        kp.Value = 0;
                        LockParameter(kp, true, false);
                    }
                    else
                    {
                        Maybe<int> defaultValue =
                            rf.GetParameter<ParameterObject>("CONSTANTS")
                                .Where(c => c.Value.HasValue("COEFF_KP")).MaybeFirst()
                                .Map(v => v.Value.GetIntValue("COEFF_KP"));
                        // A zero coefficient that is active is seeded from CONSTANTS if the table
                        // has it and unset otherwise; a nonzero user value is kept.
                        if (kp.Value.Equals(0))
                        {
                            if (defaultValue.HasValue)
                            {
                                kp.Value = defaultValue.Value;
                            }
                            else
                            {
                                kp.Unset();
                            }
                        }

                        LockParameter(kp, false, true);
                    }
                }

                Maybe<IConverterParameterData<double>> mKi = param.GetParameterField<double>("COEFF_KI");
                foreach (IConverterParameterData<double> ki in mKi)
                {
                    if (cellCount < 1)
                    {
                        ki.Unset();
                        LockParameter(ki, true, false);
                    }
                    else if (!param.Value || !resonant)
                    {
                        ki.Value = 0;
                        LockParameter(ki, true, false);
                    }
                    else
                    {
                        Maybe<int> defaultValue =
                            rf.GetParameter<ParameterObject>("CONSTANTS")
                                .Where(c => c.Value.HasValue("COEFF_KI")).MaybeFirst()
                                .Map(v => v.Value.GetIntValue("COEFF_KI"));
                        if (ki.Value.Equals(0))
                        {
                            if (defaultValue.HasValue)
                            {
                                ki.Value = defaultValue.Value;
                            }
                            else
                            {
                                ki.Unset();
                            }
                        }

                        LockParameter(ki, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// The preserve flag is set on the model, not the parameter, so it is raised just for this
        /// lock change and reset to false straight after; left set, it would apply to later unlocks
        /// elsewhere in the model.
        /// </summary>
        private static void LockParameter(IConverterParameterData parameter, bool isLocked, bool preserve)
        {
            parameter.Model.PreserveBitFieldValuesAtUnlock = preserve;
            parameter.LocksFields = isLocked;
            parameter.Model.PreserveBitFieldValuesAtUnlock = false;
        }

        /// <summary>
        /// Walks every RIMON_RG code and turns it into a peak current with the same formula as
        /// ToFields, keeping only values inside the window computed below.
        /// </summary>
        private static void FillPeakCurrentLimitParameterEnums(IConverterParameterData p)
        {
            IConverterRailFunctionData rf = p.RailFunction;

            // Enums live on the shared model class, so they are rebuilt from the device constants
            // read now, and the entries offered match the current IMONX2 and DCR_INV_COEFF values.
            p.ModelClass.ParameterEnums.Clear();

            foreach (IConverterParameterData<double> peakParam in rf.GetParameter<double>("OC_PEAK"))
            {
                foreach (IConverterBitFieldData fsrBf in peakParam.GetBitFields("TEL_IOUT_FSR"))
                {
                    foreach (IConverterBitFieldData rimonBf in peakParam.GetBitFields("RIMON_RG"))
                    {
                        foreach (IConverterBitFieldData imonX2Bf in peakParam.GetBitFields("IMONX2"))
                        {
                            foreach (IConverterBitFieldData dcrInvCoeffBf in peakParam.GetBitFields("DCR_INV_COEFF"))
                            {
                                int imonX2 = Conversion.Enum(imonX2Bf.Value);
                                double dcrInvCoeff = (double)DefaultConverter.FromBitFieldValue(dcrInvCoeffBf.ModelClass, dcrInvCoeffBf.Value);
                                // The peak falls as RIMON_RG grows, so the field maximum gives the
                                // lowest peak, held in maxValue, and the field minimum gives the
                                // highest, held in minValue.
                                double maxValue = 2100d*dcrInvCoeff/(imonX2 + 1)/rimonBf.ModelClass.DoubleMaxValue;
                                double minValue = 2100d*dcrInvCoeff/(imonX2 + 1)/rimonBf.ModelClass.DoubleMinValue;

                                // The window is clamped so it also lies inside the TEL_IOUT_FSR
                                // range.
                                minValue = Math.Min(fsrBf.ModelClass.DoubleMaxValue, minValue);
                                maxValue = Math.Max(fsrBf.ModelClass.DoubleMinValue, maxValue);
                                // A field of length 4 gives codes 0 to 15; each code is turned
                                // into bytes by BitConverter and then decoded.
                                for (int i = 0; i < 1 << rimonBf.ModelClass.Length; ++i)
                                {
                                    byte[] bitFieldValue = BitConverter.GetBytes(i);
                                    double rimon = (double)DefaultConverter.FromBitFieldValue(rimonBf.ModelClass, bitFieldValue);
                                    double value = 2100d * dcrInvCoeff / (imonX2 + 1) / rimon;
                                    // Keeps values from maxValue up to minValue, both ends
                                    // included.
                                    if (value < maxValue || value > minValue)
                                    {
                                        continue;
                                    }

                                    // Name and Value are rounded to three decimals, matching the
                                    // rounding of rebuilt defaults in FromFields.
                                    ParameterEnum pEnum = new ParameterEnum(p.ModelClass.Root)
                                    {
                                        Name = $"{Math.Round(value, 3)}",
                                        FriendlyName = $"{value:F3} {p.ModelClass.Unit}",
                                        Value = Math.Round(value, 3)
                                    };

                                    p.ModelClass.ParameterEnums.Add(pEnum);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
