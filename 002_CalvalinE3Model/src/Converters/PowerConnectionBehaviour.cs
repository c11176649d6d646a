/*
 * Tracks, for each power connection, which socket supplies power and which sockets draw it, and
 * keeps the parameters of the connected rails, supplies and load inputs in step with each other.
 * When a socket joins a connection, a PowerConnectionState is attached to the connection if it has
 * none. The socket is then filed as the single source or as one of the sinks, and change handlers
 * are hooked on the parameters of its ancestors. Every relevant change queues transaction
 * finalisers on the model. These copy load requirements onto the source rail, pick a pin-strap
 * setting, set read-only flags and recompute system power. Around a product swap, all handlers are
 * unhooked before the swap and hooked again after it, and the recomputation then runs again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;
using EnumerableExtensions = Calvalin.Util.EnumerableExtensions;
using Priority = Calvalin.E3.Model.Model.Interfaces.Priority;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Connection behaviour that keeps one PowerConnectionState per connection, stored as a model
    /// attribute on that connection, and forwards socket additions and removals to it.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class PowerConnectionBehaviour : IConnectionBehaviour
    {
        /// <summary>
        /// Static, so one flag covers every connection in the process. While it is set, a system
        /// power update is already queued, and further requests are dropped until UpdatePower
        /// clears it.
        /// </summary>
        private static bool _systemPowerUpdateInProgress;

        /// <summary>
        /// Creates the state lazily on the first socket, so later sockets of the same connection
        /// share one instance and see the source and sinks already registered.
        /// </summary>
        public void SocketAdded(IConnection conn, MemberAddedEventArgs<ISocket> args)
        {
            if (!conn.Has<PowerConnectionState>())
                conn.Set(new PowerConnectionState(conn));
            conn.Get<PowerConnectionState>().Value.Add(args.Member);
        }

        public void RemovingSocket(IConnection conn, RemovingMemberEventArgs<ISocket> args)
        {
        }

        /// <summary>
        /// Expects SocketAdded to have attached the state to this connection earlier.
        /// </summary>
        public void SocketRemoved(IConnection conn, MemberRemovedEventArgs<ISocket> args)
        {
            conn.Get<PowerConnectionState>().Value.Remove(args.Member);
        }

        /// <summary>
        /// Per-connection record of the source socket and the sink sockets. Registering a socket
        /// hooks handlers on the parameters of the model elements above it, and unregistering
        /// removes them again.
        /// </summary>
        private class PowerConnectionState : IModelAttributeKeyNoUndo
        {
            /// <summary>
            /// Sink sockets in the order they were added. Only the first load input's values are
            /// used where no aggregate function is given.
            /// </summary>
            private readonly List<ISocket> _sinks = new List<ISocket>();
            private readonly string _defaultReadOnlyReason = "Setting configured by connection in System view.";
            private readonly IModel _model;
            /// <summary>
            /// At most one source is held. A later source socket overwrites the field.
            /// </summary>
            private ISocket _source;
            /// <summary>
            /// Guards the model-level ProductSwapping and ProductSwapped subscriptions, so they are
            /// added once and removed only when the connection has neither source nor sinks.
            /// </summary>
            private bool _listensOnMetaModelChange;

            public PowerConnectionState(IConnection conn)
            {
                _model = conn.Root;
            }

            /// <summary>
            /// A socket that is neither source nor sink changes no source or sink state, but it can
            /// still start the product-swap subscription below.
            /// </summary>
            public void Add(ISocket socket)
            {
                if (socket.IsSource())
                {
                    // The loops below run their body only when an ancestor of the requested type
                    // exists. A supply hooks only its VOUT field, while a rail hooks its full set
                    // of watched parameters.
                    _source = socket;
                    foreach (var supply in socket.GetAncestor<ISupply>())
                        RegisterSource(supply);
                    foreach (var rail in socket.GetAncestor<IRail>())
                        RegisterSource(rail);
                }
                else if (socket.IsSink())
                {
                    _sinks.Add(socket);
                    foreach (var rail in socket.GetAncestor<IRail>())
                        RegisterSink(rail);

                    // Walks the load input groups of every current sink, the new one included, not
                    // only the group of the added socket.
                    foreach (var lig in GetLoadInputGroups())
                    {
                        foreach (var inputGrp in lig)
                            RegisterSink(inputGrp);
                    }

                    foreach (var li in socket.GetAncestor<ILoadInput>())
                        RegisterSink(li);
                }

                if (!_listensOnMetaModelChange)
                {
                    _model.ProductSwapping += ProductSwapping;
                    _model.ProductSwapped += ProductSwapped;
                    _listensOnMetaModelChange = true;
                }
            }

            /// <summary>
            /// Mirrors Add. A socket that is neither the stored source nor a listed sink changes
            /// nothing here, but it can still end the product-swap subscription.
            /// </summary>
            public void Remove(ISocket socket)
            {
                if (ReferenceEquals(_source, socket))
                {
                    _source = null;
                    foreach (var supply in socket.GetAncestor<ISupply>())
                        UnregisterSource(supply);
                    foreach (var rail in socket.GetAncestor<IRail>())
                        UnregisterSource(rail);
                }
                else if (_sinks.Contains(socket))
                {
                    _sinks.Remove(socket);
                    foreach (var rail in socket.GetAncestor<IRail>())
                        UnregisterSink(rail);

                    foreach (var lig in GetLoadInputGroups())
                    {
                        foreach (var inputGrp in lig)
                            UnregisterSink(inputGrp);
                    }

                    foreach (var li in socket.GetAncestor<ILoadInput>())
                        UnregisterSink(li);
                }

                // Unsubscribes only once the connection is empty, so a connection that still holds
                // a source or sinks keeps reacting to product swaps.
                if (_listensOnMetaModelChange && _source == null && _sinks.IsEmpty())
                {
                    _model.ProductSwapping -= ProductSwapping;
                    _model.ProductSwapped -= ProductSwapped;
                    _listensOnMetaModelChange = false;
                }
            }

            /// <summary>
            /// Runs before the product swap and unhooks every rail, group and load-input handler,
            /// because the swap can change which parameters exist. Supply handlers are left as they
            /// are, and ProductSwapped does not hook them again.
            /// </summary>
            private void ProductSwapping(IProductSwapChangedEvent evt)
            {
                if (_source != null)
                {
                    foreach (var rail in _source.GetAncestor<IRail>())
                        UnregisterSource(rail);
                }

                foreach (var rail in _sinks.SelectMany(s => s.GetAncestor<IRail>()))
                    UnregisterSink(rail);

                foreach (var lig in GetLoadInputGroups())
                {
                    foreach (var inputGrp in lig)
                        UnregisterSink(inputGrp);
                }

                foreach (var li in _sinks.SelectMany(s => s.GetAncestor<ILoadInput>()))
                    UnregisterSink(li);
            }

            /// <summary>
            /// Re-hooks the same set that ProductSwapping unhooked, against the parameters present
            /// after the swap, and then queues a full refresh.
            /// </summary>
            private void ProductSwapped(IProductSwapChangedEvent evt)
            {
                if (_source != null)
                {
                    foreach (var rail in _source.GetAncestor<IRail>())
                        RegisterSource(rail);
                }

                foreach (var rail in _sinks.SelectMany(s => s.GetAncestor<IRail>()))
                    RegisterSink(rail);

                foreach (var lig in GetLoadInputGroups())
                {
                    foreach (var inputGrp in lig)
                        RegisterSink(inputGrp);
                }

                foreach (var li in _sinks.SelectMany(s => s.GetAncestor<ILoadInput>()))
                    RegisterSink(li);

                OnConnectionChanged();
            }

            /// <summary>
            /// Chooses a pin-strap setting on the source rail from the VIN of the first sink load
            /// input. Nothing happens if pin strapping is disabled, if there is no load input or
            /// VIN, or if a setting is already chosen while VOUT is not locked by the pin strap.
            /// </summary>
            private void SetPinStrapSetting()
            {
                foreach (var rail in GetSource<IRail>())
                {
                    if (rail.PinStrapDisabled())
                        return;

                    var firstLi = GetSinks<ILoadInput>().MaybeFirst();
                    foreach (var vin in firstLi.Bind(l => l.GetParameterValue<double>("VIN")))
                    {
                        foreach (var pinStrap in rail.GetVsetPinStrap())
                        {
                            if (rail.GetVsetPinStrapSetting().HasValue && !rail.VoutLockedByPinStrap())
                                return;

                            // Settings are sorted ascending and the first one at or above VIN
                            // wins. Settings 0.8, 1.0 and 1.2 with VIN 0.9 select 1.0. If every
                            // setting is below VIN, the current setting stays.
                            foreach (var setting in pinStrap.ModelClass.Settings.OrderBy(p => p.Value))
                            {
                                if (setting.Value >= vin)
                                {
                                    pinStrap.Setting = setting;
                                    break;
                                }
                            }

                            // When the chosen setting does not match VIN within the tolerances
                            // passed to EMath.IsClose, the ENABLE_VSET_PINSTRAP flag on the rail
                            // is switched off.
                            foreach (var enableVset in GetEnableVset(rail))
                            {
                                if (pinStrap.Setting != null && !EMath.IsClose(pinStrap.Setting.Value, vin, 1e-05, 0.05, false))
                                    enableVset.Value = false;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Runs as a finaliser. It copies the loads' requirements onto the source rail's
            /// parameters, and the copied values are then locked with the connected load as the
            /// reason.
            /// </summary>
            private void UpdateLoadSettings()
            {
                // The rail's VOUT takes the VIN of the first sink load input, because no aggregate
                // function is passed.
                CopyFromLoad<double>(FunctionTypes.OutputVoltageFunction, "VOUT", "VIN", null, true);

                SetPinStrapSetting();

                // Load step currents are summed over all load inputs, so steps of 2 and 3 give 5.
                // Slew rate and step period take the largest value, and the peak, recovery and
                // ripple limits take the smallest.
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "LOAD_STEP_LOW",  null, loads => loads.MaybeAggregate((x, y) => x + y));
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "LOAD_STEP_HIGH", null, loads => loads.MaybeAggregate((x, y) => x + y));
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "SLEW_RATE",      null, loads => loads.MaybeMax());
                // STEP_PERIOD is copied but gets its default read-only state instead of being
                // locked.
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "STEP_PERIOD",    null, loads => loads.MaybeMax(), false);
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "PEAK_VOUT_REQ_POS",         null, loads => loads.MaybeMin());
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "PEAK_VOUT_REQ_NEG",         null, loads => loads.MaybeMin());
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "RECOVERY_TIME_REQ",         null, loads => loads.MaybeMin());
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "RECOVERY_VOLTAGE_LEVEL_REQ_POS", null, loads => loads.MaybeMin());
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "RECOVERY_VOLTAGE_LEVEL_REQ_NEG", null, loads => loads.MaybeMin());
                CopyFromLoad<double>(FunctionTypes.LoopCompensator, "MAX_RIPPLE_REQ",            null, loads => loads.MaybeMin());
            }

            /// <summary>
            /// The value is read from parameter fn of the load inputs (fn defaults to pn) and
            /// written to parameter pn of function ft on the source rail. With no source rail, no
            /// such parameter, no sink load input or no resulting value, nothing is written.
            /// </summary>
            private void CopyFromLoad<T>(IFunctionType ft, string pn, string fn = null, Func<IEnumerable<T>, Maybe<T>> f = null, bool makeReadOnly = true)
            {
                fn = fn ?? pn;

                foreach (var pm in GetSource<IRail>().Bind(r => r.FindParameter<T>(ft, pn)))
                {
                    var loadInputs = GetSinks<ILoadInput>().ToList();
                    if (loadInputs.Any())
                    {
                        // With f, every load input that has the parameter contributes to f.
                        // Without f, only the first load input is read, and if it lacks the
                        // parameter nothing is written.
                        var paramValue = f != null
                                             ? f(loadInputs.SelectMany(li => li.GetParameterValue<T>(fn))) 
                                             : loadInputs.First().GetParameterValue<T>(fn);
                        if (paramValue.HasValue)
                        {
                            pm.Value = paramValue.Value;
                            // The lock reason names the load above the first load input. If that
                            // load is missing, it falls back to the connection reason.
                            if (makeReadOnly)
                                ((IParameter) pm).SetReadOnly(loadInputs.First().GetAncestor<ILoad>().Map(l => "Setting configured by connected load: " + l.Name).FromMaybe(_defaultReadOnlyReason), true);
                            else
                                pm.SetDefaultReadOnly();
                        }
                    }
                }
            }

            /// <summary>
            /// The finally clause clears the shared flag even when the solver throws, so later
            /// changes can still schedule an update.
            /// </summary>
            private void UpdatePower()
            {
                try
                {
                    SystemPowerSolver.UpdateSystemPower(_model);
                }
                finally
                {
                    _systemPowerUpdateInProgress = false;
                }
            }

            /// <summary>
            /// Recalculates power for the whole model, not just this connection. The update is
            /// queued as a finaliser at SystemFunction priority instead of being run at once.
            /// </summary>
            private void ScheduleUpdatePower()
            {
                if (_systemPowerUpdateInProgress)
                    return;
                _systemPowerUpdateInProgress = true;
                _model.AddTransactionFinaliser(Model.Interfaces.Priority.SystemFunction, UpdatePower);
            }

            /// <summary>
            /// Derives the loop compensator's output filter defaults from the decoupling capacitors
            /// of the sinks' load input groups. It needs a source rail that supports
            /// LoopCompensator as tested here, and it returns without changes if there is none.
            /// </summary>
            private void SetLoadInputFilterSettings()
            {
                var inoutRail = GetSource<IRail>();

                if (inoutRail.Map(r => !r.SupportsFunction(FunctionTypes.LoopCompensator, 1)).FromMaybe(true))
                    return;

                // Capacitors are grouped by their class value. The four largest values are kept
                // and then put back in ascending order. Values 1, 10, 22, 47 and 100 give groups
                // 10, 22, 47 and 100.
                var capGroups = GetLoadInputGroups()
                                .Where(lig => lig.HasValue)
                                .SelectMany(lig => lig.ToObject().GetDecouplingCapacitors())
                                .GroupBy(c => c.ModelClass.Value)
                                .OrderByDescending(g => g.Key)
                                .Take(4)
                                .Reverse()
                                .ToList();

                // Total quantity of the capacitors in group i, or 0 when there are fewer groups
                // than i + 1.
                int GetQuantity(int i)
                {
                    return capGroups.ElementAtOrDefault(i) != null ? capGroups[i].Sum(c => c.Quantity) : 0;
                }

                if (!capGroups.Any())
                    return;

                // Slot numbers do not follow group order. With groups 10, 22, 47 and 100, 10 fills
                // slot 2, 22 slot 1, 47 slot 4 and 100 slot 3. With one group, the missing second
                // group is skipped.
                SetLcOutputFilterParameters(capGroups.ElementAtOrDefault(0)?.FirstOrDefault(), GetQuantity(0), 2);
                SetLcOutputFilterParameters(capGroups.ElementAtOrDefault(1)?.FirstOrDefault(), GetQuantity(1), 1);

                // These three values are taken from the first sink load input that has the
                // same-named parameter.
                SetParameterDefaultValue<double>(FunctionTypes.LoopCompensator, "INDUCTANCE_TYP");
                SetParameterDefaultValue<double>(FunctionTypes.LoopCompensator, "ACR_TYP");
                SetParameterDefaultValue<double>(FunctionTypes.LoopCompensator, "WIRE_RESISTANCE");

                // With fewer than three groups, USE_PI_FILTER is defaulted to false and slots 3
                // and 4 keep their defaults. With exactly three groups, slot 3 is skipped because
                // the fourth group is missing.
                if (capGroups.Count < 3)
                {
                    SetParameterDefaultValue(FunctionTypes.LoopCompensator, "USE_PI_FILTER", false);
                    return;
                }

                SetLcOutputFilterParameters(capGroups.ElementAtOrDefault(2)?.FirstOrDefault(), GetQuantity(2), 4);
                SetLcOutputFilterParameters(capGroups.ElementAtOrDefault(3)?.FirstOrDefault(), GetQuantity(3), 3);

                SetParameterDefaultValue(FunctionTypes.LoopCompensator, "USE_PI_FILTER", true);
            }

            /// <summary>
            /// The first capacitor of a group stands for its class: value, tolerance and ESR come
            /// from it, while the count is the group total.
            /// </summary>
            private void SetLcOutputFilterParameters(ICapacitor cap, int quantity, int index)
            {
                if (cap == null)
                    return;

                var capClass = cap.ModelClass;
                SetParameterDefaultValue<double>(FunctionTypes.LoopCompensator, $"CAPACITANCE_COUNT_{index}", quantity);
                SetParameterDefaultValue<double>(FunctionTypes.LoopCompensator, $"CAPACITANCE_TYP_{index}", capClass.Value);
                SetParameterDefaultValue<double>(FunctionTypes.LoopCompensator, $"CAPACITANCE_TOL_{index}", capClass.Tolerance);
                // An ESR of zero or below leaves the ESR_TYP default unchanged.
                if (capClass.Esr > 0)
                    SetParameterDefaultValue<double>(FunctionTypes.LoopCompensator, $"ESR_TYP_{index}", capClass.Esr);
            }

            /// <summary>
            /// The value is copied from the first load input that has a parameter named pn (looked
            /// up by name only) into the default of the source rail's ft/pn parameter. The loop
            /// breaks after one value, and if no load input has the parameter, nothing changes.
            /// </summary>
            private void SetParameterDefaultValue<T>(IFunctionType ft, string pn)
            {
                foreach (var pm in GetSinks<ILoadInput>().ToList().SelectMany(li => li.GetParameter<T>(pn)))
                {
                    SetParameterDefaultValue(ft, pn, pm.Value);
                    break;
                }
            }

            /// <summary>
            /// Does nothing when there is no source rail or the rail lacks parameter pn under ft.
            /// </summary>
            private void SetParameterDefaultValue<T>(IFunctionType ft, string pn, T value)
            {
                foreach (var pm in GetSource<IRail>().Bind(r => r.FindParameter<T>(ft, pn)))
                    pm.SetDefaultValue(value);
            }

            /// <summary>
            /// Every registration change ends here. Nothing is queued during undo/redo or
            /// unserialisation. Otherwise, the load copy and the read-only update are queued at
            /// Parameter priority, and the power update through the shared flag.
            /// </summary>
            private void OnConnectionChanged()
            {
                if (_model.UndoRedoInProgress || _model.UnserialisationInProgress)
                    return;

                _model.AddTransactionFinaliser(Priority.Parameter, UpdateLoadSettings);
                _model.AddTransactionFinaliser(Priority.Parameter, HandlePowerParametersReadOnly);
                ScheduleUpdatePower();
            }

            /// <summary>
            /// Handles the IOUT of sink rails. Only MValue changes count, and power is rescheduled
            /// only when the rail holding the parameter has no power sinks of its own.
            /// </summary>
            private void SinkRailCurrentChanged(object sender, PropertyChangedEventArgs e)
            {
                if (_model.UndoRedoInProgress || _model.UnserialisationInProgress)
                    return;

                if (!"MValue".Equals(e.PropertyName))
                    return;
                var pm = sender as IParameter;
                var parent = pm?.GetAncestor<IRail>().ToObject();
                if (parent == null)
                    return;
                if (!parent.HasPowerSinks())
                    ScheduleUpdatePower();
            }

            /// <summary>
            /// Hooked on rail power parameters, supply VOUT fields and load input IIN. Any MValue
            /// change of these schedules a power update.
            /// </summary>
            private void PowerPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (_model.UndoRedoInProgress || _model.UnserialisationInProgress)
                    return;

                if ("MValue".Equals(e.PropertyName))
                    ScheduleUpdatePower();
            }

            /// <summary>
            /// A phase added to or removed from a watched rail needs a power update.
            /// </summary>
            private void NumberOfPhasesChanged(IAssociation<IPhase> sender, IModelChangedEvent args)
            {
                if (_model.UndoRedoInProgress || _model.UnserialisationInProgress)
                    return;

                ScheduleUpdatePower();
            }

            /// <summary>
            /// Any MValue change of a load input parameter re-copies the load settings, but it does
            /// not touch power.
            /// </summary>
            private void LoadPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (_model.UndoRedoInProgress || _model.UnserialisationInProgress)
                    return;

                if ("MValue".Equals(e.PropertyName))
                    _model.AddTransactionFinaliser(Priority.Parameter, UpdateLoadSettings);
            }

            /// <summary>
            /// Adding or removing an input filter setting reruns the capacitor-based filter
            /// defaults.
            /// </summary>
            private void InputFilterSettingsOnMemberAdded(IAssociation<IInputFilterSetting> sender, MemberAddedEventArgs<IInputFilterSetting> args)
            {
                if (_model.UndoRedoInProgress || _model.UnserialisationInProgress)
                    return;

                _model.AddTransactionFinaliser(Priority.Parameter, SetLoadInputFilterSettings);
            }

            private void InputFilterSettingsOnMemberRemoved(IAssociation<IInputFilterSetting> sender, MemberRemovedEventArgs<IInputFilterSetting> args)
            {
                if (_model.UndoRedoInProgress || _model.UnserialisationInProgress)
                    return;

                _model.AddTransactionFinaliser(Priority.Parameter, SetLoadInputFilterSettings);
            }

            #region Source and Sink

            /// <summary>
            /// A supply contributes only its VOUT value field, not the rail parameters.
            /// </summary>
            private void RegisterSource(ISupply s)
            {
                foreach (var vout in GetVout(s))
                    vout.PropertyChanged += PowerPropertyChanged;
                OnConnectionChanged();
            }

            private void RegisterSource(IRail r)
            {
                RegisterRail(r);
            }

            /// <summary>
            /// On a sink rail, IOUT changes go to SinkRailCurrentChanged, while the shared rail
            /// parameters go to PowerPropertyChanged.
            /// </summary>
            private void RegisterSink(IRail r)
            {
                foreach (var iout in GetIout(r))
                    iout.PropertyChanged += SinkRailCurrentChanged;

                RegisterRail(r);
            }

            private void RegisterRail(IRail r)
            {
                // Parameters whose class is read-only by default are not hooked. Unregistering
                // removes the handler from all five without this filter, because removing a
                // handler that was never added leaves the event unchanged.
                foreach (var pm in new[] { GetVout(r), GetPcbResistance(r), GetSenseAtLoad(r), GetTemperature(r), GetModuleEfficiency(r) }.SelectMany(pm => pm).Where(p => !p.ModelClass.DefaultReadOnly))
                    pm.PropertyChanged += PowerPropertyChanged;
                r.Phases.MemberAdded += NumberOfPhasesChanged;
                r.Phases.MemberRemoved += NumberOfPhasesChanged;
                OnConnectionChanged();
            }

            /// <summary>
            /// Only groups that already have filter settings are hooked. A group with none gets no
            /// member-added handler, and so adding its first setting triggers nothing here.
            /// </summary>
            private void RegisterSink(ILoadInputGroup lig)
            {
                if (!lig.InputFilterSettings.Any())
                    return;

                lig.InputFilterSettings.MemberAdded += InputFilterSettingsOnMemberAdded;
                lig.InputFilterSettings.MemberRemoved += InputFilterSettingsOnMemberRemoved;
                _model.AddTransactionFinaliser(Priority.Parameter, SetLoadInputFilterSettings);
            }

            private void RegisterSink(ILoadInput l)
            {
                foreach (var iin in GetIin(l))
                    iin.PropertyChanged += PowerPropertyChanged;

                foreach (var lpm in l.Parameters)
                    lpm.PropertyChanged += LoadPropertyChanged;
                OnConnectionChanged();
            }

            private void UnregisterSource(ISupply s)
            {
                foreach (var vout in GetVout(s))
                    vout.PropertyChanged -= PowerPropertyChanged;
                OnConnectionChanged();
            }

            /// <summary>
            /// Once the source is gone, the rail's copied load settings and VOUT/IOUT return to
            /// their default read-only state.
            /// </summary>
            private void UnregisterSource(IRail r)
            {
                UnregisterRail(r);
                MakeSinkParametersWritable(r);
                OnConnectionChanged();
            }

            /// <summary>
            /// Once a sink rail leaves, its VIN returns to its default read-only state.
            /// </summary>
            private void UnregisterSink(IRail r)
            {
                foreach (var iout in GetIout(r))
                    iout.PropertyChanged -= SinkRailCurrentChanged;

                UnregisterRail(r);
                MakeSourceParametersWritable(r);
                OnConnectionChanged();
            }

            private void UnregisterRail(IRail r)
            {
                foreach (var pm in new[] { GetVout(r), GetPcbResistance(r), GetSenseAtLoad(r), GetTemperature(r), GetModuleEfficiency(r) }.SelectMany(pm => pm))
                    pm.PropertyChanged -= PowerPropertyChanged;
                r.Phases.MemberAdded -= NumberOfPhasesChanged;
                r.Phases.MemberRemoved -= NumberOfPhasesChanged;
                OnConnectionChanged();
            }

            private void UnregisterSink(ILoadInputGroup lig)
            {
                if (!lig.InputFilterSettings.Any())
                    return;

                lig.InputFilterSettings.MemberAdded -= InputFilterSettingsOnMemberAdded;
                lig.InputFilterSettings.MemberRemoved -= InputFilterSettingsOnMemberRemoved;
                _model.AddTransactionFinaliser(Priority.Parameter, SetLoadInputFilterSettings);
            }

            /// <summary>
            /// MakeSinkParametersWritable is called without a rail here, so it unlocks the current
            /// source rail's load-driven parameters. It does nothing when there is no source rail.
            /// </summary>
            private void UnregisterSink(ILoadInput l)
            {
                foreach (var iin in GetIin(l))
                    iin.PropertyChanged -= PowerPropertyChanged;

                foreach (var lpm in l.Parameters)
                    lpm.PropertyChanged -= LoadPropertyChanged;
                MakeSinkParametersWritable();
                OnConnectionChanged();
            }

            /// <summary>
            /// Runs as a finaliser. VIN on sink rails is locked while a source exists, and IOUT on
            /// the source rail is locked while sinks exist.
            /// </summary>
            private void HandlePowerParametersReadOnly()
            {
                foreach (var pm in GetSinks<IRail>().SelectManyM(GetVin))
                {
                    if (_source == null)
                    {
                        // Clearing the user-configured value means an unconnected parameter
                        // returns to its default value instead of keeping one set while it was
                        // connected.
                        pm.UserConfiguredValue = default(Maybe<double>);
                        pm.SetDefaultReadOnly();
                    }
                    else
                    {
                        ((IParameter) pm).SetReadOnly(_defaultReadOnlyReason, true);
                    }
                }

                foreach (var pm in GetSource<IRail>().Bind(GetIout))
                {
                    if (_sinks.IsEmpty())
                    {
                        pm.UserConfiguredValue = default(Maybe<double>);
                        pm.SetDefaultReadOnly();
                    }
                    else
                    {
                        ((IParameter) pm).SetReadOnly(_defaultReadOnlyReason, true);
                    }
                }
            }

            /**
             * Need to ensure that parameters that should be editable remain editable even after disconnecting. This
             * however might set the value to the same as the NCD value, when really it ought to be something higher
             * matching the load's current. User can simply toggle the parameter to FF to get the load current if so.
             */
            private static void MakeSourceParametersWritable(IRail r)
            {
                SetDefaultReadOnly<double>(r, FunctionTypes.InputVoltageFunction, "VIN");
            }

            private void MakeSinkParametersWritable(IRail r = null)
            {
                // Falls back to the current source rail when no rail is passed.
                r = r ?? this.GetSource<IRail>().ToObject();
                if (r == null)
                    return;

                SetDefaultReadOnly<double>(r, FunctionTypes.OutputVoltageFunction, "VOUT");
                SetDefaultReadOnly<double>(r, FunctionTypes.OutputVoltageFunction, "IOUT");

                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "LOAD_STEP_LOW");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "LOAD_STEP_HIGH");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "SLEW_RATE");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "STEP_PERIOD");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "PEAK_VOUT_REQ_POS");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "PEAK_VOUT_REQ_NEG");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "RECOVERY_TIME_REQ");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "RECOVERY_VOLTAGE_LEVEL_REQ_POS");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "RECOVERY_VOLTAGE_LEVEL_REQ_NEG");
                SetDefaultReadOnly<double>(r, FunctionTypes.LoopCompensator, "MAX_RIPPLE_REQ");
            }

            private static void SetDefaultReadOnly<T>(IRail r, IFunctionType ft, string pn)
            {
                foreach (var p in r.FindParameter<T>(ft, pn))
                    p.SetDefaultReadOnly();
            }

            /// <summary>
            /// Returns the source socket's direct parent when it is a T. It returns none when there
            /// is no source or the parent is of another type.
            /// </summary>
            private Maybe<T> GetSource<T>()
                where T : class, IModelElement
            {
                return _source.ToMaybe().Bind(s => s.Parent as T);
            }

            /// <summary>
            /// Only direct parents of the sink sockets count, unlike the ancestor lookups used when
            /// registering.
            /// </summary>
            private IEnumerable<T> GetSinks<T>()
                where T : class, IModelElement
            {
                return _sinks.Select(s => s.Parent).OfType<T>();
            }

            /// <summary>
            /// Distinct removes repeated entries, so two sinks under the same group should register
            /// it once.
            /// </summary>
            private IEnumerable<Maybe<ILoadInputGroup>> GetLoadInputGroups()
            {
                return _sinks.Select(s => s.GetAncestor<ILoadInputGroup>()).Distinct();
            }

            /// <summary>
            /// For a supply, VOUT is a value field found by name, not a parameter of a function
            /// type.
            /// </summary>
            private static Maybe<IValueField<double>> GetVout(ISupply supply)
            {
                return supply.FindValueField<double>("VOUT");
            }

            private static Maybe<ILoadParameter<double>> GetIin(ILoadInput loadInput)
            {
                return loadInput.GetParameter<double>("IIN");
            }

            private static Maybe<IParameter<double>> GetVout(IRail rail)
            {
                return rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "VOUT");
            }

            private static Maybe<IParameter<double>> GetVin(IRail rail)
            {
                return rail.FindParameter<double>(FunctionTypes.InputVoltageFunction, "VIN");
            }

            private static Maybe<IParameter<double>> GetIout(IRail rail)
            {
                return rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "IOUT");
            }

            private static Maybe<IParameter<double>> GetPcbResistance(IRail rail)
            {
                return rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "PCB_RESISTANCE");
            }

            private static Maybe<IParameter<double>> GetSenseAtLoad(IRail rail)
            {
                return rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "SENSE_AT_LOAD");
            }

            private static Maybe<IParameter<double>> GetTemperature(IRail rail)
            {
                return rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "TEMPERATURE");
            }

            private static Maybe<IParameter<double>> GetModuleEfficiency(IRail rail)
            {
                return rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "MODULE_EFFICIENCY");
            }

            private static Maybe<IParameter<bool>> GetEnableVset(IRail rail)
            {
                return rail.FindParameter<bool>(FunctionTypes.OutputVoltageFunction, "ENABLE_VSET_PINSTRAP");
            }

            #endregion
        }
    }
}
