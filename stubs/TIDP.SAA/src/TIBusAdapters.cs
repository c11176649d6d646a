// Stand-in for TIBusAdapters of TI's USB-to-SMBus adapter SDK (TIDP.SAA): the set of adapters
// plugged in, here those of the simulated bus (see SimulatedBus.cs for how it is configured).
using System;
using System.Collections.Generic;

namespace TIDP.SAA
{
    public class TIBusAdapters : IDisposable
    {
        private readonly SimulatedBus _bus = new SimulatedBus();
        private readonly Dictionary<int, SMBusAdapter> _adapters = new Dictionary<int, SMBusAdapter>();

        /// <summary>Number of adapters found; 0 when there is none.</summary>
        public int Discover()
        {
            foreach (var no in _bus.Adapters)
                if (!_adapters.ContainsKey(no))
                    _adapters[no] = new SMBusAdapter(_bus, no);
            return _adapters.Count;
        }

        /// <summary>Not public in the SDK either; callers reach it by reflection.</summary>
        private SMBusAdapter Adapter(int adapterNo)
        {
            if (!_adapters.TryGetValue(adapterNo, out var adapter))
                throw new ArgumentOutOfRangeException(nameof(adapterNo), "No adapter " + adapterNo);
            return adapter;
        }

        private IAdapterResult With(int adapterNo, Action<SMBusAdapter> action)
        {
            if (!_adapters.TryGetValue(adapterNo, out var adapter))
                return new AdapterResult(SAAStatus.E_INVALID_ADAPTER);
            action(adapter);
            return new AdapterResult(SAAStatus.OK);
        }

        public IAdapterResult Set_PEC(int adapterNo, bool enabled) => With(adapterNo, a => a.Pec = enabled);

        public IAdapterResult Set_Bus_Speed(int adapterNo, SMBusAdapter.BusSpeed speed) =>
            With(adapterNo, a => a.Speed = speed);

        public IAdapterResult Set_Pullups(int adapterNo, SMBusAdapter.PullupValues values) =>
            With(adapterNo, a => a.PullUps = values);

        public ILogicLevelResult Get_SMBus_Alert(int adapterNo) =>
            _adapters.ContainsKey(adapterNo)
                ? new LogicLevelResult(SAAStatus.OK, _bus.Alert)
                : new LogicLevelResult(SAAStatus.E_INVALID_ADAPTER, LogicLevel.LOW);

        public ILogicLevelResult Get_Control(int adapterNo, int pin)
        {
            if (!_adapters.TryGetValue(adapterNo, out var adapter))
                return new LogicLevelResult(SAAStatus.E_INVALID_ADAPTER, LogicLevel.LOW);
            adapter.Pins.TryGetValue(pin, out var level);
            return new LogicLevelResult(SAAStatus.OK, level ? LogicLevel.HIGH : LogicLevel.LOW);
        }

        public IAdapterResult Set_Control(int adapterNo, int pin, LogicLevel level) =>
            With(adapterNo, a => a.Pins[pin] = level == LogicLevel.HIGH);

        public void Dispose()
        {
            _adapters.Clear();
        }
    }
}
