namespace Calvalin.E3.Model.Utils {
    /// <summary>
    /// Bus transaction shape used to read or write a register, including the alert mask transfer.
    /// </summary>
    public enum TransferType {
        SendByte,
        WriteByte,
        WriteWord,
        WriteBlock,
        ReadByte,
        ReadWord,
        ReadBlock,
        ReadWriteByte,
        ReadWriteWord,
        ReadWriteBlock,
        ProcessCall,
        BlockProcessCall,
        SmbAlertMask,
        /// <summary>
        /// Read only, of a size the register class does not fix.
        /// </summary>
        Read
    }
}
