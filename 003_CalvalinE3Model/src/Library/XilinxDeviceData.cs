/*
 * Maps a power-estimator export onto classes that XmlSerializer fills. POWERDATA is the root, and
 * the ENVIRONMENT below it holds the device, the project and the list of sources. Every value is
 * kept as a string, so turning voltages and currents into numbers is left to the code that reads
 * these objects. The serializer skips elements and attributes that the classes do not declare.
 * Missing ones leave the property null.
 */
namespace Calvalin.E3.Model.Library.XilinxDeviceData
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    // The parts of a Xilinx Power Estimator export (.xpe, root <POWERDATA>) that
    // XilinxDeviceImporter reads: the device, the project settings and the voltage sources.

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class POWERDATA
    {
        /// <summary>
        /// Unqualified form: ENVIRONMENT is matched by its bare name with no namespace, like the
        /// root.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ENVIRONMENT ENVIRONMENT { get; set; }
        [XmlAttributeAttribute()]
        public string date { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ENVIRONMENT
    {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DEVICE DEVICE { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PROJECT PROJECT { get; set; }
        /// <summary>
        /// VOLTAGESOURCES is a wrapper element, and each SOURCE child inside it becomes one array
        /// entry. An absent wrapper leaves the array null, while an empty one gives an empty array.
        /// </summary>
        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("SOURCE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public ENVIRONMENTSOURCE[] VOLTAGESOURCES { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DEVICE
    {
        /// <summary>
        /// Attribute names are matched case-sensitively, so part, package, speed, grade and process
        /// must be lower case in the file.
        /// </summary>
        [XmlAttributeAttribute()]
        public string part { get; set; }
        [XmlAttributeAttribute()]
        public string package { get; set; }
        [XmlAttributeAttribute()]
        public string speed { get; set; }
        [XmlAttributeAttribute()]
        public string grade { get; set; }
        [XmlAttributeAttribute()]
        public string process { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class PROJECT
    {
        /// <summary>
        /// Both are kept as plain text, with no check on their values at this stage.
        /// </summary>
        [XmlAttributeAttribute()]
        public string confidence { get; set; }
        [XmlAttributeAttribute()]
        public string optimization { get; set; }
    }

    /// <summary>
    /// One supply rail: its voltage and its quiescent (iccq), total (icc) and power-up currents,
    /// kept as the text the file gives.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ENVIRONMENTSOURCE
    {
        [XmlAttributeAttribute()]
        public string name { get; set; }
        [XmlAttributeAttribute()]
        public string voltage { get; set; }
        [XmlAttributeAttribute()]
        public string icc { get; set; }
        [XmlAttributeAttribute()]
        public string iccq { get; set; }
        [XmlAttributeAttribute()]
        public string powerUp { get; set; }
    }
}
