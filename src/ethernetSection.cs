using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace")]
public class ethernetSection : object, System.ComponentModel.INotifyPropertyChanged {
    
    private VLANsEthSec vLANsField;
    
    private BondingEthSec bondingField;
    
    private MirroringEthSec mirroringField;
    
    private QoSEthSec qualityOfServiceField;
    
    private PortCtlEthSec portControlField;
    
    private FilterEthSec filteringField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    public VLANsEthSec VLANs {
        get {
            return this.vLANsField;
        }
        set {
            this.vLANsField = value;
            this.RaisePropertyChanged("VLANs");
        }
    }
    
    public BondingEthSec Bonding {
        get {
            return this.bondingField;
        }
        set {
            this.bondingField = value;
            this.RaisePropertyChanged("Bonding");
        }
    }
    
    public MirroringEthSec Mirroring {
        get {
            return this.mirroringField;
        }
        set {
            this.mirroringField = value;
            this.RaisePropertyChanged("Mirroring");
        }
    }
    
    public QoSEthSec QualityOfService {
        get {
            return this.qualityOfServiceField;
        }
        set {
            this.qualityOfServiceField = value;
            this.RaisePropertyChanged("QualityOfService");
        }
    }
    
    public PortCtlEthSec PortControl {
        get {
            return this.portControlField;
        }
        set {
            this.portControlField = value;
            this.RaisePropertyChanged("PortControl");
        }
    }
    
    public FilterEthSec Filtering {
        get {
            return this.filteringField;
        }
        set {
            this.filteringField = value;
            this.RaisePropertyChanged("Filtering");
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
