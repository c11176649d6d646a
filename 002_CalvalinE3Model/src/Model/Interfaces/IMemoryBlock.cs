/*
 * A memory block is a classified element holding a composite of memory registers.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IMemoryBlock : IModelClassifier<IMemoryBlockClass>
    {
        IComposite<IMemoryRegister> Registers { get; }
    }
}
