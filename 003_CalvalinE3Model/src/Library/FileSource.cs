using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Utils;
using System.Collections.Concurrent;
using Calvalin.Util;

namespace Calvalin.E3.Model.Library
{
    /// <summary>
    /// Defines the <see cref="MetaModelInitialisers" />
    /// </summary>
    internal static class MetaModelInitialisers
    {       
        /// <summary>
        /// Initialises the meta model with the globals, the USB adapter, the connection classes and the supply socket
        /// </summary>
        /// <param name="metaModel">The metaModel<see cref="IModelClass"/></param>
        internal static void InitMetaModel(IModelClass metaModel)
        {
            // Globals are loaded before any class is registered on the meta model.
            ProductImporter.LoadGlobals(metaModel);

            #region KEP91017
            var kep91017 = new BoardInterfaceClass(metaModel)
            {
                Name = "KEP91017",
                FriendlyName = "KEP 91017 USB Adapter"
            };

            kep91017.SocketClasses.Add(new SocketClass(metaModel, "PMBUS", "PMBus", SocketType.USB));
            // This adds five control signal pins named PMBCTRL1 to PMBCTRL5, since Range(1, 5)
            // yields 1 through 5.
            kep91017.SocketClasses.AddRange(Enumerable.Range(1, 5).Select(ix =>
            {
                return new SocketClass(metaModel, "PMBCTRL" + ix, "Adapter CTRL" + ix, SocketType.SignalPin);
            }));

            metaModel.BoardInterfaceClasses.Add(kep91017);
            #endregion

            #region ConnectionClasses

            metaModel.ConnectionClasses.Add(new ConnectionClass(metaModel, "PMBUS", ConnectionType.PMBus, new PMBusConnectionBehaviour()));
            metaModel.ConnectionClasses.Add(new ConnectionClass(metaModel, "GCB", ConnectionType.GCB, new GCBConnectionBehaviour()));
            metaModel.ConnectionClasses.Add(new ConnectionClass(metaModel, "Power", ConnectionType.Power, new PowerConnectionBehaviour()));
            metaModel.ConnectionClasses.Add(new ConnectionClass(metaModel, "Logic", ConnectionType.Logic, new LogicConnectionBehaviour()));

            #endregion

            #region GlobalPowerSupply

            metaModel.SupplyClass.SocketClasses.Add(new SocketClass(metaModel, "VOUT", "Vout", SocketType.OutputVoltage));

            #endregion
        }

        /// <summary>
        /// Initialises a load template
        /// </summary>
        /// <param name="template">The load template<see cref="LoadTemplate"/></param>
        internal static void InitLoadTemplate(LoadTemplate template)
        {
            IModelClass MetaModel = template.MetaModel;

            // Only the first input group gets VIN sockets. First() throws if the load class has no
            // input groups.
            foreach (var lic in template.LoadClass.LoadInputGroupClasses.First().LoadInputClasses)
            {
                lic.SocketClasses.Add(new SocketClass(MetaModel, "VIN", "Vin", SocketType.Pow));
            }
        }

        /// <summary>
        /// Initializes a product
        /// </summary>
        /// <param name="storage">The storage the product models are made from</param>
        /// <param name="product">The product<see cref="Product"/></param>
        internal static void InitProduct(ContentAddressableStorage storage, Product product)
        {
            var MetaModel = product.MetaModel;
            var rc = product.RailClass;
            var dc = product.DeviceClass;

            #region RailClass
            {
                rc.SocketClasses.Add(new SocketClass(MetaModel, "VOUT", "Vout", SocketType.OutputVoltage));
                rc.SocketClasses.Add(new SocketClass(MetaModel, "VIN", "Vin", SocketType.Pow));

                rc.ValueFieldClasses.Add(new ValueFieldClass<double>(MetaModel, "VIN", "Input Voltage"));
                rc.ValueFieldClasses.Add(new ValueFieldClass<double>(MetaModel, "RISE_TIME", "Rise Time"));
                // This runs after the rail sockets and fields are added and reads the device's pin
                // straps. It must therefore follow any code that populates dc.PinStrapClasses.
                SetupVsetPinstrap(rc, dc);
            }
            #endregion

            #region DeviceClass 
            {
                void AddSocket(string name, string friendlyName, SocketType type)
                {
                    dc.SocketClasses.Add(new SocketClass(MetaModel, name, friendlyName, type));
                }

                // Analog devices get no PMBus socket, no GCB socket and no PMBus address field.
                // They only get CTRL and PG.
                if (!dc.IsAnalog())
                {
                    //Add sockets
                    AddSocket("PMBUS", "PMBus", SocketType.PMBus);
                    // Only add the GCB pin to module that have any Gcb functionality
                    if (rc.FindRailFunctionClass(FunctionTypes.GcbBasedSequencingFunction).HasValue)
                    {
                        AddSocket("GCB", "GCB", SocketType.GCB);
                    }

                    dc.ValueFieldClasses.Add(new ValueFieldClass<byte>(MetaModel, "PMBUS_ADDRESS", "PMBus Address"));
                }

                AddSocket("CTRL", "CTRL", SocketType.ControlPin);
                AddSocket("PG", "PG", SocketType.SignalPin);
            }
            #endregion

            #region Models
            // The models are built last, after all sockets, fields and pin straps exist on the
            // rail and device classes.
            product.OutputVoltageModel = PowerModels.MakeOutputVoltageModel(storage, product);
            product.PowerDissipationModel = PowerModels.MakePowerDissipationModel(storage, product);
            product.ModuleTemperatureModel = PowerModels.MakeModuleTemperatureModel(storage, product);
            #endregion

        }

