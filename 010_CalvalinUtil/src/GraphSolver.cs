namespace Calvalin.Util
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Solves a set of unidirectional directed graphs. Each node takes an input. A setter is used to set the input of the first nodes. Inputs are then named, and functions define outputs as a function of a named input. The graph is solved by propagation.
    /// </summary>
    public class GraphSolver : IGraphSolver
    {
        /// <summary>
        /// Successor lists keyed by source node. A node that only ever appears as a source has no
        /// entry in _inputs and is treated as static.
        /// </summary>
        private readonly IDictionary<IGraphSolverNode, IList<IGraphSolverNode>> _graph = new Dictionary<IGraphSolverNode, IList<IGraphSolverNode>>();
        /// <summary>
        /// Predecessor lists keyed by destination node. Only these keys are activated by iteration
        /// and checked for steady state.
        /// </summary>
        private readonly IDictionary<IGraphSolverNode, IList<IGraphSolverNode>> _inputs = new Dictionary<IGraphSolverNode, IList<IGraphSolverNode>>();

        /// <summary>
        /// Creates a new graph solver node
        /// </summary>
        /// <typeparam name="T">The node type</typeparam>
        /// <param name="name">The node name</param>
        /// <param name="func">The node function</param>
        /// <param name="steadyState">The node steady state function</param>
        /// <param name="constants">The node constants</param>
        /// <param name="initialValue">The node initial value</param>
        /// <returns>The newly created graph solver node</returns>
        public IGraphSolverNode CreateNode<T>(string name, Func<IFunctionValues, T> func, Func<T, T, bool> steadyState, IDictionary<string, object> constants = null, Maybe<T> initialValue = new Maybe<T>())
        {
            return new GraphSolverNode<T>(name, func, steadyState, constants, initialValue);
        }

        /// <summary>
        /// Adds a connection from the src node to the dest node. Any values produced by the src will be fed to the dest.
        /// </summary>
        /// <remarks>
        /// All nodes that do not have connections in the dest position of an AddEdge call are considered 'input' nodes
        /// </remarks>
        /// <param name="src">Source node</param>
        /// <param name="dest">Destination node</param>
        public void AddEdge(IGraphSolverNode src, IGraphSolverNode dest)
        {
            // Repeated AddEdge calls with the same pair are ignored, so no successor or input is
            // ever listed twice.
            if (!_graph.ContainsKey(src))
            {
                _graph[src] = new List<IGraphSolverNode>();
            }

            if (!_graph[src].Contains(dest))
            {
                _graph[src].Add(dest);
            }

            if (!_inputs.ContainsKey(dest))
            {
                _inputs[dest] = new List<IGraphSolverNode>();
            }

            if (!_inputs[dest].Contains(src))
            {
                _inputs[dest].Add(src);
            }
        }

        /// <summary>
        /// Does the given node have an input with the give input name?
        /// </summary>
        /// <param name="node"></param>
        /// <param name="inputName"></param>
        /// <returns></returns>
        public bool HasInput(IGraphSolverNode node, string inputName)
        {
            // Matches the name of the predecessor node, not any constant. False when the node has
            // no incoming edges.
            return _inputs.ContainsKey(node) && _inputs[node].Any(inp => inp.Name.Equals(inputName));
        }

        /// <summary>
        /// Traverses the graph of propagating node values.
        /// </summary>
        /// <param name="method">The propagation method to use</param>
        /// <param name="maxIterations">
        /// Maximum number of iterations of propagation per input. This is to prevent infinite loops and avid issues with traversing the same node too often when traversal scans in a direction that requires re-evaluation of nodes. The number of node activations per propagation (the number of times the traversal process results in a node's function being evaluated) is maxPropagations * numberOfNodesInGraph.
        /// </param>
        public void Traverse(PropagationMethod method, int maxIterations)
        {
            // Flag static nodes (nodes that are only inputs and cannot change their values)
            foreach (var node in _graph.Keys)
            {
                // Must run before propagation. Source-only nodes are marked static so that
                // downstream AllStatic checks can reach steady state.
                node.IsStatic = !_inputs.ContainsKey(node);
            }

            switch (method)
            {
                case PropagationMethod.OncePerIteration:
                    PropagateByIteration(maxIterations);
                    break;
                case PropagationMethod.OnInputChanged:
                    PropagateOnInputChanged(maxIterations);
                    break;
                // An unknown method falls back to iteration.
                default:
                    PropagateByIteration(maxIterations);
                    break;
            }
        }

        /// <summary>
        /// Propagates the graph values by iteration, that is, activates each node continuously until no output value changes.
        /// </summary>
        /// <param name="maxIterations">The maximum number of iterations</param>
        private void PropagateByIteration(int maxIterations)
        {
            // Each pass activates every node that has inputs once. It stops early as soon as all
            // of them are steady, so at most maxIterations passes run.
            for (var i = 0; i < maxIterations; i++)
            {
                if (AllNodesSteadyState())
                {
                    return;
                }

                // Source-only nodes are never activated here; their values come from an initial
                // value or SetValue.
                foreach (var node in _inputs.Keys)
                {
                    ActivateNode(node);
                }
            }
        }

        /// <summary>
        /// Propagates the graph values by node event, that is, activates a node when its inputs change
        /// </summary>
        /// <param name="maxPropagations"></param>
        private void PropagateOnInputChanged(int maxPropagations)
        {
            // keep track of num times we've been activated
            var nodes = _graph.Keys.Concat(_inputs.Keys).Distinct();
            // Counts how many times each node has pushed its value onward. A successor whose count
            // has reached the limit is not queued again, which bounds cycles.
            var nodePropagations = nodes.ToDictionary(n => n, n => 0);

            // sweep nodes until
            // * there are no nodes to be swept or
            // * there are no node activations
            var sweep = new Queue<IGraphSolverNode>(_graph.Keys);
            // The sweep is seeded with every node that has successors, including source-only ones.
            // Activating a source-only node runs it with empty inputs, which marks it static and
            // steady.
            while (sweep.Count > 0 && !AllNodesSteadyState())
            {
                var node = sweep.Dequeue();

                // activate sweep node
                var activated = ActivateNode(node);
                if (activated)
                {
                    // if node has any successors
                    //   increment node propagations
                    //   queue successors that have not reached the propagation limit
                    if (_graph.ContainsKey(node))
                    {
                        // The count is charged to the node that propagated, but the limit is
                        // checked against the successor's count.
                        nodePropagations[node]++;
                        foreach (var successor in _graph[node])
                        {
                            // The Contains check keeps a node from appearing twice in the queue,
                            // so it is evaluated at most once per dequeue.
                            if (nodePropagations[successor] < maxPropagations && !sweep.Contains(successor))
                            {
                                sweep.Enqueue(successor);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activates the given node. Has no effect if the given node's inputs have no values.
        /// </summary>
        /// <param name="node">The node</param>
        /// <returns>True iff the node was activated</returns>
        private bool ActivateNode(IGraphSolverNode node)
        {
            // A node with no incoming edges gets an empty input list. All() over it is true, so
            // the node is still activated.
            var inputs = _inputs.ContainsKey(node) ? _inputs[node] : (IList<IGraphSolverNode>) new IGraphSolverNode[] {};
            // All predecessors must already hold a value. Otherwise functions could read missing
            // inputs.
            if (!inputs.All(inp => inp.HasValue))
            {
                return false;
            }

            var functionValues = new FunctionValues(inputs, node);

            node.Activate(functionValues);

            return true;
        }

        /// <summary>
        /// Checks if all nodes have reached steady state
        /// </summary>
        /// <returns>
        /// True if every node in the graph has reached steady state, false otherwise.
        /// </returns>
        private bool AllNodesSteadyState()
        {
            // Only nodes with inputs are checked. With no edges at all this is true, and nothing
            // propagates.
            return _inputs.Keys.All(n => n.IsSteadyState);
        }

        #region Inner classes

        /// <summary>
        /// Implements the interface for retrieving values from nodes that are inputs to the current node
        /// </summary>
        private class FunctionValues : IFunctionValues
        {
            private readonly IEnumerable<IGraphSolverNode> _inputs;
            private readonly IGraphSolverNode _node;

            /// <summary>
            /// Public constructor; Initialises the input nodes and the node that owns the function.
            /// </summary>
            /// <param name="inputs">The input nodes</param>
            /// <param name="solverNode">The running node that owns the function</param>
            public FunctionValues(IEnumerable<IGraphSolverNode> inputs, IGraphSolverNode solverNode)
            {
                _inputs = inputs;
                _node = solverNode;
            }

            /// <summary>
            /// True if all the inputs to the node are static, false otherwise
            /// </summary>
            public bool AllStatic
            {
                get { return _inputs.All(inp => inp.IsStatic); }
            }

            /// <summary>
            /// True if this node has no inputs, false otherwise
            /// </summary>
            public bool IsEmpty
            {
                get { return _inputs.IsEmpty(); }
            }

            /// <summary>
            /// Gets the only (or the first) input (or constant) with a particular name
            /// </summary>
            /// <typeparam name="T">Type of the input</typeparam>
            /// <param name="name">The name of the input to retrieve</param>
            /// <returns>The single value</returns>
            public T Single<T>(string name)
            {
                // MaybeSingle means a same-named input takes precedence over a constant of that
                // name. The constant is used only when no input matches.
                var input = _inputs.MaybeSingle(inp => inp.Name == name);
                var inputValue = input.Bind(inp => inp.Cast<T>().Value);
                return inputValue.Coalesce(_node.GetConstant<T>(name)).Value;
            }

            /// <summary>
            /// Gets all inputs (and constants) with a particular name
            /// </summary>
            /// <typeparam name="T">Type of the inputs</typeparam>
            /// <param name="name">The name of the inputs to retrieve</param>
            /// <returns>A collection of all values with <paramref name="name"/> as the name</returns>
            public IEnumerable<T> All<T>(string name)
            {
                // Collects every same-named input followed by any matching constant. An empty
                // result throws, and Activate catches that exception and leaves the node's value
                // unchanged.
                var all = _inputs.Where(inp => inp.Name == name).SelectMany(inp => inp.Cast<T>().Value).Concat(_node.GetConstant<T>(name)).ToArray();

                if (all.IsEmpty())
                {
                    throw new InvalidOperationException("Node " + _node.Name + " does not contain any inputs with name " + name);
                }

                return all;
            }

            /// <summary>
            /// Get the first and only input with type T
            /// </summary>
            /// <typeparam name="T">The type of the input to retrieve</typeparam>
            /// <returns>The first value</returns>
            public T First<T>()
            {
                // Ignores names and uses the first input in edge-insertion order. It throws if
                // there are no inputs.
                return _inputs.First().Cast<T>().Value.Value;
            }
        }

        #endregion
    }
}
