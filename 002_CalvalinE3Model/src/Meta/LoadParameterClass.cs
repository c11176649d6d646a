/*
 * Describes one kind of load parameter and builds its instances. The ParameterType inherited from
 * the base class picks which generic LoadParameter is created. The single instance template wraps
 * CreateInstance as its factory. The enum composite is created with this class passed in, and the
 * base class's HasEnum searches it through the ParameterEnums override.
 */
using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Meta
{
    public class LoadParameterClass : ParameterClassBase, ILoadParameterClass
    {
        private readonly ClassComposite<ILoadParameterClass, IParameterEnum> _parameterEnums;

        public ILoadTemplate Load { get; }

        public LoadParameterClass(IModelClass root, ILoadTemplate load)
            : base(root)
        {
            Load = load;
            _parameterEnums = new ClassComposite<ILoadParameterClass, IParameterEnum>(this);
        }

        public override IClassComposite<IParameterEnum> ParameterEnums => _parameterEnums;

        public ILoadParameter CreateInstance(IModel context)
        {
            // Each type maps to one value type: Integer gives int, Double gives double, String
            // gives string, Boolean gives bool and Object gives ParameterObject. Any other value,
            // such as an enum cast from an unlisted number, throws ArgumentException.
            switch (ParameterType)
            {
                case ParameterType.Integer:
                    return new LoadParameter<int>(this, context);

                case ParameterType.Double:
                    return new LoadParameter<double>(this, context);

                case ParameterType.String:
                    return new LoadParameter<string>(this, context);

                case ParameterType.Boolean:
                    return new LoadParameter<bool>(this, context);

                case ParameterType.Object:
                    return new LoadParameter<ParameterObject>(this, context);

                default:
                    throw new ArgumentException($"Unknown parameter type: {ParameterType}");
            }
        }

        public bool IsInstance(ILoadParameter parameter)
        {
            // This compares references, so a parameter counts only when its ModelClass is this
            // very object, not another class with the same settings.
            return (this == parameter.ModelClass);
        }

        public IEnumerable<IInstanceTemplate<ILoadParameter>> GetInstanceTemplates()
        {
            yield return new SimpleInstanceTemplate<ILoadParameterClass, ILoadParameter>(this, CreateInstance);
        }
    }
}
