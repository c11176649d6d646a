/*
 * Reads Intel HEX text into ConfigurationChunks, one per data record. All lines are parsed and
 * checksum-checked first, and then the records are walked in order. Extended linear address
 * records set the upper 16 bits applied to later data offsets, and an end-of-file record must come
 * last. Segment and start address records are rejected with NotImplementedException.
 */
namespace Calvalin.Util
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System;

    public static class IntelHex32Reader
    {
        public static IList<ConfigurationChunk> Parse(StreamReader reader)
        {
            var records = ParseRecords(reader);
            var chunks = new List<ConfigurationChunk>();
            // Holds the upper address bits from the latest extended linear address record and
            // stays 0 until one appears. For example, data 00 01 gives 0x10000, so a data offset
            // of 0x2000 maps to 0x12000.
            uint ulba = 0;
            var complete = false;

            foreach (var record in records)
            {
                // Any record after end-of-file, or a file without one, throws FormatException.
                if (complete)
                    throw new FormatException();

                switch (record.Type)
                {
                    case RecordType.Data:
                        chunks.Add(new ConfigurationChunk(ulba | record.Offset, record.Data.ToArray()));
                        break;
                    case RecordType.EndOfFile:
                        complete = true;
                        break;
                    case RecordType.ExtendedSegmentAddress:
                        throw new NotImplementedException("Intel Hex Extended Segment Address Record");
                    case RecordType.StartSegmentAddress:
                        throw new NotImplementedException("Intel Hex Start Segment Address Record");
                    case RecordType.ExtendedLinearAddress:
                        if (record.Data.Count != 2)
                            throw new FormatException();
                        ulba = Convert.ToUInt32(Conv.UnserialiseBigEndianUInt16(record.Data)) << 16;
                        break;
                    case RecordType.StartLinearAddress:
                        throw new NotImplementedException("Intel Hex Start Linear Address Record");
                    default:
                        // Enum.ToObject accepts undefined type bytes, so unknown record types
                        // arrive here.
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (!complete)
                throw new FormatException();

            return chunks;
        }

        private static List<IntelHexRecord> ParseRecords(StreamReader reader)
        {
            var records = new List<IntelHexRecord>();
            while (true)
            {
                var line = reader.ReadLine();
                if (line == null)
                    break;
                // Blank or whitespace-only lines are skipped, so line[0] in ParseRecord always
                // exists.
                if (string.IsNullOrWhiteSpace(line))
                    continue;

                records.Add(ParseRecord(line));
            }
            return records;
        }

        private static IntelHexRecord ParseRecord(string line)
        {
            if (line[0] != ':')
                throw new FormatException();

            var count = Conv.ParseHexByte(line.Substring(1, 2));
            var offset = Conv.UnserialiseBigEndianUInt16(Conv.ParseHexBytes(line.Substring(3, 4)));
            var type = (RecordType)Enum.ToObject(typeof(RecordType), Conv.ParseHexByte(line.Substring(7, 2)));
            var data = count == 0 ? new byte[] { } : Conv.ParseHexBytes(line.Substring(9, count * 2));
            // The low byte of the byte sum is two's-complemented and compared with the checksum
            // field. For bytes 02 00 00 04 00 01 the sum is 7, so the expected checksum is (256 -
            // 7) & 0xff = 0xF9.
            var chksum = Conv.ParseHexBytes(Conv.ToString(line.Slice(1, -2))).Sum(x => Convert.ToInt32(x));
            chksum = (256 - (chksum & 0xff)) & 0xff;
            if (chksum != Conv.ParseHexByte(line.Substring(9 + count * 2, 2)))
                throw new FormatException();
            return new IntelHexRecord(type, offset, data);
        }
    }
}
