using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="AMITdeviceConfigurationNamespace")]
public class VLANsEthSecVLANPortConfigurationVlanPort : object, System.ComponentModel.INotifyPropertyChanged {
    
    private VLANsEthSecVLANPortConfigurationVlanPortDefaultsDefaultVLAN defaultVLANField;
    
    private bool dropIncomingTaggedField;
    
    private bool dropIncomingUntaggedField;
    
    private bool forceDefaultVlanToIncomingField;
    
    private PortName idField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    public VLANsEthSecVLANPortConfigurationVlanPortDefaultsDefaultVLAN DefaultVLAN {
        get {
            return this.defaultVLANField;
        }
        set {
            this.defaultVLANField = value;
            this.RaisePropertyChanged("DefaultVLAN");
        }
    }
    
    public bool DropIncomingTagged {
        get {
            return this.dropIncomingTaggedField;
        }
        set {
            this.dropIncomingTaggedField = value;
            this.RaisePropertyChanged("DropIncomingTagged");
        }
    }
    
    public bool DropIncomingUntagged {
        get {
            return this.dropIncomingUntaggedField;
        }
        set {
            this.dropIncomingUntaggedField = value;
            this.RaisePropertyChanged("DropIncomingUntagged");
        }
    }
    
    public bool ForceDefaultVlanToIncoming {
        get {
            return this.forceDefaultVlanToIncomingField;
        }
        set {
            this.forceDefaultVlanToIncomingField = value;
            this.RaisePropertyChanged("ForceDefaultVlanToIncoming");
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public PortName id {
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
