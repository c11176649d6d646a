/*
 * Byte-array field data for one bitfield, adding its class, device and register, and getting or
 * setting its enum by name.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IConverterBitFieldData : IConverterFieldData<byte[]>
    {
        IBitFieldClassBase ModelClass { get; }

        IConverterDeviceData Device { get; }

        void SetEnumValue(string enumName);
        Maybe<string> GetEnumValue();

        IConverterRegisterData Register { get; }
    }
}
