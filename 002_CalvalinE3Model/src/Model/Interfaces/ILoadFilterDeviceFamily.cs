/*
 * A load filter device family is a classified element with an integer Id and the device names it
 * covers, held as strings.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ILoadFilterDeviceFamily : IModelClassifier<ILoadFilterDeviceFamilyClass>
    {
        int Id { get; }
        IEnumerable<string> Devices { get; }
    }
}
