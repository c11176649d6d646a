/*
 * Model element for a load package that exposes its length, width and height from the model class.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model.Event;

namespace Calvalin.E3.Model.Model {
  public class LoadPackage : ModelClassifier<ILoadPackageClass>, ILoadPackage {
    public LoadPackage(IModel root, ILoadPackageClass modelClass) : base(root, modelClass) { }

    /// <summary>
    /// Each dimension is 0 when ModelClass is null, rather than throwing.
    /// </summary>
    public double Length => ModelClass?.Length ?? 0;

    public double Width => ModelClass?.Width ?? 0;

    public double Height => ModelClass?.Height ?? 0;
  }
}
