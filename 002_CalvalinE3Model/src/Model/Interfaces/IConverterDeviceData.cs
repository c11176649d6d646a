/*
 * Converter view of a device: its class and registers, plus a store of values keyed by the type
 * argument TK.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IConverterDeviceData
    {
        IDeviceClass ModelClass { get; }
        IEnumerable<IConverterRegisterData> Registers { get; }

        Maybe<T> Get<TK, T>();
        void Set<TK, T>(T value);
        bool Has<TK>();
        void Remove<TK,T>();
    }
}
