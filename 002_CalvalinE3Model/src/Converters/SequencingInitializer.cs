/*
 * When a rail function joins a sequencing system function, runs a calculated-time conversion from
 * fields for each of its rise-time and fall-time parameters, so their values are derived from the
 * bit fields right away. The other hooks do nothing.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
namespace Calvalin.E3.Model.Converters
{
    internal class SequencingInitializer : ISystemFunctionInitializer
    {
        public void RailFunctionAdded(ISystemFunction sf, IRailFunction rf)
        {
            // One converter instance serves both loops, and each parameter gets its own
            // ConverterParameterData wrapper.
            var converter = new CalculatedTimeConverter();
            foreach (var p in rf.GetParameter<double>("RISE_TIME"))
                converter.FromFields(new ConverterParameterData<double>(p, new ConverterBehaviorConstructor()));

            foreach (var p in rf.GetParameter<double>("FALL_TIME"))
                converter.FromFields(new ConverterParameterData<double>(p, new ConverterBehaviorConstructor()));
        }

        public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf)
        {
        }
    }
}
