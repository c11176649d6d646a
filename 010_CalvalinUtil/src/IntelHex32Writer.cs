/*
 * Renders ConfigurationChunks as Intel HEX text. Chunks are ordered by start address and passed
 * through Split(128), each piece becomes a data record addressed by its low 16 bits, and an
 * end-of-file record is always appended.
 */
namespace Calvalin.Util
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System;

    public static class IntelHex32Writer
    {
        public static string Render(IEnumerable<ConfigurationChunk> chunks)
        {
            var records = GetRecords(chunks.OrderBy(x => x.StartAddress).SelectMany(x => x.Split(128)));
            var file = new StringBuilder();
            foreach (var record in records)
            {
                file.Append(record.Render());
            }
            return file.ToString();
        }

        private static IEnumerable<IntelHexRecord> GetRecords(IEnumerable<ConfigurationChunk> chunks)
        {
            // Starts at 0, matching the reader's default, so chunks below 0x10000 need no extended
            // linear address record. A chunk at 0x00012000 first emits one with value 0x0001, then
            // a data record at offset 0x2000.
            var currentUlba = 0u;
            foreach (var chunk in chunks)
            {
                var ulba = (chunk.StartAddress & (uint)0xFFFF0000) >> 16;
                if (currentUlba != ulba)
                {
                    yield return new IntelHexRecord(RecordType.ExtendedLinearAddress, 0, Conv.SerialiseBigEndian(Convert.ToUInt16(ulba)));
                    currentUlba = ulba;
                }
                yield return new IntelHexRecord(RecordType.Data, Convert.ToUInt16(chunk.StartAddress & 0x0000FFFF), chunk.Data);
            }
            yield return new IntelHexRecord(RecordType.EndOfFile, 0, new byte[0]);
        }
    }
}
