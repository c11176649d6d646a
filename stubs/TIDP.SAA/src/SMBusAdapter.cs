// Stand-in for SMBusAdapter of TI's USB-to-SMBus adapter SDK (TIDP.SAA): one adapter, whose
// transactions go to the devices of the simulated bus. A device keeps what is written to a register
// (bytes in wire order: a word low byte first, a block with its length byte) and answers reads from
// it; an address without a device NACKs; a process call answers the one's complement of its input.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TIDP.SAA
{
    public class SMBusAdapter
    {
        public enum BusSpeed
        {
            SPEED_100kHz,
            SPEED_400kHz
        }

        /// <summary>
        /// The SDK's resistor values are assigned to and from the caller's own enum, so they are
        /// kept as the caller gives them.
        /// </summary>
        public class PullupValues
        {
            public dynamic Alert { get; set; }
            public dynamic Clock { get; set; }
            public dynamic Data { get; set; }
            public bool Is_Default { get; set; }
        }

        private readonly SimulatedBus _bus;
        private readonly int _adapterNo;

        internal bool Pec;
        internal BusSpeed? Speed;
        internal PullupValues PullUps;
        internal readonly Dictionary<int, bool> Pins = new Dictionary<int, bool>();

        internal SMBusAdapter(SimulatedBus bus, int adapterNo)
        {
            _bus = bus;
            _adapterNo = adapterNo;
        }

        /// <summary>The simulated adapter has no USB-to-GPIO driver, so it cannot save to NVM.</summary>
        public object Driver_USB2GPIO => null;

        public PullupValues Get_Pull_Ups() => PullUps;

        public BusSpeed? Get_Bus_Speed() => Speed;

        public SAAStatus Save_Setting_To_NVM() => SAAStatus.E_INVALID_ARGUMENT;

        private SAAStatus Write(byte addr, string register, params byte[] wire)
        {
            var regs = _bus.Device(_adapterNo, addr);
            if (regs == null) return SAAStatus.E_PMBUS_NACK;
            _bus.Write(regs, register, wire);
            return SAAStatus.OK;
        }

        private SAAStatus Read(byte addr, string register, int length, out byte[] wire)
        {
            var regs = _bus.Device(_adapterNo, addr);
            wire = new byte[length];
            if (regs == null) return SAAStatus.E_PMBUS_NACK;
            wire = SimulatedBus.Read(regs, register, length);
            return SAAStatus.OK;
        }

        private byte[] ReadBlock(byte addr, byte cmd, out SAAStatus status)
        {
            status = Read(addr, SimulatedBus.Register(cmd), 1, out var len);
            if (status != SAAStatus.OK) return new byte[0];
            status = Read(addr, SimulatedBus.Register(cmd), 1 + len[0], out var wire);
            return wire.Skip(1).ToArray();
        }

        private static byte[] Complement(IEnumerable<byte> data) => data.Select(b => (byte) ~b).ToArray();

        public SAAStatus Send_Byte(byte addr, byte cmd) =>
            _bus.Device(_adapterNo, addr) == null ? SAAStatus.E_PMBUS_NACK : SAAStatus.OK;

        public SAAStatus Write_Byte(byte addr, byte cmd, byte data) =>
            Write(addr, SimulatedBus.Register(cmd), data);

        public SAAStatus Write_Word(byte addr, byte cmd, byte hi, byte lo) =>
            Write(addr, SimulatedBus.Register(cmd), lo, hi);

        public SAAStatus Write_Block(byte addr, byte cmd, int len, byte[] data) =>
            Write(addr, SimulatedBus.Register(cmd), new[] {(byte) len}.Concat(data.Take(len)).ToArray());

        public IReadByteResult Read_Byte(byte addr, byte cmd)
        {
            var result = new ByteEncodedResult();
            result.SAA_Status = Read(addr, SimulatedBus.Register(cmd), 1, out var wire);
            result.Data.Byte = wire[0];
            return result;
        }

        public SAAStatus Read_Word(byte addr, byte cmd, out byte hi, out byte lo)
        {
            var status = Read(addr, SimulatedBus.Register(cmd), 2, out var wire);
            lo = wire[0];
            hi = wire[1];
            return status;
        }

        public IReadBlockResult Read_Block(byte addr, byte cmd)
        {
            var data = ReadBlock(addr, cmd, out var status);
            return new BlockEncodedResult(status, data);
        }

        public SAAStatus Process_Call(byte addr, byte cmd, byte hi, byte lo, out byte rhi, out byte rlo)
        {
            var status = Write_Word(addr, cmd, hi, lo);
            var ok = status == SAAStatus.OK;
            rhi = ok ? (byte) ~hi : (byte) 0;
            rlo = ok ? (byte) ~lo : (byte) 0;
            return status;
        }

        public IReadBlockResult Block_Write_Block_Read_Process_Call(byte addr, byte cmd, byte[] data)
        {
            var status = Write_Block(addr, cmd, data.Length, data);
            return new BlockEncodedResult(status, status == SAAStatus.OK ? Complement(data) : new byte[0]);
        }

        /// <summary>
        /// Whether a frame's payload is an extended command (first byte FE or FF, PEC on), which
        /// addresses the register [extension]+command and ends in a PEC; a plain I2C frame addresses
        /// the register of its first byte.
        /// </summary>
        private bool IsExtended(IList<byte> payload) =>
            Pec && payload.Count >= 2 && (payload[0] == 0xFE || payload[0] == 0xFF);

        /// <summary>tx[0] is the address shifted left with the write bit clear.</summary>
        public SAAStatus I2C_Write_Generic(byte[] tx)
        {
            var addr = (byte) (tx[0] >> 1);
            if (_bus.Device(_adapterNo, addr) == null) return SAAStatus.E_PMBUS_NACK;
            var payload = tx.Skip(1).ToList();
            if (IsExtended(payload))
            {
                if (SimulatedBus.Pec(tx.Take(tx.Length - 1)) != tx[tx.Length - 1]) return SAAStatus.SAA_PECERR;
                var data = payload.Skip(2).Take(payload.Count - 3).ToArray();
                // An extended send (code only, no data) stores nothing.
                return data.Length == 0 ? SAAStatus.OK : Write(addr, SimulatedBus.Register(payload[0], payload[1]), data);
            }
            return payload.Count == 0 ? SAAStatus.OK : Write(addr, SimulatedBus.Register(payload[0]), payload.Skip(1).ToArray());
        }

        /// <summary>
        /// Writes txLen bytes of tx, then reads rxLen bytes from rxAddr (the address shifted left with
        /// the read bit set); an extended read ends in the PEC of the whole exchange.
        /// </summary>
        public SAAStatus I2C_Read_Generic(int txLen, byte[] tx, byte rxAddr, int rxLen, ref byte[] rx)
        {
            var addr = (byte) (tx[0] >> 1);
            if (rx == null || rx.Length < rxLen) rx = new byte[rxLen];
            if (_bus.Device(_adapterNo, addr) == null || rxAddr >> 1 != addr) return SAAStatus.E_PMBUS_NACK;
            var payload = tx.Skip(1).Take(txLen - 1).ToList();
            var extended = IsExtended(payload);
            var register = extended ? SimulatedBus.Register(payload[0], payload[1])
                : SimulatedBus.Register(payload.Take(1).ToArray());
            var dataLen = extended ? rxLen - 1 : rxLen;
            Read(addr, register, dataLen, out var data);
            Array.Copy(data, rx, dataLen);
            if (extended)
                rx[dataLen] = SimulatedBus.Pec(tx.Take(txLen).Concat(new[] {rxAddr}).Concat(data));
            return SAAStatus.OK;
        }

        public IReadBlockResult I2C_Read_Generic(int txLen, byte[] tx, byte rxAddr, int rxLen)
        {
            var rx = new byte[rxLen];
            var status = I2C_Read_Generic(txLen, tx, rxAddr, rxLen, ref rx);
            return new BlockEncodedResult(status, rx);
        }
    }
}
