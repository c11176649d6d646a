/*
 * Looks up products and load templates by checksum, and gives a generic load template that needs
 * no checksum.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IDeviceModelFactory
    {
        IProduct GetProduct(string checksum);

        ILoadTemplate GetLoadTemplate(string checksum);

        ILoadTemplate GetGenericLoadTemplate();
    }
}
