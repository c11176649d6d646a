using Calvalin.PMBus.Transport.Entities;
using Calvalin.PMBus.Transport.HWAdapters;
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.PMBus.Transport
{
    /// <summary>
    /// Makes transports on a TI USB adapter, adapter 1 unless another number is given.
    /// </summary>
    public class TISMBusTransportFactory : ISMBusTransportFactory
    {
        private readonly int _adapterNo;

        public TISMBusTransportFactory() : this(1)
        {
        }

        public TISMBusTransportFactory(int adapterNo)
        {
            _adapterNo = adapterNo;
        }

        /// <summary>
        /// Throws AdapterNotFoundException when no adapter is present.
        /// </summary>
        public ISMBusTransport MakeSMBusTransport()
        {
            return new TISMBusTransport(new SMBusResponseFactory(), _adapterNo);
        }
    }
}
