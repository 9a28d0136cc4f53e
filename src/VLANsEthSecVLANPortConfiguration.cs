using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="AMITdeviceConfigurationNamespace")]
public class VLANsEthSecVLANPortConfiguration : object, System.ComponentModel.INotifyPropertyChanged {
    
    private VLANsEthSecVLANPortConfigurationVlanPortDefaults vlanPortDefaultsField;
    
    private VLANsEthSecVLANPortConfigurationVlanPort[] vlanPortField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    public VLANsEthSecVLANPortConfigurationVlanPortDefaults VlanPortDefaults {
        get {
            return this.vlanPortDefaultsField;
        }
        set {
            this.vlanPortDefaultsField = value;
            this.RaisePropertyChanged("VlanPortDefaults");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("VlanPort")]
    public VLANsEthSecVLANPortConfigurationVlanPort[] VlanPort {
        get {
            return this.vlanPortField;
        }
        set {
            this.vlanPortField = value;
            this.RaisePropertyChanged("VlanPort");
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
