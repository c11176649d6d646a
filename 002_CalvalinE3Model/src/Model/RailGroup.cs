/*
 * Holds rails and devices under one product class and keeps the group's name in step with whether
 * that product supports multiple rails.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model {
    public class RailGroup : ModelClassifier<IRailGroupClass>, IRailGroup {
        private readonly Composite<IRailGroup, IDevice> _devices;

        private readonly Composite<IRailGroup, IRail> _rails;

        public RailGroup(IModel root, IRailGroupClass modelClass) : base(root, modelClass) {
            _devices = new Composite<IRailGroup, IDevice>(this);
            _rails = new Composite<IRailGroup, IRail>(this);
            // When a class change flips multi-rail support, the group gets a fresh multi-rail name
            // or an empty one. Product is re-notified on every class change.
            ModelClassChanged += eventArgs => {
                if (eventArgs.NewClass.Product.SupportsMultiRail != eventArgs.OldClass.Product.SupportsMultiRail)
                    Name = SupportsMultiRail ? ModelApi.FindNewMultiRailName(Root) : "";
                OnPropertyChanged(nameof(Product), Product);
            };
        }

        public IComposite<IDevice> Devices => _devices;
        public IComposite<IRail> Rails => _rails;

        public IProduct Product => ModelClass.Product;
        public bool SupportsMultiRail => Product.SupportsMultiRail;

        public bool IsMultiRail => _rails.Count > 1;
    }
}
