/*
 * Describes one kind of parameter for a product and builds its instances, choosing the generic
 * Parameter type from the inherited ParameterType. It also keeps a list of field names and an enum
 * composite created with this class, which the base class's HasEnum searches. GetInstanceTemplates
 * yields one template that wraps CreateInstance. IsConvertible accepts parameters of other classes
 * as long as their type matches.
 */
using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
namespace Calvalin.E3.Model.Meta
{
    public class ParameterClass : ParameterClassBase, IParameterClass
    {
        private readonly ClassComposite<IParameterClass, IParameterEnum> _parameterEnums;

        /// <summary>
        /// The list starts empty, and Fields hands out this same list, so callers change it in
        /// place.
        /// </summary>
        private readonly List<string> _fields;

        public IProduct Product { get; }

        public ParameterClass(IModelClass root, IProduct product)
            : base(root)
        {
            Product = product;
            _fields = new List<string>();
            _parameterEnums = new ClassComposite<IParameterClass, IParameterEnum>(this);
        }

        public List<string> Fields => _fields;

        public override IClassComposite<IParameterEnum> ParameterEnums => _parameterEnums;

        public IParameter CreateInstance(IModel context)
        {
            // This uses the same mapping as load parameters: Integer gives Parameter<int>, Object
            // gives Parameter<ParameterObject>, and an unlisted value throws ArgumentException.
            switch (ParameterType)
            {
                case ParameterType.Integer:
                    return new Parameter<int>(this, context);

                case ParameterType.Double:
                    return new Parameter<double>(this, context);

                case ParameterType.String:
                    return new Parameter<string>(this, context);

                case ParameterType.Boolean:
                    return new Parameter<bool>(this, context);

                case ParameterType.Object:
                    return new Parameter<ParameterObject>(this, context);

                default:
                    throw new ArgumentException($"Unknown parameter type: {ParameterType}");
            }
        }

        public bool IsInstance(IParameter parameter)
        {
            return (this == parameter.ModelClass);
        }

        public bool IsConvertible(IField element)
        {
            // Only the ParameterType is compared, not the class itself. A Double parameter from
            // another class passes, while a Double parameter checked against an Integer class, or
            // any non-parameter field, returns false.
            return (element is IParameter param) && param.ModelClass.ParameterType.Equals(ParameterType);
        }

        public IEnumerable<IInstanceTemplate<IParameter>> GetInstanceTemplates()
        {
            yield return new SimpleInstanceTemplate<IParameterClass, IParameter>(this, CreateInstance);
        }
    }
}
