using System;

namespace Calvalin.E3.Model.Meta.Interfaces
{
	/// <summary>
	/// Convenience extension methods.
	/// </summary>
	public static class SocketTypeExtensions
	{
		/// <summary>
		/// Gets the arity for the given <see cref="SocketType"/>.
		/// </summary>
		/// <param name="type"> The socket type. </param>
		/// <returns> The arity. </returns>
		public static Arity GetArity(this SocketType type)
		{
			// Outputs and bus masters take one link and inputs and slaves take many, so one output
			// feeds many inputs, never the reverse.
			switch (type)
			{
			case SocketType.PowerInput:
				return Arity.Many;
			case SocketType.PowerOutput:
				return Arity.One;
			case SocketType.PMBusMaster:
				return Arity.One;
			case SocketType.PMBusSlave:
				return Arity.Many;
			case SocketType.GCB:
				// GCB is Many because the same socket type serves both ends of the connection.
				return Arity.Many;
			case SocketType.LogicOutput:
				return Arity.One;
			case SocketType.LogicInput:
				return Arity.Many;
			default:
				throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// Checks if the socket is a source.
		/// </summary>
		/// <param name="type"> The type to check. </param>
		/// <returns> True if it's source, false otherwise. </returns>
		public static bool IsSource(this SocketType type)
		{
			// GCB is listed here and in IsSink, so it is the only socket type that is both a
			// source and a sink.
			switch (type)
			{
			case SocketType.PowerOutput:
			case SocketType.PMBusMaster:
			case SocketType.GCB:
			case SocketType.LogicOutput:
				return true;
			case SocketType.PowerInput:
			case SocketType.PMBusSlave:
			case SocketType.LogicInput:
				return false;
			default:
				throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// Checks if the socket is a sink.
		/// </summary>
		/// <param name="type"> The type to check. </param>
		/// <returns> True if it's sink, false otherwise. </returns>
		public static bool IsSink(this SocketType type)
		{
			// Together with IsSource this covers every socket type; any type added must appear in
			// both switches, or it throws.
			switch (type)
			{
			case SocketType.PowerInput:
			case SocketType.PMBusSlave:
			case SocketType.GCB:
			case SocketType.LogicInput:
				return true;
			case SocketType.PowerOutput:
			case SocketType.PMBusMaster:
			case SocketType.LogicOutput:
				return false;
			default:
				throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// Gets the connection type for the given sockets type.
		/// </summary>
		/// <param name="type"> The type of the socket. </param>
		/// <returns> The connection type. </returns>
		public static ConnectionType GetConnectionType(this SocketType type)
		{
			// Paired socket types map back to the connection type whose GetSourceType and
			// GetSinkType produce them.
			switch (type)
			{
			case SocketType.PowerInput:
			case SocketType.PowerOutput:
				return ConnectionType.Power;
			case SocketType.PMBusMaster:
			case SocketType.PMBusSlave:
				return ConnectionType.PMBus;
			case SocketType.GCB:
				return ConnectionType.GCB;
			case SocketType.LogicOutput:
			case SocketType.LogicInput:
				return ConnectionType.Logic;
			default:
				throw new ArgumentOutOfRangeException("type");
			}
		}
	}
}
