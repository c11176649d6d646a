/*
 * Describes a register bit field's class: it creates bit field instances and answers
 * firmware-default and instance checks per register address.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IBitFieldClass : IModelClassElement<IBitField>, IBitFieldClassBase
    {
        IBitField CreateInstance(IModel context);

        bool HasFirmwareDefault(IRegisterAddress address);

        byte[] GetFirmwareDefault(IRegisterAddress address);

        bool IsInstance(IBitField bitField, IRegisterAddress registerAddress);
    }
}
