/*
 * A memory block class: its register classes plus a base and a size.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IMemoryBlockClass : IModelClassElement<IMemoryBlock>
    {
        IClassComposite<IMemoryRegisterClass> RegisterClasses { get; }

        ushort Base { get; }

        ushort Size { get; }
    }
}
