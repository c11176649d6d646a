using System;
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.PMBus.Transport.Errors
{
    /// <summary>
    /// One PMBus request as published on the PMBus transport's log channel, with the response of its
    /// last attempt and the number of attempts made.
    /// </summary>
    public class PMBusRequestLogEntry
    {
        public DateTime Time { get; }
        public IPMBusRequest Request { get; }
        public ISMBusResponse Response { get; }
        public int Attempts { get; }

        public PMBusRequestLogEntry(DateTime time, IPMBusRequest request, ISMBusResponse response, int attempts)
        {
            Time = time;
            Request = request;
            Response = response;
            Attempts = attempts;
        }
    }
}
