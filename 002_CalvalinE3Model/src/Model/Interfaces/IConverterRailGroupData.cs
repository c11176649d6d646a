/*
 * Converter view of a rail group, giving its model data, product, devices, rails and a multi-rail
 * flag.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IConverterRailGroupData
    {
        IConverterModelData Model { get; }

        IProduct Product { get; }

        IEnumerable<IConverterDeviceData> Devices { get; }
        IEnumerable<IConverterRailData> Rails { get; }

        bool IsMultiRail { get; }
    }
}
