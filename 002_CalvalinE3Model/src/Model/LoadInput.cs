/*
 * Keeps a load input's derived voltage and current parameters consistent as they are edited. Each
 * parameter added to Parameters gets a PropertyChanged subscription, and Value changes are routed
 * by the parameter's class name to recalculation methods that run later as transaction finalisers
 * on Root at Priority.Parameter, not inside the handler. VIN and VIN_TOL set the defaults of
 * VIN_MIN, VIN_MAX and the peak and recovery deviation pairs, and IIN rescales the load step
 * defaults. When LOCK_PEAK_VOUT_TO_VIN_LIM is true, VIN limits and peak deviations follow each
 * other both ways, and a VIN change renames the input after its voltage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
 using Calvalin.E3.Model.Base.Interface;
 using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
 using JetBrains.Annotations;

 namespace Calvalin.E3.Model.Model
{
    internal class LoadInput : ModelClassifier<ILoadInputClass>, ILoadInput
    {
        private readonly Composite<ILoadInput, ILoadParameter> _parameters;
        /// <summary>
        /// True only while a queued VIN limit and peak sync action runs, so the parameter changes
        /// it makes do not queue the opposite sync and bounce back and forth.
        /// </summary>
        private bool _peakToVinLimSyncInProgress;
        private string _description;

        /// <summary>
        /// Sockets of this load input, which is connectable as ConnectableType.LoadInput.
        /// </summary>
        public IComposite<ISocket> Sockets { get; private set; }
        public ConnectableType ConnectableType => ConnectableType.LoadInput;

        public IList<string> PowerUpSequencePreConditions { get; set; }
        public IList<string> PowerDownSequencePreConditions { get; set; }

        internal LoadInput(IModel root, ILoadInputClass modelClass) : base(root, modelClass)
        {
            Sockets = new Composite<ILoadInput, ISocket>(this);
            _parameters = new Composite<ILoadInput, ILoadParameter>(this);
            // Both precondition lists start empty and can be replaced through their public
            // setters.
            PowerUpSequencePreConditions = new List<string>();
            PowerDownSequencePreConditions = new List<string>();

            // Subscribing in the constructor means every parameter added later, including the
            // initial ones, is watched for value changes.
            _parameters.MemberAdded += ParametersOnMemberAdded;
        }

        private void ParametersOnMemberAdded(IAssociation<ILoadParameter> sender, MemberAddedEventArgs<ILoadParameter> args)
        {
            args.Member.PropertyChanged += ParameterOnPropertyChanged;
            // A VIN parameter gets its limits and default name set once it is added, since no
            // Value change may follow for an initial value.
            if (args.Member is ILoadParameter<double> p && "VIN".Equals(p.ModelClass.Name))
            {
                Root.AddTransactionFinaliser(Priority.Parameter, () =>
                {
                    SetVinMinMax();
                    UpdateDefaultName(p);
                });
            }
        }

        private void ParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Undo and redo restore every parameter themselves, so recalculating here would
            // overwrite the restored values; changes other than Value are ignored.
            if (Root.UndoRedoInProgress || !"Value".Equals(e.PropertyName))
                return;
            if (sender is ILoadParameter<double> p)
            {
                switch (p.ModelClass.Name)
                {
                    case "VIN":
                        Root.AddTransactionFinaliser(Priority.Parameter, () =>
                        {
                            SetVinMinMax();
                            UpdateDefaultName(p);
                            UpdateVinLimFromTransientPeak("PEAK_VOUT_REQ_POS");
                            UpdateVinLimFromTransientPeak("PEAK_VOUT_REQ_NEG");
                        });
                        
                        // Raised at once, unlike the deferred recalculation, so listeners on the
                        // load input see the new VIN immediately.
                        OnPropertyChanged("VIN", this.GetParameterValue<double>("VIN"));
                        return;
                    case "VIN_TOL":
                        Root.AddTransactionFinaliser(Priority.Parameter, () => SetVinMinMax());
                        return;
                    case "IIN":
                        Root.AddTransactionFinaliser(Priority.Parameter, () => UpdateDefaultLoadStep());
                        return;
                    case "VIN_MIN":
                    case "VIN_MAX":
                        // Limits and peaks are linked both ways: a VIN_MIN or VIN_MAX edit moves
                        // the matching peak, and a peak edit moves the matching limit.
                        SyncTransientPeakToVinLimWithFinalizer(() => UpdateLoadTransientPeakFromVinLim(p.ModelClass.Name));
                        return;
                    case "PEAK_VOUT_REQ_POS":
                    case "PEAK_VOUT_REQ_NEG":
                        SyncTransientPeakToVinLimWithFinalizer(() => UpdateVinLimFromTransientPeak(p.ModelClass.Name));
                        return;
                }
            }

            if (sender is ILoadParameter<bool> b)
            {
                // Only switching the lock on triggers a sync; limits then overwrite both peaks,
                // and switching it off leaves the values as they are.
                if ("LOCK_PEAK_VOUT_TO_VIN_LIM" == b.ModelClassName && b.Value)
                {
                    Root.AddTransactionFinaliser(Priority.Parameter, () =>
                    {
                        UpdateLoadTransientPeakFromVinLim("VIN_MIN");
                        UpdateLoadTransientPeakFromVinLim("VIN_MAX");
                    });
                }
            }
        }
        
        
        /// <summary>
        /// Scales each load step default by the ratio of its class default to the IIN class
        /// default. For example, IIN class default 10, LOAD_STEP_HIGH class default 5 and IIN value
        /// 4 give a ratio of 0.5 and a new LOAD_STEP_HIGH default of 2. The nested foreach loops
        /// act as presence checks, so nothing changes unless the parameters and their class
        /// defaults are found.
        /// </summary>
        private void UpdateDefaultLoadStep()
        {
            foreach (var parameter in this.GetParameter<double>("IIN"))
            {
                foreach (var iInDefaultValue in parameter.ModelClass.GetDefaultValue<double>())
                {
                    foreach (var lsh in this.GetParameter<double>("LOAD_STEP_HIGH"))
                    {
                        foreach (var lshDefaultValue in lsh.ModelClass.GetDefaultValue<double>())
                        {
                            var percentage = lshDefaultValue / iInDefaultValue;
                            lsh.SetDefaultValue(percentage * parameter.Value);
                        }
                    }

                    foreach (var lsl in this.GetParameter<double>("LOAD_STEP_LOW"))
                    {
                        foreach (var lslDefaultValue in lsl.ModelClass.GetDefaultValue<double>())
                        {
                            var percentage = lslDefaultValue / iInDefaultValue;
                            lsl.SetDefaultValue(percentage * parameter.Value);
                        }
                    }
                }
            }
        }


        private void SetVinMinMax()
        {
            foreach (var vin in this.GetParameter<double>("VIN"))
            {
                foreach (var vinTol in this.GetParameter<double>("VIN_TOL"))
                {
                    var vinDefaultName = GetVinDefaultName(vin.Value);
                    // Tolerance lookup order: an explicit VIN_TOL value, then an enum value named
                    // after VIN such as "12V0", then one with "_POS" or "_NEG" appended, else 0,
                    // so a symmetric explicit tolerance overrides the per-polarity entries.
                    var vinTolPos = vinTol.MValue.Coalesce(vinTol.GetEnumValue(vinDefaultName ?? ""))
                                          .Coalesce(vinTol.GetEnumValue(vinDefaultName + "_POS"))
                                          .FromMaybe(0);
                    var vinTolNeg = vinTol.MValue.Coalesce(vinTol.GetEnumValue(vinDefaultName ?? ""))
                                          .Coalesce(vinTol.GetEnumValue(vinDefaultName + "_NEG"))
                                          .FromMaybe(0);
                    
                    foreach (var vinMin in this.GetParameter<double>("VIN_MIN"))
                    {
                        // For VIN 12 with a negative tolerance of 5 and a positive tolerance of
                        // 10, VIN_MIN defaults to 11.4 and VIN_MAX to 13.2.
                        vinMin.SetDefaultValue((100 - vinTolNeg) * vin.Value / 100);
                    }
                    
                    foreach (var vinMax in this.GetParameter<double>("VIN_MAX"))
                    {
                        vinMax.SetDefaultValue((100 + vinTolPos) * vin.Value / 100);
                    }
                    
                    foreach (var polarity in new[]{"POS", "NEG"})
                    {
                        foreach (var peakVoutReq in this.GetParameter<double>("PEAK_VOUT_REQ_" + polarity))
                        {
                            // Peak and recovery defaults follow the tolerance only when the peak's
                            // model class defines no default of its own, with the negative side
                            // stored as a negative deviation, such as -5.
                            if (!peakVoutReq.ModelClass.GetDefaultValue<double>().HasValue)
                            {
                                var defaultDeviation = polarity == "POS" ? vinTolPos : -vinTolNeg;
                                peakVoutReq.SetDefaultValue(defaultDeviation);
                                foreach (var recoveryVoltageLevelReq in this.GetParameter<double>("RECOVERY_VOLTAGE_LEVEL_REQ_" + polarity))
                                {
                                    recoveryVoltageLevelReq.SetDefaultValue(defaultDeviation);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defers the sync to a transaction finaliser and drops the request if called while a sync
        /// action is already running.
        /// </summary>
        private void SyncTransientPeakToVinLimWithFinalizer(Action syncAction)
        {
            if (_peakToVinLimSyncInProgress)
            {
                return;
            }
            Root.AddTransactionFinaliser(Priority.Parameter, () =>
            {
                _peakToVinLimSyncInProgress = true;
                syncAction();
                _peakToVinLimSyncInProgress = false;
            });
            
        }
        
        /// <summary>
        /// Rewrites the peak deviation as the percentage by which the limit differs from VIN,
        /// mapping MAX to POS and MIN to NEG. For example, VIN_MAX 13.2 and VIN 12 give 100*13.2/12
        /// - 100 = 10. If that peak was 5, the recovery level is shifted by the same +5, so its
        /// offset from the peak is kept.
        /// </summary>
        private void UpdateLoadTransientPeakFromVinLim(string parameterName)
        {
            if (!PeakLockedToVinLim)
            {
                return;
            }
            var polarity = parameterName.Split('_').LastOrDefault();
            polarity = polarity == "MAX" ? "POS" : polarity == "MIN" ? "NEG" : null;
            if (polarity == null)
            {
                return;
            }
            foreach (var limitParameter in this.GetParameter<double>(parameterName))
            {
                foreach (var limitDeviation in limitParameter.MValue)
                {
                    foreach (var vin in this.GetParameterValue<double>("VIN"))
                    {
                        foreach (var outputParameter in this.GetParameter<double>("PEAK_VOUT_REQ_" + polarity))
                        {
                            foreach (var recoveryParameter in this.GetParameter<double>("RECOVERY_VOLTAGE_LEVEL_REQ_" + polarity))
                            {
                                var currentDeviation = outputParameter.Value;
                                outputParameter.Value = (100 * limitDeviation / vin) - 100;
                                recoveryParameter.Value += (outputParameter.Value - currentDeviation);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Inverse of UpdateLoadTransientPeakFromVinLim: POS maps to VIN_MAX and NEG to VIN_MIN,
        /// and the limit is set from VIN and the deviation. For example, PEAK_VOUT_REQ_NEG of -5
        /// with VIN 12 gives VIN_MIN = 12*95/100 = 11.4.
        /// </summary>
        private void UpdateVinLimFromTransientPeak(string parameterName)
        {
            if (!PeakLockedToVinLim)
            {
                return;
            }
            var polarity = parameterName.Split('_').LastOrDefault();
            polarity = polarity == "POS" ? "MAX" : polarity == "NEG" ? "MIN" : null;
            if (polarity == null)
            {
                return;
            }
            foreach (var peakOutputParameter in this.GetParameter<double>(parameterName))
            {
                foreach (var peakDeviation in peakOutputParameter.MValue)
                {
                    foreach (var vin in this.GetParameterValue<double>("VIN"))
                    {
                        foreach (var vinParameter in this.GetParameter<double>("VIN_" + polarity))
                        {
                            vinParameter.Value = vin * (peakDeviation + 100) / 100;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Treated as unlocked when the lock parameter is missing or has no value.
        /// </summary>
        private bool PeakLockedToVinLim => this.GetParameterValue<bool>("LOCK_PEAK_VOUT_TO_VIN_LIM").FromMaybe(false);

        private static string GetVinDefaultName(double vin)
        {
            // use "V" as decimal separator, independent of the current culture.
            var numberFormat = new global::System.Globalization.CultureInfo("en-US", false).NumberFormat;
            numberFormat.NumberDecimalSeparator = "V";
            // F1 keeps one decimal, so 12 gives "12V0" and 3.3 gives "3V3"; the changed separator
            // applies only to this newly created culture instance.
            return vin.ToString("F1", numberFormat);
        }

        private void UpdateDefaultName(ILoadParameter<double> p)
        {
            if (p.ModelClass.Name != "VIN")
            {
                return;
            }
            
            var name = GetVinDefaultName(p.Value);
            // Default names of the other load inputs under the same ILoad ancestor, with null
            // names as empty strings; null when there is no ILoad ancestor, which skips the
            // duplicate check.
            var existingLoadInputs = GetAncestor<ILoad>().ToObject()?.LoadInputs
                                                         .Where(li0 => li0 != this)
                                                         .Select(li => li.DefaultName ?? "")
                                                         .ToArray();

            if (existingLoadInputs != null && existingLoadInputs.Any(n => n.Equals(name)))
            {
                // A name already used by a sibling, such as a second "12V0", is replaced by one
                // from ModelApi.FindNewName based on the sibling names.
                name = ModelApi.FindNewName(existingLoadInputs, name);
            }
            DefaultName = name.Replace(" ", "_");
            OnPropertyChanged(nameof(DefaultName), DefaultName);
        }

        public Composite<ILoadInput, ILoadParameter> Parameters => _parameters;
        public string DefaultName { get; private set; }
        public string Description
        {
            get => _description;
            set
            {
                var oldValue = _description;
                _description = value;
                // Raised with both old and new values on every assignment, even when the value is
                // unchanged.
                OnPropertyChanged(nameof(Description), oldValue, _description, null);
            }
        }
        /// <summary>
        /// Nearest ILoadInputGroup ancestor, converted with ToObject.
        /// </summary>
        public ILoadInputGroup LoadInputGroup => GetAncestor<ILoadInputGroup>().ToObject();
    }
}
