using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="AMITdeviceConfigurationNamespace")]
public class MirroringEthSecInMonitorPort : object, System.ComponentModel.INotifyPropertyChanged {
    
    private PortLink portField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    public PortLink Port {
        get {
            return this.portField;
        }
        set {
            this.portField = value;
            this.RaisePropertyChanged("Port");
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
