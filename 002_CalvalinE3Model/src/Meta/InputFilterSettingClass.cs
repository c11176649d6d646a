/*
 * Meta-class for an input filter setting. It holds a list of load input names, which starts empty
 * and can be replaced through the setter, and a composite of capacitor classes. It builds
 * InputFilterSetting instances bound to a model context and offers that factory as a template.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class InputFilterSettingClass : ModelClassElement, IInputFilterSettingClass
    {
        private readonly ClassComposite<IInputFilterSettingClass, ICapacitorClass> _capacitorClasses;

        public InputFilterSettingClass(IModelClass root)
            : base(root)
        {
            LoadInputs = new List<string>();
            // The composite is given this instance as its owner argument, so it is tied to this
            // setting class from construction on.
            _capacitorClasses = new ClassComposite<IInputFilterSettingClass, ICapacitorClass>(this);            
        }

        /// <inheritDoc />
        public IList<string> LoadInputs { get; set; }

        /// <inheritDoc />
        public IClassComposite<ICapacitorClass> CapacitorClasses
        {
            get { return _capacitorClasses; }
        }

        /// <inheritDoc />
        public IInputFilterSetting CreateInstance(IModel context)
        {
            return new InputFilterSetting(context, this);
        }

        /// <inheritDoc />
        public IEnumerable<IInstanceTemplate<IInputFilterSetting>> GetInstanceTemplates()
        {
            // Yields exactly one template, wrapping CreateInstance, so enumerating the templates
            // gives a single way to build an instance.
            yield return new SimpleInstanceTemplate<IInputFilterSettingClass, IInputFilterSetting>(this, CreateInstance);
        }
    }
}
