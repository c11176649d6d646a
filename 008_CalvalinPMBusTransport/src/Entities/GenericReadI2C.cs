namespace Calvalin.PMBus.Transport.Entities
{
    /// <summary>
    /// With hasCommand false, both sizes null select this entry; GetProtocol never yields that pair
    /// from a read size alone.
    /// </summary>
    public class GenericReadI2C : SMBusProtocol
    {
        public override string Name { get { return "Generic Read I2C (ext)"; } }
        public override string SmbsName { get { return "_I2C_READ"; } }

        // Extended command codes therefore not used

        public override bool HasCommandByte { get { return false;} }

        // DATA_SIZE - Number of bytes to be read

        public override int? TransmitDataSize { get { return null; } }

        // RECEIVE_DATASIZE - Number of bytes to be read

        public override int? ReceiveDataSize { get { return null; } }
    }
}
