/*
 * Wraps a phase for converter code: named values are read straight from the phase, while its
 * device and that device's registers are handed out as new wrappers sharing the behavior
 * constructor. No member here writes, so AllowSet is never consulted directly.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    public class ConverterPhaseData :IConverterPhaseData
    {
        private readonly IPhase _phase;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;
        public ConverterPhaseData(IPhase phase, IConverterBehaviorConstructor behaviorConstructor)
        {
            _phase = phase;
            _behaviorConstructor = behaviorConstructor;
        }

        public Maybe<T> GetValue<T>(string name)
        {
            return _phase.GetValue<T>(name);
        }

        public IEnumerable<IConverterRegisterData> Registers
        {
            // Registers come from the phase's device, the same set that Device.Registers gives.
            get { return _phase.Device.Registers.Select(r => new ConverterRegisterData(r, _behaviorConstructor)); }
        }
        public IDeviceClass DeviceClass { get { return _phase.Device.ModelClass; } }
        public IConverterDeviceData Device{ get { return new ConverterDeviceData(_phase.Device, _behaviorConstructor); } }


        public Maybe<IConverterRegisterData> FindRegister(string rName)
        {
            // Map wraps a found register; a missing one stays empty.
            return _phase.FindRegister(rName).Map(r => (IConverterRegisterData) new ConverterRegisterData(r, _behaviorConstructor));
        }
    }
}
