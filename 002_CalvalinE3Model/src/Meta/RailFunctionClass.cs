/*
 * Describes one function a rail can perform for a product, taking its name, friendly name and
 * description from the function type it is built from. Its parameter classes sit in a composite
 * that SupportsParameter searches by exact name. It also carries settable initializers,
 * validators, a system function class and a version.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Meta
{
    public class RailFunctionClass : ModelClassElement, IRailFunctionClass
    {
        private readonly ClassComposite<IRailFunctionClass, IParameterClass> _parameterClasses;

        public IProduct Product { get; }

        /// <summary>
        /// This constructor is private, so outside code must use the public one, which chains here
        /// and then sets Type. Type has no setter, so a constructor is the only place it can get a
        /// value.
        /// </summary>
        private RailFunctionClass(IModelClass root, IProduct product)
            : base(root)
        {
            Product = product;
            _parameterClasses = new ClassComposite<IRailFunctionClass, IParameterClass>(this);
        }

        public RailFunctionClass(IModelClass root, IFunctionType functionType, IProduct product)
            : this(root, product)
        {
            Type = functionType;
            Name = functionType.Name;
            FriendlyName = functionType.FriendlyName;
            Description = functionType.Description;
        }

        public IClassComposite<IParameterClass> ParameterClasses => _parameterClasses;

        public bool SupportsParameter(string name)
        {
            return _parameterClasses.Any(pc => pc.Name == name);
        }

        public IRailFunction CreateInstance(IModel context)
        {
            return new RailFunction(context, this);
        }

        public IFunctionType Type { get; }

        public IEnumerable<IRailFunctionInitializer> RailFunctionInitializers { get; set; }

        public IEnumerable<IRailFunctionValidator> RailFunctionValidators { get; set; }

        public IEnumerable<ISystemFunctionInitializer> SystemFunctionInitializers { get; set; }

        public ISystemFunctionClass SystemFunctionClass { get; set; }

        public int Version { get; set; }
    }
}
