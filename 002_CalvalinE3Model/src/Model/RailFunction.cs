/*
 * Represents a rail function that owns its parameters. It answers whether it has an available
 * parameter with a given name, and it holds a reference to a system function. Changing that
 * reference raises a property change carrying both the old and the new value.
 */
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    internal class RailFunction : ModelClassifier<IRailFunctionClass>, IRailFunction
    {
        private readonly Composite<IRailFunction, IParameter> _parameters;
        private ISystemFunction _systemFunction;

        internal RailFunction(IModel root, IRailFunctionClass modelClass)
            : base(root, modelClass)
        {
            _parameters = new Composite<IRailFunction, IParameter>(this);
        }

        public IComposite<IParameter> Parameters => _parameters;

        /// <summary>
        /// A null name gives false. Otherwise, a parameter matches only if it is available and its
        /// class name is equal under ordinal, case-sensitive string equality.
        /// </summary>
        public bool SupportsParameter(string parameterName) =>
            parameterName != null &&
            Parameters.Any(p => p.IsAvailable && parameterName.Equals(p.ModelClass.Name));

        /// <summary>
        /// Same test, but only parameters that implement IParameter&lt;T&gt; are counted.
        /// </summary>
        public bool SupportsParameter<T>(string parameterName) =>
            parameterName != null &&
            Parameters.OfType<IParameter<T>>().Any(p => p.IsAvailable && parameterName.Equals(p.ModelClass.Name));

        public ISystemFunction SystemFunction
        {
            get => _systemFunction;
            // The change notification is raised on every assignment, even when the value is
            // unchanged.
            set
            {
                var oldValue = _systemFunction;
                _systemFunction = value;
                OnPropertyChanged(nameof(SystemFunction), oldValue, _systemFunction);
            }
        }
    }
}
