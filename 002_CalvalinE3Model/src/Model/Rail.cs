/*
 * Represents a rail in the model: it owns rail functions, pin straps, value fields and sockets,
 * and it links to phases. The constructor wires collection events so that adding or removing rail
 * functions immediately notifies every initializer on the function's model class. Phase changes
 * are instead queued as Structural-priority transaction finalisers that notify each initializer of
 * every rail function, and they are skipped during unserialisation or undo/redo. An OUTPUT_VOLTAGE
 * pin strap is watched, and whenever its Setting changes, or the rail's model class changes, its
 * setting is copied onto each phase's Vset pin strap.
 */
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Model
{
    internal class Rail : ModelClassifier<IRailClass>, IRail
    {
        private readonly Composite<IRail, IRailFunction> _railFunctions;
        private readonly Composite<IRail, IPinStrap> _pinStraps;
        private readonly Composite<IRail, IValueField> _valueFields;
        private readonly Composite<IRail, ISocket> _sockets;
        private readonly Association<IRail, IPhase> _phases;

        /// <summary>
        /// Casts Parent to IRailGroup, so this throws InvalidCastException if the rail sits under
        /// any other kind of parent.
        /// </summary>
        public ConnectableType ConnectableType =>
            ((IRailGroup) Parent).Product.GetConnectableType();

        internal Rail(IRailClass modelClass, IModel root)
            : base(root, modelClass)
        {
            _railFunctions = new Composite<IRail, IRailFunction>(this);
            _pinStraps = new Composite<IRail, IPinStrap>(this);
            _valueFields = new Composite<IRail, IValueField>(this);
            _sockets = new Composite<IRail, ISocket>(this);
            _phases = new Association<IRail, IPhase>(this);

            // All three phase handlers check the unserialisation and undo/redo flags and defer
            // their work through FinaliserAction.
            _phases.MemberAdded += RailPhasesOnMemberAdded;
            _phases.RemovingMember += RailPhasesOnRemovingMember;
            _phases.MemberRemoved += RailPhasesOnMemberRemoved;

            // Unlike the phase handlers, the rail-function handlers have no unserialisation or
            // undo/redo guard and call the initializers synchronously.
            _railFunctions.MemberAdded += RailFunctionsOnMemberAdded;
            _railFunctions.RemovingMember += RailFunctionsOnRemovingMember;
            _railFunctions.MemberRemoved += RailFunctionsOnMemberRemoved;

            // Pin straps need only add and remove hooks, used to subscribe to and unsubscribe from
            // the voltage strap's PropertyChanged.
            _pinStraps.MemberAdded += PinStrapsOnMemberAdded;
            _pinStraps.MemberRemoved += PinStrapsOnMemberRemoved;

            // A model-class change does not resync at once. It queues TrySetPhaseVsetPinStrap as a
            // Field-priority finaliser on the root.
            ModelClassChanged += (e) =>
            {
                Root.AddTransactionFinaliser(Priority.Field, TrySetPhaseVsetPinStrap);
            };
        }

        private void RailFunctionsOnMemberAdded(IAssociation<IRailFunction> sender,
            Calvalin.E3.Model.Model.Event.MemberAddedEventArgs<IRailFunction> args)
        {
            // The initializers come from the added function's own model class, not from the
            // rail's.
            foreach (IRailFunctionInitializer i in args.Member.ModelClass.RailFunctionInitializers)
                i.RailFunctionAdded(this, args.Member);
        }

        private void RailFunctionsOnRemovingMember(IAssociation<IRailFunction> sender,
            Calvalin.E3.Model.Model.Event.RemovingMemberEventArgs<IRailFunction> args)
        {
            foreach (IRailFunctionInitializer i in args.Member.ModelClass.RailFunctionInitializers)
                i.RemovingRailFunction(this, args.Member);
        }

        private void RailFunctionsOnMemberRemoved(IAssociation<IRailFunction> sender,
            Calvalin.E3.Model.Model.Event.MemberRemovedEventArgs<IRailFunction> args)
        {
            foreach (IRailFunctionInitializer i in args.Member.ModelClass.RailFunctionInitializers)
                i.RailFunctionRemoved(this, args.Member);
        }

        private void RailPhasesOnMemberAdded(IAssociation<IPhase> sender,
            Calvalin.E3.Model.Model.Event.MemberAddedEventArgs<IPhase> args)
        {
            // Phases restored by loading or undo/redo are assumed to already be consistent, so the
            // initializers are not re-run.
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
                return;
            FinaliserAction(() =>
            {
                // The calls form a nested product: two rail functions whose classes carry three
                // initializers each produce six PhaseAdded calls, all for the same added phase
                // captured from args.
                foreach (IRailFunction i in _railFunctions)
                foreach (IRailFunctionInitializer j in i.ModelClass.RailFunctionInitializers)
                    j.PhaseAdded(this, i, args.Member);
            });
        }

        private void RailPhasesOnRemovingMember(IAssociation<IPhase> sender,
            Calvalin.E3.Model.Model.Event.RemovingMemberEventArgs<IPhase> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
                return;
            FinaliserAction(() =>
            {
                foreach (IRailFunction i in _railFunctions)
                foreach (IRailFunctionInitializer j in i.ModelClass.RailFunctionInitializers)
                    j.RemovingPhase(this, i, args.Member);
            });
        }

        private void RailPhasesOnMemberRemoved(IAssociation<IPhase> sender,
            Calvalin.E3.Model.Model.Event.MemberRemovedEventArgs<IPhase> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
                return;
            FinaliserAction(() =>
            {
                foreach (IRailFunction i in _railFunctions)
                foreach (IRailFunctionInitializer j in i.ModelClass.RailFunctionInitializers)
                    j.PhaseRemoved(this, i, args.Member);
            });
        }

        private void PinStrapsOnMemberAdded(IAssociation<IPinStrap> sender,
            Calvalin.E3.Model.Model.Event.MemberAddedEventArgs<IPinStrap> args)
        {
            // Only straps whose class is named exactly OUTPUT_VOLTAGE are subscribed. The
            // subscription goes on args.Element, the same object that is unsubscribed on removal.
            if ("OUTPUT_VOLTAGE".Equals(args.Member.ModelClass.Name))
            {
                args.Element.PropertyChanged += PinStrapPropertyChanged;
            }
        }

        private void PinStrapsOnMemberRemoved(IAssociation<IPinStrap> sender,
            Calvalin.E3.Model.Model.Event.MemberRemovedEventArgs<IPinStrap> args)
        {
            if ("OUTPUT_VOLTAGE".Equals(args.Member.ModelClass.Name))
            {
                args.Element.PropertyChanged -= PinStrapPropertyChanged;
            }
        }

        private void PinStrapPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes on the voltage strap are ignored.
            if ("Setting".Equals(e.PropertyName))
            {
                TrySetPhaseVsetPinStrap();
            }
        }

        private void TrySetPhaseVsetPinStrap()
        {
            // Only the first OUTPUT_VOLTAGE strap is used, and any further ones have no effect.
            IPinStrap globalPowerDomainVoltageAssignment =
                PinStraps.FirstOrDefault(ps => "OUTPUT_VOLTAGE".Equals(ps.ModelClass.Name));
            if (globalPowerDomainVoltageAssignment == null)
                return;
            // The flags are read from the strap's Root, so a Setting change raised during loading
            // or undo/redo does not overwrite the phases' Vset straps.
            if (globalPowerDomainVoltageAssignment.Root.UndoRedoInProgress ||
                globalPowerDomainVoltageAssignment.Root.UnserialisationInProgress)
                return;
            // An unconfigured voltage strap leaves every phase's Vset setting unchanged.
            if (!globalPowerDomainVoltageAssignment.IsConfigured)
                return;
            var railSetting = globalPowerDomainVoltageAssignment.Setting;
            foreach (IPhase i in _phases)
            {
                IPinStrap vSet = i.GetVsetPinStrap().Value;
                // A setting is chosen only if its Strap, StrapUnit, Value and Unit all equal the
                // rail setting's. If none matches, First throws InvalidOperationException and
                // leaves any phases already visited in this loop updated.
                vSet.Setting =
                    vSet.ModelClass.Settings.First(s => s.Strap.Equals(railSetting.Strap) &&
                                                        s.StrapUnit.Equals(railSetting.StrapUnit) &&
                                                        s.Value.Equals(railSetting.Value) &&
                                                        s.Unit.Equals(railSetting.Unit));
            }
        }

        private void FinaliserAction(global::System.Action a)
        {
            // Queues the work on the root at Structural priority instead of running it inside the
            // collection event.
            Root.AddTransactionFinaliser(Priority.Structural, a);
        }

        /// <summary>
        /// These members expose the collections through their interface types; the concrete
        /// Composite and Association fields stay private with their event wiring.
        /// </summary>
        public IComposite<IRailFunction> RailFunctions => _railFunctions;
        public IComposite<IPinStrap> PinStraps => _pinStraps;
        public IComposite<IValueField> ValueFields => _valueFields;
        public IComposite<ISocket> Sockets => _sockets;
        public IAssociation<IPhase> Phases => _phases;
        public int ColorIndex { get; set; }
    }
}
