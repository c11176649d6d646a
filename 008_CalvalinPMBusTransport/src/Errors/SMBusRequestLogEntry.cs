using System;
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.PMBus.Transport.Errors
{
    /// <summary>
    /// One raw bus transaction as published on a transport's log channel: when, what was asked, and
    /// the final response.
    /// </summary>
    public class SMBusRequestLogEntry
    {
        public DateTime Time { get; }
        public ISMBusRequest Request { get; }
        public ISMBusResponse Response { get; }

        public SMBusRequestLogEntry(DateTime time, ISMBusRequest request, ISMBusResponse response)
        {
            Time = time;
            Request = request;
            Response = response;
        }
    }
}
