using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mediacheck.example/JobCycle.xsd")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mediacheck.example/JobCycle.xsd", IsNullable=false)]
public partial class MediaCheckCycle {
    
    private MediaCheck[] mediaCheckField;
    
    private System.DateTime startTimeField;
    
    private bool startTimeFieldSpecified;
    
    private System.DateTime endTimeField;
    
    private bool endTimeFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("MediaCheck")]
    public MediaCheck[] MediaCheck {
        get {
            return this.mediaCheckField;
        }
        set {
            this.mediaCheckField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.DateTime StartTime {
        get {
            return this.startTimeField;
        }
        set {
            this.startTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StartTimeSpecified {
        get {
            return this.startTimeFieldSpecified;
        }
        set {
            this.startTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.DateTime EndTime {
        get {
            return this.endTimeField;
        }
        set {
            this.endTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EndTimeSpecified {
        get {
            return this.endTimeFieldSpecified;
        }
        set {
            this.endTimeFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mediacheck.example/JobCycle.xsd")]
public partial class MediaCheck {
    
    private Volume volumeField;
    
    private Location locationField;
    
    private Drive driveField;
    
    private Result resultField;
    
    public Volume Volume {
        get {
            return this.volumeField;
        }
        set {
            this.volumeField = value;
        }
    }
    
    public Location Location {
        get {
            return this.locationField;
        }
        set {
            this.locationField = value;
        }
    }
    
    public Drive Drive {
        get {
            return this.driveField;
        }
        set {
            this.driveField = value;
        }
    }
    
    public Result Result {
        get {
            return this.resultField;
        }
        set {
            this.resultField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mediacheck.example/JobCycle.xsd")]
public partial class Volume {
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private string nameField;
    
    private string volumeGUIDField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VolumeGUID {
        get {
            return this.volumeGUIDField;
        }
        set {
            this.volumeGUIDField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mediacheck.example/JobCycle.xsd")]
public partial class Result {
    
    private long recoveredBlocksField;
    
    private bool recoveredBlocksFieldSpecified;
    
    private long badBlocksField;
    
    private bool badBlocksFieldSpecified;
    
    private long spareUsedField;
    
    private bool spareUsedFieldSpecified;
    
    private long totalBlocksField;
    
    private bool totalBlocksFieldSpecified;
    
    private long throughputField;
    
    private bool throughputFieldSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long RecoveredBlocks {
        get {
            return this.recoveredBlocksField;
        }
        set {
            this.recoveredBlocksField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RecoveredBlocksSpecified {
        get {
            return this.recoveredBlocksFieldSpecified;
        }
        set {
            this.recoveredBlocksFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long BadBlocks {
        get {
            return this.badBlocksField;
        }
        set {
            this.badBlocksField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BadBlocksSpecified {
        get {
            return this.badBlocksFieldSpecified;
        }
        set {
            this.badBlocksFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long SpareUsed {
        get {
            return this.spareUsedField;
        }
        set {
            this.spareUsedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SpareUsedSpecified {
        get {
            return this.spareUsedFieldSpecified;
        }
        set {
            this.spareUsedFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long TotalBlocks {
        get {
            return this.totalBlocksField;
        }
        set {
            this.totalBlocksField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalBlocksSpecified {
        get {
            return this.totalBlocksFieldSpecified;
        }
        set {
            this.totalBlocksFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long Throughput {
        get {
            return this.throughputField;
        }
        set {
            this.throughputField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ThroughputSpecified {
        get {
            return this.throughputFieldSpecified;
        }
        set {
            this.throughputFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mediacheck.example/JobCycle.xsd")]
public partial class Drive {
    
    private string serialField;
    
    private int numberField;
    
    private bool numberFieldSpecified;
    
    private string revisionField;
    
    private string nameField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Serial {
        get {
            return this.serialField;
        }
        set {
            this.serialField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int Number {
        get {
            return this.numberField;
        }
        set {
            this.numberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NumberSpecified {
        get {
            return this.numberFieldSpecified;
        }
        set {
            this.numberFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Revision {
        get {
            return this.revisionField;
        }
        set {
            this.revisionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mediacheck.example/JobCycle.xsd")]
public partial class Location {
    
    private string devNameField;
    
    private string devSerialField;
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private short magazineField;
    
    private bool magazineFieldSpecified;
    
    private short sideField;
    
    private bool sideFieldSpecified;
    
    private short slotField;
    
    private bool slotFieldSpecified;
    
    private string nameField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DevName {
        get {
            return this.devNameField;
        }
        set {
            this.devNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DevSerial {
        get {
            return this.devSerialField;
        }
        set {
            this.devSerialField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDSpecified {
        get {
            return this.idFieldSpecified;
        }
        set {
            this.idFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public short Magazine {
        get {
            return this.magazineField;
        }
        set {
            this.magazineField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MagazineSpecified {
        get {
            return this.magazineFieldSpecified;
        }
        set {
            this.magazineFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public short Side {
        get {
            return this.sideField;
        }
        set {
            this.sideField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SideSpecified {
        get {
            return this.sideFieldSpecified;
        }
        set {
            this.sideFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public short Slot {
        get {
            return this.slotField;
        }
        set {
            this.slotField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SlotSpecified {
        get {
            return this.slotFieldSpecified;
        }
        set {
            this.slotFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}
