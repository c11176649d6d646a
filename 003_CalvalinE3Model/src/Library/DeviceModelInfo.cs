/*
 * Keeps a catalogue entry for one device model, either a product or a load, built from a stored
 * model document or from an XML element this class rendered earlier. DeviceModelInfo<T> chooses at
 * construction which private wrapper to create, ProductInfo or LoadInfo, and forwards the shared
 * identity properties to it. Alongside the parsed data it tracks where on disk the model file was
 * seen: one primary path with a timestamp, plus extra paths. Each path is re-validated by hashing
 * the file and comparing the hash with the recorded checksum. Render writes root elements named
 * model or loadModel, the names the XElement constructor accepts, so its output can be fed back
 * in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Library.Interfaces;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using Calvalin.Util.Expression;

namespace Calvalin.E3.Model.Library
{

    /// <summary>
    /// T must be exactly IProductInfo or ILoadInfo. Both constructors compare typeof(T) for
    /// equality and throw ArgumentOutOfRangeException for any other type, including related
    /// interfaces.
    /// </summary>
    public class DeviceModelInfo<T> : IDeviceModelInfo where T : IDeviceModelInfoBase
    {
        /// <summary>
        /// Holds a ProductInfo or LoadInfo cast through object to T. The cast succeeds because each
        /// branch runs only when T is the interface that nested class implements.
        /// </summary>
        private readonly T _modelInfo;

        /// <summary> The wrapped product or load info. </summary>
        public T Info => _modelInfo;

        #region IDeviceModelInfoBase implementation
        public string Name
        {
            get { return _modelInfo.Name; }
        }

        public string DeviceID
        {
            get { return _modelInfo.DeviceID; }
        }

        public bool Fallback {
            get { return _modelInfo.Fallback; }
        }

        public string Checksum
        {
            get { return _modelInfo.Checksum; }
        }

        public EVersion DocumentRevision
        {
            get { return _modelInfo.DocumentRevision; }
        }

        public string Revision
        {
            get { return _modelInfo.Revision; }
        }

        public bool IsCustomSpec
        {
            get { return _modelInfo.IsCustomSpec; }
        }
        #endregion

        #region IModelDocumentFileInfo implementation
        /// <summary>
        /// Time the primary path was last confirmed. It comes from the constructor timestamp or the
        /// XML, or is reset to UtcNow when Observe replaces the primary path.
        /// </summary>
        public DateTime LastSeen { get; private set; }
        /// <summary>
        /// Primary file location. It stays null after XML parsing when there is no path attribute,
        /// and Render then omits the attribute as well.
        /// </summary>
        public string LastKnownPath { get; private set; }
        #endregion

        /// <summary>
        /// Secondary locations with the same content. Observe adds to it while the primary path is
        /// still valid, and GetPaths prunes it lazily.
        /// </summary>
        private readonly HashSet<string> _paths = new HashSet<string>();

        /// <summary>
        /// Parses the stored object through DeviceModelInfoHelper and copies the result into a
        /// wrapper. lastKnownPath and timestamp become the primary location as given, without
        /// checking the file.
        /// </summary>
        public DeviceModelInfo(IStoredObject obj, ContentAddressableStorage storage, string lastKnownPath,
            DateTime timestamp)
        {
            if (typeof(T) == typeof(IProductInfo))
            {
                _modelInfo = (T) (object) new ProductInfo(DeviceModelInfoHelper.ParseProductModelFile(obj, storage));
            }
            else if (typeof(T) == typeof(ILoadInfo))
            {
                _modelInfo = (T) (object) new LoadInfo(DeviceModelInfoHelper.ParseLoadModelFile(obj, storage));
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }

            LastSeen = timestamp;
            LastKnownPath = lastKnownPath;
        }

        /// <summary>
        /// Rebuilds an entry from Render output. The nested constructor runs first and already
        /// rejects null or a wrong root name, so a loadModel element given to
        /// DeviceModelInfo&lt;IProductInfo&gt; fails there. A missing timestamp attribute throws
        /// NullReferenceException.
        /// </summary>
        public DeviceModelInfo(XElement element)
        {
            _paths = new HashSet<string>();
            if (typeof(T) == typeof(IProductInfo))
            {
                _modelInfo = (T) (object) new ProductInfo(element);
            }
            else if (typeof(T) == typeof(ILoadInfo))
            {
                _modelInfo = (T) (object) new LoadInfo(element);
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }

            if (element == null || !(new[] {"model", "loadModel"}).Contains(element.Name.LocalName))
            {
                throw new ArgumentOutOfRangeException();
            }

            // "u" is the universal sortable pattern (yyyy-MM-dd HH:mm:ssZ). Text in any other form
            // throws FormatException.
            LastSeen = DateTime.ParseExact(element.Attribute("timestamp").Value, "u",
                CultureInfo.InvariantCulture);
            // The path attribute is optional. The loop body runs only when the attribute exists;
            // otherwise LastKnownPath stays null.
            foreach (var path in element.Attribute("path").ToMaybe().Map(x => x.Value))
            {
                LastKnownPath = path;
            }
        }

        /// <summary>
        /// Compares types exactly. On DeviceModelInfo&lt;IProductInfo&gt;, Is&lt;IProductInfo&gt;()
        /// and Is&lt;IDeviceModelInfo&gt;() are true, while Is&lt;ILoadInfo&gt;() and
        /// Is&lt;IDeviceModelInfoBase&gt;() are false.
        /// </summary>
        public bool Is<TR>()
        {
            return (typeof(T) == typeof(TR)) || (typeof(IDeviceModelInfo) == typeof(TR));
        }

        /// <summary>
        /// Delegates to the wrapper: a product yields several values, a load only its document
        /// checksum.
        /// </summary>
        public IEnumerable<string> GetAllChecksums()
        {
            switch (_modelInfo)
            {
                case IProductInfo x:
                    return x.GetAllChecksums();
                case ILoadInfo loadInfo:
                    return loadInfo.GetAllChecksums();
                default:
                    return new string[0];
            }
        }

        /// <summary>
        /// Dispatches on the private concrete class rather than the interface, so it can reach the
        /// Render overload that takes the location data held here.
        /// </summary>
        public XElement Render()
        {
            switch (_modelInfo)
            {
                case ProductInfo x:
                    return x.Render(LastSeen, LastKnownPath);
                case LoadInfo loadInfo:
                    return loadInfo.Render(LastSeen, LastKnownPath);
                default:
                    return new XElement("");
            }
        }

        /// <summary>
        /// Tests whether a given file exists and matches the recorded checksum.
        /// </summary>
        /// <param name="path">The file to test</param>
        /// <returns>Whether the file exists and matches the recorded checksum</returns>
        private bool ChecksumMatches(string path)
        {
            // Hashes the whole file on every call, so each Observe or GetPaths check costs a full
            // file read. A missing file returns false before any hashing.
            return File.Exists(path) && Checksum.Equals(ContentAddressableStorage.CalculateFileHash(path));
        }

        /// <summary>
        /// Keeps one primary path. A new file takes that role, with LastSeen reset to now, only
        /// when there is no primary path or its file is gone or changed; otherwise the file is
        /// remembered as an extra copy. Example: a.xml is primary and still matches, so
        /// Observe(b.xml) adds b.xml to _paths; once a.xml is deleted, Observe(c.xml) makes c.xml
        /// primary.
        /// </summary>
        public void Observe(string filePath)
        {
            if (string.IsNullOrEmpty(LastKnownPath) || !ChecksumMatches(LastKnownPath))
            {
                LastKnownPath = filePath;
                LastSeen = DateTime.UtcNow;
            }
            else
            {
                _paths.Add(filePath);
            }
        }

        /// <summary>
        /// Yields the primary path first when its file still matches. It then yields each extra
        /// path that still matches and differs from the primary, and removes the rest from _paths.
        /// Because this is an iterator, pruning happens only for items that are actually
        /// enumerated.
        /// </summary>
        public IEnumerable<string> GetPaths()
        {
            if (!string.IsNullOrEmpty(LastKnownPath) && ChecksumMatches(LastKnownPath))
            {
                yield return LastKnownPath;
            }
            // Iterates over a copy because removing from the HashSet while enumerating it directly
            // would throw InvalidOperationException.
            foreach (var path in _paths.ToList())
            {
                // An extra path equal to the primary is dropped so the primary is never yielded
                // twice. Example: b.xml sits in _paths, a.xml is deleted, and Observe(b.xml) makes
                // b.xml primary while it is still in _paths.
                if (!path.Equals(LastKnownPath) && ChecksumMatches(path))
                {
                    yield return path;
                }
                else
                {
                    _paths.Remove(path);
                }
            }
        }

        /// <summary>
        /// Any() stops at the first yielded path, so this check can leave stale extra paths
        /// unpruned.
        /// </summary>
        public bool IsVisibleOnFileSystem()
        {
            return GetPaths().Any();
        }

        #region IProductInfo implementation

        /// <summary>
        /// Implements IProductInfo and IProductInfoBase by wrapping an IProduct.
        /// </summary>
        private class ProductInfo : IProductInfo
        {
            #region IDeviceModelInfoBase implementation
            public EVersion DocumentRevision { get; }
            public string DeviceID { get; }
            public string Name { get; }
            public string Revision { get; }
            public bool IsCustomSpec { get; }
            #endregion

            #region IProductInfoBase implementation
            public string Family { get; }

            public ProductType Type { get; }

            public ProductState State { get; }

            public string ReleaseDate { get; }

            public double VinMin { get; }

            public double VinMax { get; }

            public double VoutNom { get; }

            public double VoutMin { get; }

            public double VoutMax { get; }

            /// <summary>
            /// IoutMaxExpText keeps the raw expression text for rendering, while IoutMaxExp holds
            /// its parsed form.
            /// </summary>
            public string IoutMaxExpText { get; }
            public INumExpression IoutMaxExp { get; }

            public double PoutMax { get; }

            public double Length { get; }

            public double Width { get; }

            public double Height { get; }

            public bool IsAnalog { get; }

            public string Checksum { get; }

            public bool Fallback { get; }

            public bool SupportsDlc { get; }

            public bool SupportsAcs { get; }

            public bool MonitorOnly { get; }

            public bool IsGenericConverter { get; }

            public bool SupportsTracking { get; }

            public bool SupportsCurrentSharing { get; }

            public bool SupportsGcb { get; }

            public bool SupportsMultiRail { get; }
            public bool SupportsCellDevices { get; }
            public int MaxNumberOfCellDevices { get; }

            public int MinNumberOfCellDevices { get; }

            public int MaxNumberOfParallelDevices { get; }

            public int MinNumberOfParallelDevices { get; }

            public int NumberOfPhases { get; }

            public double CurrentShareError { get; }

            public IProductMatcher Matcher { get; }

            public string ImageChecksum { get; }

            public string CellImageChecksum { get; }

            public IReadOnlyDictionary<string, string> BinaryChecksums { get; }

            public IReadOnlyList<string> FootPrints { get; }
            public ControlPinLogic ControlPinLogic { get; }
            public IReadOnlyList<double> DefaultPhaseSheddingThresholds { get; }

            #endregion

            /// <summary>
            /// Copies each value from the parsed product and keeps no reference to prod itself.
            /// Only CurrentShareError is derived rather than copied; see GetCurrentShareError.
            /// </summary>
            public ProductInfo(IProduct prod)
            {
                DocumentRevision = prod.DocumentRevision;
                Checksum = prod.Checksum;
                Name = prod.Name;
                DeviceID = prod.DeviceID;
                Revision = prod.Revision;
                IsCustomSpec = prod.IsCustomSpec;
                Family = prod.Family;
                Type = prod.Type;
                State = prod.State;
                ReleaseDate = prod.ReleaseDate;
                VinMin = prod.VinMin;
                VinMax = prod.VinMax;
                VoutNom = prod.VoutNom;
                VoutMin = prod.VoutMin;
                VoutMax = prod.VoutMax;
                IoutMaxExpText = prod.IoutMaxExpText;
                IoutMaxExp = prod.IoutMaxExp;
                PoutMax = prod.PoutMax;
                Length = prod.Length;
                Width = prod.Width;
                Height = prod.Height;
                IsAnalog = prod.IsAnalog;
                SupportsDlc = prod.SupportsDlc;
                SupportsAcs = prod.SupportsAcs;
                MonitorOnly = prod.MonitorOnly;
                IsGenericConverter = prod.IsGenericConverter;
                SupportsTracking = prod.SupportsTracking;
                SupportsCurrentSharing = prod.SupportsCurrentSharing;
                SupportsGcb = prod.SupportsGcb;
                SupportsMultiRail = prod.SupportsMultiRail;
                Fallback = prod.Fallback;
                MaxNumberOfParallelDevices = prod.MaxNumberOfParallelDevices;
                MinNumberOfParallelDevices = prod.MinNumberOfParallelDevices;
                NumberOfPhases = prod.NumberOfPhases;
                SupportsCellDevices = prod.SupportsCellDevices;
                MaxNumberOfCellDevices = prod.MaxNumberOfCellDevices;
                MinNumberOfCellDevices = prod.MinNumberOfCellDevices;
                CurrentShareError = GetCurrentShareError(prod);
                Matcher = prod.Matcher;
                ImageChecksum = prod.ImageChecksum;
                CellImageChecksum = prod.CellImageChecksum;
                BinaryChecksums = prod.BinaryChecksums;
                FootPrints = prod.FootPrints;
                ControlPinLogic = prod.ControlPinLogic;
                DefaultPhaseSheddingThresholds = prod.DefaultPhaseSheddingThresholds;
            }

            /// <summary>
            /// Parses the XML that Render writes. Required child elements throw
            /// NullReferenceException when absent, because Element returns null before .Value is
            /// read. Flag elements are optional and count only by presence.
            /// </summary>
            public ProductInfo(XElement element)
            {
                if (element == null || !element.Name.LocalName.Equals("model"))
                {
                    throw new ArgumentOutOfRangeException();
                }

                DocumentRevision = EVersion.Parse(element.Attribute("documentRevision").Value);
                Checksum = element.Attribute("checksum").Value;
                // The checksum must be exactly 40 characters. Any other length throws
                // InvalidOperationException before the rest is parsed.
                if (Checksum.Length != 40)
                {
                    throw new InvalidOperationException();
                }

                DeviceID = element.Element("deviceID").Value.Trim();
                Name = element.Element("name").Value.Trim();
                Revision = element.Element("revision").Value.Trim();
                Family = element.Element("family").Value.Trim();

                // Unrecognised type text maps to UNKNOWN rather than failing; unrecognised state
                // text likewise maps to UNDEFINED.
                Type = GetDeviceType(element.Element("type").Value.Trim());

                State = GetDeviceState(element.Element("state").Value.Trim());

                ReleaseDate = element.Element("releaseDate").Value.Trim();
                MaxNumberOfParallelDevices = Convert.ToInt32(element.Element("maxParallel").Value.Trim());
                MinNumberOfParallelDevices = Convert.ToInt32(element.Element("minParallel").Value.Trim());
                NumberOfPhases = Convert.ToInt32(element.Element("numberOfPhases").Value.Trim());
                // Doubles are parsed with the invariant culture. This matches Render, where
                // XElement writes numbers in invariant form, so 0.05 is written and read back as
                // 0.05 whatever the machine's decimal separator.
                CurrentShareError = Convert.ToDouble(element.Element("currentShareError").Value.Trim(), CultureInfo.InvariantCulture);
                MaxNumberOfCellDevices = Convert.ToInt32(element.Element("maxCellDevices").Value.Trim());
                MinNumberOfCellDevices = Convert.ToInt32(element.Element("minCellDevices").Value.Trim());

                VinMin = Convert.ToDouble(element.Element("vin").Element("min").Value.Trim(), CultureInfo.InvariantCulture);
                VinMax = Convert.ToDouble(element.Element("vin").Element("max").Value.Trim(), CultureInfo.InvariantCulture);

                VoutNom = Convert.ToDouble(element.Element("vout").Element("nom").Value.Trim(), CultureInfo.InvariantCulture);
                VoutMin = Convert.ToDouble(element.Element("vout").Element("min").Value.Trim(), CultureInfo.InvariantCulture);
                VoutMax = Convert.ToDouble(element.Element("vout").Element("max").Value.Trim(), CultureInfo.InvariantCulture);

                // A blank iout element is parsed as the constant 0, with vout passed as the
                // allowed variable name. The raw text is stored unchanged, so Render writes the
                // element back blank.
                IoutMaxExpText = element.Element("iout").Value.Trim();
                IoutMaxExp = Parser.ParseNumExpression(string.IsNullOrWhiteSpace(IoutMaxExpText)
                    ? "0"
                    : IoutMaxExpText, new[] {"vout"});

                PoutMax = Convert.ToDouble(element.Element("pout").Value.Trim(), CultureInfo.InvariantCulture);

                Length = Convert.ToDouble(element.Element("designSize").Element("length").Value.Trim(), CultureInfo.InvariantCulture);
                Width = Convert.ToDouble(element.Element("designSize").Element("width").Value.Trim(), CultureInfo.InvariantCulture);
                Height = Convert.ToDouble(element.Element("designSize").Element("height").Value.Trim(), CultureInfo.InvariantCulture);

                // FootPrints stays null when there is no footprint element, and Render then omits
                // it. This keeps an absent footprint list distinct from an empty one.
                foreach (var footPrint in element.Element("footprint").ToMaybe())
                {
                    // Takes the text of every child element whatever its name, although Render
                    // writes them as mountingType.
                    FootPrints = footPrint.Elements().Select(fp => fp.Value).ToList();
                }

                // Enum.Parse here is case-sensitive and throws ArgumentException for an unknown
                // name. Without the element, ControlPinLogic keeps its default value.
                foreach (var pinValue in element.Element("controlPinLogic").ToMaybe().Map(x => x.Value.Trim()))
                {
                    ControlPinLogic = (ControlPinLogic) Enum.Parse(typeof(ControlPinLogic), pinValue);
                }

                // Collects thresholds from every defaultPhaseSheddingThresholds element into one
                // list. The list is empty rather than null when none exist, which Render's Any()
                // call relies on.
                DefaultPhaseSheddingThresholds = element.Elements("defaultPhaseSheddingThresholds")
                    .SelectMany(dpsts => dpsts.Elements("threshold").Select(pst => double.Parse(pst.Value, CultureInfo.InvariantCulture))).ToList();
                
                // Unlike the other flags, isAnalog is always written and read as text; only the
                // exact string true gives true.
                IsAnalog = element.Element("isAnalog").Value.Trim() == "true";
                IsCustomSpec = element.Element("isCustomSpec") != null;
                SupportsDlc = element.Element("supportsDlc") != null;
                SupportsAcs = element.Element("supportsAcs") != null;
                MonitorOnly = element.Element("monitorOnly") != null;
                IsGenericConverter = element.Element("isGenericConverter") != null;
                SupportsTracking = element.Element("supportsTracking") != null;
                // SupportsCurrentSharing is stored under the element name supportsDls, as Render
                // writes it.
                SupportsCurrentSharing = element.Element("supportsDls") != null;
                SupportsGcb = element.Element("supportsGcb") != null;
                SupportsMultiRail = element.Element("supportsMultiRail") != null;
                SupportsCellDevices = element.Element("supportsCellDevices") != null;
                Fallback = element.Element("fallback") != null;

                // If several matcher elements exist, the first found in this order wins: noMatch,
                // orMatch, andMatch, matchText, matchData (the names RenderMatch writes).
                string matchName = element.Element("noMatch") != null ? "noMatch" :
                    element.Element("orMatch") != null ? "orMatch" :
                    element.Element("andMatch") != null ? "andMatch" :
                    element.Element("matchText") != null ? "matchText" :
                    element.Element("matchData") != null ? "matchData" :
                    null;
                // An entry without a matcher (Render writes none for a null Matcher) keeps it null.
                Matcher = matchName == null ? null : ParseMatch(element.Element(matchName));

                // Optional; ImageChecksum stays null when the element is missing.
                foreach (var imgChecksum in
                    element.Element("imageChecksum").ToMaybe()
                        .Map(el => el.Value.Trim()))
                {
                    ImageChecksum = imgChecksum;
                }

                // Dictionary.Add throws ArgumentException if two binaryChecksum elements share a
                // name. A missing name attribute throws NullReferenceException.
                var checksums = new Dictionary<string, string>();
                foreach (var e in element.Elements("binaryChecksum"))
                {
                    string key = e.Attribute("name").Value.Trim();
                    string val = e.Value.Trim();
                    checksums.Add(key, val);
                }

                BinaryChecksums = checksums;
            }

            #region Utility method helpers
            /// <summary>
            /// Maps the stored text to ProductType; GetDeviceTypeString is its inverse. UNKNOWN is
            /// written as UNKNOWN and read back through the default branch.
            /// </summary>
            private static ProductType GetDeviceType(string type)
            {
                switch (type)
                {
                    case "POL":
                        return ProductType.POL;
                    case "POL_AN":
                        return ProductType.POL_AN;
                    case "POL_GENERIC":
                        return ProductType.POL_GENERIC;
                    case "IBC_DI":
                        return ProductType.IBC_DI;
                    case "IBC_DI_UNREG":
                        return ProductType.IBC_DI_UNREG;
                    case "IBC_DI_SCC":
                        return ProductType.IBC_DI_SCC;
                    case "IBC_AN_FR":
                        return ProductType.IBC_AN_FR;
                    case "IBC_AN_HR":
                        return ProductType.IBC_AN_HR;
                    case "IBC_GENERIC":
                        return ProductType.IBC_GENERIC;
                    case "PIM":
                        return ProductType.PIM;
                    case "GENERIC":
                        return ProductType.GENERIC;
                    case "LDO_GENERIC":
                        return ProductType.LDO_GENERIC;
                    default:
                        return ProductType.UNKNOWN;
                }
            }

            private static string GetDeviceTypeString(ProductType type)
            {
                switch (type)
                {
                    case ProductType.POL:
                        return "POL";
                    case ProductType.POL_AN:
                        return "POL_AN";
                    case ProductType.POL_GENERIC:
                        return "POL_GENERIC";
                    case ProductType.IBC_DI:
                        return "IBC_DI";
                    case ProductType.IBC_DI_UNREG:
                        return "IBC_DI_UNREG";
                    case ProductType.IBC_DI_SCC:
                        return "IBC_DI_SCC";
                    case ProductType.IBC_AN_FR:
                        return "IBC_AN_FR";
                    case ProductType.IBC_AN_HR:
                        return "IBC_AN_HR";
                    case ProductType.IBC_GENERIC:
                        return "IBC_GENERIC";
                    case ProductType.PIM:
                        return "PIM";
                    case ProductType.GENERIC:
                        return "GENERIC";
                    case ProductType.LDO_GENERIC:
                        return "LDO_GENERIC";
                    default:
                        return "UNKNOWN";
                }
            }

            /// <summary>
            /// Inverse of GetDeviceStateString. Unknown text and UNDEFINED both become UNDEFINED.
            /// </summary>
            private static ProductState GetDeviceState(string state)
            {
                switch (state)
                {
                    case "DEVELOPMENT":
                        return ProductState.DEVELOPMENT;
                    case "PRODUCTION":
                        return ProductState.PRODUCTION;
                    case "PHASE_OUT":
                        return ProductState.PHASE_OUT;
                    case "OBSOLETE":
                        return ProductState.OBSOLETE;
                    default:
                        return ProductState.UNDEFINED;
                }
            }

            private static string GetDeviceStateString(ProductState state)
            {
                switch (state)
                {
                    case ProductState.DEVELOPMENT:
                        return "DEVELOPMENT";
                    case ProductState.PRODUCTION:
                        return "PRODUCTION";
                    case ProductState.PHASE_OUT:
                        return "PHASE_OUT";
                    case ProductState.OBSOLETE:
                        return "OBSOLETE";
                    default:
                        return "UNDEFINED";
                }
            }

            /// <summary>
            /// Builds a matcher tree from the element that RenderMatch wrote, recursing into the
            /// children of andMatch and orMatch.
            /// </summary>
            private static IProductMatcher ParseMatch(XElement matchElement)
            {
                // Reads a required attribute; a missing attribute throws NullReferenceException.
                string Attr(XName name)
                {
                    return matchElement.Attribute(name).Value.Trim();
                }

                // Name.ToString() includes any namespace. A namespaced element therefore falls to
                // the default branch and throws ApplicationException.
                string matchType = matchElement.Name.ToString();
                switch (matchType)
                {
                    case "noMatch":
                        return ProductMatchers.MkEmpty();
                    case "matchText":
                        // ConvertToTransferType also yields a nullable byte through n, which is
                        // passed into the RegisterDescription.
                        var transferType = Attr("transferType").ConvertToTransferType(out byte? n);
                        var dataFormat = Attr("dataFormat").ConvertToDataFormat();
                        // code must parse as a ushort (0 to 65535); larger values throw
                        // OverflowException.
                        return ProductMatchers.MkText(
                            new RegisterDescription(Attr("register"), ushort.Parse(Attr("code")), transferType, n),
                            dataFormat, matchElement.Value.Trim());
                    case "matchData":
                        var transferType2 = Attr("transferType").ConvertToTransferType(out byte? n2);
                        // value and mask are hex strings, converted to byte arrays by
                        // Conv.ParseHexBytes.
                        return ProductMatchers.MkData(
                            new RegisterDescription(Attr("register"), ushort.Parse(Attr("code")), transferType2, n2),
                            Conv.ParseHexBytes(Attr("value")), Conv.ParseHexBytes(Attr("mask")));
                    case "andMatch":
                        // Select is deferred, so child elements are parsed only when the
                        // combinator enumerates the sequence. An unknown child throws only at that
                        // point.
                        return ProductMatchers.MkConjunctionMatcher(matchElement.Elements().Select(ParseMatch));
                    case "orMatch":
                        return ProductMatchers.MkDisjunctionMatcher(matchElement.Elements().Select(ParseMatch));
                    default:
                        throw new ApplicationException($"Unknown match type: {matchElement}");
                }
            }

            /// <summary>
            /// Finds the first current-sharing rail function class, then its IOUT_SHARE_ERROR
            /// parameter class, then that class's default double. If any step finds nothing, the
            /// result is 0.
            /// </summary>
            private static double GetCurrentShareError(IProduct prod)
            {
                Maybe<IRailFunctionClass> currSharingClass = GetCurrentSharingClass(prod);

                Maybe<IParameterClass> IOutShareErrorParamClass = currSharingClass.Bind(rfc =>
                    rfc.FindParameterClass("IOUT_SHARE_ERROR"));

                return IOutShareErrorParamClass.Bind(pc => pc.GetDefaultValue<double>()).FromMaybe(0);
            }

            private static Maybe<IRailFunctionClass> GetCurrentSharingClass(IProduct prod)
            {
                // MaybeFirst returns only the first match, so a product with several
                // current-sharing classes uses the first one.
                return prod.RailClass.RailFunctionClasses.MaybeFirst(
                    rfc => rfc.Type == FunctionTypes.CurrentSharingFunction);
            }
            #endregion

            /// <summary>
            /// Writes the product as a model element in a fixed child order. The constructor reads
            /// children by name, so parsing does not depend on that order.
            /// </summary>
            public XElement Render(DateTime lastSeen, string lastKnownPath)
            {
                // XElement ignores a null content argument, so an empty path produces no path
                // attribute rather than an empty one.
                XElement element = new XElement("model",
                    new XAttribute("documentRevision", DocumentRevision),
                    new XAttribute("checksum", Checksum),
                    new XAttribute("timestamp", DeviceModelInfoHelper.FormatDate(lastSeen)),
                    string.IsNullOrEmpty(lastKnownPath) ? null : new XAttribute("path", lastKnownPath));
                element.Add(new XElement("deviceID", DeviceID));
                element.Add(new XElement("name", Name));
                element.Add(new XElement("revision", Revision));
                element.Add(new XElement("family", Family));
                element.Add(new XElement("type", GetDeviceTypeString(Type)));
                element.Add(new XElement("state", GetDeviceStateString(State)));
                element.Add(new XElement("releaseDate", ReleaseDate));

                element.Add(new XElement("vin",
                    new XElement("min", VinMin),
                    new XElement("max", VinMax)));

                element.Add(new XElement("vout",
                    new XElement("nom", VoutNom),
                    new XElement("min", VoutMin),
                    new XElement("max", VoutMax)));

                // Writes the raw text, not the parsed expression, so a blank iout stays blank
                // after a round trip.
                element.Add(new XElement("iout", IoutMaxExpText));

                element.Add(new XElement("pout", PoutMax));

                element.Add(new XElement("designSize",
                    new XElement("length", Length),
                    new XElement("width", Width),
                    new XElement("height", Height)));

                // Boolean flags are written as empty marker elements only when true, matching the
                // presence checks in the constructor.
                if (IsCustomSpec)
                {
                    element.Add(new XElement("isCustomSpec"));
                }

                if (SupportsDlc)
                {
                    element.Add(new XElement("supportsDlc"));
                }

                if (SupportsAcs)
                {
                    element.Add(new XElement("supportsAcs"));
                }

                if (MonitorOnly)
                {
                    element.Add(new XElement("monitorOnly"));
                }

                if (IsGenericConverter)
                {
                    element.Add(new XElement("isGenericConverter"));
                }

                if(FootPrints != null)
                {
                    element.Add(new XElement("footprint",
                        FootPrints.Select(mt => new XElement("mountingType", mt))));
                }

                if (ControlPinLogic != ControlPinLogic.UNDEFINED)
                {
                    element.Add(new XElement("controlPinLogic", ControlPinLogic.ToString()));
                }

                if (DefaultPhaseSheddingThresholds.Any())
                {
                    element.Add(new XElement("defaultPhaseSheddingThresholds",
                        DefaultPhaseSheddingThresholds.Select(pst => new XElement("threshold", pst)).ToArray()));
                }

                element.Add(new XElement("isAnalog", IsAnalog ? "true" : "false"));

                if (SupportsTracking)
                {
                    element.Add(new XElement("supportsTracking"));
                }

                if (SupportsCurrentSharing)
                {
                    element.Add(new XElement("supportsDls"));
                }

                if (SupportsGcb)
                {
                    element.Add(new XElement("supportsGcb"));
                }

                if (SupportsMultiRail)
                {
                    element.Add(new XElement("supportsMultiRail"));
                }

                if (SupportsCellDevices)
                {
                    element.Add(new XElement("supportsCellDevices"));
                }

                if (Fallback)
                {
                    element.Add(new XElement("fallback"));
                }

                element.Add(new XElement("maxParallel", MaxNumberOfParallelDevices));
                element.Add(new XElement("minParallel", MinNumberOfParallelDevices));
                element.Add(new XElement("numberOfPhases", NumberOfPhases));

                element.Add(new XElement("currentShareError", CurrentShareError));

                element.Add(new XElement("maxCellDevices", MaxNumberOfCellDevices));
                element.Add(new XElement("minCellDevices", MinNumberOfCellDevices));

                // A null Matcher writes no matcher element, and the constructor reads that back as
                // null.
                if (Matcher != null)
                {
                    element.Add(DeviceModelInfoHelper.RenderMatch(Matcher));
                }

                if (!string.IsNullOrEmpty(ImageChecksum))
                {
                    element.Add(new XElement("imageChecksum", ImageChecksum));
                }

                // BinaryChecksums must be non-null here. The XML constructor always sets it to a
                // dictionary.
                foreach (var entry in BinaryChecksums)
                {
                    element.Add(new XElement("binaryChecksum",
                        new XAttribute("name", entry.Key),
                        entry.Value));
                }

                return element;
            }

            /// <summary>
            /// Returns a representative set of values of the DeviceModelInfo. These can be used in comparisons,
            /// i.e. two devices are the same if they have the same values according to at least one of their sets of
            /// values.
            /// </summary>
            public IEnumerable<string> GetAllChecksums()
            {
                // Yields the document checksum, then the image checksum if set, then every binary
                // checksum value. Example: Checksum A, ImageChecksum B and BinaryChecksums {fw: C}
                // yield A, B, C; with an empty ImageChecksum only A and C are yielded.
                yield return Checksum;
                if (!string.IsNullOrEmpty(ImageChecksum))
                {
                    yield return ImageChecksum;
                }

                foreach (var kvp in BinaryChecksums)
                {
                    yield return kvp.Value;
                }
            }

            public override string ToString()
            {
                // Example: Name X with Revision 2 gives "X, Rev. 2"; a blank revision gives just
                // X.
                return string.IsNullOrWhiteSpace(Revision) ? Name : Name + ", Rev. " + Revision;
            }

            #region implementation of IProductInfo as the standard implementation
            #region IEquatable implementation
            /// <summary>
            /// Identity is the document checksum alone, so two entries with different names but the
            /// same checksum are equal. A null other is unequal unless this Checksum is also null.
            /// </summary>
            public bool Equals(IProductInfo other)
            {
                return string.Equals(Checksum, other?.Checksum);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                return Equals(obj as IProductInfo);
            }

            /// <summary>
            /// Hashes the same field that Equals compares, so equal instances always produce the
            /// same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return Checksum?.GetHashCode() ?? 0;
            }
            #endregion
            #endregion
        }
        #endregion

        #region LoadInfo implementation
        /// <summary>
        /// Implements ILoadInfo and IDeviceModelInfoBase by wrapping an IDeviceModelInfoBase.
        /// </summary>
        private class LoadInfo : ILoadInfo
        {
            #region IDeviceModelInfoBase implementation
            public string Name { get; }
            public string DeviceID { get; }
            public bool Fallback { get; }
            public string Checksum { get; }
            public EVersion DocumentRevision { get; }
            public string Revision { get; }
            /// <summary>
            /// Loads never carry the custom-spec flag, and Render writes none for them.
            /// </summary>
            public bool IsCustomSpec => false;
            #endregion

            /// <summary>
            /// Copies only the shared identity fields; nothing else from the parsed load is kept.
            /// </summary>
            public LoadInfo(IDeviceModelInfoBase load)
            {
                Name = load.Name;
                DeviceID = load.DeviceID;
                Fallback = load.Fallback;
                Checksum = load.Checksum;
                DocumentRevision = load.DocumentRevision;
                Revision = load.Revision;
            }

            /// <summary>
            /// Applies the same checks as ProductInfo's XML constructor, but the root must be
            /// loadModel. Only deviceID, name, revision and the fallback flag are read.
            /// </summary>
            public LoadInfo(XElement element)
            {
                if (element == null || !element.Name.LocalName.Equals("loadModel"))
                {
                    throw new ArgumentOutOfRangeException();
                }

                DocumentRevision = EVersion.Parse(element.Attribute("documentRevision").Value);
                Checksum = element.Attribute("checksum").Value;
                if (Checksum.Length != 40)
                {
                    throw new InvalidOperationException();
                }

                DeviceID = element.Element("deviceID").Value.Trim();
                Name = element.Element("name").Value.Trim();
                Revision = element.Element("revision").Value.Trim();
                Fallback = element.Element("fallback") != null;
            }

            /// <summary>
            /// A load has only its document checksum to be compared by.
            /// </summary>
            public IEnumerable<string> GetAllChecksums()
            {
                yield return Checksum;
            }

            #region IEquatable implementation
            /// <summary>
            /// Equality is by checksum only, as for products; a null other is unequal unless this
            /// Checksum is also null.
            /// </summary>
            public bool Equals(ILoadInfo other)
            {
                return string.Equals(Checksum, other?.Checksum);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                return Equals(obj as ILoadInfo);
            }

            public override int GetHashCode()
            {
                return Checksum?.GetHashCode() ?? 0;
            }
            #endregion

            /// <summary>
            /// Writes the same root attributes as the product form, under loadModel. fallback is a
            /// marker element present only when true.
            /// </summary>
            public XElement Render(DateTime lastSeen, string lastKnownPath)
            {
                XElement element = new XElement("loadModel",
                    new XAttribute("documentRevision", DocumentRevision),
                    new XAttribute("checksum", Checksum),
                    new XAttribute("timestamp", DeviceModelInfoHelper.FormatDate(lastSeen)),
                    string.IsNullOrEmpty(lastKnownPath) ? null : new XAttribute("path", lastKnownPath));
                element.Add(new XElement("deviceID", DeviceID));
                element.Add(new XElement("name", Name));
                element.Add(new XElement("revision", Revision));
                if (Fallback)
                {
                    element.Add(new XElement("fallback"));
                }

                return element;
            }
        }
        #endregion
    }
}
