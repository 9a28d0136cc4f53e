// ---------------------------
// ESWConfig.cs
// ---------------------------

using System.Xml.Serialization;


[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace", AnonymousType=true)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
public enum deviceSectionType {
    
    [System.Xml.Serialization.XmlEnumAttribute("Ethernet switch")]
    Ethernetswitch,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace", AnonymousType=true)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
public enum deviceSectionModel {
    
    [System.Xml.Serialization.XmlEnumAttribute("RB-SW024/CM1")]
    RBSW024CM1,
    
    [System.Xml.Serialization.XmlEnumAttribute("RB-SW006/CM1")]
    RBSW006CM1,
    
    [System.Xml.Serialization.XmlEnumAttribute("RB-SW060/CM1")]
    RBSW060CM1,
    
    [System.Xml.Serialization.XmlEnumAttribute("RB-SW060/CR1")]
    RBSW060CR1,
    
    [System.Xml.Serialization.XmlEnumAttribute("RB-SW0B0/CR1")]
    RBSW0B0CR1,
    
    [System.Xml.Serialization.XmlEnumAttribute("RB-SW00B/CM1")]
    RBSW00BCM1,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="AMITdeviceConfigurationNamespace")]
public enum QoSEthSecPortDefaultsOutQueueMethod {
    
    StrictPriority,
    
    WeightedRoundRobin,
    
    Strict3RoundRobinRest,
    
    Strict23RoundRobinRest,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="AMITdeviceConfigurationNamespace")]
public enum QoSEthSecPortDefaultsPriorityMethod {
    
    PortDefaultPriority,
    
    FrameTag,
    
    IPTag,
    
    IPTagThenFrameTag,
    
    FrameTagThenIPTag,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
public enum LinkType {
    
    HalfDuplex10Mbps,
    
    FullDuplex10Mbps,
    
    HalfDuplex100Mbps,
    
    FullDuplex100Mbps,
    
    HalfDuplex1Gbps,
    
    FullDuplex1Gbps,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="AMITdeviceConfigurationNamespace")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
public enum PortName {
    
    X1,
    
    X2,
    
    X3,
    
    X4,
    
    X5,
    
    X6,
    
    X11,
    
    X12,
    
    X13,
    
    X14,
    
    X15,
    
    X16,
    
    Switch,
}
