/*
 * Holds a default value of type T for one parameter class inside one rail function class, and
 * applies or clears it on a device. GetTypedParameters walks the device's phases to find the
 * matching typed parameters. SetTo and Unset each rerun that query and call the pin-strap setter
 * or unsetter on every parameter it finds.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Meta
{
    public class PinStrapParameterDefault<T> : IPinStrapParameterDefault
    {
        private readonly T _defaultValue;

        public IRailFunctionClass RailFunctionClass { get; }

        public IParameterClass ParameterClass { get; }

        public object DefaultValue => _defaultValue;

        public PinStrapParameterDefault(IRailFunctionClass railFunctionClass, IParameterClass parameterClass, T defaultValue)
        {
            RailFunctionClass = railFunctionClass;
            ParameterClass = parameterClass;
            _defaultValue = defaultValue;
        }

        public IEnumerable<IParameter> GetParameters(IDevice device)
        {
            return GetTypedParameters(device);
        }

        private IEnumerable<IParameter<T>> GetTypedParameters(IDevice device)
        {
            // Only phases that sit on a rail and are that rail's first phase pass the filter. As a
            // result, a rail spanning three of the device's phases is visited once, not three
            // times. Each matching rail function on that rail then contributes its parameters of
            // type T for ParameterClass.
            return device.Phases.Where(phase => phase.Rail != null).Select(phase => new {phase, rail = phase.Rail})
                .Where(a => a.rail.Phases[0] == a.phase)
                .SelectMany(a => a.rail.FindRailFunction(RailFunctionClass), (a, rf) => new {a, rf})
                .SelectMany(a => a.rf.FindParameter<T>(ParameterClass), (a, p) => p);
        }

        public void SetTo(IDevice device)
        {
            foreach (var p in GetTypedParameters(device))
            {
                p.SetPinStrapDefaultValue(_defaultValue);
            }
        }

        public void Unset(IDevice device)
        {
            foreach (var p in GetTypedParameters(device))
            {
                p.UnsetPinStrapDefaultValue();
            }
        }
    }
}
