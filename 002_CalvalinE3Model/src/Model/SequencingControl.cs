/*
 * Represents one sequencing control in the model: its power-up and power-down order, a power-good
 * source, owned value fields and an association of rail functions. The constructor wires handlers
 * to the association's events. Adding or removing a rail function keeps PowerGoodSource pointing
 * at a member where possible. Each such change is also passed to any initializer on the rail
 * function's class that implements ISequencingControlInitializer. The property setters report old
 * and new values through OnPropertyChanged.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using System.Linq;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    /// <summary>
    /// Represents a sequencing control reference.
    /// </summary>
    public class SequencingControl : ModelClassifier<ISequencingControlClass>, ISequencingControl
    {
        #region Fields
        
        private int _powerUpOrder;
        
        private int _powerDownOrder;

        private IRailFunction _powerGoodSource;

        #endregion

        #region Properties
        
        public IComposite<IValueField> ValueFields { get; }

        public IAssociation<IRailFunction> RailFunctions { get; }

        #endregion

        #region Constructors
        
        public SequencingControl(IModel root, ISequencingControlClass modelClass) : base(root, modelClass)
        {
            // Both collections take this control as their owner. DigitalPowerGood is stored
            // through the value fields, not in a private field.
            this.ValueFields = new Composite<ISequencingControl, IValueField>(this);
            this.RailFunctions = new Association<ISequencingControl, IRailFunction>(this);

            // Subscribing here means later membership changes keep PowerGoodSource and the
            // initializers in step with RailFunctions.
            this.RailFunctions.MemberAdded += RailFunctionsOnMemberAdded;
            this.RailFunctions.MemberRemoved += RailFunctionsOnMemberRemoved;
            this.RailFunctions.RemovingMember += RailFunctionsOnRemovingMember;
            
        }

        private void RailFunctionsOnRemovingMember(IAssociation<IRailFunction> sender, Event.RemovingMemberEventArgs<IRailFunction> args)
        {
            var railFunction = args.Member;

            // Initializers that do not implement ISequencingControlInitializer are skipped, so a
            // rail function class with none of them triggers no call.
            foreach (var systemFunctionInitializer in railFunction.ModelClass.SystemFunctionInitializers)
            {
                if (systemFunctionInitializer is Converters.Interface.ISequencingControlInitializer initializer)
                {
                    initializer.RemovingRailFunction(this, railFunction);
                }
            }
        }

        private void RailFunctionsOnMemberRemoved(IAssociation<IRailFunction> sender, Event.MemberRemovedEventArgs<IRailFunction> args)
        {
            var railFunction = args.Member;

            // With members A and B and source A, removing A makes B the source. Removing the last
            // member makes FirstOrDefault return null, so the source is cleared.
            if (railFunction.Equals(this.PowerGoodSource))
            {
                this.PowerGoodSource = this.RailFunctions.FirstOrDefault();
            }
            
            foreach (var systemFunctionInitializer in railFunction.ModelClass.SystemFunctionInitializers)
            {
                if (systemFunctionInitializer is Converters.Interface.ISequencingControlInitializer initializer)
                {
                    initializer.RailFunctionRemoved(this, railFunction);
                }
            }
        }

        private void RailFunctionsOnMemberAdded(IAssociation<IRailFunction> sender, Event.MemberAddedEventArgs<IRailFunction> args)
        {
            var railFunction = args.Member;

            // The first rail function added to an empty association becomes the power-good source.
            // Later additions leave an existing choice alone.
            if (this.RailFunctions.IsSingle())
            {
                this.PowerGoodSource = railFunction;
            }

            foreach (var systemFunctionInitializer in railFunction.ModelClass.SystemFunctionInitializers)
            {
                if (systemFunctionInitializer is Converters.Interface.ISequencingControlInitializer initializer)
                {
                    initializer.RailFunctionAdded(this, railFunction);
                }
            }
        }

        #endregion

        /// <summary>
        /// Power up order
        /// </summary>
        public int PowerUpOrder
        {
            get => this._powerUpOrder;
            set
            {
                var previous = this._powerUpOrder;
                // The previous value is captured before assignment so the notification carries
                // both values. There is no equality check, so assigning the current value still
                // raises it.
                this._powerUpOrder = value; OnPropertyChanged(nameof(PowerUpOrder), previous, value);
            }
        }

        /// <summary>
        /// Power Down Order
        /// </summary>
        public int PowerDownOrder
        {
            get => this._powerDownOrder;
            set
            {
                var previous = this._powerDownOrder;
                this._powerDownOrder = value;
                OnPropertyChanged(nameof(PowerDownOrder), previous, value);
            }
        }
        
        /// <summary>
        /// Power good source.
        /// </summary>
        public IRailFunction PowerGoodSource
        {
            get => this._powerGoodSource;
            set
            {
                var previous = this._powerGoodSource;
                this._powerGoodSource = value;
                OnPropertyChanged(nameof(PowerGoodSource), previous, value);
            }
        }

        /// <summary>
        /// Digital power good. Optional.
        /// </summary>
        public bool DigitalPowerGood
        {
            // The flag has no backing field and is read from the value fields under the key
            // DIGITAL_POWER_GOOD.
            get => this.GetFirstOrDefaultValue<bool>("DIGITAL_POWER_GOOD");
            set => this.SetFieldValue("DIGITAL_POWER_GOOD", value);
        }
    }
}
