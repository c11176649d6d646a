namespace Calvalin.E3.Model.Library
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class pmBusDevice
{
    private deviceInfo deviceInfoField;

    private hardwareSettings hardwareSettingsField;

    private firmwareProperties firmwarePropertiesField;

    private coefficient[] coefficientsField;

    private pmBusCommand[] pmBusCommandsField;

    private memoryBlock[] memoryBlocksField;

    private railFunction[] railFunctionsField;

    private uiHints uiHintsField;

    private sequencesSmbs[] sequencesField;

    private binariesBinary[] binariesField;

    private string pmBusRevisionField;

    private string documentRevisionField;

    /// <remarks/>
    public deviceInfo deviceInfo
    {
        get
        {
            return this.deviceInfoField;
        }
        set
        {
            this.deviceInfoField = value;
        }
    }

    /// <remarks/>
    public hardwareSettings hardwareSettings
    {
        get
        {
            return this.hardwareSettingsField;
        }
        set
        {
            this.hardwareSettingsField = value;
        }
    }

    /// <remarks/>
    public firmwareProperties firmwareProperties
    {
        get
        {
            return this.firmwarePropertiesField;
        }
        set
        {
            this.firmwarePropertiesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("coefficient", IsNullable=false)]
    public coefficient[] coefficients
    {
        get
        {
            return this.coefficientsField;
        }
        set
        {
            this.coefficientsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("pmBusCommand", IsNullable=false)]
    public pmBusCommand[] pmBusCommands
    {
        get
        {
            return this.pmBusCommandsField;
        }
        set
        {
            this.pmBusCommandsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("memoryBlock", IsNullable=false)]
    public memoryBlock[] memoryBlocks
    {
        get
        {
            return this.memoryBlocksField;
        }
        set
        {
            this.memoryBlocksField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("railFunction", IsNullable=false)]
    public railFunction[] railFunctions
    {
        get
        {
            return this.railFunctionsField;
        }
        set
        {
            this.railFunctionsField = value;
        }
    }

    /// <remarks/>
    public uiHints uiHints
    {
        get
        {
            return this.uiHintsField;
        }
        set
        {
            this.uiHintsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("smbs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public sequencesSmbs[] sequences
    {
        get
        {
            return this.sequencesField;
        }
        set
        {
            this.sequencesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("binary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public binariesBinary[] binaries
    {
        get
        {
            return this.binariesField;
        }
        set
        {
            this.binariesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string pmBusRevision
    {
        get
        {
            return this.pmBusRevisionField;
        }
        set
        {
            this.pmBusRevisionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string documentRevision
    {
        get
        {
            return this.documentRevisionField;
        }
        set
        {
            this.documentRevisionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class PMBusDevice
{
    private pmBusDevice[] itemsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("pmBusDevice")]
    public pmBusDevice[] Items
    {
        get
        {
            return this.itemsField;
        }
        set
        {
            this.itemsField = value;
        }
    }
}
}
