namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    ///     Returns interface to inform if broadcasts are possible and the field names used.
    /// </summary>
    public interface IOperationBroadcastMethod
    {
        /// <summary>
        ///     Returns field names used for the operation register.
        /// </summary>
        string OperationFieldName { get; }

        /// <summary>
        ///     Returns field names used for the margin register.
        /// </summary>
        string MarginFieldName { get; }

        /// <summary>
        ///     Returns true if we broadcast the operation register
        /// </summary>
        bool BroadcastsOperation { get; }

        /// <summary>
        ///     Returns true if we broadcast the margin register
        /// </summary>
        bool BroadcastsMargin { get; }
    }
}
