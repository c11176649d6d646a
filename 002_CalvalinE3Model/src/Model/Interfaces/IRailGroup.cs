/*
 * A rail group holds composites of devices and rails, refers to a product, and has flags for
 * multi-rail support and use.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IRailGroup: IModelClassifier<IRailGroupClass>
    {
        IComposite<IDevice> Devices { get; }
        IComposite<IRail> Rails { get; }
        IProduct Product { get; }
        bool SupportsMultiRail { get; }
        bool IsMultiRail { get; }
    }
}
