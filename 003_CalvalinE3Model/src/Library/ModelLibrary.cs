using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Calvalin.E3.Model.Library.Events;
using Calvalin.E3.Model.Library.Interfaces;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Library
{
    /// <summary>
    /// The library of product definitions (root pmBusDevice) and load templates (root loadDevice):
    /// an index of the definitions seen (index.xml, the rendered DeviceModelInfo entries) and the
    /// content store holding each definition by checksum, both under the directory the caller gives.
    /// Products and templates are built on demand into one shared meta model, so projects made from
    /// it (MetaModel.CreateInstance) can hold any of them; a saved project opens again through
    /// IDeviceModelFactory, which finds them by checksum.
    /// </summary>
    public class ModelLibrary : IDeviceModelFactory
    {
        public const string IndexFileName = "index.xml";
        private static readonly string[] RootElementNames = { "pmBusDevice", "loadDevice" };

        private readonly string _libraryPath;
        private readonly List<IDeviceModelInfo> _infos = new List<IDeviceModelInfo>();
        private readonly Dictionary<string, IProduct> _products = new Dictionary<string, IProduct>();
        private readonly Dictionary<string, ILoadTemplate> _loadTemplates = new Dictionary<string, ILoadTemplate>();

        public event EventHandler<DeviceModelAddedEventArgs> DeviceModelAdded;
        public event EventHandler<ProductLoadErrorEventArgs> ProductLoadError;

        public ModelLibrary(string libraryPath)
        {
            _libraryPath = libraryPath;
            Storage = new ContentAddressableStorage(Path.Combine(libraryPath, "objects"));
            MetaModel = new ModelClass();
            MetaModelInitialisers.InitMetaModel(MetaModel);

            var indexPath = Path.Combine(libraryPath, IndexFileName);
            if (File.Exists(indexPath))
            {
                // Entries that no longer parse, or whose stored object is gone, are dropped.
                _infos.AddRange(XDocument.Load(indexPath).Root.Elements()
                    .Select(DeviceModelInfoHelper.ParseDeviceModelInfo)
                    .Where(info => info != null && Storage.Contains(info.Checksum)));
            }
        }

        public ContentAddressableStorage Storage { get; }

        /// <summary> The meta model every project of this library is an instance of. </summary>
        public IModelClass MetaModel { get; }

        public IEnumerable<IProductInfo> GetLatestProductInfos() => Latest<IProductInfo>();

        public IEnumerable<ILoadInfo> GetLatestLoadInfos() => Latest<ILoadInfo>();

        /// <summary> Per device ID the info with the highest document revision, then the newest. </summary>
        private IEnumerable<T> Latest<T>() where T : IDeviceModelInfoBase
        {
            return _infos.OfType<DeviceModelInfo<T>>()
                .GroupBy(info => info.DeviceID)
                .Select(g => g.OrderByDescending(info => info.DocumentRevision).ThenByDescending(info => info.LastSeen).First().Info)
                .OrderBy(info => info.Name)
                .ToList();
        }

        /// <summary> The highest document revision of the definitions in the library. </summary>
        public EVersion GetDocumentRevision()
        {
            return _infos.Select(info => info.DocumentRevision).DefaultIfEmpty(default(EVersion)).Max();
        }

        public IProduct GetProduct(IProductInfo info) => GetProduct(info.Checksum);

        public ILoadTemplate GetLoadTemplate(ILoadInfo info) => GetLoadTemplate(info.Checksum);

        public IProduct GetProduct(string checksum)
        {
            if (!_products.TryGetValue(checksum, out var product))
            {
                product = ProductImporter.LoadProduct(Storage.GetObject(checksum), MetaModel, Storage);
                _products[checksum] = product;
            }

            return product;
        }

        public ILoadTemplate GetLoadTemplate(string checksum)
        {
            if (!_loadTemplates.TryGetValue(checksum, out var template))
            {
                template = LoadTemplateImporter.ImportLoadTemplate(Storage.GetObject(checksum), MetaModel, Storage);
                _loadTemplates[checksum] = template;
            }

            return template;
        }

        /// <summary> The latest load template marked as fallback. </summary>
        public ILoadTemplate GetGenericLoadTemplate()
        {
            return GetLatestLoadInfos().MaybeFirst(info => info.Fallback).Map(info => GetLoadTemplate(info)).ToObject()
                   ?? throw new InvalidOperationException("The library holds no fallback load template");
        }

        /// <summary> Imports every definition file in the directory and its subdirectories. </summary>
        public void ImportDirectory(string directory)
        {
            foreach (var path in Directory.GetFiles(directory, "*", SearchOption.AllDirectories).OrderBy(p => p))
            {
                Import(path);
            }

            SaveIndex();
        }

        /// <summary>
        /// Imports a zip of definition files: they are extracted below the library directory, under
        /// the zip's name, and imported from there. The zip is deleted afterwards when asked.
        /// </summary>
        public void ImportPkzipFile(string path, bool deleteAfterImport, IProgress<double> progress = null)
        {
            var target = Path.Combine(_libraryPath, "files", Path.GetFileNameWithoutExtension(path));
            using (var zip = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
            {
                var entries = zip.Entries.Where(e => !string.IsNullOrEmpty(e.Name)).ToList();
                for (var i = 0; i < entries.Count; i++)
                {
                    var file = Path.GetFullPath(Path.Combine(target, entries[i].FullName));
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    using (var src = entries[i].Open())
                    using (var dst = File.Create(file))
                    {
                        src.CopyTo(dst);
                    }

                    Import(file);
                    progress?.Report((i + 1) / (double)entries.Count);
                }
            }

            SaveIndex();
            if (deleteAfterImport)
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Stores the definition file at the path and parses it into an index entry (or records the
        /// new path of a known one). A file that is no definition gives null; one that does not
        /// parse raises ProductLoadError and gives null.
        /// </summary>
        private IDeviceModelInfo Import(string path)
        {
            if (!ModelFileDetector.IsModelFile(RootElementNames, path, out var type))
            {
                return null;
            }

            var checksum = ContentAddressableStorage.CalculateFileHash(path);
            var known = _infos.FirstOrDefault(info => info.Checksum == checksum);
            if (known != null)
            {
                known.Observe(path);
                return known;
            }

            try
            {
                var obj = Storage.StoreFile(path);
                IDeviceModelInfo info = type == "pmBusDevice"
                    ? (IDeviceModelInfo)new DeviceModelInfo<IProductInfo>(obj, Storage, path, DateTime.UtcNow)
                    : new DeviceModelInfo<ILoadInfo>(obj, Storage, path, DateTime.UtcNow);
                _infos.Add(info);
                DeviceModelAdded?.Invoke(this, new DeviceModelAddedEventArgs(info));
                return info;
            }
            catch (Exception ex)
            {
                ProductLoadError?.Invoke(this, new ProductLoadErrorEventArgs(path, (ex.InnerException ?? ex).Message));
                return null;
            }
        }

        private void SaveIndex()
        {
            new XDocument(new XElement("modelLibrary", _infos.Select(info => info.Render())))
                .Save(Path.Combine(_libraryPath, IndexFileName));
        }
    }
}
