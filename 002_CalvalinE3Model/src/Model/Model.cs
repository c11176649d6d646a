/*
 * Acts as the root of the model. It owns the collections of rail groups, system functions,
 * connections, systems, supplies, loads and board interfaces. It raises the product swap and RAM
 * invalidation events. Each time a transaction starts, it registers a validation finaliser. That
 * finaliser marks every known validation error old, runs each validator over the model, and
 * finally unsets any error that no validator set again during the pass.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model
{
    // ReSharper disable once UnusedMember.Global
    internal class Model : ModelRoot<IModelClass>, IModel
    {
        private readonly Composite<IModel, IRailGroup> _railGroups;
        private readonly Composite<IModel, ISystemFunction> _systemFunctions;
        private readonly Composite<IModel, IConnection> _connections;
        private readonly Composite<IModel, ISystem> _systems;
        private readonly Composite<IModel, ISupply> _supplies;
        private readonly Composite<IModel, ILoad> _loads;
        private readonly Composite<IModel, IBoardInterface> _boardInterfaces;
        private readonly List<ValidationError> _validationErrors;

        public event ProductSwapEventHandler ProductSwapping;
        public event ProductSwapEventHandler ProductSwapped;
        public event ModelChangeEventHandler RamValuesInvalidated;

        /// <summary>
        /// The base receives null as the first argument, and every composite gets this model as its
        /// owner. Subscribing to TransactionStarted here means validation is queued for every
        /// transaction on this model.
        /// </summary>
        internal Model(IModelClass modelClass) : base(null, modelClass)
        {
            _railGroups = new Composite<IModel, IRailGroup>(this);
            _systemFunctions = new Composite<IModel, ISystemFunction>(this);
            _connections = new Composite<IModel, IConnection>(this);
            _systems = new Composite<IModel, ISystem>(this);
            _supplies = new Composite<IModel, ISupply>(this);
            _loads = new Composite<IModel, ILoad>(this);
            _boardInterfaces = new Composite<IModel, IBoardInterface>(this);

            TransactionStarted += OnTransactionStarted;
            _validationErrors = new List<ValidationError>();
        }

        public IComposite<IRailGroup> RailGroups => _railGroups;
        
        public IComposite<ISystemFunction> SystemFunctions => _systemFunctions;

        public IComposite<ISystem> Systems => _systems;

        public IComposite<IConnection> Connections => _connections;

        public IComposite<ISupply> Supplies => _supplies;

        public IComposite<ILoad> Loads => _loads;
        
        public IComposite<IBoardInterface> BoardInterfaces => _boardInterfaces;

        /// <summary>
        /// Listeners of ProductSwapped are notified first, and the same event object is then passed
        /// to OnModelChanged.
        /// </summary>
        public void OnProductSwapped(IProduct fromProduct, IProduct toProduct)
        {
            var productSwappedEvent = new ProductSwappedEventArgs(this, fromProduct, toProduct);

            ProductSwapped?.Invoke(productSwappedEvent);
            OnModelChanged(productSwappedEvent);
        }

        public void OnProductSwapping(IProduct fromProduct, IProduct toProduct)
        {
            var productSwappingEvent = new ProductSwappingEventArgs(this, fromProduct, toProduct);

            ProductSwapping?.Invoke(productSwappingEvent);
            OnModelChanged(productSwappingEvent);
        }

        /// <summary>
        /// RamValuesInvalidated listeners are always notified, but the general model change is
        /// raised only when useFinaliser is true.
        /// </summary>
        public void OnInvalidateRamValues(bool useFinaliser)
        {
            var ramValuesInvalidatedEvent = new RamValuesInvalidatedEventArgs(this, useFinaliser);

            RamValuesInvalidated?.Invoke(ramValuesInvalidatedEvent);
            if(useFinaliser)
            {
                OnModelChanged(ramValuesInvalidatedEvent);
            }
        }

        public IList<ValidationError> ValidationErrors => _validationErrors;

        private void OnTransactionStarted(object sender, EventArgs e)
        {
            // The finaliser is registered again on every transaction start, with validation
            // priority.
            AddTransactionFinaliser(Priority.Validation, DoValidation);
        }

        /// <summary>
        /// Works as mark and sweep: every error starts the pass as old, and any error still old at
        /// the end is removed.
        /// </summary>
        private void DoValidation()
        {
            foreach (var validationError in _validationErrors)
            {
                validationError.SetOld();
            }
            
            foreach (var connection in _connections)
            {
                if (connection.ModelClass.Behaviour is IConnectionValidator connectionValidator)
                {
                    connectionValidator.Validate(connection);
                }
            }

            foreach (var supply in _supplies)
            {
                ValidateSupply(supply);
            }

            // Rail function validators run before the parameter checks, so a parameter error they
            // set is already current when ValidateParameter sees it and is not overwritten.
            foreach (var railGroup in _railGroups)
            {
                foreach (var rail in railGroup.Rails)
                {
                    foreach (var railFunction in rail.RailFunctions)
                    {
                        foreach (var railFunctionValidator in railFunction.ModelClass.RailFunctionValidators)
                        {
                            railFunctionValidator.Validate(railFunction);
                        }

                        foreach (var p in railFunction.Parameters)
                        {
                            ValidateParameter(p);
                        }
                    }
                }
            }

            foreach (var railGroup in _railGroups)
            {
                foreach (var d in railGroup.Devices)
                {
                    d.ValidateAddressOffset();
                    d.ValidateBaseAddress();
                }
            }

            // Iterates a copied list, so the loop keeps working even if Unset changes
            // _validationErrors.
            foreach (var validationError in _validationErrors.ToList())
            {
                if (validationError.IsOld)
                {
                    validationError.Unset();
                }
            }
        }

        /// <summary>
        /// Checks every IOUT field against every IOUT_MAX field and allows a 0.01 margin. For
        /// example, with a maximum of 2.0, an IOUT of 2.005 passes, while 2.02 exceeds 2.01 and
        /// sets an error on the IOUT_MAX field. The G2 format prints both values as "2".
        /// </summary>
        private static void ValidateSupply(ISupply supply)
        {
            foreach (var iout in supply.FindValueField<double>("IOUT"))
            {
                foreach (var ioutMax in supply.FindValueField<double>("IOUT_MAX"))
                {
                    if (iout.HasValue && ioutMax.HasValue && iout.Value > ioutMax.Value + 0.01)
                    {
                        ValidationError.Set(ioutMax, $"Iout is higher than Iout max ({iout.Value:G2} > {ioutMax.Value:G2})");
                    }
                }
            }
        }
        
        /// <summary>
        /// Stops at the first source that yields a current error: an error set earlier in this
        /// pass, then the class validator, then the min and max bounds.
        /// </summary>
        private static void ValidateParameter(IParameter p)
        {
            if (p.ValidationError != null && !p.ValidationError.IsOld)
            {
                return;
            }

            if (p.ModelClass.CanValidate())
            {
                p.ModelClass.Validate(p);
            }
            if (p.ValidationError != null && !p.ValidationError.IsOld)
            {
                return;
            }

            // Check min/max value
            if (!p.Fields.IsEmpty())
            {
                return;
            }
            // Only double and int values get bound checks, and a parameter without a value is
            // never range checked.
            if (p.HasValue)
            {
                if (p is IParameter<double> pDouble)
                {
                    CheckMinMax(pDouble);
                }
                if (p is IParameter<int> pInt)
                {
                    CheckMinMax(pInt);
                }
            }
        }
        
        /// <summary>
        /// Each bound comes from an enumeration, so an empty one means there is no limit. For
        /// example, a value of 5 with a minimum of 10 compares below zero and sets an error. Both
        /// the minimum and the maximum checks run, so a later Set can follow an earlier one.
        /// </summary>
        private static void CheckMinMax<T>(IParameter<T> p) where T : IComparable<T>
        {
            var propDesc = p.ModelClass;

            foreach (var min in propDesc.GetMinValue<T>())
            {
                if (p.Value.CompareTo(min) < 0)
                {
                    ValidationError.Set(p, $"Value {p.Value} is out of range. Min value is {min}");
                }
            }

            foreach (var max in propDesc.GetMaxValue<T>())
            {
                if (p.Value.CompareTo(max) > 0)
                {
                    ValidationError.Set(p, $"Value {p.Value} is out of range. Max value is {max}");
                }
            }
        }
    }
}
