/*
 * Builds a test fixture by filling the XmlLogicModel object graph of a new LogicModel section by
 * section. Port and List are small helpers that wrap port identifiers and links into the shapes
 * the sections expect. Each call to Build creates its own LogicModel, so a test can change the
 * result without affecting other tests.
 */
using System.Linq;
using Zalrator.RBSW024;

namespace ESWConfig.Tests
{
    /// <summary>
    /// A configuration that uses every section: two VLANs with tagged, untagged and keep-tag
    /// members and per-port settings, a trunk, mirroring, a QoS rule, a port control rule and both
    /// filtering lists. It validates for the two-board model it is built for.
    /// </summary>
    static class SampleConfiguration
    {
        /// <summary>
        /// Wraps a single port identifier in the link object used by the VLAN, mirroring, QoS and
        /// filtering lists.
        /// </summary>
        public static PortLink Port(PortName id)
        {
            return new PortLink { id = id };
        }

        /// <summary>
        /// Items is an object array so PortLink and TrunkLink entries can be mixed, as VLAN v10's
        /// untagged list does with trunk t1. A call with no arguments gives an empty list, not
        /// null.
        /// </summary>
        public static PortTrunkList List(params object[] items)
        {
            return new PortTrunkList { Items = items };
        }

        /// <summary>
        /// Only Device.Model depends on the argument; every port and rule below is the same for any
        /// model passed.
        /// </summary>
        public static LogicModel Build(deviceSectionModel model = deviceSectionModel.RBSW0B0CR1)
        {
            var lm = new LogicModel();
            // Device, Ethernet and their sections are written through directly, so this relies on
            // LogicModel having already created them.
            var c = lm.XmlLogicModel;
            c.Device.Model = model;
            c.ConfigurationInfo.Author = "Tester";
            c.ConfigurationInfo.Version = "V1-0    ";

            var vlans = c.Ethernet.VLANs;
            vlans.enabled = true;
            // X2 is untagged in the default VLAN and tagged in v10, so the port belongs to both
            // VLANs.
            vlans.VLANList = new[] {
                new VLANDefinition { id = "default", Name = "Default", Tag = "1",
                    UntagPorts = List(Port(PortName.X1), Port(PortName.X2), Port(PortName.X3)),
                    TagPorts = List(), KeeptagPorts = List() },
                new VLANDefinition { id = "v10", Name = "Office", Tag = "10",
                    TagPorts = List(Port(PortName.X2)),
                    KeeptagPorts = List(Port(PortName.X11)),
                    UntagPorts = List(new TrunkLink { id = "t1" }) },
            };
            // The VLANLink id "v10" must match the VLANDefinition id above for X2's default VLAN
            // to resolve.
            vlans.VLANPortConfiguration.VlanPort = new[] {
                new VLANsEthSecVLANPortConfigurationVlanPort { id = PortName.X2, DropIncomingUntagged = true,
                    DefaultVLAN = new VLANsEthSecVLANPortConfigurationVlanPortDefaultsDefaultVLAN { Item = new VLANLink { id = "v10" } } },
            };

            c.Ethernet.Bonding.enabled = true;
            // The id "t1" is what the TrunkLink in v10's untagged list refers to, and it bundles
            // X5 and X6.
            c.Ethernet.Bonding.TrunkGroupsList = new[] {
                new TrunkDefinition { id = "t1", Name = "Uplink", Ports = new[] { Port(PortName.X5), Port(PortName.X6) } },
            };

            var mirroring = c.Ethernet.Mirroring;
            mirroring.enabled = true;
            mirroring.InMonitorPort.Port = Port(PortName.X4);
            mirroring.OutMonitorPort.Port = Port(PortName.X3);
            mirroring.WatchInbound = List(Port(PortName.X1));
            mirroring.WatchOutgoing = List(Port(PortName.X2));

            c.Ethernet.QualityOfService.enabled = true;
            c.Ethernet.QualityOfService.QoSRule = new[] {
                new QoSEthSecQoSRule { AffectedPorts = List(Port(PortName.X1)), DefaultPriority = "2",
                    PriorityMethod = QoSEthSecPortDefaultsPriorityMethod.IPTag,
                    OutQueueMethod = QoSEthSecPortDefaultsOutQueueMethod.WeightedRoundRobin },
            };

            c.Ethernet.PortControl.enabled = true;
            // AffectedPorts here is a plain PortLink array rather than a PortTrunkList, and an
            // empty LinkType array is set instead of leaving it null.
            c.Ethernet.PortControl.PortCtlRule = new[] {
                new PortCtlEthSecPortCtlRule { AffectedPorts = new[] { Port(PortName.X12) },
                    LinkConfiguration = "FullDuplex100Mbps", AutonegotiationAllowed = new LinkType[0] },
            };

            c.Ethernet.Filtering.enabled = true;
            c.Ethernet.Filtering.StaticSwitching = new[] {
                new FilterEthSecStaticSwitchRule { DestinationMACAddress = "01:00:5e:00:00:01",
                    TargetPorts = List(Port(PortName.X2), Port(PortName.X13)) },
            };
            c.Ethernet.Filtering.PortOutputFiltering = new[] {
                new FilterEthSecPortOutputFilterRule { AffectedPorts = List(Port(PortName.X3)), FilterUnicasts = true },
            };
            // Returns the LogicModel wrapper rather than the XmlLogicModel that was filled in.
            return lm;
        }
    }
}
