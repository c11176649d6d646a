namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    ///     Describes a register high and low priority level. ushort for high and short for low to describe the entire user
    ///     accessible range.
    /// </summary>
    public interface IRegisterPriority
    {
        /// <summary>
        ///     The highest priority level.
        /// </summary>
        ushort High { get; }

        /// <summary>
        ///     The lowest priority level.
        /// </summary>
        short Low { get; }
    }
}
