/*
 * Declares the register data a converter exposes: its bit fields, its register class, its address
 * and a settable byte-array value.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IConverterRegisterData
    {
        IEnumerable<IConverterBitFieldData> BitFields { get; }
        IRegisterClass ModelClass { get; }
        IRegisterAddress Address { get; }
        byte[] Value { get; set; }
    }
}
