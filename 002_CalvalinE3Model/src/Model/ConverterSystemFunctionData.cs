/*
 * Wraps a system function so behaviour code sees its class and its rail functions. Each
 * enumeration of RailFunctions builds new rail function wrappers that share the same behaviour
 * constructor, so compare them with RailFunctionEquals rather than by reference.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class ConverterSystemFunctionData : IConverterSystemFunctionData
    {
        private readonly ISystemFunction _systemFunction;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;

        public ConverterSystemFunctionData(ISystemFunction systemFunction, IConverterBehaviorConstructor behaviorConstructor)
        {
            _systemFunction = systemFunction;
            _behaviorConstructor = behaviorConstructor;
        }

        public ISystemFunctionClass ModelClass => _systemFunction.ModelClass;

        public IEnumerable<IConverterRailFunctionData> RailFunctions => _systemFunction.RailFunctions.Select((IRailFunction rf) => new ConverterRailFunctionData(rf, _behaviorConstructor));
    }
}
