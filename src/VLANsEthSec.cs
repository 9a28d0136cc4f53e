using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace")]
public class VLANsEthSec : object, System.ComponentModel.INotifyPropertyChanged {
    
    private VLANDefinition[] vLANListField;
    
    private VLANsEthSecVLANPortConfiguration vLANPortConfigurationField;
    
    private bool enabledField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    [System.Xml.Serialization.XmlArrayItemAttribute("VLAN", IsNullable=false)]
    public VLANDefinition[] VLANList {
        get {
            return this.vLANListField;
        }
        set {
            this.vLANListField = value;
            this.RaisePropertyChanged("VLANList");
        }
    }
    
    public VLANsEthSecVLANPortConfiguration VLANPortConfiguration {
        get {
            return this.vLANPortConfigurationField;
        }
        set {
            this.vLANPortConfigurationField = value;
            this.RaisePropertyChanged("VLANPortConfiguration");
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool enabled {
        get {
            return this.enabledField;
        }
        set {
            this.enabledField = value;
            this.RaisePropertyChanged("enabled");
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
