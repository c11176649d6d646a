/*
 * Rebuilds a model object tree from XML by walking it top-down from the model. The IModel override
 * hands each top-level collection to a base-class helper, along with a container element name, a
 * child element name, a way to create each child and a handler for it. A child is created either
 * by a factory lambda or from a list of the meta-model's classes. The handlers are the private
 * Unserialise overloads, chosen by overload resolution on the child's type. They take no XML
 * argument: they read values through base accessors such as Element, ElementBool and
 * ElementString, and link objects through UnserialiseRef and UnserialiseRefs.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Base.Serialisation;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Serialisation
{
    /// <summary>
    /// Specialises the base unserialiser for whole models. Every collection reachable from the
    /// model root gets an overload here that fills in that element kind's own fields.
    /// </summary>
    public class ModelUnserialiser : ModelElementUnserialiser
    {
        /// <summary>
        /// Supplies the product, load-template and generic-load-template lookups for children whose
        /// class is named by a "class" attribute rather than fixed by the meta-model.
        /// </summary>
        private readonly IDeviceModelFactory _deviceModelFactory;

        public ModelUnserialiser(IDeviceModelFactory deviceModelFactory)
        {
            _deviceModelFactory = deviceModelFactory;
        }

        #region Model

        /// <summary>
        /// Each collection is read in turn: rail groups, system functions, systems, loads,
        /// supplies, board interfaces, then connections. The meta-model is fetched once and shared
        /// by the factories below.
        /// </summary>
        protected override void Unserialise(IModel model)
        {
            var metaModel = model.ModelClass;

            // The rail group's class comes from the product named by the child's "class"
            // attribute. The created group is then handed to Unserialise(IRailGroup).
            this.Unserialise(
                "railGroups",
                "railGroup",
                elem => _deviceModelFactory
                    .GetProduct((string) elem.Attribute("class"))
                    .RailGroupClass
                    .CreateInstance(model),
                model.RailGroups.Add,
                Unserialise);

            this.Unserialise(
                "systemFunctions",
                "systemFunction",
                metaModel.SystemFunctionClasses,
                model.SystemFunctions,
                Unserialise);

            this.Unserialise(
                "systems",
                "system",
                elem => metaModel
                    .SystemClass
                    .CreateInstance(model),
                model.Systems.Add,
                Unserialise);

            // A non-blank "class" attribute picks a load template by that name. When the attribute
            // is missing, XAttribute's string conversion yields null, which counts as blank. Blank
            // or whitespace-only values fall back to the generic template.
            this.Unserialise(
                "loads",
                "load",
                elem =>
                {
                    string loadClass = (string) elem.Attribute("class");
                    if (!string.IsNullOrWhiteSpace(loadClass))
                    {
                        return _deviceModelFactory
                            .GetLoadTemplate(loadClass).LoadClass
                            .CreateInstance(model);
                    }
                    else
                    {
                        var genericLoad = _deviceModelFactory
                            .GetGenericLoadTemplate().LoadClass
                            .CreateInstance(model);
                        // Loads built from the generic template are flagged with ILegacyLoad set
                        // to true, so they can be told apart from loads created from a named
                        // template.
                        genericLoad.Set<ILegacyLoad, bool>(true);
                        return genericLoad;
                    }
                },
                model.Loads.Add,
                Unserialise);

            this.Unserialise(
                "supplies",
                "supply",
                elem => metaModel
                    .SupplyClass
                    .CreateInstance(model),
                model.Supplies.Add,
                Unserialise);

            this.Unserialise(
                "boardInterfaces",
                "boardInterface",
                metaModel.BoardInterfaceClasses,
                model.BoardInterfaces,
                Unserialise);

            // No per-element handler is passed here, unlike the other collections in this method.
            this.Unserialise(
                "connections",
                "connection",
                metaModel.ConnectionClasses,
                model.Connections);
        }

        #endregion      

        #region Rail Group & associated element types

        /// <summary>
        /// Resolves a new class for the rail group from its "class" attribute, then reads its
        /// devices and rails.
        /// </summary>
        private void Unserialise(IRailGroup rg)
        {
            var model = rg.Root;
            // rgc is captured before SetModelClass runs. The device and rail factories below
            // therefore build from the product of the class the group had on entry, not the one
            // just set.
            IRailGroupClass rgc = rg.ModelClass;
            // The optional attribute string is mapped to a product and then to that product's
            // rail-group class, and the result is converted to a plain reference.
            rg.SetModelClass(AttributeString("class").Map(_deviceModelFactory.GetProduct).Map(p => p.RailGroupClass).ToObject());

            this.Unserialise(
                "devices",
                "device",
                elem => rgc
                    .Product
                    .DeviceClass
                    .CreateInstance(model),
                rg.Devices.Add,
                Unserialise);

            this.Unserialise(
                "rails",
                "rail",
                elem => rgc
                    .Product
                    .RailClass
                    .CreateInstance(model),
                rg.Rails.Add,
                Unserialise);
        }

        /// <summary>
        /// Reads the device's per-class collections in a fixed order. Each collection's classes
        /// come from the device's own model class.
        /// </summary>
        private void Unserialise(IDevice device)
        {
            this.Unserialise(
                "valueFields",
                "valueField",
                device.ModelClass.ValueFieldClasses,
                device.ValueFields,
                Unserialise);

            this.Unserialise(
                "pinStraps",
                "pinStrap",
                device.ModelClass.PinStrapClasses,
                device.PinStraps,
                Unserialise);

            // Explicit type arguments select the generic overload for registers; the same is done
            // for phases below.
            this.Unserialise<IRegisterContext, IRegisterClass, IRegister>(
                "registers",
                "register",
                device.ModelClass.RegisterClasses,
                device.Registers,
                Unserialise);

            this.Unserialise(
                "memoryBlocks",
                "memoryBlock",
                device.ModelClass.MemoryBlockClasses,
                device.MemoryBlocks,
                Unserialise);

            this.Unserialise(
                "sockets",
                "socket",
                device.ModelClass.SocketClasses,
                device.Sockets,
                Unserialise);

            this.Unserialise<IPhaseContext, IPhaseClass, IPhase>(
                "phases",
                "phase",
                device.ModelClass.PhaseClasses,
                device.Phases,
                Unserialise);
        }

        /// <summary>
        /// Picks the one setting from the pin strap's model class that matches the stored strap
        /// value, low strap, value and unit.
        /// </summary>
        private void Unserialise(IPinStrap pinStrap)
        {
            foreach (var strapElement in Element("strap"))
            {
                // Numbers are parsed with ParseDouble, so the text "INF" becomes positive
                // infinity.
                var strap = ParseDouble(strapElement.Value);
                var unit = strapElement.Attribute("unit")?.Value;
                var lowStrap = Element("lowStrap").Map(lse => ParseDouble(lse.Value));
                var valueElem = Element("value").Map(v => v.Value);

                // Filters are applied in order: the strap must be exactly equal, then the
                // low-strap test, then the unit. Single throws when no setting matches or more
                // than one does. Example: for settings (strap 10, low 2) and (strap 10, low 5),
                // XML with strap 10 and lowStrap 5 selects the second.
                pinStrap.Setting = pinStrap.ModelClass.Settings
                    .Where(s => s.Strap.Equals(strap))
                    .Where(s =>
                    {
                        // For a setting with a low strap, a stored lowStrap must equal it exactly.
                        // When no lowStrap is stored, a stored value is compared with IsClose
                        // instead. With neither stored, the setting is rejected.
                        if (s.HasLowStrap)
                        {
                            return lowStrap.Map(v => v.Equals(s.LowStrap))
                                .FromMaybe(valueElem.Map(v => s.Value.IsClose(ParseDouble(v))).FromMaybe(false));
                        }
                        // Settings without a low strap pass this filter whatever lowStrap or value
                        // the XML holds.
                        return true;
                    })
                    .Where(s => (unit == null || s.StrapUnit.Equals(unit)))
                    .Single();
            }
        }

        private static double ParseDouble(string value)
        {
            return "INF" == value ? double.PositiveInfinity : Convert.ToDouble(value);
        }

        /// <summary>
        /// Rail functions are linked by reference rather than created. Sequencing controls are
        /// created from the system function's class and read in full.
        /// </summary>
        private void Unserialise(ISystemFunction systemFunction)
        {
            this.UnserialiseRefs("railFunctions", "railFunction", systemFunction.RailFunctions);
            this.Unserialise("sequencingControls", "sequencingControl",
                elem => systemFunction.ModelClass.SequencingControlClass.CreateInstance(systemFunction.Root),
                systemFunction.SequencingControls.Add,
                Unserialise);
        }

        /// <summary>
        /// Missing digitalPowerGood, powerUpOrder and powerDownOrder elements reset those fields to
        /// false, 0 and 0. They do not leave earlier values in place.
        /// </summary>
        private void Unserialise(ISequencingControl sequencingControl)
        {
            this.Unserialise("valueFields", "valueField", sequencingControl.ModelClass.ValueFieldClasses,
                sequencingControl.ValueFields, Unserialise);
            this.UnserialiseRefs("railFunctions", "railFunction", sequencingControl.RailFunctions);
            // The lambda's parameter type tells UnserialiseRef what kind of object the reference
            // should resolve to.
            this.UnserialiseRef("powerGoodSource", (IRailFunction rf) => sequencingControl.PowerGoodSource = rf);
            sequencingControl.DigitalPowerGood = ElementBool("digitalPowerGood").FromMaybe(false);
            sequencingControl.PowerUpOrder = ElementInt("powerUpOrder").FromMaybe(0);
            sequencingControl.PowerDownOrder = ElementInt("powerDownOrder").FromMaybe(0);
        }

        /// <summary>
        /// Reads flags first, then the value, the overriding default and the pin-strap default, and
        /// finally bit-field links. For the optional flag elements, each foreach body runs once per
        /// value the accessor yields, so an absent element leaves the property as it was.
        /// </summary>
        private void Unserialise(IParameter parameter)
        {
            // Read up front because it decides whether a stored value is applied or cleared.
            var userConfiguredValue = ElementBool("userConfigured").FromMaybe(false);

            foreach (var locks in ElementBool("locksBitFields"))
            {
                parameter.LocksFields = locks;
            }

            // The reason is read before the loop because SetReadOnly needs both the reason and the
            // flag.
            var reason = ElementString("readOnlyReason").ToObject();
            foreach (var readOnly in ElementBool("readOnly"))
            {
                parameter.SetReadOnly(reason, readOnly);
            }

            foreach (var isPrimary in ElementBool("isPrimary"))
            {
                parameter.IsPrimary = isPrimary;
            }

            // A present value is applied only when userConfigured is true; otherwise the parameter
            // is unset. When no value element exists, neither happens.
            foreach (var value in Element("value"))
            {
                if (userConfiguredValue)
                {
                    // Each cast must match the declared ParameterType. If the runtime type does
                    // not implement that generic interface, the cast throws InvalidCastException.
                    switch (parameter.ModelClass.ParameterType)
                    {
                        case ParameterType.Boolean:
                            ((IParameter<bool>) parameter).UserConfiguredValue =
                                new Maybe<bool>(Convert.ToBoolean(value.Value));
                            break;

                        case ParameterType.Double:
                            ((IParameter<double>) parameter).UserConfiguredValue =
                                new Maybe<double>(Convert.ToDouble(value.Value));
                            break;

                        case ParameterType.Integer:
                            ((IParameter<int>) parameter).UserConfiguredValue =
                                new Maybe<int>(Convert.ToInt32(value.Value));
                            break;

                        case ParameterType.String:
                            ((IParameter<string>) parameter).UserConfiguredValue = new Maybe<string>(value.Value);
                            break;

                        // Object values are built from the value element itself through
                        // ParameterObject.FromXml, not from its text.
                        case ParameterType.Object:
                            ((IParameter<ParameterObject>) parameter).UserConfiguredValue =
                                new Maybe<ParameterObject>(ParameterObject.FromXml(value));
                            break;
                    }
                }
                else
                {
                    parameter.Unset();
                }
            }

            // Uses the same type dispatch as above, but sets the default value whether or not the
            // value is user-configured.
            foreach (var value in Element("overridingDefaultValue"))
            {
                switch (parameter.ModelClass.ParameterType)
                {
                    case ParameterType.Boolean:
                        ((IParameter<bool>) parameter).SetDefaultValue(Convert.ToBoolean(value.Value));
                        break;

                    case ParameterType.Double:
                        ((IParameter<double>) parameter).SetDefaultValue(Convert.ToDouble(value.Value));
                        break;

                    case ParameterType.Integer:
                        ((IParameter<int>) parameter).SetDefaultValue(Convert.ToInt32(value.Value));
                        break;

                    case ParameterType.String:
                        ((IParameter<string>) parameter).SetDefaultValue(value.Value);
                        break;

                    case ParameterType.Object:
                        ((IParameter<ParameterObject>) parameter).SetDefaultValue(ParameterObject.FromXml(value));
                        break;
                }
            }

            foreach (var value in Element("pinStrapDefaultValue"))
            {
                switch (parameter.ModelClass.ParameterType)
                {
                    case ParameterType.Boolean:
                        ((IParameter<bool>) parameter).SetPinStrapDefaultValue(Convert.ToBoolean(value.Value));
                        break;

                    case ParameterType.Double:
                        ((IParameter<double>) parameter).SetPinStrapDefaultValue(Convert.ToDouble(value.Value));
                        break;

                    case ParameterType.Integer:
                        ((IParameter<int>) parameter).SetPinStrapDefaultValue(Convert.ToInt32(value.Value));
                        break;

                    case ParameterType.String:
                        ((IParameter<string>) parameter).SetPinStrapDefaultValue(value.Value);
                        break;

                    case ParameterType.Object:
                        ((IParameter<ParameterObject>) parameter).SetPinStrapDefaultValue(ParameterObject.FromXml(value));
                        break;
                }
            }

            // Links each referenced field to this parameter and records the parameter among the
            // field's users, so the link holds in both directions.
            this.UnserialiseRefs("bitFields", "bitField", (IField bf) =>
            {
                parameter.Fields.Add(bf);
                bf.Users.Add(parameter);
            });
        }

        /// <summary>
        /// A stored colour index is applied as it is. Without one, SetRailColor assigns a colour.
        /// </summary>
        private void Unserialise(IRail rail)
        {
            var colorIndex = ElementInt("colorIndex");
            if (colorIndex.HasValue)
            {
                rail.ColorIndex = colorIndex.Value;
            }
            else
            {
                rail.SetRailColor();
            }

            this.Unserialise(
                "valueFields",
                "valueField",
                rail.ModelClass.ValueFieldClasses,
                rail.ValueFields,
                Unserialise);

            this.Unserialise(
                "pinStraps",
                "pinStrap",
                rail.ModelClass.PinStrapClasses,
                rail.PinStraps,
                Unserialise);

            // Phases are linked before rail functions because rail functions are read only when at
            // least one phase was linked.
            this.UnserialiseRefs(
                "phases",
                "phase",
                rail.Phases);

            if (rail.Phases.Any())
            {
                // The rail function's class is looked up on the rail's model class by the child's
                // "class" attribute, and an instance is created when a class is found.
                this.Unserialise(
                    "railFunctions",
                    "railFunction",
                    el => rail
                        .ModelClass
                        .FindRailFunctionClass((string) el.Attribute("class"))
                        .Map(cls => cls.CreateInstance(rail.Root)).ToObject(),
                    rail.RailFunctions.Add,
                    Unserialise);
            }

            this.Unserialise(
                "sockets",
                "socket",
                rail.ModelClass.SocketClasses,
                rail.Sockets,
                Unserialise);
        }

        /// <summary>
        /// A phase holds only a reference to its rail.
        /// </summary>
        private void Unserialise(IPhase phase)
        {
            this.UnserialiseRef("rail", (IRail rail) => phase.Rail = rail);
        }

        /// <summary>
        /// Parameters are read first, then the rail function is linked to its system function by
        /// reference.
        /// </summary>
        private void Unserialise(IRailFunction railFunction)
        {
            this.Unserialise(
                "parameters",
                "parameter",
                railFunction.ModelClass.ParameterClasses,
                railFunction.Parameters,
                Unserialise);

            this.UnserialiseRef("systemFunction", (ISystemFunction sf) => railFunction.SystemFunction = sf);
        }

        /// <summary>
        /// The stored value is read as bytes through ElementBytes.
        /// </summary>
        private void Unserialise(IBitField bitField)
        {
            bitField.UserConfiguredValue = ElementBytes("value");
        }

        /// <summary>
        /// Bit fields are read before the optional isReadonly flag. An absent isReadonly element
        /// leaves the register's setting unchanged.
        /// </summary>
        private void Unserialise(IRegister register)
        {
            this.Unserialise(
                "bitFields",
                "bitField",
                register.ModelClass.BitFieldClasses,
                register.BitFields,
                Unserialise);

            foreach (var isReadonly in ElementBool("isReadonly"))
            {
                register.IsReadonly = isReadonly;
            }
        }

        /// <summary>
        /// Memory blocks hold registers, and these resolve to the IMemoryRegister overload below.
        /// </summary>
        private void Unserialise(IMemoryBlock mb)
        {
            this.Unserialise(
                "registers",
                "register",
                mb.ModelClass.RegisterClasses,
                mb.Registers,
                Unserialise);
        }

        private void Unserialise(IMemoryRegister register)
        {
            this.Unserialise(
                "bitFields",
                "bitField",
                register.ModelClass.BitFieldClasses,
                register.BitFields,
                Unserialise);
        }

        private void Unserialise(IMemoryBitField bitField)
        {
            bitField.UserConfiguredValue = ElementBytes("value");
        }

        /// <summary>
        /// Stored strings are handed to the field to parse. An absent value or defaultValue element
        /// leaves that part of the field as it was.
        /// </summary>
        private void Unserialise(IValueField field)
        {
            foreach (var value in ElementString("value"))
            {
                field.ParseUserConfiguredValue(value);
            }

            foreach (var value in ElementString("defaultValue"))
            {
                field.ParseDefaultValue(value);
            }
        }

        /// <summary>
        /// Links in both directions: the socket points to the connection and is added to the
        /// connection's socket list.
        /// </summary>
        private void Unserialise(ISocket socket)
        {
            this.UnserialiseRef("connection", (IConnection c) =>
            {
                socket.Connection = c;
                c.Sockets.Add(socket);
            });
        }

        /// <summary>
        /// Nodes are linked by reference, not created.
        /// </summary>
        private void Unserialise(ISystem system)
        {
            this.UnserialiseRefs("nodes", "node", system.Nodes);
        }


        /// <summary>
        /// Input groups and power-consolidation schemes are built first. The selected-scheme lookup
        /// below searches the schemes just added, so this order must be kept.
        /// </summary>
        private void Unserialise(ILoad load)
        {
            var model = load.Root;

            this.Unserialise("loadInputGroups", "loadInputGroup", load.ModelClass.LoadInputGroupClasses,
                load.LoadInputGroups, Unserialise);

            // Schemes are created and added with an empty handler, so no per-scheme data is read.
            this.Unserialise("powerConsolidationSchemes", "powerConsolidationScheme",
                load.ModelClass.PowerConsolidationSchemeClasses, load.PowerConsolidationSchemes,
                pcs => { });

            foreach (var name in ElementString("deviceGroupId"))
            {
                // Convert.ToInt16 throws on text outside −32768..32767 or text that is not a
                // number.
                load.DeviceGroupId = Convert.ToInt16(name);
            }

            // Element names are matched exactly, so the capitalised "Description" and
            // "ImageChecksum" must appear with that casing in the XML.
            foreach (var name in ElementString("Description"))
            {
                load.Description = name;
            }

            foreach (var name in ElementString("ImageChecksum"))
            {
                load.ImageChecksum = name;
            }

            foreach (var name in ElementString("selectedPowerConsolidationScheme"))
            {
                SetPowerConsolidationScheme(name);
            }

            foreach (var name in ElementString("loadPackage"))
            {
                SetLoadPackage(name);
            }

            foreach (var name in ElementString("height"))
            {
                load.Height = Convert.ToDouble(name);
            }

            foreach (var name in ElementString("width"))
            {
                load.Width = Convert.ToDouble(name);
            }

            foreach (var name in ElementString("length"))
            {
                load.Length = Convert.ToDouble(name);
            }

            // Local functions declared here can be called by the loops above. A name with no match
            // leaves the current scheme or package unchanged.
            void SetPowerConsolidationScheme(string name)
            {
                // Compares the stored name with each scheme's Name by ordinal equality and takes
                // the first match.
                var pcs = load.PowerConsolidationSchemes.FirstOrDefault(pc => name.Equals(pc.Name));
                if (pcs != null)
                {
                    load.PowerConsolidationScheme = pcs;
                }
            }

            void SetLoadPackage(string name)
            {
                var package = load.ModelClass.LoadPackageClasses.FirstOrDefault(pc => name.Equals(pc.Name));
                if (package != null)
                {
                    // Each matching package class yields a newly created instance rooted in the
                    // load's model.
                    load.LoadPackage = package.CreateInstance(model);
                }
            }
        }

        /// <summary>
        /// Load inputs come from the group's class. Input filter settings are matched by name
        /// against the settings classes of the enclosing load class.
        /// </summary>
        private void Unserialise(ILoadInputGroup loadInputGroup)
        {
            this.Unserialise("loadInputs", "loadInput", loadInputGroup.ModelClass.LoadInputClasses,
                loadInputGroup.LoadInputs, Unserialise);

            this.Unserialise("InputFilterSettings", "InputFilterSetting",
                (el) =>
                {
                    // The "class" attribute is compared with each settings class's Name, and the
                    // first match is instantiated in the group's root.
                    return loadInputGroup.ModelClass.GetAncestor<ILoadClass>()
                        .SelectMany(lc => lc.InputFilterSettingClasses)
                        .MaybeFirst(ifsc => ifsc.Name == (string) el.Attribute("class"))
                        .Map(ifsc => ifsc.CreateInstance(loadInputGroup.Root))
                        .ToObject();
                },
                loadInputGroup.InputFilterSettings.Add,
                Unserialise);
        }

        /// <summary>
        /// Capacitors are matched by class name within the settings class. LoadInputs becomes the
        /// text of each child of the loadInputs element.
        /// </summary>
        private void Unserialise(IInputFilterSetting ifs)
        {
            this.Unserialise("capacitors", "capacitor",
                (el) =>
                {
                    return ifs.ModelClass.CapacitorClasses
                        .MaybeFirst(ifsc => ifsc.Name == (string) el.Attribute("class"))
                        .Map(ifsc => ifsc.CreateInstance(ifs.Root))
                        .ToObject();
                },
                ifs.Capacitors.Add,
                Unserialise
            );
            ifs.LoadInputs = Element("loadInputs").SelectMany(e => e.Elements()).Select(e1 => e1.Value);
        }

        /// <summary>
        /// Convert.ToInt16 throws on quantities outside the Int16 range.
        /// </summary>
        private void Unserialise(ICapacitor capacitor)
        {
            foreach (var quantity in Element("quantity"))
            {
                capacitor.Quantity = Convert.ToInt16(quantity.Value);
            }
        }

        /// <summary>
        /// Reads the description, parameters and sockets. Each precondition list becomes a list of
        /// the texts of its container's children, in document order.
        /// </summary>
        private void Unserialise(ILoadInput loadInput)
        {
            foreach (var description in ElementString("description"))
            {
                loadInput.Description = description;
            }

            this.Unserialise("parameters", "parameter", loadInput.ModelClass.ParameterClasses, loadInput.Parameters,
                Unserialise);

            this.Unserialise("sockets", "socket", loadInput.ModelClass.SocketClasses, loadInput.Sockets, Unserialise);

            loadInput.PowerUpSequencePreConditions =
                Element("powerUpSequencePreConditions").SelectMany(e => e.Elements()).Select(e1 => e1.Value).ToList();
            loadInput.PowerDownSequencePreConditions =
                Element("powerDownSequencePreConditions").SelectMany(e => e.Elements()).Select(e1 => e1.Value).ToList();
        }

        /// <summary>
        /// Follows the same pattern as the IParameter handler but supports fewer types. There is no
        /// Object case, so an Object-typed load parameter matches no branch and keeps its value and
        /// default.
        /// </summary>
        private void Unserialise(ILoadParameter parameter)
        {
            // As with IParameter, this flag decides whether a stored value is applied or the
            // parameter is unset.
            var userConfiguredValue = ElementBool("userConfigured").FromMaybe(false);

            foreach (var readOnly in ElementBool("readOnly"))
            {
                parameter.SetReadOnly(readOnly);
            }

            foreach (var value in Element("value"))
            {
                if (userConfiguredValue)
                {
                    switch (parameter.ModelClass.ParameterType)
                    {
                        case ParameterType.Boolean:
                            ((ILoadParameter<bool>) parameter).UserConfiguredValue =
                                new Maybe<bool>(Convert.ToBoolean(value.Value));
                            break;

                        case ParameterType.Double:
                            ((ILoadParameter<double>) parameter).UserConfiguredValue =
                                new Maybe<double>(Convert.ToDouble(value.Value));
                            break;

                        case ParameterType.Integer:
                            ((ILoadParameter<int>) parameter).UserConfiguredValue =
                                new Maybe<int>(Convert.ToInt32(value.Value));
                            break;

                        case ParameterType.String:
                            ((ILoadParameter<string>) parameter).UserConfiguredValue = new Maybe<string>(value.Value);
                            break;
                    }
                }
                else
                {
                    parameter.Unset();
                }
            }

            foreach (var value in Element("overridingDefaultValue"))
            {
                switch (parameter.ModelClass.ParameterType)
                {
                    case ParameterType.Boolean:
                        ((ILoadParameter<bool>) parameter).SetDefaultValue(Convert.ToBoolean(value.Value));
                        break;

                    case ParameterType.Double:
                        ((ILoadParameter<double>) parameter).SetDefaultValue(Convert.ToDouble(value.Value));
                        break;

                    case ParameterType.Integer:
                        ((ILoadParameter<int>) parameter).SetDefaultValue(Convert.ToInt32(value.Value));
                        break;

                    case ParameterType.String:
                        ((ILoadParameter<string>) parameter).SetDefaultValue(value.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads description and checksum text, then value fields and sockets.
        /// </summary>
        private void Unserialise(ISupply supply)
        {
            foreach (var name in ElementString("Description"))
            {
                supply.Description = name;
            }

            foreach (var name in ElementString("ImageChecksum"))
            {
                supply.ImageChecksum = name;
            }

            this.Unserialise("valueFields", "valueField", supply.ModelClass.ValueFieldClasses, supply.ValueFields,
                Unserialise);
            this.Unserialise("sockets", "socket", supply.ModelClass.SocketClasses, supply.Sockets, Unserialise);
        }

        /// <summary>
        /// A board interface carries only sockets, each linked to its connection by the socket
        /// handler.
        /// </summary>
        private void Unserialise(IBoardInterface boardInterface)
        {
            this.Unserialise("sockets", "socket", boardInterface.ModelClass.SocketClasses, boardInterface.Sockets,
                Unserialise);
        }

        #endregion
    }
}
