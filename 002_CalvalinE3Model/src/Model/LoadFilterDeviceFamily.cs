/*
 * Model element for a load filter device family that keeps no data of its own; its Id and device
 * names are read from the model class on every access.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model.Event;

namespace Calvalin.E3.Model.Model {
  public class LoadFilterDeviceFamily : ModelClassifier<ILoadFilterDeviceFamilyClass>, ILoadFilterDeviceFamily {
    public LoadFilterDeviceFamily(IModel root, ILoadFilterDeviceFamilyClass modelClass) : base(root, modelClass) {
    }

    public int Id => ModelClass.Id;

    public IEnumerable<string> Devices => ModelClass.Devices;
  }
}
