using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Calvalin.Util
{
	/// <summary>
	/// Generic graph-style equation solver interface.
	/// 
	/// Nodes can be connected with edges. Each Node's function will be evaluated
	/// as inputs change.
	/// </summary>
	public interface IGraphSolver
	{
		/// <summary>
		/// The steadyState callback compares a node's old and new values. initialValue may be left
		/// empty.
		/// </summary>
		IGraphSolverNode CreateNode<T>([NotNull] string name,
																	 [NotNull] Func<IFunctionValues, T> func,
																	 [NotNull] Func<T, T, bool> steadyState,
																	 [CanBeNull] IDictionary<string, object> constants = null,
																	 Maybe<T> initialValue = default(Maybe<T>));
		void AddEdge(IGraphSolverNode src, IGraphSolverNode dest);
		/// <summary>
		/// maxIterations caps the number of propagation rounds; it defaults to 20.
		/// </summary>
		void Traverse(PropagationMethod method, int maxIterations = 20);
		bool HasInput(IGraphSolverNode node, string inputName);
	}

	public interface IGraphSolverNode
	{
		[NotNull] string Name { get; }

		bool HasValue { get; }
		bool IsSteadyState { get; }
		/// <summary>
		/// Static nodes are those counted by IFunctionValues.AllStatic.
		/// </summary>
		bool IsStatic { get; set; }

		void Activate([NotNull] IFunctionValues functionValues);

		[NotNull]
		Maybe<TC> GetConstant<TC>([NotNull] string name);

		IGraphSolverNode<T1> Cast<T1>();
	}

	public enum PropagationMethod
	{
		OncePerIteration,
		OnInputChanged,
	}

	/// <summary>
	/// Node
	/// </summary>
	/// <typeparam name="T">the node's return type</typeparam>
	public interface IGraphSolverNode<T>
	{
		/// <summary>
		/// Get the last computed result
		/// </summary>
		[NotNull]
		Maybe<T> Value { get; }

		void SetValue([NotNull] T value);
	}
}
