namespace Calvalin.E3.Model.Utils {
    /// <summary>
    /// Value kind a parameter holds, used to choose how it is parsed.
    /// </summary>
    public enum ParameterType {
        String,
        Integer,
        Double,
        Boolean,
        Object,

        // The names the product and load template importers use.
        Int = Integer,
        Bool = Boolean,
        Identity = Object
    }
}
