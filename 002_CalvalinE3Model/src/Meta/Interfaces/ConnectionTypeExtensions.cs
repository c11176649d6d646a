using System;

namespace Calvalin.E3.Model.Meta.Interfaces
{
	/// <summary>
	/// Convenience extension methods.
	/// </summary>
	public static class ConnectionTypeExtensions
	{
		/// <summary>
		/// Gets the <see cref="SocketType"/> of the source
		/// for the specified <see cref="ConnectionType"/>.
		/// </summary>
		/// <param name="type"> The connnection type. </param>
		/// <returns> The socket type of the source. </returns>
		public static SocketType GetSourceType(this ConnectionType type)
		{
			// Must stay the mirror of GetSinkType; a connection type added without a case here
			// throws rather than falling back to a default socket.
			switch (type)
			{
			case ConnectionType.Power:
				return SocketType.PowerOutput;
			case ConnectionType.PMBus:
				return SocketType.PMBusMaster;
			case ConnectionType.GCB:
				// GCB has a single socket type that acts as both source and sink, so both ends of
				// a GCB connection use the same type.
				return SocketType.GCB;
			case ConnectionType.Logic:
				return SocketType.LogicOutput;
			default:
				throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// Gets the <see cref="SocketType"/> of the sink
		/// for the specified <see cref="ConnectionType"/>.
		/// </summary>
		/// <param name="type"> The connnection type. </param>
		/// <returns> The socket type of the sink. </returns>
		public static SocketType GetSinkType(this ConnectionType type)
		{
			// Must stay the mirror of GetSourceType; an unlisted connection type throws.
			switch (type)
			{
			case ConnectionType.Power:
				return SocketType.PowerInput;
			case ConnectionType.PMBus:
				return SocketType.PMBusSlave;
			case ConnectionType.GCB:
				return SocketType.GCB;
			case ConnectionType.Logic:
				return SocketType.LogicInput;
			default:
				throw new ArgumentOutOfRangeException("type");
			}
		}
	}
}
