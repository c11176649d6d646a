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
        Unknown,

        // The names of the product definition files (deviceInfo type) and the product index.
        POL = PointOfLoad,
        POL_AN = AnalogPointOfLoad,
        POL_GENERIC = GenericPointOfLoad,
        IBC_DI = DigitalIntermediateBusConverter,
        IBC_DI_UNREG = DigitalUnregulatedIntermediateBusConverter,
        IBC_DI_SCC = DigitalSwitchedCapacitanceConverter,
        IBC_AN_FR = FullyRegulatedAnalogIntermediateBusConverter,
        IBC_AN_HR = HybridRegulatedAnalogIntermediateBusConverter,
        IBC_GENERIC = GenericIntermediateBusConverter,
        PIM = PowerInterfaceModule,
        GENERIC = GenericPMBusDevice,
        LDO_GENERIC = GenericLdo,
        LdoVrm = GenericLdo,
        UNKNOWN = Unknown,
        InvalidType = Unknown
    }
}