        /// <summary>
        /// Sets up the VSET pinstrap magic on a device
        /// </summary>
        /// <param name="rc">The <see cref="IRailClass"/> to set the pinstrap on</param>
        /// <param name="dc">The <see cref="IDeviceClass"/> hosting the pinstraps</param>
        private static void SetupVsetPinstrap(IRailClass rc, IDeviceClass dc)
        {
            // Pin-strap classes whose names start with "OUTPUT_VOLTAGE" are merged into one
            // rail-level class. If there are none, the rail gets no OUTPUT_VOLTAGE pin strap at
            // all.
            var ovPscs = dc.PinStrapClasses.Where(psc => psc.Name.StartsWith("OUTPUT_VOLTAGE")).ToList();
            if (ovPscs.IsEmpty()) return;

            // The source pin is taken from the first matching class only. Any different source
            // pins on the other classes are not carried over.
            PinStrapClass outputVoltageClass = new PinStrapClass(rc.Root)
            {
                Name = "OUTPUT_VOLTAGE",
                FriendlyName = "Output Voltage",
                SourcePin = ovPscs[0].SourcePin,
                TargetPin = "*",
            };

            // Only settings of the first class that also occur in every other matching class are
            // kept, so the result is their intersection. Example: if the first class offers three
            // settings and a second class matches only two of them, the rail gets those two.
            foreach (var s in ovPscs[0].Settings)
            {
                if (ovPscs.Skip(1).All(psc => HasMatchingSetting(psc, s)))
                    outputVoltageClass.PinStrapSettings.Add(s);
            }

            rc.PinStrapClasses.Add(outputVoltageClass);
        }

        /// <summary>
        /// Check if a pinstrap setting is valid for another pinstrap class
        /// </summary>
        internal static bool HasMatchingSetting(IPinStrapClass psc, IPinStrapSetting s) => psc.Settings.Any(s0 => s.Strap.Equals(s0.Strap)
                && s.StrapUnit.Equals(s0.StrapUnit)
                && s.Value.Equals(s0.Value)
                && s.Unit.Equals(s0.Unit));
    }

#pragma warning disable CC0079 // It is part of the external interface.
    public static class ModelFileDetector
    {
        /// <summary>
        /// Detects if the file at a certain point in the file system is a ModelFile
        /// </summary>
        /// <param name="rootElementNames">The <see cref="string"/> to search for as the root element name</param>
        /// <param name="path">The <see cref="string"/> Path to a potential ModelFile</param>
        /// <param name="type">The matching root element name, or null</param>
        /// <returns>If we have a model file</returns>
        public static bool IsModelFile(IEnumerable<string> rootElementNames, string path, out string type)
        {
            type = null;
            // The existence check avoids a FileNotFoundException from XmlReader.Create for paths
            // that do not exist.
            if (!System.IO.File.Exists(path)) return false;
            try
            {
                // Only nodes up to the first element are read, so even a large file is cheap to
                // probe. The rest of the document is never validated here.
                using (var reader = System.Xml.XmlReader.Create(path))
                {
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                // Only the root element name is matched, using ordinal
                                // case-sensitive comparison. The namespace prefix, if any, is part
                                // of reader.Name.
                                type = rootElementNames.FirstOrDefault(ren => ren.Equals(reader.Name));
                                return type != null;
                            case XmlNodeType.XmlDeclaration:
                            case XmlNodeType.Whitespace:
                                continue;
                            default:
                                // Any other node before the root element makes the file count as
                                // not a model file. This includes comments, processing
                                // instructions and a DOCTYPE.
                                return false;
                        }
                    }
                    // A file with no element at all, for example an empty file, also counts as not
                    // a model file.
                    return false;
                }
            }
            catch (XmlException)
            {
                // Malformed XML is reported as "not a model file" rather than thrown. Other
                // exceptions, such as access denied, still propagate.
                return false;
            }
        }
    }

    /// <summary>
    /// Defines the <see cref="ModelFileLoadingException" />
    /// </summary>
    public class ModelFileLoadingException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModelFileLoadingException"/> class.
        /// </summary>
        /// <param name="message">The message <see cref="string"/></param>
        public ModelFileLoadingException(string message) : base(message)
        {
        }
    }
#pragma warning restore CC0079
}
