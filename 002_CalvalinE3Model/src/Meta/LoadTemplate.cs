/*
 * Holds one load template's descriptive data: identity strings, checksums, revision, dimensions
 * and a fallback flag. It also keeps the meta model given to the constructor and an optional load
 * class. IsCustomSpec is always false.
 */
using System;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using Calvalin.Util.Expression;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta
{
	public class LoadTemplate : ILoadTemplate
	{
		public double Length { get; set; }

		public double Width { get; set; }

		public double Height { get; set; }

		public string ImageChecksum { get; set; }
		public string Name { get; set; }
		public string DeviceID { get; set; }
		public string Family { get; set; }
		public string Type { get; set; }
		public bool Fallback { get; set; }
		public string Checksum { get; set; }
		public EVersion DocumentRevision { get; set; }
		public string Revision { get; set; }
		public bool IsCustomSpec => false;

		[NotNull]
		public IModelClass MetaModel { get; }

		[CanBeNull]
		public ILoadClass LoadClass { get; set; }

		public LoadTemplate([NotNull] IModelClass metaModel)
		{
			MetaModel = metaModel;
		}
	}
}
