/*
 * Keeps a system function's rail function and sequencing control collections and relays their
 * membership changes to initializer objects supplied by the rail functions' model classes. The
 * constructor wires the collections' events to private handlers. Rail function events reach only
 * the initializers of the rail function that changed. Additions and removals are queued on the
 * model root as transaction finalisers, while moves and pending removals call the initializers at
 * once. Sequencing control events go to each distinct initializer, across all current rail
 * functions, that also implements ISequencerInitializer. All handlers do nothing while the model
 * is being unserialised or an undo or redo is running.
 */
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using System;
using System.Linq;

namespace Calvalin.E3.Model.Model
{
    internal class SystemFunction : ModelClassifier<ISystemFunctionClass>, ISystemFunction
    {

        /// <summary>
        /// Rail functions linked to this system function; each one's model class decides which
        /// initializers are told about changes to the link.
        /// </summary>
        private readonly Association<ISystemFunction, IRailFunction> _railFunctions;
        /// <summary>
        /// Sequencing controls owned by this system function; their changes are reported to
        /// sequencer initializers drawn from the linked rail functions.
        /// </summary>
        private readonly IComposite<ISequencingControl> _sequencingControls;

        internal SystemFunction(IModel root, ISystemFunctionClass modelClass)
            : base(root, modelClass)
        {
            _railFunctions = new Association<ISystemFunction, IRailFunction>(this);
            _sequencingControls = new Composite<ISystemFunction,ISequencingControl>(this);

            _railFunctions.MemberAdded += RailFunctionsOnMemberAdded;
            _railFunctions.MemberMoved += RailFunctionsOnMemberMoved;
            _railFunctions.RemovingMember += RailFunctionsOnRemovingMember;
            _railFunctions.MemberRemoved += RailFunctionsOnMemberRemoved;

            _sequencingControls.MemberAdded += SequencingControlsOnMemberAdded;
            _sequencingControls.MemberRemoved += SequencingControlsOnMemberRemoved;
            _sequencingControls.RemovingMember += SequencingControlsOnRemovingMember;
        }
        
        private void RailFunctionsOnMemberAdded(
            IAssociation<IRailFunction> sender, MemberAddedEventArgs<IRailFunction> args)
        {
            // Returning here means rail functions restored by unserialisation or by undo/redo
            // trigger no initializer work.
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
            {
                return;
            }

            foreach (var init in args.Member.ModelClass.SystemFunctionInitializers)
            {
                // The initializer is not called now. FinaliserAction hands the call to the root as
                // a transaction finaliser at system function priority.
                FinaliserAction(() => init.RailFunctionAdded(this, args.Member));
            }
        }

        private void RailFunctionsOnMemberMoved(IAssociation<IRailFunction> sender, MemberMovedEventArgs<IRailFunction> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
            {
                return;
            }
            foreach (var init in args.Member.ModelClass.SystemFunctionInitializers)
            {
                // Unlike add and remove, a move calls each initializer immediately, inside the
                // current change.
                init.RailFunctionMoved(this, args.Member);
            }
        }

        private void RailFunctionsOnMemberRemoved(
            IAssociation<IRailFunction> sender, MemberRemovedEventArgs<IRailFunction> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
            {
                return;
            }
            foreach (var init in args.Member.ModelClass.SystemFunctionInitializers)
            {
                FinaliserAction(() => init.RailFunctionRemoved(this, args.Member));
            }
        }


        private void RailFunctionsOnRemovingMember(
            IAssociation<IRailFunction> sender, RemovingMemberEventArgs<IRailFunction> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
            {
                return;
            }

            foreach (var init in args.Member.ModelClass.SystemFunctionInitializers)
            {
                // This runs immediately rather than as a finaliser, unlike the removed handler,
                // which queues its call through FinaliserAction.
                init.RemovingRailFunction(this, args.Member);
            }
        }

        /// <summary>
        /// Both deferred rail function notifications, added and removed, are queued through here on
        /// the model root at Priority.SystemFunction.
        /// </summary>
        private void FinaliserAction(Action a)
        {
            Root.AddTransactionFinaliser(Priority.SystemFunction, a);
        }

        private void SequencingControlsOnRemovingMember(
            IAssociation<ISequencingControl> sender, RemovingMemberEventArgs<ISequencingControl> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
            {
                return;
            }

            // Initializers are gathered from the classes of all currently linked rail functions.
            // Distinct keeps one entry per initializer, so if two rail functions yield the same
            // initializer, it is notified once rather than twice.
            foreach (var init in RailFunctions.SelectMany(rf => rf.ModelClass.SystemFunctionInitializers).Distinct())
            {
                // Only initializers that also implement ISequencerInitializer take part; the rest
                // are skipped without error.
                var seqInitializer = init as ISequencerInitializer;
                if (seqInitializer != null)
                {
                    seqInitializer.RemovingSequencingControl(this, args.Member);
                }
            }
        }

        private void SequencingControlsOnMemberRemoved(
            IAssociation<ISequencingControl> sender, MemberRemovedEventArgs<ISequencingControl> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
            {
                return;
            }
            foreach (var init in RailFunctions.SelectMany(rf => rf.ModelClass.SystemFunctionInitializers).Distinct())
            {
                var seqInitializer = init as ISequencerInitializer;
                if (seqInitializer != null)
                {
                    seqInitializer.SequencingControlRemoved(this, args.Member);
                }
            }
        }

        private void SequencingControlsOnMemberAdded(
            IAssociation<ISequencingControl> sender, MemberAddedEventArgs<ISequencingControl> args)
        {
            if (Root.UnserialisationInProgress || Root.UndoRedoInProgress)
            {
                return;
            }

            foreach (var init in RailFunctions.SelectMany(rf => rf.ModelClass.SystemFunctionInitializers).Distinct())
            {
                var seqInitializer = init as ISequencerInitializer;
                if (seqInitializer != null)
                {
                    seqInitializer.SequencingControlAdded(this, args.Member);
                }
            }
        }

        /// <summary>
        /// Exposed as the association itself, so membership changes made by callers raise the
        /// events handled above.
        /// </summary>
        public IAssociation<IRailFunction> RailFunctions
        {
            get { return _railFunctions; }
        }

        public IComposite<ISequencingControl> SequencingControls
        {
            get { return _sequencingControls; }
        }
        
    }
}
