/*
 * Wraps an SMBus adapter object from the SAA library and exposes typed SMBus transactions along
 * with adapter settings. Plain transactions go straight to the library's own calls. The overloads
 * that take an extension code instead build raw I2C frames: the 7-bit address shifted left (plus 1
 * for reads), the extension byte, the command byte, and any data. Writes append a PEC computed by
 * CalculatePec. Reads fold the whole exchange, received PEC included, into the same CRC and
 * replace the status with SAA_PECERR when the result is not zero. Pull-up, bus speed and NVM calls
 * read or save adapter settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Calvalin.PMBus.Transport.Errors;
using TIDP.SAA;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.Util;

namespace Calvalin.PMBus.Transport.HWAdapters
{
    class TIBusAdapterFacade
    {
        private readonly SMBusAdapter _adapter;
        /// <summary>
        /// Obtains the adapter for adapterNo by invoking the non-public instance method Adapter on
        /// tiBusAdapters through reflection.
        /// </summary>
        public TIBusAdapterFacade(TIBusAdapters tiBusAdapters, int adapterNo)
        {
            var type = tiBusAdapters.GetType();
            _adapter = (SMBusAdapter)type.InvokeMember("Adapter",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null,
                tiBusAdapters, new object[] { adapterNo });
        }

        public IAdapterResult SendByte(byte addr, byte cmdCode)
        {
            return new AdapterResult(_adapter.Send_Byte(addr, cmdCode));
        }

        public IAdapterResult WriteByte(byte addr, byte cmdCode, byte dataByte)
        {
            return new AdapterResult(_adapter.Write_Byte(addr, cmdCode, dataByte));
        }

        public IAdapterResult WriteWord(byte addr, byte cmdCode, byte[] data)
        {
            // Passes data[1] before data[0]; with MakeWriteWord's {hi, lo} layout, that hands over
            // lo first.
            return new AdapterResult(_adapter.Write_Word(addr, cmdCode, data[1], data[0]));
        }

        public IAdapterResult WriteBlock(byte addr, byte cmdCode, int len, byte[] data)
        {
            return new AdapterResult(_adapter.Write_Block(addr, cmdCode, len, data));
        }

        public IReadByteResult ReadByte(byte addr, byte cmdCode)
        {
            return _adapter.Read_Byte(addr, cmdCode);
        }

        public IReadWordResult ReadWord(byte addr, byte cmdCode)
        {
            var result = new WordEncodedResult(true);
            var data = result.Data;
            // The library writes the two received bytes in place into Bytes[1] and Bytes[0] of the
            // result's Data, and its return value becomes SAA_Status.
            result.SAA_Status = _adapter.Read_Word(addr, cmdCode, out data.Bytes[1], out data.Bytes[0]);
            return result;
        }

        public IReadBlockResult ReadBlock(byte addr, byte cmdCode)
        {
            return _adapter.Read_Block(addr, cmdCode);
        }

        public IReadWordResult ProcessCall(byte addr, byte cmdCode, byte[] data)
        {
            var result = new WordEncodedResult(true);
            var reply = result.Data;
            // Sends data[1] then data[0] as the word and receives the reply word the same way, in
            // place.
            result.SAA_Status = _adapter.Process_Call(addr, cmdCode, data[1], data[0], out reply.Bytes[1], out reply.Bytes[0]);
            return result;
        }

        public IReadBlockResult BlockProcessCall(byte addr, byte cmdCode, byte[] data)
        {
            return _adapter.Block_Write_Block_Read_Process_Call(addr, cmdCode, data);
        }

        public SAAStatus WriteByte(byte addr, byte extCode, byte cmdCode, byte dataByte)
        {
            // Frame layout: write address, extension, command, data byte, then PEC over the first
            // four bytes; for addr 0x40 the frame starts with 0x80.
            var data = new[] { (byte)(addr << 1), extCode, cmdCode, dataByte, (byte)0 };
            CalculatePec(ref data[4], data.Take(4));
            return _adapter.I2C_Write_Generic(data);
        }

        public SAAStatus WriteWord(byte addr, byte extCode, byte cmdCode, byte[] data)
        {
            // Same layout as the byte write, but data[0] and data[1] are sent in index order and
            // the PEC covers the first five bytes.
            var txData = new[] { (byte)(addr << 1), extCode, cmdCode, data[0], data[1], (byte)0 };
            CalculatePec(ref txData[5], txData.Take(5));
            return _adapter.I2C_Write_Generic(txData);

        }

        public SAAStatus WriteBlock(byte addr, byte extCode, byte cmdCode, byte[] data)
        {
            // Frame layout: address, extension, command, count byte, payload, then a PEC over
            // everything before it, so a three-byte payload gives an eight-byte frame.
            var txData = new List<byte> { (byte)(addr << 1), extCode, cmdCode, (byte)data.Length };
            txData.AddRange(data);
            byte pec = 0;
            CalculatePec(ref pec, txData);
            txData.Add(pec);
            return _adapter.I2C_Write_Generic(txData.ToArray());
        }


        public IReadByteResult ReadByte(byte addr, byte extCode, byte cmdCode)
        {
            var result = new ByteEncodedResult();

            var rxData = new byte[2];
            var txData = new[] {(byte) (addr << 1), extCode, cmdCode};
            // The read address is the write address with bit 0 set (0x40 gives 0x81); the SMBus
            // PEC covers this byte too, so it is folded in below.
            var rxSlaveAddr = (byte) ((addr << 1) + 1);
            // Requests two bytes: the data byte and the device's PEC.
            result.SAA_Status = _adapter.I2C_Read_Generic(3, txData, rxSlaveAddr, 2, ref rxData);
            
            result.Data.Byte = rxData[0];

            // Running the CRC over the whole exchange, including the received PEC, leaves 0 when
            // the two agree; any other value marks a PEC error and overrides the transfer status.
            var pec = (byte)0;
            CalculatePec(ref pec, txData);
            CalculatePec(ref pec, rxSlaveAddr);
            CalculatePec(ref pec, rxData);
            if (pec != 0)
            {
                result.SAA_Status = SAAStatus.SAA_PECERR;
            }

            return result;
        }

        public IReadWordResult ReadWord(byte addr, byte extCode, byte cmdCode)
        {
            var result = new WordEncodedResult(true);

            // Three bytes: two data bytes in received order, then the PEC.
            var rxData = new byte[3];
            var txData = new[] { (byte)(addr << 1), extCode, cmdCode };
            var rxSlaveAddr = (byte)((addr << 1) + 1);
            result.SAA_Status = _adapter.I2C_Read_Generic(3, txData, rxSlaveAddr, 3, ref rxData);

            result.Bytes[0] = rxData[0];
            result.Bytes[1] = rxData[1];

            var pec = (byte)0;
            CalculatePec(ref pec, txData);
            CalculatePec(ref pec, rxSlaveAddr);
            CalculatePec(ref pec, rxData);
            if (pec != 0)
            {
                result.SAA_Status = SAAStatus.SAA_PECERR;
            }

            return result;
        }

        public IReadBlockResult ReadBlock(byte addr, byte extCode, byte cmdCode, int sizeHint)
        {
            // The buffer holds the count byte, sizeHint data bytes and the PEC. A hint of 4 reads
            // 6 bytes, and Data comes from indices 1 to 4.
            var rxData = new byte[sizeHint + 2];
            var txData = new[] {(byte) (addr << 1), extCode, cmdCode};
            var rxSlaveAddr = (byte) ((addr << 1) + 1);

            var result = new BlockEncodedResult(
                _adapter.I2C_Read_Generic(3, txData, rxSlaveAddr, sizeHint + 2, ref rxData), rxData.Skip(1).Take(sizeHint).ToArray());

            var pec = (byte) 0;
            CalculatePec(ref pec, txData);
            CalculatePec(ref pec, rxSlaveAddr);
            // The CRC runs over the whole buffer, count byte and received PEC included.
            CalculatePec(ref pec, rxData);
            if (pec != 0)
            {
                result.SAA_Status = SAAStatus.SAA_PECERR;
            }

            return result;
        }

        public SAAStatus ExtSendWord(byte addr, byte[] data)
        {
            // Frame layout: address byte, the two data bytes, and a PEC over those three, with no
            // command or extension byte.
            var txData = new[] {(byte) (addr << 1), data[0], data[1], (byte) 0};
            CalculatePec(ref txData[3], txData.Take(3));
            return _adapter.I2C_Write_Generic(txData);

        }

        public IReadBlockResult GenericReadI2C(byte addr, byte[] data, int sizeHint)
        {
            // Raw read with no PEC check: the address byte is prepended to data, and sizeHint
            // bytes are requested from the read address.
            var preFixedData = new byte[1 + data.Length];
            preFixedData[0] = (byte)(addr << 1);
            Buffer.BlockCopy(data, 0, preFixedData, 1, data.Length);
            var rxSlaveAddr = (byte)((addr << 1) + 1);

            return _adapter.I2C_Read_Generic(preFixedData.Length, preFixedData, rxSlaveAddr, sizeHint);
        }

        public SAAStatus GenericWriteI2C(byte addr, byte[] data)
        {
            // Raw write of the address byte followed by data; no PEC is added.
            var txData = new byte[1 + data.Length];
            txData[0] = (byte)(addr << 1);
            Buffer.BlockCopy(data, 0, txData, 1, data.Length);

            return _adapter.I2C_Write_Generic(txData);
        }

        internal Maybe<bool> HasDefaultPullUpSettings()
        {
            var hasDefaultPullups = _adapter.Get_Pull_Ups();

            // Returns an empty Maybe when the adapter reports no pull-up information.
            if (hasDefaultPullups != null)
                return new Maybe<bool>(hasDefaultPullups.Is_Default);
            return new Maybe<bool>();
        }

        internal PullUpResistorSettings GetPullUpSettings()
        {
            var pullups = _adapter.Get_Pull_Ups();
            // Without adapter data, every field keeps its Unknown default.
            if (pullups == null)
                return new PullUpResistorSettings();
            return new PullUpResistorSettings()
                       {
                           Alert = pullups.Alert,
                           Clk = pullups.Clock,
                           Data = pullups.Data
                       };
        }

        internal Interfaces.BusSpeed GetBusSpeed()
        {
            var speed = _adapter.Get_Bus_Speed();
            // Only the 100 kHz and 400 kHz library values map to a speed; null and any other value
            // give Unknown.
            if (speed == null)
                return BusSpeed.Unknown;

            switch (speed)
            {
                case SMBusAdapter.BusSpeed.SPEED_100kHz:
                    return BusSpeed.Speed100kHz;
                case SMBusAdapter.BusSpeed.SPEED_400kHz:
                    return BusSpeed.Speed400kHz;
            }

            return BusSpeed.Unknown;
        }

        internal SAAStatus SaveToNvm()
        {
            return _adapter.Save_Setting_To_NVM();
        }

        internal bool CanStoreToNvm => _adapter.Driver_USB2GPIO != null;

        /// <summary>
        /// http://infocenter.arm.com/help/index.jsp?topic=/com.arm.doc.ddi0337f/CEGFFHAC.html
        /// with P = x8+x2+x1+1
        /// </summary>
        private static void CalculatePec(ref byte crc, byte d)
        {
            // One table-free CRC step: XOR the byte in, then derive the new value by shifts.
            // Starting from 0, the byte 0x01 gives 0x07 and 0x80 gives 0x89.
            var @byte = crc ^ d;
            var i = @byte ^ (@byte >> 6) ^ (@byte >> 7);
            crc = (byte) (i ^ (i << 1) ^ (i << 2));
        }


        private static void CalculatePec(ref byte crc, IEnumerable<byte> data)
        {
            // Feeds the bytes in order into crc, so calls can be chained across frame parts, as
            // the read methods do.
            foreach (var datum in data)
            {
                CalculatePec(ref crc, datum);
            }
        }
    }
}
