using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace")]
public class MirroringEthSec : object, System.ComponentModel.INotifyPropertyChanged {
    
    private MirroringEthSecInMonitorPort inMonitorPortField;
    
    private MirroringEthSecOutMonitorPort outMonitorPortField;
    
    private PortTrunkList watchInboundField;
    
    private PortTrunkList watchOutgoingField;
    
    private bool enabledField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    public MirroringEthSecInMonitorPort InMonitorPort {
        get {
            return this.inMonitorPortField;
        }
        set {
            this.inMonitorPortField = value;
            this.RaisePropertyChanged("InMonitorPort");
        }
    }
    
    public MirroringEthSecOutMonitorPort OutMonitorPort {
        get {
            return this.outMonitorPortField;
        }
        set {
            this.outMonitorPortField = value;
            this.RaisePropertyChanged("OutMonitorPort");
        }
    }
    
    public PortTrunkList WatchInbound {
        get {
            return this.watchInboundField;
        }
        set {
            this.watchInboundField = value;
            this.RaisePropertyChanged("WatchInbound");
        }
    }
    
    public PortTrunkList WatchOutgoing {
        get {
            return this.watchOutgoingField;
        }
        set {
            this.watchOutgoingField = value;
            this.RaisePropertyChanged("WatchOutgoing");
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
