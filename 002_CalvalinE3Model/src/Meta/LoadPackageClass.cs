/*
 * Describes a load package by its Length, Width and Height, and builds LoadPackage instances
 * through CreateInstance or the single template yielded by GetInstanceTemplates.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class LoadPackageClass : ModelClassElement, ILoadPackageClass
    {
        #region Constructors
        public LoadPackageClass(IModelClass root)
            : base(root)
        {
        }
        #endregion
        #region ILoadPackageClass Members

        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        #endregion
        #region IModelClassElement<ILoadPackage> Members

        public ILoadPackage CreateInstance(IModel context)
        {
            return new LoadPackage(context, this);
        }

        /// <summary>
        /// Iterator method: the template is created only when the sequence is enumerated, and a new
        /// one is created on every enumeration.
        /// </summary>
        public IEnumerable<IInstanceTemplate<ILoadPackage>> GetInstanceTemplates()
        {
            yield return new SimpleInstanceTemplate<ILoadPackageClass, ILoadPackage>(this, CreateInstance);

        }
        #endregion
    }
}
