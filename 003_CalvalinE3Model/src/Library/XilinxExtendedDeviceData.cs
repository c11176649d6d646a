/*
 * Binds an extended power-estimator export to classes that XmlSerializer fills. Power_Data holds
 * the device details and two wrapped lists: supply domains, each carrying its rails directly, and
 * rail groups. A rail names its group in regulator_group, so joining a rail to its tolerances,
 * sequence and capacitors means matching that text against Rail_Group.name. Every value stays a
 * string, and missing elements or attributes leave null.
 */
namespace Calvalin.E3.Model.Library.XilinxExtendedDeviceData
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    // The parts of an extended power-estimator export (.xml, root <Power_Data>) that
    // XilinxExtendedDeviceImporter reads: the device details, the rails of each supply domain and
    // the rail (regulator) groups.

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Power_Data
    {
        /// <summary>
        /// Unlike the rails and groups, Device_Details carries its values as child elements rather
        /// than attributes.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Device_Details Device_Details { get; set; }
        /// <summary>
        /// PowerSupplyDomains and PowerRailGroups are wrapper elements with those names. Each
        /// Supply_Domain or Rail_Group child becomes one array entry, and an absent wrapper leaves
        /// the array null.
        /// </summary>
        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("Supply_Domain", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public Supply_Domain[] PowerSupplyDomains { get; set; }
        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("Rail_Group", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public Rail_Group[] PowerRailGroups { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class Device_Details
    {
        /// <summary>
        /// Each detail is a child element read as its whole text content.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Device { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Package { get; set; }
        /// <summary>
        /// The speed grade, then optionally the grade, separated by a space (e.g. "-2 Extended").
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Device_Grade { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Process_Selected { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Date_Exported { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class Supply_Domain
    {
        /// <summary>
        /// There is no wrapper here: the Rail elements sit directly under the Supply_Domain
        /// element, and each one becomes an entry in document order.
        /// </summary>
        [XmlElementAttribute("Rail", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Rail[] Rail { get; set; }
        [XmlAttributeAttribute()]
        public string name { get; set; }
    }

    /// <summary>
    /// One supply rail with its currents as the text the file gives, and the name of the rail
    /// group (regulator) that feeds it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class Rail
    {
        [XmlAttributeAttribute()]
        public string name { get; set; }
        [XmlAttributeAttribute()]
        public string regulator_group { get; set; }
        [XmlAttributeAttribute()]
        public string voltage { get; set; }
        /// <summary>
        /// static and dynamic are C# keywords, so the properties carry the @ prefix while the
        /// attribute names are given explicitly.
        /// </summary>
        [XmlAttributeAttribute("static")]
        public string @static { get; set; }
        [XmlAttributeAttribute("dynamic")]
        public string @dynamic { get; set; }
        [XmlAttributeAttribute()]
        public string total_current { get; set; }
        [XmlAttributeAttribute()]
        public string power_on { get; set; }
        /// <summary>
        /// Kept as text like the other values; the binding does no unit or range check.
        /// </summary>
        [XmlAttributeAttribute()]
        public string step_percent { get; set; }
    }

    /// <summary>
    /// A rail group: its ripple and DC tolerances, its sequence ("domain/step" or "step") and its
    /// decoupling capacitor counts.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class Rail_Group
    {
        [XmlAttributeAttribute()]
        public string name { get; set; }
        [XmlAttributeAttribute()]
        public string ac_ripple { get; set; }
        [XmlAttributeAttribute()]
        public string dc { get; set; }
        /// <summary>
        /// sequence stays one string, so telling the domain-and-step form from a bare step is up to
        /// the reader.
        /// </summary>
        [XmlAttributeAttribute()]
        public string sequence { get; set; }
        /// <summary>
        /// The six cap_ attributes each carry one count as text. An attribute missing from the file
        /// leaves its property null rather than zero.
        /// </summary>
        [XmlAttributeAttribute()]
        public string cap_1uF { get; set; }
        [XmlAttributeAttribute()]
        public string cap_10uF { get; set; }
        [XmlAttributeAttribute()]
        public string cap_22uF { get; set; }
        [XmlAttributeAttribute()]
        public string cap_47uF { get; set; }
        [XmlAttributeAttribute()]
        public string cap_100uF { get; set; }
        [XmlAttributeAttribute()]
        public string cap_330uF { get; set; }
    }
}
