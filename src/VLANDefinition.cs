using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace")]
public class VLANDefinition : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string nameField;
    
    private string tagField;
    
    private PortTrunkList tagPortsField;
    
    private PortTrunkList untagPortsField;
    
    private PortTrunkList keeptagPortsField;
    
    private string idField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
            this.RaisePropertyChanged("Name");
        }
    }
    
    public string Tag {
        get {
            return this.tagField;
        }
        set {
            this.tagField = value;
            this.RaisePropertyChanged("Tag");
        }
    }
    
    public PortTrunkList TagPorts {
        get {
            return this.tagPortsField;
        }
        set {
            this.tagPortsField = value;
            this.RaisePropertyChanged("TagPorts");
        }
    }
    
    public PortTrunkList UntagPorts {
        get {
            return this.untagPortsField;
        }
        set {
            this.untagPortsField = value;
            this.RaisePropertyChanged("UntagPorts");
        }
    }
    
    public PortTrunkList KeeptagPorts {
        get {
            return this.keeptagPortsField;
        }
        set {
            this.keeptagPortsField = value;
            this.RaisePropertyChanged("KeeptagPorts");
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
            this.RaisePropertyChanged("id");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged {
        add {
            PropertyChangedEventHandler handler = this.eventPropertyChanged;
            PropertyChangedEventHandler handler2;
            do {
                handler2 = handler;
                PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
                handler = System.Threading.Interlocked.CompareExchange(ref this.eventPropertyChanged, handler3, handler2);
            } while ((object)handler != (object)handler2);
        }
        remove {
            PropertyChangedEventHandler handler = this.eventPropertyChanged;
            PropertyChangedEventHandler handler2;
            do {
                handler2 = handler;
                PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)System.Delegate.Remove(handler2, value);
                handler = System.Threading.Interlocked.CompareExchange(ref this.eventPropertyChanged, handler3, handler2);
            } while ((object)handler != (object)handler2);
        }
    }

    protected void RaisePropertyChanged(string propertyName) {
        PropertyChangedEventHandler propertyChanged = this.eventPropertyChanged;
        if(propertyChanged != null) {
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
