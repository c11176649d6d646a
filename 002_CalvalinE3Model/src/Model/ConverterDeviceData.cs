/*
 * Wraps a device so converter code can read its typed values and registers, while Set and Remove
 * reach the device only when the behavior constructor's AllowSet is true and are otherwise
 * silently skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Base;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    public class ConverterDeviceData :IConverterDeviceData
    {
        private readonly IDevice _device;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;
        public ConverterDeviceData(IDevice device, IConverterBehaviorConstructor behaviorConstructor)
        {
            _device = device;
            _behaviorConstructor = behaviorConstructor;
        }

        public IEnumerable<IConverterRegisterData> Registers
        {
            // Select is lazy, so each enumeration builds new register wrappers that share this
            // constructor.
            get { return _device.Registers.Select(r => new ConverterRegisterData(r, _behaviorConstructor)); }
        }
        public IDeviceClass ModelClass { get { return _device.ModelClass; } }
        /// <summary>
        /// Reads are unconditional; only Set and Remove below check AllowSet.
        /// </summary>
        public Maybe<T> Get<TK, T>()
        {
            return _device.Get<TK, T>();
        }
        public void Set<TK, T>(T value)
        {
            if (_behaviorConstructor.AllowSet)
            {
                _device.Set<TK, T>(value);
            }
        }

        public bool Has<TK>()
        {
            return _device.Has<TK>();
        }

        public void Remove<TK, T>()
        {
            if (_behaviorConstructor.AllowSet)
            {
                _device.Remove<TK, T>();
            }
        }
    }
}
