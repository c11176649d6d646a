/*
 * An input filter setting is a classified element that names its load inputs as strings and holds
 * a composite of capacitors.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IInputFilterSetting: IModelClassifier<IInputFilterSettingClass>
    {
        IEnumerable<string> LoadInputs { get; set; }

        IComposite<ICapacitor> Capacitors { get; }
    }
}
