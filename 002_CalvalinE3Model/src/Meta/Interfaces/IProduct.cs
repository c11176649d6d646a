using Calvalin.E3.Model.Utils;
using JetBrains.Annotations;
using System.Collections.Generic;
using Calvalin.Util.Expression;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// A product definition: how to match it, optional thermal and voltage models, and the root
    /// classes for its rail group, rail and device.
    /// </summary>
    public interface IProduct : IProductInfoBase, IDeviceModelInfoBase
    {
        /// <summary>
        /// Decides whether a device corresponds to this product.
        /// </summary>
        IProductMatcher Matcher { get; }

        /// <summary>
        /// May be null; callers must check before computing dissipation.
        /// </summary>
        [CanBeNull] IPowerDissipationModel PowerDissipationModel { get; }
        /// <summary>
        /// May be null; it uses the same interface as power dissipation but produces module
        /// temperature.
        /// </summary>
        [CanBeNull] IPowerDissipationModel ModuleTemperatureModel { get; }
        /// <summary>
        /// May be null when the product has no output voltage model.
        /// </summary>
        [CanBeNull] IOutputVoltageModel OutputVoltageModel { get; }

        IModelClass MetaModel { get; }
        IRailGroupClass RailGroupClass { get; }
        IRailClass RailClass { get; }
        IDeviceClass DeviceClass { get; }
    }

    /// <summary>
    /// Specific type of board <br/>
    /// AGV_G1 consists of 3 different PIM. These are: ZL, TPS, TPS546 <br/>
    /// These are all considered as different products. <br/>
    /// Each product has a different list of devices and rail which can exist <br/>
    /// on this board. <br/>
    /// </summary>
    public interface IProductInfoBase
    {
        string ReleaseDate { get; }
        string Family { get; }

        ProductType Type { get; }

        ProductState State { get; }

        /*
        * Vin range
        */
        double VinMin { get; }
        /// <summary>
        /// The Vin range runs from VinMin to VinMax.
        /// </summary>
        double VinMax { get; }

        /*
         * Vout range
         */
        double VoutNom { get; }
        /// <summary>
        /// The Vout range runs from VoutMin to VoutMax, with VoutNom as the nominal value.
        /// </summary>
        double VoutMin { get; }
        double VoutMax { get; }

        /// <summary>
        /// IoutMaxExp is the parsed form of this text.
        /// </summary>
        string IoutMaxExpText { get; }
        INumExpression IoutMaxExp { get; }

        double PoutMax { get; }

        double Length { get; }
        double Width { get; }
        double Height { get; }

        bool IsAnalog { get; }
        bool SupportsDlc { get; }
        bool SupportsAcs { get; }
        bool MonitorOnly { get; }

        bool IsGenericConverter { get; }

        bool SupportsTracking { get; }
        bool SupportsCurrentSharing { get; }
        bool SupportsGcb { get; }
        bool SupportsMultiRail { get; }

        /// <summary>
        /// The min and max cell counts only apply when this is true.
        /// </summary>
        bool SupportsCellDevices { get; }
        int MaxNumberOfCellDevices { get; }
        int MinNumberOfCellDevices { get; }

        /// <summary>
        /// Limits on how many devices can be placed in parallel.
        /// </summary>
        int MaxNumberOfParallelDevices { get; }
        int MinNumberOfParallelDevices { get; }

        /// <summary>
        /// Returns the number of phases for the product. If the products doesn't have phases,
        /// the number of phases will default to 1.
        /// </summary>
        int NumberOfPhases { get; }

        string ImageChecksum { get; }
        string CellImageChecksum { get; }
        /// <summary>
        /// Checksums keyed by string.
        /// </summary>
        IReadOnlyDictionary<string, string> BinaryChecksums { get; }
        IReadOnlyList<string> FootPrints { get; }
        ControlPinLogic ControlPinLogic { get; }

        /// <summary>
        /// Initial current thresholds for phase shedding.
        /// </summary>
        IReadOnlyList<double> DefaultPhaseSheddingThresholds { get; }
    }
}
