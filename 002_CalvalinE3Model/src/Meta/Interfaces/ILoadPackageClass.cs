/*
 * A load package class with settable length, width and height that creates package instances.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface ILoadPackageClass : IModelClassElement<ILoadPackage>
    {
        ILoadPackage CreateInstance(IModel context);

		double Length { get; set; }

		double Width { get; set; }

		double Height { get; set; }
    }
}
