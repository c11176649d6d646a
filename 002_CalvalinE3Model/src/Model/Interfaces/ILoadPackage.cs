/*
 * A load package is a classified element with read-only length, width and height.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ILoadPackage : IModelClassifier<ILoadPackageClass>
    {
        double Length { get; }

        double Width { get; }

        double Height { get; }
    }
}
