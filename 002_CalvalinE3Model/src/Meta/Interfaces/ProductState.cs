namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Life cycle stage of a product.
    /// </summary>
    public enum ProductState
    {
        Development,
        Production,
        PhaseOut,
        Obsolete,
        /// <summary>
        /// Used when no stage is given.
        /// </summary>
        Undefined,

        // The names of the product definition files (deviceInfo state) and the product index.
        DEVELOPMENT = Development,
        PRODUCTION = Production,
        PHASE_OUT = PhaseOut,
        OBSOLETE = Obsolete,
        UNDEFINED = Undefined,
        InvalidState = Undefined
    }
}
