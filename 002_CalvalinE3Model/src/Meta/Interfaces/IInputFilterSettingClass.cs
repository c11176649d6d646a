/*
 * An input filter setting class: it lists load input names, holds capacitor classes and creates
 * instances.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IInputFilterSettingClass : IModelClassElement<IInputFilterSetting>
    {
        IList<string> LoadInputs { get; }

        IClassComposite<ICapacitorClass> CapacitorClasses { get; }

        IInputFilterSetting CreateInstance(IModel context);
    }
}
