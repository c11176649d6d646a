/*
 * Keeps one instance of each listed SMBus protocol type and maps a command flag plus read and
 * write byte counts onto one of them: GetProtocol first normalises the counts, then searches the
 * list in order.
 */
using Calvalin.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.PMBus.Transport.Entities
{
    public static class SMBusProtocolUtils
    {
        public static readonly List<ISMBusProtocol> All = new List<ISMBusProtocol>()
        {
            // Byte
            new QuickCommand(),
            new SendByte(), new ReceiveByte(),
            new WriteByte(), new WriteWord(),
            new ReadByte(), new ReadWord(),
            // Block
            new ProcessCall(), new ReadBlock(), new WriteBlock(), new BlockProcessCall(),
            // Extended Command Code
            new ExtSendWord(),
            // Generic I2C
            new GenericReadI2C(), new GenericWriteI2C()
        };

        public static Maybe<ISMBusProtocol> GetProtocol(bool hasCommand, int? readSize, int? writeSize)
        {
            // The 2 and 2 pair is kept as is so it can match the process call; the next branch
            // would otherwise clear it to null and null.
            if (readSize == 2 && writeSize == 2)
            {
                // NOTE: Only one this block - PROCESS_CALL

                readSize = 2;
                writeSize = 2;
            }
            else
            {
                // A null count compares false here, so only two positive counts clear both; for
                // example 4 and 1 become null and null, the block sizes.
                if (readSize > 0 && writeSize > 0)
                {
                    // NOTE: These values cannot exist on the same block

                    readSize = null;
                    writeSize = null;
                }
                else
                {
                    // NOTE: These values cannot exist on the same block

                    if (readSize > 2)
                        readSize = null;
                    if (writeSize > 2)
                        writeSize = null;
                }
            }

            // The first match in list order wins, so reordering All can change the result.
            return All.Where(t => t.HasCommandByte == hasCommand && t.ReceiveDataSize == readSize && t.TransmitDataSize == writeSize).MaybeFirst();
        }
    }
}
