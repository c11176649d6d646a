/*
 * Describes a load filter device family by an integer Id and a sequence of device strings, and
 * builds LoadFilterDeviceFamily instances through CreateInstance or the single template that
 * GetInstanceTemplates yields.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class LoadFilterDeviceFamilyClass : ModelClassElement, ILoadFilterDeviceFamilyClass
    {
        #region Constructors
        public LoadFilterDeviceFamilyClass(IModelClass root)
            : base(root)
        {
        }
        #endregion
        #region ILoadFilterDeviceFamilyClass Members

        public int Id { get; set; }
        public IEnumerable<string> Devices { get; set; }

        #endregion
        #region IModelClassElement<ILoadFilterDeviceFamily> Members

        public ILoadFilterDeviceFamily CreateInstance(IModel context)
        {
            return new LoadFilterDeviceFamily(context, this);
        }

        public IEnumerable<IInstanceTemplate<ILoadFilterDeviceFamily>> GetInstanceTemplates()
        {
            // Lazy iterator; each enumeration creates one fresh template wrapping this class, with
            // CreateInstance as the factory delegate.
            yield return new SimpleInstanceTemplate<ILoadFilterDeviceFamilyClass, ILoadFilterDeviceFamily>(this, CreateInstance);

        }

        #endregion
    }
}
