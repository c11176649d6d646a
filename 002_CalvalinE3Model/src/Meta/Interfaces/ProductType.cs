namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// DG library uses this for Use_star_diagram and Use_power_flow.
    /// FDG library uses this for StarDiagram.
    /// </summary>
    public enum ProductType
    {
        /// <summary>
        /// Product categories; per the summary, diagram libraries use this to choose their layouts.
        /// </summary>
        PointOfLoad,
        AnalogPointOfLoad,
        GenericPointOfLoad,
        DigitalIntermediateBusConverter,
        DigitalUnregulatedIntermediateBusConverter,
        DigitalSwitchedCapacitanceConverter,
        FullyRegulatedAnalogIntermediateBusConverter,
        HybridRegulatedAnalogIntermediateBusConverter,
        GenericIntermediateBusConverter,
        PowerInterfaceModule,
        GenericPMBusDevice,
        GenericLdo,
        /// <summary>
        /// Used when the type cannot be determined.
        /// </summary>
        Unknown
    }
}
