using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta.Interfaces
{
	/// <summary>
	/// Convenience extension methods.
	/// </summary>
	public static class ProductTypeExtensions
	{
		/// <summary>
		/// Checks if the type is a PoL.
		/// </summary>
		/// <param name="type"> The type to check. </param>
		/// <returns> True if is PoL, false otherwise. </returns>
		public static bool IsPointOfLoad(this ProductType type)
		{
			// Only the three point-of-load kinds count; every other product type, including the
			// LDO and bus converter kinds, returns false.
			return type == ProductType.PointOfLoad || type == ProductType.AnalogPointOfLoad || type == ProductType.GenericPointOfLoad;
		}

		/// <summary>
		/// Checks if the type is a LDO.
		/// </summary>
		/// <param name="type"> The type to check. </param>
		/// <returns> True if is LDO, false otherwise. </returns>
		public static bool IsLdo(this ProductType type)
		{
			// Only the generic LDO kind counts, so any LDO kind added later must be added here as
			// well.
			return type == ProductType.GenericLdo;
		}

		/// <summary>
		/// Checks if the type is a BusCovnerter.
		/// </summary>
		/// <param name="type"> The type to check. </param>
		/// <returns> True if is BusConverter, false otherwise. </returns>
		public static bool IsBusConverter(this ProductType type)
		{
			// Digital, analog and generic bus converter kinds all count here, including the
			// unregulated and switched-capacitance variants.
			return type == ProductType.DigitalIntermediateBusConverter ||
				   type == ProductType.DigitalUnregulatedIntermediateBusConverter ||
				   type == ProductType.DigitalSwitchedCapacitanceConverter ||
				   type == ProductType.FullyRegulatedAnalogIntermediateBusConverter ||
				   type == ProductType.HybridRegulatedAnalogIntermediateBusConverter ||
				   type == ProductType.GenericIntermediateBusConverter;
		}

		/// <summary>
		/// Checks if the type is a PowerInterfaceModule.
		/// </summary>
		/// <param name="type"> The type to check. </param>
		/// <returns> True if is PowerInterfaceModule, false otherwise. </returns>
		public static bool IsPowerInterfaceModule(this ProductType type)
		{
			return type == ProductType.PowerInterfaceModule;
		}
	}
}
