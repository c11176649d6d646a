using Calvalin.Util;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.PMBus.Transport.Entities
{
    /// <summary>
    /// Extensions methods for the SMBusTransactionType enum to determine what data will appear in the tx/rx packets
    /// </summary>
    public static class SMBusTransactionTypeExtensions
    {
        /// <summary>
        /// Gets whether the transaction type issues a block read sequence where the size is determined by the PMBus senser
        /// </summary>
        public static bool ReadsBlock(this ISMBusProtocol type) => !type.ReceiveDataSize.HasValue;
        /// <summary>
        /// Gets whether the transaction type issues a block write sequence where the size is determined by the driver
        /// </summary>
        public static bool WritesBlock(this ISMBusProtocol type) => !type.TransmitDataSize.HasValue;
        /// <summary>
        /// Gets a string describing the data direction of the tx/rx packets where a two way transfer is given as read/write
        /// </summary>
        public static string DirectionDescription(this ISMBusProtocol type)
        {
            // Null sizes differ from 0, so block protocols count as reading or writing in both
            // directions.
            var result = new List<string>();
            if (type.ReceiveDataSize != 0)
                result.Add("Read");
            if (type.TransmitDataSize != 0)
                result.Add("Write");

            // Falls back to "-" only when neither size differs from zero.
            return result.Any() ? StringExtensions.Join("/", result) : "-";
        }
    }
}
