/*
 * Describes a capacitor type by Value, Unit, Tolerance, Esr and Quantities, and builds Capacitor
 * instances from it, either directly through CreateInstance or through the single template that
 * GetInstanceTemplates yields.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class CapacitorClass : ModelClassElement, ICapacitorClass
    {
        #region Constructors
        public CapacitorClass(IModelClass root)
            : base(root)
        {
        }
        #endregion
        #region ICapacitorClass Members

        public double Value { get; set; }
        public string Unit { get; set; }
        public double Tolerance { get; set; }
        public double Esr { get; set; }
        public IEnumerable<ICapacitorQuantity> Quantities { get; set; }

        #endregion
        #region IModelClassElement<ICapacitor> Members

        public ICapacitor CreateInstance(IModel context)
        {
            return new Capacitor(context, this);
        }

        public IEnumerable<IInstanceTemplate<ICapacitor>> GetInstanceTemplates()
        {
            // An iterator: nothing is built until the sequence is enumerated, and each enumeration
            // yields one new template holding this class with CreateInstance as its factory.
            yield return new SimpleInstanceTemplate<ICapacitorClass, ICapacitor>(this, CreateInstance);

        }

        #endregion
    }
}
