/*
 * A load holds its load inputs and composites of load input groups and power consolidation
 * schemes. It also carries a package, descriptive text, an image checksum, a device group id, a
 * chosen consolidation scheme and its own height, width and length.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ILoad : IModelClassifier<ILoadClass>
    {
        IEnumerable<ILoadInput> LoadInputs { get; }

        IComposite<ILoadInputGroup> LoadInputGroups { get; }

        IComposite<IPowerConsolidationScheme> PowerConsolidationSchemes { get; }

        string Description { get; set; }

        string ImageChecksum { get; set; }

        bool IsMultiInput { get; }

        ILoadPackage LoadPackage { get; set; }

        int DeviceGroupId { get; set; }

        IPowerConsolidationScheme PowerConsolidationScheme { get; set; }
        bool IsGenericLoad { get; }
        double Height { get; set; }
        double Width { get; set; }
        double Length { get; set; }
    }
}
