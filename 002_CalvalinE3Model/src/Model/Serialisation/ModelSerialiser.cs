/*
 * Turns an IModel into an XElement tree by walking its object graph depth-first from the public
 * Serialise(IModel) entry point. Each private Serialise overload writes one kind of model object
 * into the element that the inherited helpers currently have open. The overloads are passed as
 * method groups to the collection helper, so the compiler picks the overload that matches each
 * collection's element type. Phases, rail functions and sockets are written in full under one
 * owner and appear elsewhere only through SerialiseRef or SerialiseRefs. Element order in the
 * output follows the order of calls in each method.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using JetBrains.Annotations;

using System.Diagnostics.CodeAnalysis;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Base.Serialisation;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Serialisation
{
    public class ModelSerialiser : ModelElementSerialiser
    {


        /// <summary>
        /// The only public entry point: StartElement opens the root "model" element, each
        /// collection is written as a container with one child per item, and EndElement closes the
        /// root and returns it. Rail groups come first because they hold the devices, rails and
        /// phases that later sections reference.
        /// </summary>
        public XElement Serialise(IModel model)
        {

            StartElement("model", model);
            this.Serialise("railGroups", "railGroup", model.RailGroups, Serialise);
            this.Serialise("systemFunctions", "systemFunction", model.SystemFunctions, Serialise);
            this.Serialise("systems", "system", model.Systems, Serialise);
            this.Serialise("connections", "connection", model.Connections, Serialise);
            this.Serialise("loads", "load", model.Loads, Serialise);
            this.Serialise("supplies", "supply", model.Supplies, Serialise);
            this.Serialise("boardInterfaces", "boardInterface", model.BoardInterfaces, Serialise);
            return EndElement();

        }

        /// <summary>
        /// Only the user-configured value of a bit field is stored; nothing else about the field is
        /// written here.
        /// </summary>
        private void Serialise(IBitFieldBase bitField)
        {
            SetElementValue("value", bitField.UserConfiguredValue);
        }

        private void Serialise(IRailGroup railGroup)
        {
            // The rail group's class is identified by its product checksum rather than by a name.
            SetAttributeValue("class", railGroup.Product.Checksum);
            this.Serialise("devices", "device", railGroup.Devices, Serialise);
            this.Serialise("rails", "rail", railGroup.Rails, Serialise);
        }

        private void Serialise(IDevice device)
        {
            this.Serialise("valueFields", "valueField", device.ValueFields, Serialise);
            this.Serialise("pinStraps", "pinStrap", device.PinStraps, Serialise);
            this.Serialise("registers", "register", device.Registers, Serialise);
            this.Serialise("memoryBlocks", "memoryBlock", device.MemoryBlocks, Serialise);
            this.Serialise("sockets", "socket", device.Sockets, Serialise);
            this.Serialise("phases", "phase", device.Phases, Serialise);
        }

        /// <summary>
        /// Rail functions are written in full under their rails, so a system function keeps only
        /// references to them.
        /// </summary>
        private void Serialise(ISystemFunction systemFunction)
        {
            this.SerialiseRefs("railFunctions", "railFunction", systemFunction.RailFunctions);
            this.Serialise("sequencingControls", "sequencingControl", systemFunction.SequencingControls, Serialise);
        }

        private void Serialise(ISequencingControl sequencingControl)
        {
            this.Serialise("valueFields", "valueField", sequencingControl.ValueFields, Serialise);
            this.SerialiseRefs("railFunctions", "railFunction", sequencingControl.RailFunctions);
            // A power-good source is optional, so its reference element is left out entirely when
            // none is set.
            if (sequencingControl.PowerGoodSource != null)
            {
                SerialiseRef("powerGoodSource", sequencingControl.PowerGoodSource);
            }
            SetElementValue("digitalPowerGood", sequencingControl.DigitalPowerGood);
            SetElementValue("powerUpOrder", sequencingControl.PowerUpOrder);
            SetElementValue("powerDownOrder", sequencingControl.PowerDownOrder);
        }

        private void Serialise(IParameter parameter)
        {
            SetElementValue("locksBitFields", parameter.LocksFields);
            SetElementValue("readOnly", parameter.ReadOnly);
            SetElementValue("readOnlyReason", parameter.ReadOnlyReason);
            SetElementValue("isPrimary", parameter.IsPrimary);
            SetElementValue("userConfigured", parameter.UserConfigured);
            // The value is written only for user-configured parameters; otherwise a reader gets
            // only the flags above.
            if (parameter.UserConfigured)
            {
                // Object-typed parameters are expected to implement IParameter<ParameterObject>,
                // because the cast throws otherwise; their value is written as the object's XML
                // instead of as text.
                if (parameter.ModelClass.ParameterType == ParameterType.Object)
                {
                    SetElementValue("value", ((IParameter<Converters.Types.ParameterObject>)parameter).Value.ToXml());
                }
                else
                {
                    SetElementValue("value", parameter.TextualValue);
                }
            }
            if (parameter.HasOverridingDefaultValue)
            {
                SetElementValue("overridingDefaultValue", parameter.TextualOverridingDefaultValue);
            }
            if (parameter.HasPinStrapDefaultValue)
            {
                SetElementValue("pinStrapDefaultValue", parameter.TextualPinStrapDefaultValue);
            }
            this.SerialiseRefs("bitFields", "bitField", parameter.Fields);
        }

        private void Serialise(IPinStrap pinStrap)
        {
            // An unconfigured pin strap writes only this class attribute and no child elements.
            SetAttributeValue("class", pinStrap.ModelClass.Name);
            if (pinStrap.IsConfigured)
            {
                // Each StartElement is paired with an EndElement, so the attribute and text go on
                // the child and the next write returns to the pin strap's element.
                StartElement("strap");
                SetText(pinStrap.Strap);
                SetAttributeValue("unit", pinStrap.StrapUnit);
                EndElement();
                // The low strap is written only when the strap's setting defines one, and the
                // value only when the strap has one.
                if (pinStrap.Setting.HasLowStrap)
                {
                    StartElement("lowStrap");
                    SetText(pinStrap.LowStrap);
                    SetAttributeValue("unit", pinStrap.LowStrapUnit);
                    EndElement();
                }
                if (pinStrap.HasValue)
                {
                    StartElement("value");
                    SetText(pinStrap.Value);
                    SetAttributeValue("unit", pinStrap.Unit);
                    EndElement();
                }
            }
        }

        private void Serialise(IRail rail)
        {
            SetElementValue("colorIndex", rail.ColorIndex);
            this.Serialise("valueFields", "valueField", rail.ValueFields, Serialise);
            this.Serialise("pinStraps", "pinStrap", rail.PinStraps, Serialise);
            // Phases are written in full under their devices, so a rail keeps only references to
            // them.
            this.SerialiseRefs("phases", "phase", rail.Phases);
            this.Serialise("railFunctions", "railFunction", rail.RailFunctions, Serialise);
            this.Serialise("sockets", "socket", rail.Sockets, Serialise);
        }

        private void Serialise(IPhase phase)
        {
            // A phase links one rail to one device by holding references to both.
            SerialiseRef("rail", phase.Rail);
            SerialiseRef("device", phase.Device);
        }

        private void Serialise(IRailFunction railFunction)
        {
            this.Serialise("parameters", "parameter", railFunction.Parameters, Serialise);
            if (railFunction.SystemFunction != null)
            {
                SerialiseRef("systemFunction", railFunction.SystemFunction);
            }
        }

        private void Serialise(IRegister register)
        {
            // Joins every address rule's value with commas, using the invariant culture so the
            // text does not change with the machine's locale; two rules whose values are 16 and 17
            // give "16,17".
            var s = StringExtensions.Join(",", register.Address.AddressRules.Select(x => x.Value).Select(x => x.Value.ToString(CultureInfo.InvariantCulture)));
            SetAttributeValue("address", s);
            this.Serialise("bitFields", "bitField", register.BitFields, Serialise);
            // Written as true only when the register is read-only and its model class is not. For
            // example, a read-only register of a read-only class writes false.
            SetElementValue("isReadonly", register.IsReadonly && !register.ModelClass.IsReadonly);
        }

        private void Serialise(IMemoryBlock mb)
        {
            // Memory-block registers write only their bit fields and carry no address attribute,
            // unlike device registers.
            this.Serialise("registers", "register", mb.Registers, Serialise);
        }

        private void Serialise(IMemoryRegister register)
        {
            this.Serialise("bitFields", "bitField", register.BitFields, Serialise);
        }

        private void Serialise(IValueField field)
        {
            // Both the user value and the default value are written, followed by references to the
            // objects that use this field.
            SetElementValue("value", field.TextualUserConfiguredValue);
            SetElementValue("defaultValue", field.TextualDefaultValue);
            this.SerialiseRefs("users", "user", field.Users);
        }

        private void Serialise(IConnection connection)
        {
            // Connections hold only references to sockets, because the sockets themselves are
            // written under their owners.
            this.SerialiseRefs("sockets", "socket", connection.Sockets);
        }

        private void Serialise(ISocket socket)
        {
            // A socket writes a back-reference to its connection only when it has one; an
            // unconnected socket stays empty.
            if (socket.Connection != null)
            {
                SerialiseRef("connection", socket.Connection);
            }
        }

        private void Serialise(ISystem system)
        {
            this.SerialiseRefs("nodes", "node", system.Nodes);
        }

        private void Serialise(ILoad load)
        {
            // The load's class is identified by its load template's checksum. The element names
            // "Description" and "ImageChecksum" start with a capital letter, and since XML names
            // are case-sensitive a reader must match them exactly.
            SetAttributeValue("class", load.ModelClass.LoadTemplate.Checksum);
            SetElementValue("Description", load.Description);
            SetElementValue("ImageChecksum", load.ImageChecksum);
            this.Serialise("loadInputGroups", "loadInputGroup", load.LoadInputGroups, Serialise);
            // Disqualify PowerConsolidationSchemes from being serialized
            this.Serialise("powerConsolidationSchemes", "powerConsolidationScheme", load.PowerConsolidationSchemes, pcs => { });
            // When no scheme or package is selected, or it has no model class, the
            // null-conditional chain passes null.
            SetElementValue("selectedPowerConsolidationScheme", load.PowerConsolidationScheme?.ModelClass?.Name);
            SetElementValue("loadPackage", load.LoadPackage?.ModelClass?.Name);
            SetElementValue("height", load.Height);
            SetElementValue("width", load.Width);
            SetElementValue("length", load.Length);
            SetElementValue("deviceGroupId", load.DeviceGroupId);
        }

        private void Serialise(ILoadInputGroup loadInputGroup)
        {
            this.Serialise("loadInputs", "loadInput", loadInputGroup.LoadInputs, Serialise);
            this.Serialise("InputFilterSettings", "InputFilterSetting", loadInputGroup.InputFilterSettings, Serialise);
        }

        private void Serialise(ILoadInput loadInput)
        {
            SetElementValue("description", loadInput.Description);
            this.Serialise("parameters", "parameter", loadInput.Parameters, Serialise);
            this.Serialise("sockets", "socket", loadInput.Sockets, Serialise);
            // These three-argument calls write the precondition inputs as a list of values under a
            // container element. The two item names differ in case ("preConditionInput" and
            // "preconditionInput"), so a reader must use each spelling as written.
            SetElementValue("powerUpSequencePreConditions", "preConditionInput", loadInput.PowerUpSequencePreConditions);
            SetElementValue("powerDownSequencePreConditions", "preconditionInput", loadInput.PowerDownSequencePreConditions);
        }

        private void Serialise(ILoadParameter parameter)
        {
            // A load parameter stores fewer fields than a rail-function parameter: there is no
            // lock, primary, pin-strap default or bit-field data.
            SetElementValue("readOnly", parameter.ReadOnly);
            SetElementValue("userConfigured", parameter.UserConfigured);
            if (parameter.UserConfigured)
            {
                SetElementValue("value", parameter.TextualValue);
            }
            if (parameter.HasOverridingDefaultValue)
            {
                SetElementValue("overridingDefaultValue", parameter.TextualOverridingDefaultValue);
            }
        }

        private void Serialise(ISupply supply)
        {
            SetElementValue("Description", supply.Description);
            SetElementValue("ImageChecksum", supply.ImageChecksum);
            // Supplies write the same capitalised "Description" and "ImageChecksum" names as
            // loads, followed by their value fields and the sockets they own.
            this.Serialise("valueFields", "valueField", supply.ValueFields, Serialise);
            this.Serialise("sockets", "socket", supply.Sockets, Serialise);
        }

        private void Serialise(IBoardInterface boardInterface)
        {
            this.Serialise("sockets", "socket", boardInterface.Sockets, Serialise);
        }

        private void Serialise(IInputFilterSetting inputFilterSetting)
        {
            // The load inputs of a filter setting are written as a value list, not through
            // SerialiseRefs.
            SetElementValue("loadInputs", "loadInput", inputFilterSetting.LoadInputs);
            this.Serialise("capacitors", "capacitor", inputFilterSetting.Capacitors, Serialise);
        }

        private void Serialise(ICapacitor capacitor)
        {
            // A capacitor entry stores only its quantity.
            SetElementValue("quantity", capacitor.Quantity);
        }
    }
}
