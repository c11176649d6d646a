/*
 * Holds a product's static description: identity and revision data, electrical limits, dimensions,
 * supported features, device-count limits, checksums and footprints. It also references the models
 * and class objects the rest of the meta model uses to represent the product. Only MetaModel is
 * fixed at construction; every other property is settable, and the [NotNull] marks are JetBrains
 * analysis annotations, which do not check values at run time. IsAnalog is read through
 * DeviceClass, so DeviceClass must be set before it is queried.
 */
using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using Calvalin.Util.Expression;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta
{
	public class Product : IProduct
	{
		public string Name { get; set; }
		public string Checksum { get; set; }
		public EVersion DocumentRevision { get; set; }
		public string DeviceID { get; set; }
		public string Revision { get; set; }
		public bool IsCustomSpec { get; set; }
		public string Family { get; set; }
		public string ReleaseDate { get; set; }
		public ProductType Type { get; set; }
		public ProductState State { get; set; }
		public double VinMin { get; set; }
		public double VinMax { get; set; }
		public double VoutNom { get; set; }
		public double VoutMin { get; set; }
		public double VoutMax { get; set; }
		/// <summary>
		/// Expression text and parsed expression are separate properties, and either may be null.
		/// </summary>
		[CanBeNull]
		public string IoutMaxExpText { get; set; }
		[CanBeNull]
		public INumExpression IoutMaxExp { get; set; }
		public double PoutMax { get; set; }
		public double Length { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public bool SupportsDlc { get; set; }
		public bool SupportsAcs { get; set; }
		public bool MonitorOnly { get; set; }
		public bool IsGenericConverter { get; set; }
		public bool SupportsTracking { get; set; }
		public bool SupportsCurrentSharing { get; set; }
		public bool SupportsGcb { get; set; }
		public bool SupportsMultiRail { get; set; }
		public bool SupportsCellDevices { get; set; }
		/// <summary>
		/// The minimum and maximum device counts are stored as given; nothing here checks that the
		/// minimum does not exceed the maximum.
		/// </summary>
		public int MaxNumberOfCellDevices { get; set; }
		public int MinNumberOfCellDevices { get; set; }
		public int MaxNumberOfParallelDevices { get; set; }
		public int MinNumberOfParallelDevices { get; set; }
		public int NumberOfPhases { get; set; }
		public bool Fallback { get; set; }
		public string ImageChecksum { get; set; }
		public string CellImageChecksum { get; set; }
		[NotNull]
		public IReadOnlyDictionary<string, string> BinaryChecksums { get; set; }
		[NotNull]
		public IReadOnlyList<string> FootPrints { get; set; }
		public ControlPinLogic ControlPinLogic { get; set; }
		public IReadOnlyList<double> DefaultPhaseSheddingThresholds { get; set; }
		public IProductMatcher Matcher { get; set; }
		[NotNull]
		public IPowerDissipationModel PowerDissipationModel { get; set; }
		[NotNull]
		public IPowerDissipationModel ModuleTemperatureModel { get; set; }
		[NotNull]
		public IOutputVoltageModel OutputVoltageModel { get; set; }
		[NotNull]
		public IModelClass MetaModel { get; }

		[NotNull]
		public IRailGroupClass RailGroupClass { get; set; }

		[NotNull]
		public IRailClass RailClass { get; set; }

		[NotNull]
		public IDeviceClass DeviceClass { get; set; }

		/// <summary>
		/// Recomputed from DeviceClass on every read rather than stored.
		/// </summary>
		public bool IsAnalog => DeviceClass.IsAnalog();

		/// <summary>
		/// The meta model passed here is the root that register classes take through
		/// product.MetaModel.
		/// </summary>
		public Product(IModelClass metaModel)
		{
			MetaModel = metaModel;
		}
	}
}
