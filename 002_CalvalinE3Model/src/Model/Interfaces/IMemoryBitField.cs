using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// A bit field of a register inside a memory block.
    /// </summary>
    public interface IMemoryBitField : IModelClassifier<IMemoryBitFieldClass>, IBitFieldBase
    {
    }
}
