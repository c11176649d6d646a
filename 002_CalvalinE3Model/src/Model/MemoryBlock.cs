/*
 * Model node for a memory block whose one field of its own is a composite of memory registers
 * owned by the block; the rest of its state comes from ModelClassifier and its block class.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using static Calvalin.E3.Model.Model.Interfaces.Priority;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System.Collections.Concurrent;

namespace Calvalin.E3.Model.Model 
{
    public class MemoryBlock : ModelClassifier<IMemoryBlockClass>, IMemoryBlock
    {
        private readonly Composite<IMemoryBlock, IMemoryRegister> _registers;

        public MemoryBlock(IModel root, IMemoryBlockClass modelClass)
            : base(root, modelClass)
        {
            _registers = new Composite<IMemoryBlock, IMemoryRegister>(this);
        }

        public IComposite<IMemoryRegister> Registers => _registers;
    }
}
