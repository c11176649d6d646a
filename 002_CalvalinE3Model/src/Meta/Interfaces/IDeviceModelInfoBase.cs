/*
 * Identifying metadata for a device model: name, device id, fallback and custom-spec flags,
 * checksum, document revision and revision text.
 */
using Calvalin.Util;
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IDeviceModelInfoBase
    {
        string Name { get; }

        string DeviceID { get; }

        bool Fallback { get; }

        string Checksum { get; }

        EVersion DocumentRevision { get; }

        string Revision { get; }

        bool IsCustomSpec { get; }
    }
}
