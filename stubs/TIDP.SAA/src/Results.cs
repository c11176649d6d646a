// Stand-in for the status codes and result types of TI's USB-to-SMBus adapter SDK (TIDP.SAA),
// with only the members Calvalin.PMBus.Transport uses.
namespace TIDP.SAA
{
    public enum SAAStatus
    {
        OK,
        E_PMBUS_NACK,
        SAA_PECERR,
        E_INVALID_ADAPTER,
        E_INVALID_ARGUMENT
    }

    public enum LogicLevel
    {
        HIGH,
        LOW
    }

    public interface IAdapterResult
    {
        SAAStatus SAA_Status { get; }
        bool Success { get; }
        string SAA_Status_String { get; }
    }

    public interface IReadByteResult : IAdapterResult
    {
        byte Byte { get; }
    }

    public interface IReadWordResult : IAdapterResult
    {
        byte[] Bytes { get; }
    }

    public interface IReadBlockResult : IAdapterResult
    {
        byte[] Bytes { get; }
    }

    public interface ILogicLevelResult : IAdapterResult
    {
        LogicLevel Level { get; }
    }

    public class AdapterResult : IAdapterResult
    {
        public AdapterResult(SAAStatus status)
        {
            SAA_Status = status;
        }

        public SAAStatus SAA_Status { get; set; }
        public bool Success => SAA_Status == SAAStatus.OK;
        public string SAA_Status_String => SAA_Status.ToString();
    }

    public class ByteData
    {
        public byte Byte;
    }

    public class ByteEncodedResult : AdapterResult, IReadByteResult
    {
        public ByteEncodedResult() : base(SAAStatus.OK)
        {
        }

        public readonly ByteData Data = new ByteData();
        public byte Byte => Data.Byte;
    }

    public class WordData
    {
        public readonly byte[] Bytes = new byte[2];
    }

    /// <summary>
    /// Data.Bytes holds the word low byte first; callers fill it through out arguments.
    /// </summary>
    public class WordEncodedResult : AdapterResult, IReadWordResult
    {
        public WordEncodedResult(bool success) : base(success ? SAAStatus.OK : SAAStatus.E_PMBUS_NACK)
        {
        }

        public readonly WordData Data = new WordData();
        public byte[] Bytes => Data.Bytes;
    }

    public class BlockEncodedResult : AdapterResult, IReadBlockResult
    {
        public BlockEncodedResult(SAAStatus status, byte[] bytes) : base(status)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; }
    }

    public class LogicLevelResult : AdapterResult, ILogicLevelResult
    {
        public LogicLevelResult(SAAStatus status, LogicLevel level) : base(status)
        {
            Level = level;
        }

        public LogicLevel Level { get; }
    }
}
