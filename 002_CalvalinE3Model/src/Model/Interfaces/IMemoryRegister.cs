/*
 * A memory register pairs register base data and a validation error with a composite of memory bit
 * fields.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IMemoryRegister : IModelClassifier<IMemoryRegisterClass>, IRegisterBase, IValidationElement
    {
        IComposite<IMemoryBitField> BitFields { get; }
    }
}
