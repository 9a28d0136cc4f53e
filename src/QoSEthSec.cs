using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace")]
public class QoSEthSec : object, System.ComponentModel.INotifyPropertyChanged {
    
    private QoSEthSecPortDefaults portDefaultsField;
    
    private QoSEthSecQoSRule[] qoSRuleField;
    
    private bool enabledField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    public QoSEthSecPortDefaults PortDefaults {
        get {
            return this.portDefaultsField;
        }
        set {
            this.portDefaultsField = value;
            this.RaisePropertyChanged("PortDefaults");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("QoSRule")]
    public QoSEthSecQoSRule[] QoSRule {
        get {
            return this.qoSRuleField;
        }
        set {
            this.qoSRuleField = value;
            this.RaisePropertyChanged("QoSRule");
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
