/*
 * Holds one switch configuration deserialized from XML and keeps it consistent with the selected
 * device type. LoadFromFile reads and schema-checks a file. fillInEmpty replaces missing sections
 * and lists with empty or default ones. Validate then cross-checks port names, VLAN and trunk
 * references, mirroring, QoS, port control and filtering against the device's port table from
 * Rbsw024TypeId. ChangeModel switches the device type and prunes port references the new device
 * lacks. AsPortsList, FindTrunkOf and PortsOfTrunk resolve trunk links into member ports only
 * while bonding is enabled. Saving runs Validate first and writes nothing if it fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalrator.ESWConfig;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Zalrator.RBSW024 {
  /// <summary>
  /// Every method reads or replaces the single XmlLogicModel field. The constructor and
  /// LoadFromFile both run fillInEmpty, so nested sections and lists are non-null before validation
  /// walks them.
  /// </summary>
  public class LogicModel {

    /// <summary>
    /// Compared with the file's XMLConfigurationFileVersionMinor in Validate, where any other value
    /// gives only a warning. fillInEmpty writes this value into a model whose minor version is
    /// missing.
    /// </summary>
    public const int ActualMinorVersion = 0;


    
    /// <summary>
    /// The configuration object;  This object is equal to physical
    /// configuration file content (physical port ids are converted
    /// before being put in actual placed).
    /// </summary>
    public ZALRATORDeviceConfiguration XmlLogicModel;



    /// <summary>
    /// Goes through the model, checks for errors, and translates id (LogicName-s) references to actual ports
    /// </summary>
    public bool Validate(ErrorCallback errorcb, WarningCallback warncb) {
      // Adapts location-free callbacks by wrapping them in delegates that drop the Navigation
      // argument, then forwards to the full validator.
      return Validate(
        delegate(string msg, Navigation src) { errorcb(msg); },
        delegate(string msg, Navigation src) { warncb(msg); }
      );
    }


    /// <summary>
    /// Goes through the model, checks for errors, and translates id (LogicName-s) references to actual ports
    /// </summary>
    public bool Validate(ValidationErrorCallback errorcb, ValidationWarningCallback warncb) {

      // Starts true and is only ever lowered. Each failing check reports through errorcb and
      // clears it, while warnings never touch it, so every check still runs and reports after the
      // first error.
      bool result = true;

      // int.Parse turns the stored string into a number. A mismatch is reported as a warning only,
      // so result stays true.
      if (int.Parse(XmlLogicModel.XMLConfigurationFileVersionMinor)!=ActualMinorVersion) {
        warncb("Unknown minor version of configuration file format:  Although the file should be compatible, features newer than this program will not work. Consider updating this program to the latest version.", Navigation.Unspecified);
      }




      // The device type drives every port-name check below; its Ports list is the set of legal
      // names.
      Rbsw024TypeId.SwitchTypeInfo device = Rbsw024TypeId.GetSwitchType(XmlLogicModel.Device.Model);


      // Check for occurance of non-existing ids.  These should not be possible to get, but are parsed here just for double-safety and are mostly result of algorythm error


      {
        // Lazy projection of every physical port name of the selected device, re-evaluated by each
        // Except or Contains below.
        IEnumerable<PortName> devicePortNames = device.Ports.Select(x => x.Name);

        // For each VLAN, only the PortLink items in the three membership lists are compared;
        // TrunkLink items are left to validateTrunksOnPortTrunkList. Except yields names absent
        // from the device, so any leftover is an unknown port. Example: device ports 1 to 8 and
        // port 9 in a tag list gives Except = {9}, which raises the error.
        if (XmlLogicModel.Ethernet.VLANs.VLANList.Any(vlan =>
        (vlan.KeeptagPorts.Items.Where(x => x is PortLink).Select(x => ((PortLink)x).id).Except(devicePortNames).Any() ||
        vlan.TagPorts.Items.Where(x => x is PortLink).Select(x => ((PortLink)x).id).Except(devicePortNames).Any() ||
        vlan.UntagPorts.Items.Where(x => x is PortLink).Select(x => ((PortLink)x).id).Except(devicePortNames).Any()))) {

          errorcb("There is a port name inappropriate for the device: Per-vlan port selection.", Navigation.EthernetVlansVlansList);
          result = false;
        }

        if (XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort.Select(x => x.id).Except(devicePortNames).Any()) {
          errorcb("There is a port name inappropriate for the device: Vlan individual port configuration", Navigation.EthernetVlansPortConfigurationRule);
          result = false;
        }

        if (XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.Any(trunk => trunk.Ports.Select(x => x.id).Except(devicePortNames).Any())) {
          errorcb("There is a port name inappropriate for the device: Trunks, trunk definition, list of member ports", Navigation.EthernetBondingTrunkGroupsListTrunk);
          result = false;
        }

        // Each monitor port is a single link, so Contains replaces Except. This check runs even
        // when mirroring is disabled.
        if (!(devicePortNames.Contains(XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port.id))) {
          errorcb("There is a port name inappropriate for the device: Mirroring, port for input monitoring", Navigation.EthernetMirroringInMonitorPort);
          result = false;
        }

        if (!(devicePortNames.Contains(XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id))) {
          errorcb("There is a port name inappropriate for the device: Mirroring, port for output monitoring", Navigation.EthernetMirroringOutMonitorPort);
          result = false;
        }

        if (XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items.Where(x => x is PortLink).Select(x => ((PortLink)x).id).Except(devicePortNames).Any()) {
          errorcb("There is a port name inappropriate for the device: Mirroring, inbound watchlist", Navigation.EthernetMirroringWatchInbound);
          result = false;
        }

        if (XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items.Where(x => x is PortLink).Select(x => ((PortLink)x).id).Except(devicePortNames).Any()) {
          errorcb("There is a port name inappropriate for the device: Mirroring, outgoing watchlist", Navigation.EthernetMirroringWatchOutgoing);
          result = false;
        }

        if (XmlLogicModel.Ethernet.QualityOfService.QoSRule.Any(qosrule => qosrule.AffectedPorts.Items.Where(x => x is PortLink).Select(x => ((PortLink)x).id).Except(devicePortNames).Any())) {
          errorcb("There is a port name inappropriate for the device: QoS, rule, list of affected ports", Navigation.EthernetQualityOfServiceRule);
          result = false;
        }

        // Port-control rules hold PortLink arrays directly, so no type filtering is needed, unlike
        // the PortTrunkList checks around it.
        if (XmlLogicModel.Ethernet.PortControl.PortCtlRule.Any(pcrule => pcrule.AffectedPorts.Select(x => x.id).Except(devicePortNames).Any())) {
          errorcb("There is a port name inappropriate for the device: Port control, rule, list of affected ports", Navigation.EthernetPortControlRule);
          result = false;
        }

        if (XmlLogicModel.Ethernet.Filtering.StaticSwitching.Any(x => x.TargetPorts.Items.Where(y => y is PortLink).Select(y => ((PortLink)y).id).Except(devicePortNames).Any())) {
          errorcb("There is a port name inappropriate for the device: Filtering, static switching, targets", Navigation.EthernetFilteringStaticSwitchingRule);
          result = false;
        }

        if (XmlLogicModel.Ethernet.Filtering.PortOutputFiltering.Any(x => x.AffectedPorts.Items.Where(y => y is PortLink).Select(y => ((PortLink)y).id).Except(devicePortNames).Any())) {
          errorcb("There is a port name inappropriate for the device: Filtering, output filtering, rule, affected ports", Navigation.EthernetFilteringPortOutputFilteringRule);
          result = false;
        }
      }

      {
        // Groups VLAN definitions by id and keeps the keys seen more than once. Example: ids a, b,
        // a give "a", and each duplicated id is named once in the message.
        IEnumerable<string> duplicities = XmlLogicModel.Ethernet.VLANs.VLANList.GroupBy(x => x.id).Where(g => g.Count() > 1).Select(g => g.Key);
        if (duplicities.Count() > 0) {
          errorcb("Identifier duplicities found for VLAN ids: " + string.Join(", ", duplicities.ToArray()), Navigation.EthernetVlansVlansList);
          result = false;
        }
      }
      {
        IEnumerable<string> duplicities = XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.GroupBy(x => x.id).Where(g => g.Count() > 1).Select(g => g.Key);
        if (duplicities.Count() > 0) {
          errorcb("Identifier duplicities found for trunk ids: " + string.Join(", ", duplicities.ToArray()), Navigation.EthernetBondingTrunkGroupsList);
          result = false;
        }
      }


      {

        // The default VLAN holder may contain something other than a VLANLink; fillInEmpty puts a
        // plain object there. Only a VLANLink is checked for a VLAN with a matching id.
        if (XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item is VLANLink)
          if (!XmlLogicModel.Ethernet.VLANs.VLANList.Any(x => x.id == ((VLANLink)XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item).id)) {
            errorcb("Reference integrity failure: Vlan of the following id has not been found: " + ((VLANLink)XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item).id, Navigation.EthernetVlans);
            result = false;
          }

        // Same reference check for every explicit per-port override.
        foreach (VLANsEthSecVLANPortConfigurationVlanPort port in XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort) {
          if (port.DefaultVLAN.Item is VLANLink)
            if (!XmlLogicModel.Ethernet.VLANs.VLANList.Any(x => x.id == ((VLANLink)port.DefaultVLAN.Item).id)) {
              errorcb("Reference integrity failure: Vlan of the following id has not been found: " + ((VLANLink)port.DefaultVLAN.Item).id, Navigation.EthernetVlans);
              result = false;
            }
        }
        // Each list that may mix ports and trunks is checked for trunk ids with no definition and,
        // with bonding enabled, for standalone ports that also belong to a trunk. The &= keeps any
        // earlier false.
        foreach (VLANDefinition vlan in XmlLogicModel.Ethernet.VLANs.VLANList) {
          result &= this.validateTrunksOnPortTrunkList(vlan.KeeptagPorts, errorcb, warncb);
          result &= this.validateTrunksOnPortTrunkList(vlan.TagPorts, errorcb, warncb);
          result &= this.validateTrunksOnPortTrunkList(vlan.UntagPorts, errorcb, warncb);
        }
        result &= this.validateTrunksOnPortTrunkList(XmlLogicModel.Ethernet.Mirroring.WatchInbound, errorcb, warncb);
        result &= this.validateTrunksOnPortTrunkList(XmlLogicModel.Ethernet.Mirroring.WatchOutgoing, errorcb, warncb);
        foreach (QoSEthSecQoSRule qos in XmlLogicModel.Ethernet.QualityOfService.QoSRule) {
          result &= this.validateTrunksOnPortTrunkList(qos.AffectedPorts, errorcb, warncb);
        }
        foreach (FilterEthSecStaticSwitchRule rule in XmlLogicModel.Ethernet.Filtering.StaticSwitching) {
          result &= this.validateTrunksOnPortTrunkList(rule.TargetPorts, errorcb, warncb);
        }
        foreach (FilterEthSecPortOutputFilterRule rule in XmlLogicModel.Ethernet.Filtering.PortOutputFiltering) {
          result &= this.validateTrunksOnPortTrunkList(rule.AffectedPorts, errorcb, warncb);
        }

        // With bonding off, any TrunkLink in these lists is an error by itself, whether or not the
        // trunk id resolves.
        if (!XmlLogicModel.Ethernet.Bonding.enabled) {

          if (
            XmlLogicModel.Ethernet.VLANs.VLANList.Any(x =>
              x.KeeptagPorts.Items.Any(y => y is TrunkLink) ||
              x.UntagPorts.Items.Any(y => y is TrunkLink) ||
              x.TagPorts.Items.Any(y => y is TrunkLink)
            )
          ) {
            errorcb("VLANs: VLAN Definitions:  Use of Trunk as a port group is forbidden when bonding is not enabled!", Navigation.EthernetVlansVlansList);
            result = false;
          }
          if (XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items.Any(x => x is TrunkLink) ||
            XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items.Any(x => x is TrunkLink)) {

            errorcb("Mirroring: Source list:  Use of Trunk as a port group is forbidden when bonding is not enabled!", Navigation.EthernetMirroring);
            result = false;
          }
          if (XmlLogicModel.Ethernet.QualityOfService.QoSRule.Any(x => x.AffectedPorts.Items.Any(y => y is TrunkLink))) {
            errorcb("QoS: Rule affected ports list:  Use of Trunk as a port group is forbidden when bonding is not enabled!", Navigation.EthernetQualityOfServiceRule);
            result = false;
          }
          if (XmlLogicModel.Ethernet.Filtering.PortOutputFiltering.Any(x => x.AffectedPorts.Items.Any(y => y is TrunkLink))) {
            errorcb("Filtering: Output filtering rule affected port list:  Use of Trunk as a port group is forbidden when bonding is not enabled!", Navigation.EthernetFilteringPortOutputFilteringRule);
            result = false;
          }
          if (XmlLogicModel.Ethernet.Filtering.StaticSwitching.Any(x => x.TargetPorts.Items.Any(y => y is TrunkLink))) {
            errorcb("Filtering: Static switching rule target port list:  Use of Trunk as a port group is forbidden when bonding is not enabled!", Navigation.EthernetFilteringStaticSwitchingRule);
            result = false;
          }

        }





        // Per-port VLAN warnings are silenced when VLANs are disabled by substituting a no-op
        // delegate. Errors still go through errorcb.
        ValidationWarningCallback warncb2 = XmlLogicModel.Ethernet.VLANs.enabled ?
        warncb :
        delegate(string x, Navigation y) { };


        {
          // Groups VLANs by the integer value of Tag, so "01" and "1" fall into the same group.
          // Each group of two or more becomes one semicolon-separated part of the message, e.g.
          // (Office, Lab; Guest, Test).
          IEnumerable<IGrouping<int, VLANDefinition>> duplicitiesByTag = (from x in XmlLogicModel.Ethernet.VLANs.VLANList group x by int.Parse(x.Tag));
          IEnumerable<IGrouping<int, VLANDefinition>> duplicieties = duplicitiesByTag.Where(x => x.Count() > 1);
          if (duplicieties.Count() > 0) {
            errorcb("Two or more VLANs share IEEE 802.1Q tag!\n(" + string.Join("; ", duplicieties.Select(x => string.Join(", ", x.Select(y => y.Name).ToArray())).ToArray()) + ")", Navigation.EthernetVlansVlansList);
            result = false;
          }
        }

        // Validates each explicit per-port VLAN entry, with warnings routed through warncb2.
        foreach (VLANsEthSecVLANPortConfigurationVlanPort port in XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort) {
          result &= ValidateVlanPerPort(port, errorcb, warncb2);


          
        }

        // Ports without an explicit entry inherit the defaults, so the defaults are validated once
        // for each such port.
        result &= ValidateVlanPerPortDefaults(XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults, errorcb, warncb2);

        // Within one VLAN a port may sit in only one of keep-tag, tag and untag. AsPortsList
        // expands trunks when bonding is on, so a port listed directly in one group and through a
        // trunk in another is caught. HashSet.Add returns false on the second sighting.
        foreach (VLANDefinition vlan in XmlLogicModel.Ethernet.VLANs.VLANList) {
          HashSet<PortName> hs = new HashSet<PortName>();

          foreach (PortName port in AsPortsList(vlan.KeeptagPorts).Select(y => y.id)
            .Concat(AsPortsList(vlan.TagPorts).Select(y => y.id))
            .Concat(AsPortsList(vlan.UntagPorts).Select(y => y.id))) {
            if (!hs.Add(port)) {
              errorcb("Vlan definition:  A port is a member of more than one port group! (Vlan:  " + vlan.Name + ", Port:  " + port + ")", Navigation.EthernetVlansVlansList);
              result = false;
            }
          }
        }

        {
          // Each port may have at most one per-port VLAN entry; a name repeated three times is
          // reported twice.
          HashSet<PortName> hs = new HashSet<PortName>();

          foreach (PortName port in XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort.Select(p => p.id)) {
            if (!hs.Add(port)) {
              errorcb("Vlan per-port configuration:  A port has more than one configuration! (Port:  " + port + ")", Navigation.EthernetVlansPortConfiguration);
              result = false;
            }
          }

        }


        {
          // For each device port, lists the VLANs that hold it as untagged, with trunks expanded.
          // More than one VLAN is only a warning, and only while VLANs are enabled.
          foreach (PortName port in device.Ports.Select(x => x.Name)) {
            IEnumerable<string> foundIn = XmlLogicModel.Ethernet.VLANs.VLANList.Where(x => AsPortsList(x.UntagPorts).Select(y => y.id).Contains(port)).Select(x => x.Name);
            if (foundIn.Count() > 1) {
              warncb2("VLANs: Port " + port + " is set as untag member of multiple VLANs (it will emit all of their frames untagged): " + string.Join(", ", foundIn.ToArray()), Navigation.EthernetVlansVlansList);
            }
          }

        }


        {
          // A trunk acts as one logical port, so all its members must share the same effective
          // VLAN port settings. This is checked only when both VLANs and bonding are enabled.
          if (XmlLogicModel.Ethernet.VLANs.enabled && XmlLogicModel.Ethernet.Bonding.enabled) {
            foreach (TrunkDefinition trunk in XmlLogicModel.Ethernet.Bonding.TrunkGroupsList) {
              PortLink[] trunkPorts = trunk.Ports;
              // An empty trunk has no settings to compare; it gets a bonding warning further down.
              if (trunkPorts.Count() == 0)
                continue;


              // Port vlan setting must be equal for whole trunk
              IEnumerable<VLANsEthSecVLANPortConfigurationVlanPort> setForTrunk = XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort.Where(x => trunkPorts.Select(y => y.id).Contains(x.id));
              // setForTrunk holds the explicit entries whose id belongs to this trunk. The four
              // reference values below are filled by one of the two branches.
              VLANLink defaultVlan;
              bool dropTagged;
              bool dropUntagged;
              bool forceTag;
              // Fewer explicit entries than members means at least one member falls back to the
              // defaults, so the defaults become the reference; otherwise the first explicit entry
              // is. Example: trunk of ports 1, 2, 3 with entries for 1 and 2 gives 2 < 3, so
              // entries 1 and 2 must equal the defaults.
              if (setForTrunk.Count() < trunkPorts.Count()) { // Not set configuration falls back to defaults

                // A default item that is not a VLANLink counts as no default VLAN and is held as
                // null.
                defaultVlan = XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item is VLANLink ?
                        (VLANLink)XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item : null;

                dropTagged = XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DropIncomingTagged;
                dropUntagged = XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DropIncomingUntagged;
                forceTag = XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.ForceDefaultVlanToIncoming;
              }
              else {
                VLANsEthSecVLANPortConfigurationVlanPort portSet = setForTrunk.First();

                defaultVlan = portSet.DefaultVLAN.Item is VLANLink ?
                        (VLANLink)portSet.DefaultVLAN.Item : null;

                dropTagged = portSet.DropIncomingTagged;
                dropUntagged = portSet.DropIncomingUntagged;
                forceTag = portSet.ForceDefaultVlanToIncoming;


              }
              // An entry matches the reference only when both or neither name a default VLAN, the
              // VLAN ids are equal when both do, and all three drop/force flags are equal. Any
              // non-matching entry gives one error for the whole trunk. Example: reference VLAN
              // office and entry VLAN lab is a mismatch.
              if (
                   setForTrunk.Any(
                       x =>
                           !((!(x.DefaultVLAN.Item is VLANLink) || (defaultVlan != null && (defaultVlan.id == ((VLANLink)x.DefaultVLAN.Item).id))) &&
                             ((x.DefaultVLAN.Item is VLANLink) || defaultVlan == null) &&
                             ((x.DropIncomingTagged == dropTagged) &&
                             (x.DropIncomingUntagged == dropUntagged) &&
                             (x.ForceDefaultVlanToIncoming == forceTag)))
                   )
                 ) {
                errorcb("Trunk vlan per-port configuration is not consistent for trunk: " + trunk.Name, Navigation.EthernetVlansPortConfiguration);
                result = false;
              }


              
            }



          }


        }



        // Counterpart of warncb2 for bonding: trunk warnings are silenced while bonding is
        // disabled.
        ValidationWarningCallback warncb2Bonding = XmlLogicModel.Ethernet.Bonding.enabled ?
          warncb :
          delegate(string x, Navigation y) { };

        {
          // Flattens every trunk's member ids; a port in two trunks fails Add on its second
          // appearance. This runs whether or not bonding is enabled.
          HashSet<PortName> hs = new HashSet<PortName>();

          foreach (PortName port in XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.SelectMany(x => x.Ports.Select(p => p.id))) {
            if (!hs.Add(port)) {
              errorcb("Bonding:  A port is a member of more than one trunk! (" + port + ")", Navigation.EthernetBondingTrunkGroupsList);
              result = false;
            }
          }
        }

        {
          foreach (TrunkDefinition trunk in XmlLogicModel.Ethernet.Bonding.TrunkGroupsList) {
            // Empty trunks are allowed, so this is only a warning.
            if (trunk.Ports.Count() == 0) {
              warncb2Bonding("Bonding:  Trunk contains no ports! (" + trunk.Name + ")", Navigation.EthernetBondingTrunkGroupsListTrunk);
              // do not set result = false
            }
          }
        }

        {
          // At most 16 trunk groups, checked even when bonding is disabled.
          if (XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.Count() > 16) {
            errorcb("Bonding:  Too many trunk groups. (Is " + XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.Count() + ", max allowed is 16)", Navigation.EthernetBondingTrunkGroupsList);
            result = false;
          }
        }

        {
          foreach (TrunkDefinition trunk in XmlLogicModel.Ethernet.Bonding.TrunkGroupsList) {
            // At most 6 member ports per trunk. Example: a trunk with 7 members is reported as
            // having 7 ports.
            if (trunk.Ports.Count() > 6) {
              errorcb("Bonding:  Too many ports in a trunk group. (Trunk: " + trunk.Name + " has " + trunk.Ports.Count() + " ports, but allowed maximum is 6)", Navigation.EthernetBondingTrunkGroupsListTrunk);
              result = false;
            }
          }
        }





        // These constraints apply only while mirroring is enabled; the port-name checks earlier
        // ran regardless.
        if (XmlLogicModel.Ethernet.Mirroring.enabled) {

          // FindTrunkOf returns null whenever bonding is disabled, so these trunk-membership
          // errors can only arise with bonding on.
          TrunkDefinition portOfTrunk = FindTrunkOf(XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port.id);
          if (portOfTrunk != null) {
            errorcb("Mirorring: Input monitor port must not be a member of a trunk. (Is a member of " + portOfTrunk.Name + ")", Navigation.EthernetMirroringInMonitorPort);
            result = false;
          }

          portOfTrunk = FindTrunkOf(XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id);
          if (portOfTrunk != null) {
            errorcb("Mirorring: Output monitor port must not be a member of a trunk. (Is a member of " + portOfTrunk.Name + ")", Navigation.EthernetMirroringOutMonitorPort);
            result = false;
          }

          // AsPortsList expands trunks in the outgoing watch list, so an output monitor port
          // reached through a trunk is caught as well.
          if (AsPortsList(XmlLogicModel.Ethernet.Mirroring.WatchOutgoing).Select(x => x.id).Contains(XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id)) {
            errorcb("Port can not mirror it's own output:  OutMonitorPort (" + XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id + ") is also in WatchOutgoing list!", Navigation.EthernetMirroringWatchOutgoing);
            result = false;
          }




          {
            // GetHwPortMapping gives a port's hardware location. The input monitor can watch only
            // ports whose board value equals its own, and the error lists the device ports on that
            // board.
            byte watchInBoard = device.GetHwPortMapping(XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port.id).board;

            if (AsPortsList(XmlLogicModel.Ethernet.Mirroring.WatchInbound).Any(x => device.GetHwPortMapping(x.id).board != watchInBoard)) {
              errorcb("Port  " + XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port.id + "  can only mirror following ports:  " + string.Join(", ", device.Ports.Where(x => x.Mapping.board == watchInBoard).Select(x => x.Name + "").ToArray()), Navigation.EthernetMirroringWatchInbound);
              result = false;
            }
          }
          {
            // Same board rule for the output monitor and the outgoing watch list.
            byte watchOutBoard = device.GetHwPortMapping(XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id).board;

            if (AsPortsList(XmlLogicModel.Ethernet.Mirroring.WatchOutgoing).Any(x => device.GetHwPortMapping(x.id).board != watchOutBoard)) {
              errorcb("Port  " + XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id + "  can only mirror following ports:  " + string.Join(", ", device.Ports.Where(x => x.Mapping.board == watchOutBoard).Select(x => x.Name + "").ToArray()), Navigation.EthernetMirroringWatchOutgoing);
              result = false;
            }
          }





        }


        {
          // A port may belong to at most one QoS rule, counting members expanded from trunks.
          HashSet<PortName> hs = new HashSet<PortName>();

          foreach (PortName port in XmlLogicModel.Ethernet.QualityOfService.QoSRule.SelectMany(x => AsPortsList(x.AffectedPorts).Select(p => p.id))) {
            if (!hs.Add(port)) {
              errorcb("Quality of Service rule:  A port is a member of more than one rule! (" + port + ")", Navigation.EthernetQualityOfServiceRule);
              result = false;
            }
          }
        }

        {
          byte test = 0;
          // byte.TryParse rejects negative, fractional and empty text and anything above 255; the
          // extra test > 3 narrows the range to 0..3. Example: "2" passes, while "4" and "-1"
          // fail.
          if (!byte.TryParse(XmlLogicModel.Ethernet.QualityOfService.PortDefaults.DefaultPriority, out test) || test > 3) {
            errorcb("Quality of Service:  Default priority is not set to integral number 0, 1, 2 or 3. (Set to \"" + XmlLogicModel.Ethernet.QualityOfService.PortDefaults.DefaultPriority + "\"", Navigation.EthernetQualityOfServiceDefault);
            result = false;
          }



          // Same 0..3 rule for every QoS rule; test serves only as the out target here.
          if (XmlLogicModel.Ethernet.QualityOfService.QoSRule.Any(x => (!byte.TryParse(x.DefaultPriority, out test) || test > 3))) {
            errorcb("Quality of Service:  Default priority is not set to integral number 0, 1, 2 or 3.", Navigation.EthernetQualityOfServiceRule);
            result = false;
          }
        }


        // Autonegotiation with an empty allowed list leaves nothing to negotiate, so it is an
        // error. The setting is compared with the literal string Autonegotiate.
        if (XmlLogicModel.Ethernet.PortControl.PortDefaults.LinkConfiguration == "Autonegotiate" && XmlLogicModel.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed.Count() == 0) {
          errorcb("Port control default:  Link Configuration:  Autonegotiate set, but no link configuration allowed to be negotiated!", Navigation.EthernetPortControlDefault);
          result = false;
        }
        foreach (PortCtlEthSecPortCtlRule rule in XmlLogicModel.Ethernet.PortControl.PortCtlRule) {
          if (rule.LinkConfiguration == "Autonegotiate" && rule.AutonegotiationAllowed.Count() == 0) {
            errorcb("Port control rule:  Link Configuration:  Autonegotiate set, but no link configuration allowed to be negotiated! (Target ports:" + string.Join(", ", rule.AffectedPorts.Select(x => x.id + "").ToArray()) + " )", Navigation.EthernetPortControlRule);
            result = false;
          }
        }

        // For each rule, every allowed autonegotiation type must be supported by each affected
        // port, because Except leaves the unsupported ones. A fixed link configuration must be in
        // each port's LinkOptions. Enum.Parse requires the string to name a LinkType member, and
        // First requires every affected port to exist on the device.
        if (XmlLogicModel.Ethernet.PortControl.PortCtlRule.Any(delegate(PortCtlEthSecPortCtlRule pcrule) {
          return pcrule.AffectedPorts.Any(delegate(PortLink aport) {
            return pcrule.AutonegotiationAllowed.Except(device.Ports.First(x => x.Name == aport.id).LinkOptions).Any();
          }) ||
          (pcrule.LinkConfiguration != "Autonegotiate" && pcrule.AffectedPorts.Any(delegate(PortLink aport) {
            return !device.Ports.First(x => x.Name == aport.id).LinkOptions.Contains((LinkType)Enum.Parse(typeof(LinkType), pcrule.LinkConfiguration));
          }));
        })) {
          errorcb("Port control rule:  A link type (speed and duplex) set is not valid for given port", Navigation.EthernetPortControlRule);
          result = false;
        }






        {
          // Ports not named by any port-control rule fall under the port-control defaults, so the
          // defaults are checked only against those ports.
          IEnumerable<PortName> notSetForIn = device.Ports.Select(x => x.Name)
                  .Except(
                    XmlLogicModel.Ethernet.PortControl.PortCtlRule.SelectMany(x => x.AffectedPorts.Select(p => p.id))
                  );

          {
            // Maps each uncovered name back to its PortInfo to reach its LinkOptions.
            IEnumerable<Rbsw024TypeId.PortInfo> used = notSetForIn.Select(delegate(PortName x) { return device.Ports.First(port => (port.Name == x)); });


            // Same two conditions as for the rules, applied to the defaults. If every port is
            // covered, used is empty and nothing is reported.
            if
            (used.Any(port => XmlLogicModel.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed.Except(port.LinkOptions).Any())
                ||
              (
                XmlLogicModel.Ethernet.PortControl.PortDefaults.LinkConfiguration != "Autonegotiate" &&
                used.Any(aport => !aport.LinkOptions.Contains((LinkType)Enum.Parse(typeof(LinkType), XmlLogicModel.Ethernet.PortControl.PortDefaults.LinkConfiguration)))
              )
           ) {
              errorcb("Port control default rule:  A link type (speed and duplex) set is not valid for given port", Navigation.EthernetPortControlDefault);
              result = false;
            }



          }

        }



        {
          // Each port may appear in at most one port-control rule.
          HashSet<PortName> hs = new HashSet<PortName>();

          foreach (PortName port in XmlLogicModel.Ethernet.PortControl.PortCtlRule.SelectMany(x => x.AffectedPorts.Select(p => p.id))) {
            if (!hs.Add(port)) {
              errorcb("Port control rule:  A port is a member of more than one rule! (" + port + ")", Navigation.EthernetPortControl);
              result = false;
            }
          }
        }


        {
          // Six two-digit hex pairs joined by colons, in either letter case and anchored at both
          // ends. Example: 0A:1b:2C:3d:4E:5f matches, while hyphens or only five pairs do not.
          System.Text.RegularExpressions.Regex macAddrFormat = new System.Text.RegularExpressions.Regex(@"^([0-9a-fA-F]{2}:){5}[0-9a-fA-F]{2}$",
                      System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.Singleline);
          if (XmlLogicModel.Ethernet.Filtering.StaticSwitching.Any(x => !macAddrFormat.IsMatch(x.DestinationMACAddress))) {
            errorcb("Invalid MAC address format:  Filtering, static switching, rule", Navigation.EthernetFilteringStaticSwitchingRule);
            result = false;
          }
        }

        {
          HashSet<string> hs = new HashSet<string>();
          // Duplicates are found by exact string comparison, so one address written in different
          // letter cases counts as two.
          foreach (string mac in XmlLogicModel.Ethernet.Filtering.StaticSwitching.Select(x => x.DestinationMACAddress)) {
            if (!hs.Add(mac)) {
              errorcb("Multiple rules for MAC address:  Filtering, static switching (" + mac + ")", Navigation.EthernetFilteringStaticSwitching);
              result = false;
            }
          }
        }

        {
          HashSet<PortName> hs = new HashSet<PortName>();

          // Output filtering allows each port in only one rule, with trunks expanded.
          foreach (PortName port in XmlLogicModel.Ethernet.Filtering.PortOutputFiltering.SelectMany(x => AsPortsList(x.AffectedPorts).Select(p => p.id))) {
            if (!hs.Add(port)) {
              errorcb("Flood filtering rule:  A port is a member of more than one rule! (" + port + ")", Navigation.EthernetFilteringPortOutputFiltering);
              result = false;
            }
          }
        }






        {


          // Reached only after every check has run; true only if none of them reported an error.
          return result;
        }



      }


    }



    /// <summary>
    /// Checks one port's VLAN settings against its VLAN memberships. The result turns false only
    /// when the default VLAN exists but does not list the port. An undefined default VLAN is
    /// reported through errorcb without changing the returned value, and every flag combination
    /// below is a warning.
    /// </summary>
    public bool ValidateVlanPerPort(VLANsEthSecVLANPortConfigurationVlanPort context, ValidationErrorCallback errorcb, ValidationWarningCallback warncb) {
      bool result = true;

      if (context.DefaultVLAN.Item is VLANLink) {
        // Looks up the default VLAN by id; null means no VLAN with that id is defined.
        VLANDefinition defaultVlan = XmlLogicModel.Ethernet.VLANs.VLANList.FirstOrDefault(x => x.id == ((VLANLink)context.DefaultVLAN.Item).id);
        if (defaultVlan == null) {
          errorcb("The default VLAN for the port is not defined! (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
        }
        else if (
            !(AsPortsList(defaultVlan.KeeptagPorts).Select(x => x.id).Contains(context.id)) &&
            !(AsPortsList(defaultVlan.TagPorts).Select(x => x.id).Contains(context.id)) &&
            !(AsPortsList(defaultVlan.UntagPorts).Select(x => x.id).Contains(context.id))
         ) {
          result = false;
          errorcb("The port must be member of it's own default VLAN! (Port: " + context.id + " VLAN: " + defaultVlan.Name + ")", Navigation.EthernetVlansPortConfiguration);
        }
      }


      // Counts the VLANs that list this port in any of their three groups, with trunks expanded by
      // AsPortsList. A port placed in two groups of one VLAN still counts once for that VLAN.
      ushort vlanMembership = (ushort)XmlLogicModel.Ethernet.VLANs.VLANList.Count(y =>
          AsPortsList(y.KeeptagPorts).Select(p => p.id).Contains(context.id) ||
          AsPortsList(y.TagPorts).Select(p => p.id).Contains(context.id) ||
          AsPortsList(y.UntagPorts).Select(p => p.id).Contains(context.id)
      );

      // The else-if chain emits at most one warning, chosen from the three flags and the
      // membership count; the first matching branch wins. Example: no drops, forcing on and
      // membership 3 takes the second branch. Unlisted combinations, such as no flags with one
      // membership, give no warning.
      if (!context.DropIncomingUntagged && !context.DropIncomingTagged && !context.ForceDefaultVlanToIncoming && vlanMembership == 0) {
        warncb("The port is not member of any VLAN. (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
      }
      else if (!context.DropIncomingUntagged && !context.DropIncomingTagged && context.ForceDefaultVlanToIncoming && vlanMembership >= 2) {
        warncb("Forcing several VLANs into one by using ForceTag. (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
      }
      else if (!context.DropIncomingUntagged && context.DropIncomingTagged && !context.ForceDefaultVlanToIncoming && vlanMembership >= 2) {
        warncb("Port member of more than one VLAN while dropping all inbound frames which are tagged. (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
      }
      else if (!context.DropIncomingUntagged && context.DropIncomingTagged && context.ForceDefaultVlanToIncoming) {
        warncb("Forcing all tags to default has no effect due to dropping all tagged frames (all on inbound frames). (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
      }
      else if (context.DropIncomingUntagged && !context.DropIncomingTagged && !context.ForceDefaultVlanToIncoming && vlanMembership == 0) {
        warncb("No frame allowed to enter the port:  Drop untagged while not member of any VLAN. (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
      }
      else if (context.DropIncomingUntagged && !context.DropIncomingTagged && context.ForceDefaultVlanToIncoming && vlanMembership == 0) {
        warncb("No frame allowed to enter the port:  Tagged frames forced to become untagged and all tagged frames dropped. (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
      }
      else if (context.DropIncomingUntagged && !context.DropIncomingTagged && context.ForceDefaultVlanToIncoming && vlanMembership >= 2) {
        warncb("Forcing several VLANs into one by using ForceTag. (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
      }
      else if (context.DropIncomingUntagged && context.DropIncomingTagged) {
        warncb("No frame allowed to enter the port:  Both tagged and untagged inbound frames are dropped. (Port: " + context.id + ")", Navigation.EthernetVlansPortConfiguration);
      }

      return result;
    }


    /// <summary>
    /// Validates the defaults as if they were applied to each device port lacking an explicit
    /// per-port entry. Returns true when every port has its own entry.
    /// </summary>
    public bool ValidateVlanPerPortDefaults(VLANsEthSecVLANPortConfigurationVlanPortDefaults context, ValidationErrorCallback errorcb, ValidationWarningCallback warncb) {
      bool result = true;

      // First requires the model's device type to have an entry in DeviceDB.
      IEnumerable<PortName> allPorts = Rbsw024TypeId.DeviceDB.First(x => x.Model == XmlLogicModel.Device.Model).Ports.Select(x => x.Name);
      IEnumerable<PortName> portsUsed = XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort.Select(x => x.id);

      IEnumerable<PortName> portsNotSet = allPorts.Except(portsUsed);

      if (portsNotSet.Count() > 0) {
        // One scratch entry is reused: only id changes per iteration, so ValidateVlanPerPort sees
        // the default settings under each uncovered port's name.
        VLANsEthSecVLANPortConfigurationVlanPort tmpPort = new VLANsEthSecVLANPortConfigurationVlanPort();
        tmpPort.DropIncomingTagged = context.DropIncomingTagged;
        tmpPort.DropIncomingUntagged = context.DropIncomingUntagged;
        tmpPort.DefaultVLAN = context.DefaultVLAN;
        tmpPort.ForceDefaultVlanToIncoming = context.ForceDefaultVlanToIncoming;
        foreach (PortName port in portsNotSet) {
          tmpPort.id = port;
          result &= ValidateVlanPerPort(tmpPort, errorcb, warncb);
        }
      }



      return result;
    }


    /// <summary>
    /// Checks one mixed port/trunk list. Every trunk id must name a defined trunk, and with bonding
    /// enabled no standalone port may also be a trunk member. A list with no trunk links returns
    /// true at once, which also skips the standalone-port check.
    /// </summary>
    private bool validateTrunksOnPortTrunkList(PortTrunkList context, ValidationErrorCallback errorcb, ValidationWarningCallback warncb) {

      bool result = true;

      IEnumerable<string> trunksUsed = context.Items.Where(x => x is TrunkLink).Select(x => ((TrunkLink)x).id);

      if (trunksUsed.Count() == 0) {
        return result; // no trunks being used, no more chaecking
      }



      // Distinct names a trunk referenced twice only once, and Except leaves ids with no matching
      // TrunkDefinition. This comparison runs even with bonding disabled.
      IEnumerable<string> errTrunkLinks = trunksUsed.Distinct().Except(XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.Select(x => x.id));

      if (errTrunkLinks.Count() > 0) {
        // An empty id would vanish in the joined text, so it is shown as a readable placeholder.
        errTrunkLinks = errTrunkLinks.Select(x => x == "" ? "(no id specified)" : x);
        errorcb("Reference integrity failure: Trunks of the following ids have not been found: " + string.Join(", ", errTrunkLinks.ToArray()), Navigation.Ethernet);
        result = false;
      }

      if (XmlLogicModel.Ethernet.Bonding.enabled) {
        IEnumerable<PortName> portsUsed = context.Items.Where(x => x is PortLink).Cast<PortLink>().Select(x => x.id);


        // A port listed directly while belonging to a trunk is reported; FindTrunkOf finds the
        // first trunk that contains it.
        IEnumerable<PortName> conflictPorts = portsUsed.Where(x => FindTrunkOf(x) != null);

        if (conflictPorts.Count() > 0) {
          errorcb("Following ports can not be specified standalone because they are members of a trunk: " + string.Join(", ", conflictPorts.Select(x => x + "").ToArray()), Navigation.Ethernet);
          result = false;
        }
      }



      return result;
    }


    /// <summary>
    /// Returns the first trunk whose members include the port, or null when none does or bonding is
    /// disabled. Callers in Validate rely on null for the disabled case.
    /// </summary>
    public TrunkDefinition FindTrunkOf(PortName port) {
      if (!XmlLogicModel.Ethernet.Bonding.enabled) {
        return null;
      }
      else {
        return XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.FirstOrDefault(x => x.Ports.Any(y => y.id == port));
      }
    }


    /// <summary>
    /// Returns the member names of the trunk with this id, or null when bonding is disabled or the
    /// id is unknown. An existing empty trunk gives an empty sequence rather than null.
    /// </summary>
    public IEnumerable<PortName> PortsOfTrunk(string trunkId) {
      if (!XmlLogicModel.Ethernet.Bonding.enabled) {
        return null;
      }
      else {
        TrunkDefinition tr = XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.FirstOrDefault(x => x.id == trunkId);

        if (tr == null) { return null; }

        return tr.Ports.Select(x => x.id);

      }
    }

    /// <summary>
    /// Resolves a mixed list into PortLink objects. With bonding off only direct PortLink items
    /// count and trunk links are ignored. With bonding on each trunk that resolves adds its members
    /// through Union, and unknown trunk ids are skipped. Example: port 1 plus trunk T with ports 2
    /// and 3 gives 1, 2, 3.
    /// </summary>
    public IEnumerable<PortLink> AsPortsList(PortTrunkList inList) {
      if (!XmlLogicModel.Ethernet.Bonding.enabled) {
        return inList.Items.Where(x => x is PortLink).Cast<PortLink>();
      }
      else {
        IEnumerable<PortLink> result = inList.Items.Where(x => x is PortLink).Cast<PortLink>();
        // The loop rebinds result, so each Union wraps the previous sequence, and nothing is
        // evaluated until the caller enumerates it.
        foreach (string trunkId in inList.Items.Where(x => x is TrunkLink).Select(x=>((TrunkLink)x).id)) {
          TrunkDefinition tr = XmlLogicModel.Ethernet.Bonding.TrunkGroupsList.FirstOrDefault(x => x.id == trunkId);
          if (tr != null)
            result = result.Union(tr.Ports);
        }
        return result;
      }
    }


    /// <summary>
    /// This metod fixes the model after model change:  Removes ports from the model that are not part of the device - happens after changing the device type
    /// 
    /// The metod does not validate the model;  The config should be serialized to XML and deserialized to LogicModel again after calling this metod
    /// 
    /// </summary>
    public void ChangeModel(deviceSectionModel oldModel, deviceSectionModel newModel) {

      // The model is switched first, and the new device's port table drives all pruning below.
      XmlLogicModel.Device.Model = newModel;
      Rbsw024TypeId.SwitchTypeInfo device = Rbsw024TypeId.GetSwitchType(newModel);


      foreach (VLANDefinition vlan in XmlLogicModel.Ethernet.VLANs.VLANList) {
        // Keeps trunk links and drops each PortLink whose id the new device lacks. The cast is
        // reached only for items that are not TrunkLink, so those items must be PortLink.
        vlan.KeeptagPorts.Items = vlan.KeeptagPorts.Items.Where(x => x is TrunkLink || device.Ports.Any(y => y.Name == ((PortLink)x).id)).ToArray();
        vlan.TagPorts.Items = vlan.TagPorts.Items.Where(x => x is TrunkLink || device.Ports.Any(y => y.Name == ((PortLink)x).id)).ToArray();
        vlan.UntagPorts.Items = vlan.UntagPorts.Items.Where(x => x is TrunkLink || device.Ports.Any(y => y.Name == ((PortLink)x).id)).ToArray();
      }



      // Per-port VLAN entries for ports the new device lacks are removed outright.
      XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort = XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort.Where(x => device.Ports.Any(y => y.Name == x.id)).ToArray();



      foreach (TrunkDefinition def in XmlLogicModel.Ethernet.Bonding.TrunkGroupsList) {
        // Trunk members outside the new device are removed. A trunk may end up empty, which
        // Validate only warns about.
        def.Ports = def.Ports.Where(x => device.Ports.Any(y => y.Name == x.id)).ToArray();
      }

      {
        // A monitor port the new device lacks is replaced by the device's first port, and both
        // replacements share this one PortLink instance. Ports[0] requires the device to have at
        // least one port.
        PortLink tmpPort = new PortLink();
        tmpPort.id = device.Ports[0].Name;
        if (!device.Ports.Any(x => x.Name == XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port.id))
          XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port = tmpPort;
        if (!device.Ports.Any(x => x.Name == XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port.id))
          XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port = tmpPort;

        // Watch lists keep trunk links and known ports; unlike the VLAN filters above, items of
        // any other type are removed too.
        XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items = XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items.Where(x => x is TrunkLink || (x is PortLink && device.Ports.Any(y => y.Name == ((PortLink)x).id))).ToArray();
        XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items = XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items.Where(x => x is TrunkLink || (x is PortLink && device.Ports.Any(y => y.Name == ((PortLink)x).id))).ToArray();
      }

      foreach (QoSEthSecQoSRule def in XmlLogicModel.Ethernet.QualityOfService.QoSRule) {
        def.AffectedPorts.Items = def.AffectedPorts.Items.Where(x => x is TrunkLink || (x is PortLink && device.Ports.Any(y => y.Name == ((PortLink)x).id))).ToArray();
      }

      foreach (PortCtlEthSecPortCtlRule rule in XmlLogicModel.Ethernet.PortControl.PortCtlRule) {
        rule.AffectedPorts = rule.AffectedPorts.Where(x => device.Ports.Any(y => y.Name == x.id)).ToArray();
        // Runs after AffectedPorts is pruned, so only remaining ports count. The fold starts from
        // the gigabit option set and intersects each affected port's LinkOptions, and the rule's
        // allowed list is cut to that result. Example: seed {A,B,C} with ports offering {A,B} and
        // {B,C} leaves {B}. With no affected ports the seed alone is used.
        rule.AutonegotiationAllowed = rule.AutonegotiationAllowed.Intersect(device.Ports.Where(x => rule.AffectedPorts.Any(y => y.id == x.Name)).Select(x => x.LinkOptions).Aggregate((IEnumerable<LinkType>)Rbsw024TypeId.PortInfo.GigabitPortLinkOptions, (x, y) => x.Intersect(y))).ToArray();
      }

      // Same fold for the defaults, taken over the ports that no pruned rule names.
      XmlLogicModel.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed = XmlLogicModel.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed.Intersect(
        device.Ports.Where(x => !(XmlLogicModel.Ethernet.PortControl.PortCtlRule.Any(y => y.AffectedPorts.Any(z => z.id == x.Name)))).Select(x => x.LinkOptions).Aggregate(
        (IEnumerable<LinkType>)Rbsw024TypeId.PortInfo.GigabitPortLinkOptions, (x, y) => x.Intersect(y)))
        .ToArray();
      
      // Static switching targets are pruned like the watch lists.
      foreach( FilterEthSecStaticSwitchRule rule in XmlLogicModel.Ethernet.Filtering.StaticSwitching ) {
        rule.TargetPorts.Items = rule.TargetPorts.Items.Where(x => x is TrunkLink || (x is PortLink && device.Ports.Any(y => y.Name == ((PortLink)x).id))).ToArray();
      }

      // Output-filter port lists are pruned the same way.
      foreach( FilterEthSecPortOutputFilterRule rule in XmlLogicModel.Ethernet.Filtering.PortOutputFiltering ) {
        rule.AffectedPorts.Items = rule.AffectedPorts.Items.Where(x => x is TrunkLink || (x is PortLink && device.Ports.Any(y => y.Name == ((PortLink)x).id))).ToArray();
      }


    }

    /// <summary>
    /// Loads the configuration from XML file.  This method does not change any Model object.  After load, or whenever errors occur during load, the caller MUST call the ChangeModel() metod
    /// to update the object with changes due to device change.
    /// </summary>
    public void LoadFromFile(string fileName, ErrorCallback errorcb, WarningCallback warncb) {
      // Adapts location-free callbacks by dropping the Navigation argument, then forwards to the
      // full loader.
      LoadFromFile(fileName,
      delegate(string x, Navigation y) { errorcb(x); },
      delegate(string x, Navigation y) { warncb(x); }
      );
    }


    /// <summary>
    /// Loads the configuration from XML file.  This method does not change any Model object.  After load, or whenever errors occur during load, the caller MUST call the ChangeModel() metod
    /// to update the object with changes due to device change.
    /// </summary>
    public void LoadFromFile(string fileName, ValidationErrorCallback errorcb, ValidationWarningCallback warncb) {
      // fs stays null if File.Open throws; the finally block below still runs in that case.
      FileStream fs = null;
      try {
        fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

        XmlReaderSettings settings = new XmlReaderSettings();
        XmlSchemaSet inset = new XmlSchemaSet();

        // The XSD is read from an embedded string resource and registered under the target
        // namespace the file must use, so schema validation happens while the serializer reads.
        inset.Add("AMITdeviceConfigurationNamespace", XmlReader.Create(new StringReader(Zalrator.ESWConfig.Properties.Resources.RBSW024Conf)));

        settings.ConformanceLevel = ConformanceLevel.Document;
        settings.Schemas = inset;

        // ProcessIdentityConstraints enables the schema's key, keyref and unique checks during
        // reading.
        settings.ValidationFlags = XmlSchemaValidationFlags.ProcessIdentityConstraints;
        settings.ValidationType = ValidationType.Schema;

        XmlReader reader = XmlReader.Create(fs, settings);

        XmlSerializer serializer = new XmlSerializer(typeof(ZALRATORDeviceConfiguration));
        // XmlLogicModel is replaced only when Deserialize succeeds; otherwise the previous model
        // stays. XmlSerializer usually reports schema or parse failures as an
        // InvalidOperationException wrapping the real cause, which is why the handler appends
        // InnerException.Message.
        XmlLogicModel = (ZALRATORDeviceConfiguration)serializer.Deserialize(reader);

      }
      catch (Exception e) {
        // Any exception is reported through errorcb rather than rethrown; the inner message is
        // appended when present.
        if (e.InnerException == null) {
          errorcb("An error occured during file load:  " + e.Message, Navigation.Unspecified);
        }
        else {
          errorcb("An error occured during file load:  " + e.Message + "\n" + e.InnerException.Message, Navigation.Unspecified);
        }
      }
      finally {

        // The empty catch swallows any exception from Close, including the null reference when the
        // file never opened.
        try {
          fs.Close();
        }
        catch { }

        // Runs after success or failure: gaps in the loaded or retained model are filled before
        // Validate walks it. Validation messages reach the same callbacks as load errors, and the
        // Validate result is discarded.
        fillInEmpty();
        Validate(errorcb, warncb);
      }
    }

    /// <summary>
    /// Saves the configuration to XML file;  The method performs validation as well and calls validation callbacks
    /// </summary>
    public void SaveToFile(string fileName, ErrorCallback errorcb, WarningCallback warncb) {
      // Adapts location-free callbacks by dropping the Navigation argument, then forwards to the
      // full saver.
      SaveToFile(fileName,
      delegate(string x, Navigation y) { errorcb(x); },
      delegate(string x, Navigation y) { warncb(x); }
      );
    }

    /// <summary>
    /// Saves the configuration to XML file;  The method performs validation as well and calls validation callbacks
    /// </summary>
    public void SaveToFile(string fileName, ValidationErrorCallback errorcb, ValidationWarningCallback warncb) {
      // Validation gates the save: on any error the method returns before the file is opened, so
      // an existing file is left as it was.
      bool valid = Validate(errorcb, warncb);

      if (!valid) {
        return;
      }

      // The timestamp is written into the in-memory model in local time, and only after validation
      // has passed.
      XmlLogicModel.ConfigurationInfo.LastChange = DateTime.Now;

      FileStream fs = null;
      try {
        // FileMode.Create truncates an existing file, and FileShare.None keeps other readers and
        // writers out until Close.
        fs = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
        XmlSerializer serializer = new XmlSerializer(typeof(ZALRATORDeviceConfiguration));
        serializer.Serialize(fs, XmlLogicModel);
      }
      catch (Exception e) {
        errorcb("An error occured during file save:  " + e.Message, Navigation.Unspecified);
      }
      finally {
        try {
          // The empty catch absorbs any exception from Close, including the null reference when
          // the file never opened.
          fs.Close();
        }
        catch { }
      }




    }

    /// <summary>
    /// Fills every null section, list and nested list that Validate or ChangeModel dereferences,
    /// working top-down so each parent exists before its children are tested. Values that are
    /// already present are never overwritten.
    /// </summary>
    private void fillInEmpty() {

      // A missing minor version becomes the current one, so Validate's int.Parse receives a
      // number.
      if (this.XmlLogicModel.XMLConfigurationFileVersionMinor == null) {
        this.XmlLogicModel.XMLConfigurationFileVersionMinor = ActualMinorVersion.ToString();
      }

      if (XmlLogicModel.ConfigurationInfo == null) {
        XmlLogicModel.ConfigurationInfo = new configInfo();
      }
      if (XmlLogicModel.Device == null) {
        XmlLogicModel.Device = new deviceSection();
      }
      if (XmlLogicModel.Ethernet == null) {
        XmlLogicModel.Ethernet = new ethernetSection();
      }

      {
        if (XmlLogicModel.Ethernet.VLANs == null) {
          XmlLogicModel.Ethernet.VLANs = new VLANsEthSec();
        }
        // A missing VLAN list becomes one VLAN with id default, name Default and tag 1, not an
        // empty array.
        if (XmlLogicModel.Ethernet.VLANs.VLANList == null) {
          XmlLogicModel.Ethernet.VLANs.VLANList = new VLANDefinition[1];
          XmlLogicModel.Ethernet.VLANs.VLANList[0] = new VLANDefinition();
          XmlLogicModel.Ethernet.VLANs.VLANList[0].id = "default";
          XmlLogicModel.Ethernet.VLANs.VLANList[0].Name = "Default";
          XmlLogicModel.Ethernet.VLANs.VLANList[0].Tag = "1";
        }
        // Each VLAN's three membership lists get empty Items arrays so the LINQ queries never meet
        // null.
        foreach (VLANDefinition vlan in XmlLogicModel.Ethernet.VLANs.VLANList) {
          if (vlan.TagPorts == null) {
            vlan.TagPorts = new PortTrunkList();
          }
          if (vlan.TagPorts.Items == null) {
            vlan.TagPorts.Items = new object[0];
          }
          if (vlan.UntagPorts == null) {
            vlan.UntagPorts = new PortTrunkList();
          }
          if (vlan.UntagPorts.Items == null) {
            vlan.UntagPorts.Items = new object[0];
          }
          if (vlan.KeeptagPorts == null) {
            vlan.KeeptagPorts = new PortTrunkList();
          }
          if (vlan.KeeptagPorts.Items == null) {
            vlan.KeeptagPorts.Items = new object[0];
          }
        }

        if (XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration == null) {
          XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration = new VLANsEthSecVLANPortConfiguration();
        }
        if (XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults == null) {
          XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults = new VLANsEthSecVLANPortConfigurationVlanPortDefaults();
        }
        if (XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN == null) {
          XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN = new VLANsEthSecVLANPortConfigurationVlanPortDefaultsDefaultVLAN();
        }
        if (XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item == null) {
          // A plain object is not a VLANLink, so every is VLANLink test in Validate treats the
          // default VLAN as unset.
          XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item = new object();
        }
        if (XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort == null) {
          XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPort = new VLANsEthSecVLANPortConfigurationVlanPort[0];
        }
      }

      {
        // Trunk lists and each trunk's Ports become empty arrays so SelectMany and Count in
        // Validate can run.
        if (XmlLogicModel.Ethernet.Bonding == null) {
          XmlLogicModel.Ethernet.Bonding = new BondingEthSec();
        }

        if (XmlLogicModel.Ethernet.Bonding.TrunkGroupsList == null) {
          XmlLogicModel.Ethernet.Bonding.TrunkGroupsList = new TrunkDefinition[0];
        }
        foreach (TrunkDefinition td in XmlLogicModel.Ethernet.Bonding.TrunkGroupsList) {
          if (td.Ports == null) {
            td.Ports = new PortLink[0];
          }
        }
      }

      {
        // Both monitor ports receive a PortLink because Validate reads Port.id even when mirroring
        // is disabled.
        if (XmlLogicModel.Ethernet.Mirroring == null) {
          XmlLogicModel.Ethernet.Mirroring = new MirroringEthSec();
        }
        if (XmlLogicModel.Ethernet.Mirroring.InMonitorPort == null) {
          XmlLogicModel.Ethernet.Mirroring.InMonitorPort = new MirroringEthSecInMonitorPort();
        }
        if (XmlLogicModel.Ethernet.Mirroring.OutMonitorPort == null) {
          XmlLogicModel.Ethernet.Mirroring.OutMonitorPort = new MirroringEthSecOutMonitorPort();
        }
        if (XmlLogicModel.Ethernet.Mirroring.WatchInbound == null) {
          XmlLogicModel.Ethernet.Mirroring.WatchInbound = new PortTrunkList();
        }
        if (XmlLogicModel.Ethernet.Mirroring.WatchOutgoing == null) {
          XmlLogicModel.Ethernet.Mirroring.WatchOutgoing = new PortTrunkList();
        }
        if (XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port == null) {
          XmlLogicModel.Ethernet.Mirroring.InMonitorPort.Port = new PortLink();
        }
        if (XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port == null) {
          XmlLogicModel.Ethernet.Mirroring.OutMonitorPort.Port = new PortLink();
        }
        if (XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items == null) {
          XmlLogicModel.Ethernet.Mirroring.WatchInbound.Items = new object[0];
        }
        if (XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items == null) {
          XmlLogicModel.Ethernet.Mirroring.WatchOutgoing.Items = new object[0];
        }
      }

      {
        if (XmlLogicModel.Ethernet.QualityOfService == null) {
          XmlLogicModel.Ethernet.QualityOfService = new QoSEthSec();
        }
        if (XmlLogicModel.Ethernet.QualityOfService.PortDefaults == null) {
          XmlLogicModel.Ethernet.QualityOfService.PortDefaults = new QoSEthSecPortDefaults();
        }
        if (XmlLogicModel.Ethernet.QualityOfService.QoSRule == null) {
          XmlLogicModel.Ethernet.QualityOfService.QoSRule = new QoSEthSecQoSRule[0];
        }
        foreach (QoSEthSecQoSRule qs in XmlLogicModel.Ethernet.QualityOfService.QoSRule) {
          if (qs.AffectedPorts == null) {
            qs.AffectedPorts = new PortTrunkList();
          }
          if (qs.AffectedPorts.Items == null) {
            qs.AffectedPorts.Items = new object[0];
          }
        }


      }

      {
        if (XmlLogicModel.Ethernet.PortControl == null) {
          XmlLogicModel.Ethernet.PortControl = new PortCtlEthSec();
        }
        if (XmlLogicModel.Ethernet.PortControl.PortDefaults == null) {
          XmlLogicModel.Ethernet.PortControl.PortDefaults = new PortCtlEthSecPortDefaults();
        }
        // A missing default link configuration means autonegotiate.
        if (XmlLogicModel.Ethernet.PortControl.PortDefaults.LinkConfiguration == null) {
          XmlLogicModel.Ethernet.PortControl.PortDefaults.LinkConfiguration = "Autonegotiate";
        }


        // all gigabit ports have the same options
        if (XmlLogicModel.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed == null) {
          // If every port of the device supports FullDuplex1Gbps, the allowed set is a copy of the
          // gigabit full set; otherwise it is a copy of the fast-Ethernet full set. Clone keeps
          // edits to the model from reaching the shared static arrays. First requires the device
          // model to be in DeviceDB.
          XmlLogicModel.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed =
            Rbsw024TypeId.DeviceDB.First(x => x.Model == XmlLogicModel.Device.Model).Ports.All(x => x.LinkOptions.Contains(LinkType.FullDuplex1Gbps))
            ? (LinkType[])Rbsw024TypeId.PortInfo.GigabitFullPortLinkOptions.Clone()
            : (LinkType[])Rbsw024TypeId.PortInfo.FastEthernetFullPortLinkOptions.Clone();
        }
        if (XmlLogicModel.Ethernet.PortControl.PortCtlRule == null) {
          XmlLogicModel.Ethernet.PortControl.PortCtlRule = new PortCtlEthSecPortCtlRule[0];
        }
        foreach (PortCtlEthSecPortCtlRule portCtlEthSecPortCtlRule in XmlLogicModel.Ethernet.PortControl.PortCtlRule) {
          // A rule missing its link configuration gets Autonegotiate, and a missing allowed list
          // becomes empty; that pair is later reported as an error by Validate.
          if (portCtlEthSecPortCtlRule.LinkConfiguration == null) {
            portCtlEthSecPortCtlRule.LinkConfiguration = "Autonegotiate";
          }
          if (portCtlEthSecPortCtlRule.AffectedPorts == null) {
            portCtlEthSecPortCtlRule.AffectedPorts = new PortLink[0];
          }
          if (portCtlEthSecPortCtlRule.AutonegotiationAllowed == null) {
            portCtlEthSecPortCtlRule.AutonegotiationAllowed = new LinkType[0];
          }
        }

      }

      {
        if (XmlLogicModel.Ethernet.Filtering == null) {
          XmlLogicModel.Ethernet.Filtering = new FilterEthSec();
        }


        if (XmlLogicModel.Ethernet.Filtering.StaticSwitching == null) {
          XmlLogicModel.Ethernet.Filtering.StaticSwitching = new FilterEthSecStaticSwitchRule[0];
        }
        if (XmlLogicModel.Ethernet.Filtering.PortOutputFiltering == null) {
          XmlLogicModel.Ethernet.Filtering.PortOutputFiltering = new FilterEthSecPortOutputFilterRule[0];
        }
        foreach (FilterEthSecStaticSwitchRule staticRule in XmlLogicModel.Ethernet.Filtering.StaticSwitching) {
          if (staticRule.DestinationMACAddress == null) {
            // A missing address is given a well-formed string so the regex and duplicate checks
            // never receive null.
            staticRule.DestinationMACAddress = "00:00:00:00:00:00";
          }
          if (staticRule.TargetPorts == null) {
            staticRule.TargetPorts = new PortTrunkList();
          }
          if (staticRule.TargetPorts.Items == null) {
            staticRule.TargetPorts.Items = new object[0];
          }
        }
        foreach (FilterEthSecPortOutputFilterRule floodRule in XmlLogicModel.Ethernet.Filtering.PortOutputFiltering) {
          if (floodRule.AffectedPorts == null) {
            floodRule.AffectedPorts = new PortTrunkList();
          }
          if (floodRule.AffectedPorts.Items == null) {
            floodRule.AffectedPorts.Items = new object[0];
          }
        }
      }

    }



    /// <summary>
    /// The new model goes through fillInEmpty, so a fresh instance already has one default VLAN,
    /// empty lists, and port-control defaults chosen from DeviceDB for the model's initial device
    /// type.
    /// </summary>
    public LogicModel() {
      XmlLogicModel = new ZALRATORDeviceConfiguration();
      fillInEmpty();
    }




  }
}
