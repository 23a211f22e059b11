using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.mediacheck.example/MediaCheckJobList.xsd", IsNullable=false)]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.mediacheck.example/MediaCheckJobList.xsd")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class MediaCheckJobList {
    
    private MediaCheckJob[] mediaCheckJobField;
    
    [System.Xml.Serialization.XmlElementAttribute("MediaCheckJob")]
    public MediaCheckJob[] MediaCheckJob {
        get {
            return this.mediaCheckJobField;
        }
        set {
            this.mediaCheckJobField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mediacheck.example/MediaCheckJobList.xsd")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class MediaCheckJob {
    
    private string pathField;
    
    private string descriptionField;
    
    private string nameField;
    
    private string jobIdField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Path {
        get {
            return this.pathField;
        }
        set {
            this.pathField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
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
    public string JobID {
        get {
            return this.jobIdField;
        }
        set {
            this.jobIdField = value;
        }
    }
}
