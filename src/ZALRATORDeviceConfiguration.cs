using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="AMITdeviceConfigurationNamespace")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="AMITdeviceConfigurationNamespace", IsNullable=false)]
public class ZALRATORDeviceConfiguration : object, System.ComponentModel.INotifyPropertyChanged {
    
    private deviceSection deviceField;
    
    private configInfo configurationInfoField;
    
    private ethernetSection ethernetField;
    
    private string xMLConfigurationFileVersionMajorField;
    
    private string xMLConfigurationFileVersionMinorField;

    private System.ComponentModel.PropertyChangedEventHandler eventPropertyChanged;

    public ZALRATORDeviceConfiguration() {
        this.xMLConfigurationFileVersionMajorField = "3";
    }
    
    public deviceSection Device {
        get {
            return this.deviceField;
        }
        set {
            this.deviceField = value;
            this.RaisePropertyChanged("Device");
        }
    }
    
    public configInfo ConfigurationInfo {
        get {
            return this.configurationInfoField;
        }
        set {
            this.configurationInfoField = value;
            this.RaisePropertyChanged("ConfigurationInfo");
        }
    }
    
    public ethernetSection Ethernet {
        get {
            return this.ethernetField;
        }
        set {
            this.ethernetField = value;
            this.RaisePropertyChanged("Ethernet");
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string XMLConfigurationFileVersionMajor {
        get {
            return this.xMLConfigurationFileVersionMajorField;
        }
        set {
            this.xMLConfigurationFileVersionMajorField = value;
            this.RaisePropertyChanged("XMLConfigurationFileVersionMajor");
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string XMLConfigurationFileVersionMinor {
        get {
            return this.xMLConfigurationFileVersionMinorField;
        }
        set {
            this.xMLConfigurationFileVersionMinorField = value;
            this.RaisePropertyChanged("XMLConfigurationFileVersionMinor");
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
