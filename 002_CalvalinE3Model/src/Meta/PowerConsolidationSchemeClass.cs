/*
 * Describes a power consolidation scheme as a list of consolidation groups, and builds
 * PowerConsolidationScheme instances through CreateInstance or its single instance template.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class PowerConsolidationSchemeClass : ModelClassElement, IPowerConsolidationSchemeClass
    {
        /// <summary>
        /// readonly fixes only the reference; callers fill this list directly, and Groups returns
        /// this same list, so additions show up there at once.
        /// </summary>
        public readonly List<IPowerConsolidationGroup> PowerConsolidationGroups = new List<IPowerConsolidationGroup>();
        #region Constructors
        public PowerConsolidationSchemeClass(IModelClass root)
            : base(root)
        {
        }
        #endregion
        #region IPowerConsolidationSchemeClass Members

        /// <summary>
        /// A read-only view type over the same list object, not a copy.
        /// </summary>
        public IReadOnlyList<IPowerConsolidationGroup> Groups { get { return PowerConsolidationGroups; } }

        #endregion
        #region IModelClassElement<IPowerConsolidationScheme> Members

        public IPowerConsolidationScheme CreateInstance(IModel context)
        {
            return new PowerConsolidationScheme(context, this);
        }

        public IEnumerable<IInstanceTemplate<IPowerConsolidationScheme>> GetInstanceTemplates()
        {
            yield return new SimpleInstanceTemplate<IPowerConsolidationSchemeClass, IPowerConsolidationScheme>(this, CreateInstance);
        }

        #endregion
    }
}
