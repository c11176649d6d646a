/*
 * A supply is a system node holding value fields, a description and an image checksum.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ISupply : IModelClassifier<ISupplyClass>, IValueFieldContainer, ISystemNode
    {
        string Description { get; set; }

        string ImageChecksum { get; set; }

    }
}
