using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="AMITdeviceConfigurationNamespace")]
public class PortCtlEthSecPortCtlRule : object, System.ComponentModel.INotifyPropertyChanged {
    
    private PortLink[] affectedPortsField;
    
    private string linkConfigurationField;
    
    private LinkType[] autonegotiationAllowedField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    [System.Xml.Serialization.XmlArrayItemAttribute("Port", IsNullable=false)]
    public PortLink[] AffectedPorts {
        get {
            return this.affectedPortsField;
        }
        set {
            this.affectedPortsField = value;
            this.RaisePropertyChanged("AffectedPorts");
        }
    }
    
    public string LinkConfiguration {
        get {
            return this.linkConfigurationField;
        }
        set {
            this.linkConfigurationField = value;
            this.RaisePropertyChanged("LinkConfiguration");
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Link", IsNullable=false)]
    public LinkType[] AutonegotiationAllowed {
        get {
            return this.autonegotiationAllowedField;
        }
        set {
            this.autonegotiationAllowedField = value;
            this.RaisePropertyChanged("AutonegotiationAllowed");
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
