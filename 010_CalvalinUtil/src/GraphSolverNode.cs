using System;
using System.Collections.Generic;

namespace Calvalin.Util
{
    /// <summary>
    /// Implements a node that is used to hold a name, value and function in the Propagator GraphSolver
    /// </summary>
    /// <typeparam name="T">The return type of the functions attached to this node. All functions must be of this type</typeparam>
    internal class GraphSolverNode<T> : IGraphSolverNode<T>, IGraphSolverNode
    {
        /// <summary>
        /// Gets the name of this node
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the value of this node. The value is set as a result of running the function that is attached to this node.
        /// </summary>
        public Maybe<T> Value { get; private set; }

        /// <summary>
        /// True iff the node currently has a value. Has value is initially false and may remain false if the propagator cannot set the node valus with an appropriate function.
        /// </summary>
        public bool HasValue => Value.HasValue;

        /// <summary>
        /// True if the node output is stable - that is, it has received all incoming node updates and will no longer be updated
        /// </summary>
        /// <value>True iff there are no more possible updates</value>
        public bool IsSteadyState { get; private set; }

        /// <summary>
        /// True iif all inputs have been set statically (true when HasValue is also true)
        /// </summary>
        public bool IsStatic { get; set; }

        private readonly Func<IFunctionValues, T> _func;
        private readonly Func<T, T, bool> _steadyStateFunc;
        private readonly IDictionary<string, object> _constants;

        /// <summary>
        /// The node value before propagation
        /// </summary>
        private Maybe<T> _oldValue;

        #region Public methods

        /// <summary>
        /// Initialises the node
        /// </summary>
        /// <param name="name">The node name</param>
        /// <param name="func">The node function</param>
        /// <param name="steadyState">The node steady state function</param>
        /// <param name="constants">Constant values</param>
        /// <param name="initValue">Initial value</param>
        internal GraphSolverNode(string name, Func<IFunctionValues, T> func, Func<T, T, bool> steadyState, IDictionary<string, object> constants = null, Maybe<T> initValue = new Maybe<T>())
        {
            Name = name;
            _func = func;
            _steadyStateFunc = steadyState;
            _constants = constants ?? new Dictionary<string, object>();
            Value = initValue;
        }

        /// <summary>
        /// Called when the node should evaluate its activation function and update its value.
        /// </summary>
        /// <param name="functionValues">Inputs</param>
        public void Activate(IFunctionValues functionValues)
        {
            // Recorded before evaluation so that CheckSteadyState can compare the previous and new
            // values.
            _oldValue = Value;
            // A node with no inputs or no function keeps its current value and is declared static
            // and steady.
            if (functionValues.IsEmpty || _func == null)
            {
                IsStatic = true;
                IsSteadyState = true;
                return;
            }
            try
            {
                // When the function throws InvalidOperationException, Value keeps its previous
                // content. The node can then look steady if the old value was steady.
                Value = new Maybe<T>(_func(functionValues));
            }
            catch (InvalidOperationException)
            {
                // this shouldn't really happen if we only propagate functions with all available inputs
            }

            // A node becomes static only if every one of its inputs is static, so static status
            // spreads forward through the graph.
            IsStatic = functionValues.AllStatic;

            CheckSteadyState();
        }

        /// <summary>
        /// Checks if the node is in its steady state. The steady state is the state of the node where
        /// it will no longer be updated, either because it is static, or because the steady state function
        /// judges the new value to be steady with respect to the previous value.
        /// </summary>
        private void CheckSteadyState()
        {
            // A static node with a value is steady at once. Otherwise two consecutive values plus
            // a steady-state function are needed, so the first evaluation is never steady unless
            // the node is static.
            IsSteadyState = Value.HasValue && ( IsStatic || _oldValue.HasValue && _steadyStateFunc != null && _steadyStateFunc(_oldValue.Value,Value.Value));
        }

        /// <summary>
        /// Gets the value of a named constant attached to the node
        /// </summary>
        /// <typeparam name="TC">The type of the constant</typeparam>
        /// <param name="name">The name of the constant</param>
        /// <returns>The constant value</returns>
        public Maybe<TC> GetConstant<TC>(string name)
        {
            // An unknown name gives an empty Maybe. A stored value of the wrong type throws
            // InvalidCastException.
            return _constants.MaybeFirst(c => c.Key == name).Map(v => (TC)v.Value);
        }

        /// <summary>
        /// Casts this node as an input of type TC, such that this node can be fed as an input to another node
        /// </summary>
        /// <typeparam name="TC">The type of the node</typeparam>
        /// <returns>This node cast to an <see cref="IGraphSolverNode{TC}"/></returns>
        public IGraphSolverNode<TC> Cast<TC>()
        {
            // The cast is valid only when TC equals T exactly. Base or derived types are rejected.
            if (typeof(T) != typeof(TC)) throw new ArgumentException();

            return (GraphSolverNode<TC>)(object)this;
        }

        /// <summary>
        /// Sets the value of the node
        /// </summary>
        /// <param name="value">The new value of the node</param>
        public void SetValue(T value)
        {
            // This does not change IsStatic or IsSteadyState; those are recomputed by Traverse and
            // Activate.
            Value = new Maybe<T>(value);
        }

        #endregion
    }
}
