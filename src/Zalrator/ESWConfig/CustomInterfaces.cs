// ---------------------------
// CustomInterfaces.cs
// ---------------------------

namespace Zalrator.ESWConfig
{
    public delegate void ErrorCallback(string message);
    /// <summary>
    /// Progress is reported as step actionNumber of actionsTotal together with a text of the
    /// current step.
    /// </summary>
    public delegate void ProgressCallback(uint actionNumber, uint actionsTotal, string actuallyDoing);
    public delegate void WarningCallback(string message);
    /// <summary>
    /// Source defaults to Unspecified (0), which carries no area bits.
    /// </summary>
    public delegate void ValidationErrorCallback(string message, Navigation source = Navigation.Unspecified);
    public delegate void ValidationWarningCallback(string message, Navigation source = Navigation.Unspecified);

    /// <summary>
    /// Repository of source data of user configuration in GUI
    /// </summary>
    public interface IUserConfEeprom<logicModel>
    {
        /// <summary>
        /// Loads data from logic
        /// </summary>
        void LoadFromLogic(logicModel logicConfiguration);

        /// <summary>
        /// Returns true only if all data storaged in form are valid
        /// </summary>
        bool IsValid { get; }
    }

    /// <summary>
    /// Adds a load path that reports each inconsistency through the callbacks instead of loading
    /// silently.
    /// </summary>
    public interface IUserConfEepromValidating<logicModel> : IUserConfEeprom<logicModel>
    {
        /// <summary>
        /// Loads data from logic, with strict checks and call errorcb for any inconsistency
        /// </summary>
        void LoadFromLogicValidating(logicModel logicConfiguration, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb);
    }

    /// <summary>
    /// Saves user configuration to device / Validates user configuration in device
    /// </summary>
    public interface IUserConfLoader
    {
        /// <summary>
        /// Loads user configuration to device
        /// </summary>
        void LoadUserConfToDevice(Eeprom eepromModel, ErrorCallback errorcb, ProgressCallback progcb);

        /// <summary>
        /// Validates user configuration loaded to device
        /// </summary>
        bool ValidateUserConfLoadedToDevice(Eeprom eepromModel, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb);

        /// <summary>
        /// Returns true if logic connected with device is valid
        /// It does full logic check 
        /// </summary>
        bool IsDeviceValid(ErrorCallback errorcb);

        DeviceInfo GetDeviceInfo(ErrorCallback errorcb);
    }

    /// <summary>
    /// Module the message was thrown from
    /// </summary>
    public enum Navigation
    {
        /// <summary>
        /// Values are bit sets: bit 12 or 13 picks the top area, bits 8-10 the settings screen,
        /// bits 4-6 the section and bits 0-1 the item, so each deeper entry holds all bits of its
        /// parent.
        /// </summary>
        Unspecified = 0,
        /// <summary>
        /// ConfigurationInfo sets only bit 12 and shares no bit with any Ethernet entry.
        /// </summary>
        ConfigurationInfo = 1 << 12,

        /// <summary>
        /// Every Ethernet entry carries bit 13, so testing that bit selects the whole Ethernet
        /// area.
        /// </summary>
        Ethernet = 1 << 13,
        EthernetVlans                        = 1 << 13 |   1 << 8,
        EthernetVlansVlansList               = 1 << 13 |   1 << 8 |   1 << 4,
        EthernetVlansPortConfiguration       = 1 << 13 |   1 << 8 |   1 << 4 |   1 << 0,
        EthernetVlansPortConfigurationDefault= 1 << 13 |   1 << 8 |   1 << 4 |   1 << 1,
        /// <summary>
        /// The rule entry holds the default entry's bit 1 plus bit 0.
        /// </summary>
        EthernetVlansPortConfigurationRule   = 1 << 13 |   1 << 8 |   1 << 4 |   1 << 1 |   1 << 0,

        EthernetBonding                     = 1 << 13 |   1 << 9,
        EthernetBondingTrunkGroupsList      = 1 << 13 |   1 << 9 |   1 << 4,
        EthernetBondingTrunkGroupsListTrunk = 1 << 13 |   1 << 9 |   1 << 4 |   1 << 0,

        /// <summary>
        /// Mirroring sets bits 8 and 9 together, so a test on bit 9 alone also matches mirroring,
        /// not only bonding; compare whole values to tell screens apart.
        /// </summary>
        EthernetMirroring                   = 1 << 13 |   1 << 9 |   1 << 8,
        EthernetMirroringInMonitorPort      = 1 << 13 |   1 << 9 |   1 << 8 |   1 << 4,
        EthernetMirroringOutMonitorPort     = 1 << 13 |   1 << 9 |   1 << 8 |   1 << 5,
        /// <summary>
        /// Watch inbound combines the bits of both monitor port entries (4 and 5), so a test for
        /// either of them by mask also matches it.
        /// </summary>
        EthernetMirroringWatchInbound       = 1 << 13 |   1 << 9 |   1 << 8 |   1 << 5 |   1 << 4,
        EthernetMirroringWatchOutgoing      = 1 << 13 |   1 << 9 |   1 << 8 |   1 << 6,

        EthernetQualityOfService           = 1 << 13 |   1 << 10,
        EthernetQualityOfServiceDefault    = 1 << 13 |   1 << 10 |   1 << 4,
        EthernetQualityOfServiceRule       = 1 << 13 |   1 << 10 |   1 << 5,

        /// <summary>
        /// Screens are told apart by the exact set of bits 8-10: 0x400 is QoS, 0x500 port control,
        /// 0x600 filtering.
        /// </summary>
        EthernetPortControl                = 1 << 13 |   1 << 10 |   1 << 8,
        EthernetPortControlDefault         = 1 << 13 |   1 << 10 |   1 << 8 |   1 << 4,
        EthernetPortControlRule            = 1 << 13 |   1 << 10 |   1 << 8 |   1 << 5,

        EthernetFiltering                         = 1 << 13 |   1 << 10 |   1 << 9,
        EthernetFilteringStaticSwitching          = 1 << 13 |   1 << 10 |   1 << 9 |   1 << 4,
        EthernetFilteringStaticSwitchingRule      = 1 << 13 |   1 << 10 |   1 << 9 |   1 << 4 |   1 << 0,
        EthernetFilteringPortOutputFiltering      = 1 << 13 |   1 << 10 |   1 << 9 |   1 << 5,
        EthernetFilteringPortOutputFilteringRule  = 1 << 13 |   1 << 10 |   1 << 9 |   1 << 5 |   1 << 0
    }
}
