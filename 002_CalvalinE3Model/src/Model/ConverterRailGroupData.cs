/*
 * Wraps a rail group for converter behaviour code, turning its devices and rails into lazily built
 * wrappers that share one behaviour constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class ConverterRailGroupData : IConverterRailGroupData
    {
        private readonly IRailGroup _railGroup;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;

        public ConverterRailGroupData(IRailGroup railGroup, IConverterBehaviorConstructor behaviorConstructor)
        {
            _railGroup = railGroup;
            _behaviorConstructor = behaviorConstructor;
        }

        public IProduct Product => _railGroup.Product;

        public IEnumerable<IConverterDeviceData> Devices => _railGroup.Devices.Select((IDevice d) => new ConverterDeviceData(d, _behaviorConstructor));

        public IEnumerable<IConverterRailData> Rails => _railGroup.Rails.Select((IRail r) => new ConverterRailData(r, _behaviorConstructor));

        /// <summary>
        /// The model wrapper is built from the group's root element, so each read gives a new
        /// wrapper over the whole model.
        /// </summary>
        public IConverterModelData Model => new ConverterModelData(_railGroup.Root, _behaviorConstructor);

        public bool IsMultiRail => _railGroup.IsMultiRail;
    }
}
