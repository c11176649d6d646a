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
        Undefined
    }
}
