namespace Calvalin.E3.Model.Library
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using Calvalin.E3.Model.Converters;
    using Calvalin.E3.Model.Library.Interfaces;
    using Calvalin.E3.Model.Meta;
    using Calvalin.E3.Model.Meta.Interfaces;
    using Calvalin.E3.Model.Utils;
    using Calvalin.Util;

    /// <summary> Helper class for the Device Model Info. All methods are static. </summary>
    public static class DeviceModelInfoHelper
    {
        /// <summary>
        /// Parses the device model data from an XML element.
        /// </summary>
        /// <param name="element"> Device model XML element. </param>
        /// <returns> Asset specific device model (null if no valid asset). </returns>
        public static IDeviceModelInfo ParseDeviceModelInfo(XElement element)
        {
            // Every exception caught below ends in a null return. ArgumentOutOfRangeException
            // derives from ArgumentException, so the two throws here also give null rather than
            // reaching the caller.
            try
            {
                if (element == null)
                {
                    throw new ArgumentOutOfRangeException();
                }

                // Only the local name is compared, so any XML namespace is ignored. The comparison
                // is ordinal and case-sensitive.
                if (element.Name.LocalName.Equals("model"))
                {
                    return new DeviceModelInfo<IProductInfo>(element);
                }

                if (element.Name.LocalName.Equals("loadModel"))
                {
                    return new DeviceModelInfo<ILoadInfo>(element);
                }

                throw new ArgumentOutOfRangeException();
            }
            catch (NullReferenceException)
            {
            }
            catch (FormatException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (InvalidOperationException)
            {
            }

            return null;
        }

        /// <summary>
        /// Parses a transfer model file.
        /// </summary>
        /// <param name="obj"> The stored object to load from. </param>
        /// <param name="storage"> Storage to retrieve other stored objects from. </param>
        /// <returns> The device model. </returns>
        internal static IProduct ParseProductModelFile(IStoredObject obj, ContentAddressableStorage storage)
        {
            var model = new ModelClass();
            // The meta model is initialised before the importer fills the model.
            MetaModelInitialisers.InitMetaModel(model);

            ProductImporter.LoadProduct(obj, model, storage);

            // Single throws unless the import produced exactly one rail group class, so a file
            // holding zero or several products fails here.
            return model.LoadedRailGroupClasses.Single().Product;
        }

        /// <summary>
        /// Parses a load model file.
        /// </summary>
        /// <param name="obj"> The stored object to load from. </param>
        /// <param name="storage"> Storage to retrieve other stored objects from. </param>
        /// <returns> The load model. </returns>
        internal static ILoadTemplate ParseLoadModelFile(IStoredObject obj, ContentAddressableStorage storage)
        {
            var model = new ModelClass();
            MetaModelInitialisers.InitMetaModel(model);

            LoadTemplateImporter.ImportLoadTemplate(obj, model, storage);

            // As above, exactly one loaded load class is required.
            return model.LoadedLoadClasses.Single().LoadTemplate;
        }

        /// <summary>
        /// Renders a product matcher an XML element.
        /// </summary>
        /// <param name="matcher"> The matcher. </param>
        /// <returns> An XML element. </returns>
        internal static XElement RenderMatch(IProductMatcher matcher)
        {
            // Visit takes one callback per matcher kind, in this order: no match, text match, data
            // match, and, or. The and/or callbacks receive the already rendered child elements, so
            // nesting is rebuilt recursively. The text pattern is written both as element content
            // and as the pattern attribute.
            return matcher.Visit(
                () => new XElement("noMatch"),
                (register, format, pattern) => new XElement(
                    "matchText",
                    pattern,
                    new XAttribute("register", register.Name),
                    new XAttribute("code", register.Code),
                    new XAttribute("transferType", register.TransferType.ConvertToString(register.ReadSizeHint)),
                    new XAttribute("dataFormat", format.ConvertToString()),
                    new XAttribute("pattern", pattern)),
                (register, value, mask) => new XElement(
                    "matchData",
                    new XAttribute("register", register.Name),
                    new XAttribute("code", register.Code),
                    new XAttribute("transferType", register.TransferType.ConvertToString(register.ReadSizeHint)),
                    new XAttribute("value", Conv.ToHexString(value)),
                    new XAttribute("mask", Conv.ToHexString(mask))),
                es => new XElement("andMatch", es),
                es => new XElement("orMatch", es));
        }

        /// <summary>
        /// Formats a date using CLR's built-in format.
        /// </summary>
        /// <param name="d">The date to format.</param>
        /// <returns>The formatted date in ISO format.</returns>
        internal static string FormatDate(DateTime d)
        {
            // The "u" format gives a sortable "yyyy-MM-dd HH:mm:ssZ" string. The value is written
            // as given, with no conversion to UTC.
            return d.ToString("u");
        }
    }
}
