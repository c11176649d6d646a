/*
 * Model classes that hold value field classes, such as rail, supply and sequencing control
 * classes.
 */
using Calvalin.E3.Model.Base.Interface;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IValueFieldContainerClass : IModelClassElement
    {
        IClassComposite<IValueFieldClass> ValueFieldClasses { get; }
    }
}
