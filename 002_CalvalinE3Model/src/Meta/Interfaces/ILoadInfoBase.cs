/*
 * Physical description of a load: type, three dimensions and an image checksum.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface ILoadInfoBase
    {
        string Type { get; }

        double Length { get; }

        double Width { get; }

        double Height { get; }

        string ImageChecksum { get; }
    }
}
