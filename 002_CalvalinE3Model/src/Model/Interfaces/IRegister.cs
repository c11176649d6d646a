/*
 * A register adds a composite of bit fields and a settable register address to the register base
 * data.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IRegister : IModelClassifier<IRegisterClass>, IRegisterBase, IValidationElement
    {
        IComposite<IBitField> BitFields { get; }

        IRegisterAddress Address { get; set; }
    }
}
