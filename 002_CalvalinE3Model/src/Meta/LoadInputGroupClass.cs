/*
 * Describes a load input group that owns its load input classes as a composite, and builds
 * LoadInputGroup instances through CreateInstance or its single instance template.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class LoadInputGroupClass : ModelClassElement, ILoadInputGroupClass
    {
        public IClassComposite<ILoadInputClass> LoadInputClasses { get; }

        public LoadInputGroupClass(IModelClass root)
            : base(root)
        {
            // Created once here with this group as owner, so each load input class added later
            // gets this group as its Parent.
            LoadInputClasses = new ClassComposite<ILoadInputGroupClass, ILoadInputClass>(this);
        }

        #region IModelClassElement<ILoadInputGroup> Members

        public ILoadInputGroup CreateInstance(IModel context)
        {
            return new LoadInputGroup(context, this);
        }

        public IEnumerable<IInstanceTemplate<ILoadInputGroup>> GetInstanceTemplates()
        {
            yield return new SimpleInstanceTemplate<ILoadInputGroupClass, ILoadInputGroup>(this, CreateInstance);
        }

        #endregion
    }
}
