/*
 * Writes a delay parameter into the bit fields named after its model class and rewrites the
 * TON_DELAY and TOFF_DELAY fields when a rail's phases change. Reading back and validation are
 * handed to DefaultConverter's shared instance. The phase hooks wrap each matching parameter in
 * new converter data and rerun ToFields, so the field values follow the current phase count.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    public class ZLDelayTimeConverter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter, IParameterValidator, IRailFunctionInitializer
    {
        public void ToFields(IConverterParameterData parameter)
        {
            string pClassName = parameter.ModelClass.Name;
            var parameterData = parameter.Cast<double>();

            foreach (var eit in parameter.GetBitFields(pClassName).Enumerate())
            {
                // The first field gets the value as is and every later field gets it minus 10; for
                // 50 the fields become 50, 40, 40 and so on.
                eit.Item.Value = eit.Item.ModelClass.FromDoubleValue(parameterData.Value - (eit.Index == 0 ? 0: 10));
            }
        }
        
        public void FromFields(IConverterParameterData parameter)
        {
            DefaultConverter.Instance.FromFields(parameter);

        }

        public void Validate(IParameter p)
        {
           DefaultConverter.Instance.Validate(p);
        }

        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
            
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            // Adding a phase recalculates only once the rail has at least two phases, while
            // removing one always recalculates.
            if (rail.Phases.Count > 1)
            {
                RecalculateFields(rf);
            }
            
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
            
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            RecalculateFields(rf);
        }

        private void RecalculateFields(IRailFunction rf)
        {
            // ToFields needs converter data, so each TON_DELAY and TOFF_DELAY parameter is wrapped
            // with a new ConverterBehaviorConstructor before its fields are rewritten.
            foreach (IParameter<double> p in rf.GetParameter<double>("TON_DELAY"))
            {
                ToFields(new ConverterParameterData<double>(p, new ConverterBehaviorConstructor()));
            }

            foreach (IParameter<double> p in rf.GetParameter<double>("TOFF_DELAY"))
            {
                ToFields(new ConverterParameterData<double>(p, new ConverterBehaviorConstructor()));
            }
        }
    }
}
