namespace Zalrator.ESWConfig.Controls
{
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;

    /// <summary>
    /// Types of linktype configurations available in GUI
    /// </summary>
    public enum LinkConfigurationType
    {
        /// <summary>
        /// Unlike LinkType, only full duplex speeds are offered here; Default is the one extra
        /// value per port.
        /// </summary>
        FullDuplex10Mbps,
        FullDuplex100Mbps,
        FullDuplex1Gbps,
        Autonegotiate,
        Default
    }

    /// <summary>
    /// Default types of linktype configurations available in GUI
    /// </summary>
    public enum LinkConfigurationTypeDefault
    {
        /// <summary>
        /// Same values as LinkConfigurationType without Default, because a default cannot defer to
        /// itself.
        /// </summary>
        FullDuplex10Mbps,
        FullDuplex100Mbps,
        FullDuplex1Gbps,
        Autonegotiate
    }
}
