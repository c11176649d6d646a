using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    /// <inheritdoc />
    public class PhaseClass : ModelClassElement, IPhaseClass
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="PhaseClass" /> class.
        /// </summary>
        /// <param name="root">
        ///     The <see cref="IModelClass" /> which is the root of the
        ///     <see cref="IModelClassElement" /> forest that the <see cref="IModelClassElement" /> will be added to.
        /// </param>
        /// <param name="addr">
        ///     The base address of the <see cref="IPhase"/>
        /// </param>
        public PhaseClass(IModelClass root, IPartialRegisterAddress addr) 
            : base(root)
        {
            // The partial register address is shared by reference with every phase instance built
            // from this class.
            Address = addr;
        }

        /// <inheritdoc />
        public IPhase CreateInstance(IModel context)
        {
            return new Phase(context, this);
        }

        /// <inheritdoc />
        public IEnumerable<IInstanceTemplate<IPhase>> GetInstanceTemplates(IPhaseContext ctx)
        {
            // The phase number is this class's position in the owning device class's PhaseClasses
            // list, or -1 when there is no device class ancestor or the list lacks this class.
            // With NumberOfPhases 2, positions 0 and 1 get a template and position 2 gets none.
            if (GetAncestor<IDeviceClass>()
                    .Map(dc => dc.PhaseClasses.IndexOf(this))
                    .FromMaybe(-1) is var phase &&
                phase >= 0 && phase < ctx.NumberOfPhases)
            {
                return GetAllInstanceTemplates();
            }

            // An empty array rather than null, so callers can enumerate the result
            // unconditionally.
            return new IInstanceTemplate<IPhase>[] { };
        }

        /// <inheritdoc />
        public IEnumerable<IInstanceTemplate<IPhase>> GetAllInstanceTemplates()
        {
            // Unlike GetInstanceTemplates, this ignores the phase count and always yields exactly
            // one template.
            yield return new SimpleInstanceTemplate<IPhaseClass, IPhase>(this, CreateInstance);
        }

        /// <inheritdoc />
        public IPartialRegisterAddress Address { get; }
    }

    /// <summary>
    /// Implements the phase context necessary to correctly targetting the phase instances.
    /// </summary>
    public class PhaseContext : IPhaseContext {
        /// <inheritdoc />
        public int NumberOfPhases { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PhaseContext"/> class
        /// </summary>
        /// <param name="numberOfPhases">The number of phases for the project</param>
        public PhaseContext(int numberOfPhases) => NumberOfPhases = numberOfPhases;
    }
}
