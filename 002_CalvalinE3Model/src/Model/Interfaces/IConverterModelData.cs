using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Model-wide state used by the converter views.
    /// </summary>
    public interface IConverterModelData
    {
        /// <summary>
        /// The class that describes this model.
        /// </summary>
        IModelClass ModelClass { get; }

        /*  If this is set the next unlock to occur will cause
            * the underlying registers to be set. 
            *
            * Do not use for anything but pinstrappable parameters.
            */
        bool PreserveBitFieldValuesAtUnlock { get; set; }

        /// <summary>
        /// Is set to true when something needs to upgrade the model from its current version to the next, typically the
        /// bank-switching for having older and newer pinstrappable setting with the same pinstrap. The annoying case is
        /// when the same register address is used for two different registers, and the only way to distinguish them is by
        /// the <see cref="PreserveBitFieldValuesAtUnlock"/>.
        /// </summary>
        bool ModelUpgradeInProgress { get; }        

        /// <summary>
        /// The system functions in this model.
        /// </summary>
        IEnumerable<IConverterSystemFunctionData> SystemFunctions { get; }
    }
}
