/*
 * Meta-class for a sequencing control. Its constructor fills the value-field composite with six
 * predefined field classes: four numeric fields, each with a default, a minimum and a maximum, and
 * two boolean flags that default to false. CreateInstance builds a SequencingControl bound to a
 * model context, and GetInstanceTemplates offers that factory as a single template. The helper
 * methods add through ValueFieldClasses, so they depend on the composite already existing.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class SequencingControlClass : ModelClassElement, ISequencingControlClass
    {
        private readonly ClassComposite<ISequencingControlClass, IValueFieldClass> _valueFieldClasses;

        public SequencingControlClass(IModelClass root)
            : base(root)
        {
            // This must come before the Add calls below, because the helpers reach the composite
            // through ValueFieldClasses, which returns this field.
            _valueFieldClasses = new ClassComposite<ISequencingControlClass, IValueFieldClass>(this);


            // All three literals are double, so T is inferred as double and the field becomes a
            // ValueFieldClass<double> with default 5, minimum 0 and maximum 10000.
            AddValueFieldClass("TON_DELAY", "Power On Delay",
                5d, 0d,
                10000d);

            AddValueFieldClass("TOFF_DELAY", "Power Off Delay",
                5d, 0d,
                10000d);

            // The two threshold fields are bounded to 0 through 100, while the two delay fields
            // above allow 0 through 10000.
            AddValueFieldClass("PG_THRESHOLD", "Power Good Threshold",
                90d, 0d,
                100d);

            AddValueFieldClass("UV_THRESHOLD", "Under-Voltage Threshold",
                85d, 0d,
                100d);

            AddBoolValueFieldClass("DIGITAL_POWER_GOOD",
                "Digital Power Good Assert", false);

            AddBoolValueFieldClass("CONTROL_POLARITY_LOW",
                "Control pin polarity low", false);
        }

        /// <inheritDoc />
        public IClassComposite<IValueFieldClass> ValueFieldClasses
        {
            get { return _valueFieldClasses; }
        }

        /// <inheritDoc />
        public ISequencingControl CreateInstance(IModel context)
        {
            return new SequencingControl(context, this);
        }

        /// <inheritDoc />
        public IEnumerable<IInstanceTemplate<ISequencingControl>> GetInstanceTemplates()
        {
            yield return new SimpleInstanceTemplate<ISequencingControlClass, ISequencingControl>(this, CreateInstance);
        }

        /// <summary>
        /// Boolean fields get only a default value, with no minimum or maximum attribute, unlike
        /// the generic helper.
        /// </summary>
        private void AddBoolValueFieldClass(string name, string friendlyName, bool defaultValue)
        {
            var vf = new ValueFieldClass<bool>(Root, name, friendlyName);
            vf.Set<IDefaultValue, bool>(defaultValue);
            ValueFieldClasses.Add(vf);
        }

        /// <summary>
        /// Stores the default, maximum and minimum as separate attributes keyed by marker
        /// interfaces, taking the values as given with no check that min &lt;= default &lt;= max.
        /// </summary>
        private void AddValueFieldClass<T>(string name, string friendlyName, T defaultValue, T minValue, T maxValue)
        {
            var vf = new ValueFieldClass<T>(Root, name, friendlyName);
            vf.Set<IDefaultValue, T>(defaultValue);
            vf.Set<IMaxValue, T>(maxValue);
            vf.Set<IMinValue, T>(minValue);
            ValueFieldClasses.Add(vf);
        }
    }
}
