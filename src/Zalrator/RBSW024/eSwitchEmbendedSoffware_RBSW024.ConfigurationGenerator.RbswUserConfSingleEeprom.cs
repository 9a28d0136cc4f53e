/*
 * Builds the EEPROM register content for one board of a switch from a LogicModel. The public
 * overloads all lead into one validating method, which checks the model, calls each register
 * loader in a fixed order and reports progress in eleven steps. Per-port loaders start every port
 * of the chosen board at a baseline hi/lo byte pair and change bits from the model's rules or
 * defaults. They then group ports holding equal pairs and emit one write per group with a port
 * bitmask, skipping groups left at the baseline. Global loaders emit their register sequences
 * directly through the inherited Add methods. The class's only own state is the validity flag.
 */
namespace Zalrator.RBSW024
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using ESWConfig;

    /// <summary>
    /// Implements the validating EEPROM loader for LogicModel; every generation run starts by
    /// clearing the validity flag and calling the inherited reset().
    /// </summary>
    public class RbswUserConfSingleEeprom : RbswEeprom, IUserConfEepromValidating<LogicModel>
    {
        /// <summary>
        /// Holds the outcome of the latest generation run: cleared when a run starts and set only
        /// when every loader finished without throwing.
        /// </summary>
        private bool validField;

        /// <summary>
        /// False before any run and after a failed or invalid one; LoadFromLogic passes callbacks
        /// that ignore everything, so on that path this flag is the only sign of failure.
        /// </summary>
        public bool IsValid
        {
            get { return validField; }
        }

        /// <summary>
        /// Targets board 0 by chaining through the byte overload.
        /// </summary>
        public void LoadFromLogic(LogicModel logicConfiguration)
        {
            LoadFromLogic(logicConfiguration, 0);
        }

        /// <summary>
        /// The lambdas each take one argument, so the call binds to the overload with
        /// single-argument callbacks, which forwards to the navigation-aware one; all errors and
        /// warnings are dropped.
        /// </summary>
        public void LoadFromLogic(LogicModel logicConfiguration, byte boardId = 0)
        {
            LoadFromLogicValidating(logicConfiguration, x => { }, x => { }, (x, y, z) => { }, boardId);
        }

        /// <summary>
        /// Same as the next overload with board 0.
        /// </summary>
        public void LoadFromLogicValidating(LogicModel logicConfiguration, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb)
        {
            LoadFromLogicValidating(logicConfiguration, errorcb, warncb, progcb, 0);
        }

        /// <summary>
        /// Wraps the single-argument callbacks in two-argument ones that discard the second,
        /// navigation value, so every path ends in the overload below.
        /// </summary>
        public void LoadFromLogicValidating(LogicModel logicConfiguration, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb, byte boardId = 0)
        {
            LoadFromLogicValidating(logicConfiguration, (x, y) => errorcb(x), (x, y) => warncb(x), progcb, boardId);
        }


        /// <summary>
        /// Does the real work for every overload. Any exception inside the try, including the one
        /// raised for a model that fails Validate, becomes a single errorcb call with
        /// Navigation.Unspecified and leaves IsValid false; entries queued before the failure are
        /// not removed here.
        /// </summary>
        public void LoadFromLogicValidating(LogicModel logicConfiguration, ValidationErrorCallback errorcb, ValidationWarningCallback warncb, ProgressCallback progcb, byte boardId = 0)
        {
            validField = false;
            reset();
            // The device lookup runs before the try, so a failure to resolve the model's device
            // type propagates to the caller instead of reaching errorcb.
            var device = Rbsw024TypeId.GetSwitchType(logicConfiguration.XmlLogicModel.Device.Model);

            try
            {
                // Validate reports its own errors and warnings through the same callbacks; the
                // thrown exception only stops generation and adds the generic message in the
                // catch.
                if (!logicConfiguration.Validate(errorcb, warncb))
                {
                    throw new Exception("Logic configuration is invalid!");
                }
                
                // Progress goes out as step of 11 before each stage; the three PHY loaders share
                // step 5, and step 11 is reported only after all stages succeed.
                progcb(0, 11, "Generating: Port control");
                loadMac0x04PortControl(logicConfiguration, device, boardId);
                progcb(1, 11, "Generating: Port control 1");
                loadMac0x05PortControl1(logicConfiguration, device, boardId);
                progcb(2, 11, "Generating: Port, VLAN Tag and priority ");
                loadMac0x07DefaultPortVlanIdAndPriority(logicConfiguration, device, boardId);
                progcb(3, 11, "Generating: Port control 2");
                loadMac0x08PortControl2(logicConfiguration, device, boardId);
                progcb(4, 11, "Generating:: Egress rate control 2");
                loadMac0x0aEgressRateControl2(logicConfiguration, device, boardId);
                progcb(5, 11, "Generating: Port link mode");
                // Within the link-mode stage, the advertisement register 0x04 and the 1000BASE-T
                // control register 0x09 are queued before copper control 0x00; all three read the
                // same port-control rule or defaults.
                loadPhy0_0x04CopperAutoNegotiationAdvertisement(logicConfiguration, device, boardId);
                loadPhy0_0x09_1000BaseTControl(logicConfiguration, device, boardId);
                loadPhy0_0x00CopperControl(logicConfiguration, device, boardId);
                progcb(6, 11, "Generating: VLAN Records");
                loadGlobal1Vlan(logicConfiguration, device, boardId);
                progcb(7, 11, "Generating: Monitor control");
                loadGlobal10x1aMonitorControl(logicConfiguration, device, boardId);
                progcb(8, 11, "Generating: Static MAC switching");
                loadGlobal1StaticSwitching(logicConfiguration, device, boardId);
                progcb(9, 11, "Generating: Trunking control");
                loadGlobal2Trunks(logicConfiguration, device, boardId);
                progcb(10, 11, "Generating: Configuration metadata");
                // Copies the first eight characters of the configuration version into fixed
                // addresses 0x1EE to 0x1F5, one byte each; the cast keeps only the low 8 bits of
                // each char, and a version shorter than eight characters throws and is reported by
                // the catch.
                for (int i = 0; i < 8; i++)
                    eepromFixedAddressDataAdd((uint)(0x1ee + i), (byte)logicConfiguration.XmlLogicModel.ConfigurationInfo.Version[i]);
                progcb(11, 11, "Generation finished");
            }
            catch (Exception ex)
            {
                errorcb("An error occured during machine configuration generation:  " + ex.Message,
                           Navigation.Unspecified);
                return;
            }

            validField = true;
        }

        /// <summary>
        /// Sets bit n for every port id n; for example, ports 0, 2 and 5 give 0x25. An empty
        /// sequence gives 0, ids of 8 or more add nothing because the cast keeps only the low byte,
        /// and duplicates are harmless since the bits are ORed.
        /// </summary>
        private byte portIdsToMask(IEnumerable<byte> collection)
        {
            byte mask = 0;
            foreach (var x in collection)
            {
                mask |= (byte)(1 << x);
            }

            return mask;
        }

        /// <summary>
        /// Builds port control register 0x04 for each port of the board. It starts from lo 0x7F,
        /// and the Switch port gets hi bits 0 and 1. With filtering on, the first output-filtering
        /// rule naming the port clears lo bit 2 for unicasts and lo bit 3 for multicasts. With QoS
        /// on, the priority method rewrites lo bits 4 to 6.
        /// </summary>
        private void loadMac0x04PortControl(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            // One slot per port on this board; the loop below walks the same filter in the same
            // order, so index stays within the array.
            var queue = new Pair<byte, valuePair>[device.Ports.Where(x => x.Mapping.board == boardId).Count()];
            
            // Baseline value: a group still equal to it produces no write.
            var repVal = new valuePair { hi = 0, lo = 0x7F};

            int index = 0;

            foreach(var port in device.Ports.Where(x => x.Mapping.board == boardId)) {
                // valuePair is a class, so reg is the same object handed to the Pair constructor,
                // and the bit edits below are what the grouping later reads back through Item2.
                queue[index] = new Pair<byte, valuePair>((byte)port.Mapping.port, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = repVal.lo;
                reg.hi = repVal.hi;

                if (port.Name == PortName.Switch) {
                    reg.hi |= 3;
                }

                if (mc.Ethernet.Filtering.enabled) {
                    // Only the first rule whose affected ports include this port counts; later
                    // rules that also list it are ignored.
                    var rule =
                        mc.Ethernet.Filtering.PortOutputFiltering.FirstOrDefault(
                            x => logicModel.AsPortsList(x.AffectedPorts).Select(y => y.id).Contains(port.Name));

                    if (null != rule) {
                        if (rule.FilterUnicasts) {
                            reg.lo &= unchecked ((byte)~(1 << 2));                            
                        }
                        if (rule.FilterMulticasts) {
                            reg.lo &= unchecked((byte)~(1 << 3));
                        }
                    }
                }

                if (mc.Ethernet.QualityOfService.enabled) {
                    var rule = mc.Ethernet.QualityOfService.QoSRule.FirstOrDefault(
                        x => logicModel.AsPortsList(x.AffectedPorts).Select(y => y.id).Contains(port.Name));

                    QoSEthSecPortDefaultsPriorityMethod priority;
                    if (null != rule) {
                        priority = rule.PriorityMethod;
                    } else {
                        priority = mc.Ethernet.QualityOfService.PortDefaults.PriorityMethod;
                    }

                    // Worked values with filtering off: IPTag clears bit 6 (0x3F), then bits 4 and
                    // 5 (0x0F), then sets bit 5 (0x2F); IPTagThenFrameTag ends at 0x3F;
                    // FrameTagThenIPTag keeps bit 6 and returns to 0x7F, the baseline, so that
                    // port gets no write.
                    if (priority != QoSEthSecPortDefaultsPriorityMethod.FrameTagThenIPTag)
                    {
                        reg.lo &= unchecked((byte)~(1 << 6));
                    }
                    reg.lo &= unchecked((byte)~((1 << 4) | (1 << 5)));

                    switch (priority)
                    {
                        case QoSEthSecPortDefaultsPriorityMethod.PortDefaultPriority:
                            break;
                        case QoSEthSecPortDefaultsPriorityMethod.FrameTag:
                            reg.lo |= 1 << 4;
                            break;
                        case QoSEthSecPortDefaultsPriorityMethod.IPTag:
                            reg.lo |= 1 << 5;
                            break;
                        case QoSEthSecPortDefaultsPriorityMethod.IPTagThenFrameTag:
                        case QoSEthSecPortDefaultsPriorityMethod.FrameTagThenIPTag:
                            reg.lo |= 1 << 4 | 1 << 5;
                            break;
                        default:
                            // An enum value outside these five aborts the whole run through the
                            // catch in LoadFromLogicValidating.
                            throw new NotSupportedException("Unknown QoS priority obtaining method.");
                    }
                }
            }

            // GroupBy uses valuePair's value equality, so ports with identical hi and lo share one
            // group. Each non-baseline group becomes one AddMacValue call whose mask selects all
            // its ports; for example, ports 1 and 3 both at lo 0x2F give mask 0x0A.
            var collections = queue.GroupBy(x => x.Item2);
            foreach (var collection in collections) {
                var mask = portIdsToMask(collection.Select(x => x.Item1));

                // All pairs in a group are equal, so the first stands for the whole group.
                if (collection.First().Item2.hi == repVal.hi && collection.First().Item2.lo == repVal.lo)
                {
                    continue;
                }

                // A non-empty group yields mask 0 only when all its port ids are 8 or more.
                if (mask != 0)
                {
                    AddMacValue(mask, 0x04, collection.First().Item2.hi, collection.First().Item2.lo);
                }
            }
        }

        /// <summary>
        /// Builds port control 1 (0x05). The baseline is all zero and only bonding changes it, so a
        /// port in no trunk group stays at the baseline and is skipped.
        /// </summary>
        private void loadMac0x05PortControl1(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device,byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            var queue = new Pair<byte, valuePair>[device.Ports.Where(x => x.Mapping.board == boardId).Count()];

            var repVal = new valuePair { hi = 0, lo = 0x00 };

            int index = 0;

            foreach (var port in device.Ports.Where(x => x.Mapping.board == boardId)) {
                queue[index] = new Pair<byte, valuePair>((byte)port.Mapping.port, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = repVal.lo;
                reg.hi = repVal.hi;

                if (mc.Ethernet.Bonding.enabled) {                    
                    // The trunk group's position in TrunkGroupsList goes into hi bits 0 to 3, and
                    // bit 6 marks the port as a trunk member. These are the 16 trunk ids that
                    // Global 2 register 8 accepts.
                    int bondIndex = Array.FindIndex(mc.Ethernet.Bonding.TrunkGroupsList, x => x.Ports.Any(y => y.id == port.Name));
                    // FindIndex gives the first group containing the port; for example, a port in
                    // the group at index 2 gets hi 0x40 | 0x02 = 0x42.
                    if (bondIndex != -1) {
                        reg.hi |= 1 << 6;
                        reg.hi |= (byte)(bondIndex & 0x0F);
                    }
                }
            }            
            
            var collections = queue.GroupBy(x => x.Item2);
            foreach (var collection in collections)
            {
                var mask = portIdsToMask(collection.Select(x => x.Item1));

                if (collection.First().Item2.hi == repVal.hi && collection.First().Item2.lo == repVal.lo)
                {
                    continue;
                }

                if (mask != 0)
                {
                    AddMacValue(mask, 0x05, collection.First().Item2.hi, collection.First().Item2.lo);
                }
            }
        }

        /// <summary>
        /// Builds default port VLAN id and priority (0x07). The baseline lo is 0x01. With VLANs on,
        /// lo bit 0 is cleared and the port's default VLAN id is written, taken from its own
        /// VlanPort entry or else from VlanPortDefaults. With QoS on, the default priority goes
        /// into hi bits 6 and 7.
        /// </summary>
        private void loadMac0x07DefaultPortVlanIdAndPriority(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            var queue = new Pair<byte, valuePair>[device.Ports.Where(x => x.Mapping.board == boardId).Count()];

            var repVal = new valuePair { hi = 0, lo = 0x01 };
            
            int index = 0;

            foreach (var port in device.Ports.Where(x => x.Mapping.board == boardId)) {
                queue[index] = new Pair<byte, valuePair>((byte)port.Mapping.port, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = repVal.lo;
                reg.hi = repVal.hi;

                if (mc.Ethernet.VLANs.enabled) {                    
                    bool forceIncoming;
                    uint vlanId;
                    
                    reg.lo &= 254;

                    var rule = mc.Ethernet.VLANs.VLANPortConfiguration.VlanPort.FirstOrDefault(x => x.id == port.Name);
                    
                    if (null == rule)
                    {
                        var defaultRule = mc.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults;
                        forceIncoming = defaultRule.ForceDefaultVlanToIncoming;
                        // A DefaultVLAN that is a VLANLink resolves to the Tag of the VLAN with
                        // that id. First throws if none matches and uint.Parse throws on
                        // non-numeric text, and both end the run through the caller's catch. Any
                        // other item yields id 0.
                        vlanId = defaultRule.DefaultVLAN.Item is VLANLink
                                     ? uint.Parse(
                                         mc.Ethernet.VLANs.VLANList.First(
                                             x => x.id == ((VLANLink) defaultRule.DefaultVLAN.Item).id).Tag)
                                     : 0u;
                    }
                    else
                    {
                        forceIncoming = rule.ForceDefaultVlanToIncoming;
                        vlanId = (rule.DefaultVLAN.Item is VLANLink) ? uint.Parse(
                                         mc.Ethernet.VLANs.VLANList.First(
                                             x => x.id == ((VLANLink)rule.DefaultVLAN.Item).id).Tag) : 0u;
                    }

                    if (forceIncoming) {
                        reg.hi |= 1 << 4;
                    }

                    // The id is split: bits 8 to 11 go into hi bits 0 to 3 and bits 0 to 7 into
                    // lo. Tag 0x123 gives hi 0x01 and lo 0x23, or hi 0x11 with forcing set; bits
                    // above 11 are dropped.
                    reg.hi |= (byte)((vlanId & 0xF00) >> 8);
                    reg.lo |= (byte)(vlanId & 0xff);
                }

                if (mc.Ethernet.QualityOfService.enabled) {
                    var rule = mc.Ethernet.QualityOfService.QoSRule.FirstOrDefault(
                        x => logicModel.AsPortsList(x.AffectedPorts).Select(y => y.id).Contains(port.Name));

                    byte priority;
                    if (null != rule) {
                        // byte.Parse throws on text that is not a number from 0 to 255, which
                        // aborts the run.
                        priority = byte.Parse(rule.DefaultPriority);
                    } else {
                        priority = byte.Parse(mc.Ethernet.QualityOfService.PortDefaults.DefaultPriority);
                    }

                    // Only the two low bits of the priority are kept: priority 5 gives 5 & 3 = 1,
                    // so hi bit 6 is set (0x40).
                    reg.hi |= (byte) ((priority & 3) << 6);
                }
            }
            
            var collections = queue.GroupBy(x => x.Item2);
            foreach (var collection in collections)
            {
                var mask = portIdsToMask(collection.Select(x => x.Item1));

                if (collection.First().Item2.hi == repVal.hi && collection.First().Item2.lo == repVal.lo)
                {
                    continue;
                }

                if (mask != 0)
                {
                    AddMacValue(mask, 0x07, collection.First().Item2.hi, collection.First().Item2.lo);
                }
            }
        }
        
        /// <summary>
        /// Builds port control 2 (0x08) from a baseline of hi 0x20 and lo 0x80. With VLANs on, hi
        /// bits 2 and 3 are set, and bits 0 and 1 follow drop-untagged and drop-tagged. With
        /// mirroring on, lo bit 5 marks outgoing watch and lo bit 4 inbound watch. Devices with
        /// more than one board and VLANs enabled also get an entry for hardware port 5.
        /// </summary>
        private void loadMac0x08PortControl2(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;
            
            var s = device.Ports.Where(x => x.Mapping.board == boardId).Count();

            if (device.BoardCount == 2 && mc.Ethernet.VLANs.enabled)
            {
                // Reserves the slot for the port-5 entry appended after the loop.
                s++;
            }

            var queue = new Pair<byte, valuePair>[s];
            
            var repVal = new valuePair { hi = 0x20, lo = 0x80 };

            int index = 0;

            foreach (var port in device.Ports.Where(x => x.Mapping.board == boardId)) {
                queue[index] = new Pair<byte, valuePair>((byte)port.Mapping.port, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = repVal.lo;
                reg.hi = repVal.hi;

                if (mc.Ethernet.VLANs.enabled) {
                    bool dropIncomingTagged;
                    bool dropIncomingUntagged;

                    var rule = mc.Ethernet.VLANs.VLANPortConfiguration.VlanPort.FirstOrDefault(x => x.id == port.Name);

                    if (null == rule) {
                        var def = mc.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults;

                        dropIncomingTagged = def.DropIncomingTagged;
                        dropIncomingUntagged = def.DropIncomingUntagged;
                    } else {
                        dropIncomingUntagged = rule.DropIncomingUntagged;
                        dropIncomingTagged = rule.DropIncomingTagged;
                    }

                    // Example with VLANs on and a port that drops untagged frames: hi becomes 0x20
                    // | 0x0C | 0x01 = 0x2D.
                    reg.hi |= 3 << 2;

                    if (dropIncomingUntagged) {
                        reg.hi |= 1 << 0;
                    }

                    if (dropIncomingTagged) {
                        reg.hi |= 1 << 1;
                    }
                }

                if (mc.Ethernet.Mirroring.enabled) {
                    if (logicModel.AsPortsList(mc.Ethernet.Mirroring.WatchOutgoing).Select(x => x.id).Contains(port.Name)) {
                        reg.lo |= 1 << 5;
                    }
                    if (logicModel.AsPortsList(mc.Ethernet.Mirroring.WatchInbound).Select(x => x.id).Contains(port.Name)) {
                        reg.lo |= 1 << 4;
                    }
                }
            }

            
            // handle extra trunk port
            if (device.BoardCount > 1 && mc.Ethernet.VLANs.enabled)
            {
                // Hardware port 5 gets hi 0x2C, which is the baseline hi with bits 2 and 3 set and
                // no drop bits, and lo 0x80. It lands in the same group as any local port holding
                // that pair, so they share a single write.
                queue[index] = new Pair<byte, valuePair>((byte) 5, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = 0x80;
                reg.hi = 0x2c;
            }

            var collections = queue.GroupBy(x => x.Item2);
            foreach (var collection in collections)
            {
                var mask = portIdsToMask(collection.Select(x => x.Item1));

                if (collection.First().Item2.hi == repVal.hi && collection.First().Item2.lo == repVal.lo)
                {
                    continue;
                }

                if (mask != 0)
                {
                    AddMacValue(mask, 0x08, collection.First().Item2.hi, collection.First().Item2.lo);
                }
            }
        }

        /// <summary>
        /// Builds egress rate control 2 (0x0A) from a baseline of hi 0x80 and lo 0. With QoS on,
        /// the out-queue method from the first matching QoS rule or the defaults sets hi bits 4 and
        /// 5: WeightedRoundRobin sets none and is skipped, Strict3RoundRobinRest gives 0x90,
        /// Strict23RoundRobinRest 0xA0, and StrictPriority 0xB0.
        /// </summary>
        private void loadMac0x0aEgressRateControl2(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            var queue = new Pair<byte, valuePair>[device.Ports.Where(x => x.Mapping.board == boardId).Count()];
            
            var repVal = new valuePair { hi = 0x80, lo = 0x00 };

            int index = 0;

            foreach (var port in device.Ports.Where(x => x.Mapping.board == boardId)) {
                queue[index] = new Pair<byte, valuePair>((byte)port.Mapping.port, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = repVal.lo;
                reg.hi = repVal.hi;

                if (mc.Ethernet.QualityOfService.enabled) {
                    var rule = mc.Ethernet.QualityOfService.QoSRule.FirstOrDefault(
                        x => logicModel.AsPortsList(x.AffectedPorts).Select(y => y.id).Contains(port.Name));

                    QoSEthSecPortDefaultsOutQueueMethod outQueueMethod;
                    if (null != rule) {
                        outQueueMethod = rule.OutQueueMethod;
                    } else {
                        outQueueMethod = mc.Ethernet.QualityOfService.PortDefaults.OutQueueMethod;
                    }

                    switch (outQueueMethod) {
                        case QoSEthSecPortDefaultsOutQueueMethod.WeightedRoundRobin:
                            break;

                        case QoSEthSecPortDefaultsOutQueueMethod.Strict3RoundRobinRest:
                            reg.hi |= 1 << 4;
                            break;

                        case QoSEthSecPortDefaultsOutQueueMethod.Strict23RoundRobinRest:
                            reg.hi |= 1 << 5;
                            break;

                        case QoSEthSecPortDefaultsOutQueueMethod.StrictPriority:
                            reg.hi |= 1 << 4 | 1 << 5;
                            break;

                        default:
                            throw new NotSupportedException("Unknown QoS out queue method.");
                    }
                }
            }

            var collections = queue.GroupBy(x => x.Item2);
            foreach (var collection in collections)
            {
                var mask = portIdsToMask(collection.Select(x => x.Item1));

                if (collection.First().Item2.hi == repVal.hi && collection.First().Item2.lo == repVal.lo)
                {
                    continue;
                }

                if (mask != 0)
                {
                    AddMacValue(mask, 0x0A, collection.First().Item2.hi, collection.First().Item2.lo);
                }
            }
        }

        /// <summary>
        /// Builds PHY copper control (0x00) from a baseline of hi 0x11 and lo 0x40. The first
        /// port-control rule listing the port, or else the defaults, decides. Autonegotiation keeps
        /// hi bit 4 and sets hi bit 1 when the allowed modes differ from the port's own. A fixed
        /// link mode sets bit 1, clears bit 4 and then sets the speed and duplex bits.
        /// </summary>
        private void loadPhy0_0x00CopperControl(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            var queue = new Pair<byte, valuePair>[device.Ports.Where(x => x.Mapping.board == boardId).Count()];
            
            var repVal = new valuePair { hi = (1 << 4) | (1 << 0), lo = 1 << 6 };

            int index = 0;

            foreach (var port in device.Ports.Where(x => x.Mapping.board == boardId)) {
                queue[index] = new Pair<byte, valuePair>((byte)port.Mapping.port, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = repVal.lo;
                reg.hi = repVal.hi;

                if (mc.Ethernet.PortControl.enabled) {
                    var rule = mc.Ethernet.PortControl.PortCtlRule.FirstOrDefault(
                        x => x.AffectedPorts.Select(y => y.id).Contains(port.Name));

                    LinkType[] allowedSpeeds;
                    string requestedSpeeds;

                    if (null != rule) {
                        allowedSpeeds = rule.AutonegotiationAllowed;
                        requestedSpeeds = rule.LinkConfiguration;                        
                    } else {
                        allowedSpeeds = mc.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed;
                        requestedSpeeds = mc.Ethernet.PortControl.PortDefaults.LinkConfiguration;
                    }

                    if (requestedSpeeds == "Autonegotiate") {
                        reg.hi |= 1 << 4;

                        // The allowed list matches the port's options only when both have the same
                        // count and every port option appears in it; Intersect removes duplicates,
                        // so a repeated allowed entry also counts as a mismatch. Example: a port
                        // offering six modes with four allowed gets hi 0x13.
                        if (allowedSpeeds.Count() != port.LinkOptions.Count()
                            || (port.LinkOptions.Count() !=
                                allowedSpeeds.Intersect(port.LinkOptions).Count()))
                        {
                            reg.hi |= 1 << 1;
                        }
                    } else {
                        reg.hi |= 1 << 1;
                        
                        // Enum.Parse throws for text that is not a LinkType name, aborting the
                        // run.
                        var requestedSpeed = (LinkType) Enum.Parse(typeof (LinkType), requestedSpeeds);

                        reg.hi &= unchecked((byte)~(1 << 4));
                        // Results from hi 0x03 at this point: FullDuplex1Gbps gives hi 0x13 lo
                        // 0x40; HalfDuplex1Gbps hi 0x12 lo 0x40; FullDuplex100Mbps hi 0x23 lo
                        // 0x00; HalfDuplex100Mbps hi 0x22 lo 0x00; FullDuplex10Mbps hi 0x03 lo
                        // 0x00; HalfDuplex10Mbps hi 0x02 lo 0x00.
                        switch (requestedSpeed) {
                            case LinkType.FullDuplex1Gbps:
                                reg.hi &= unchecked((byte)~(1 << 5));
                                reg.hi |= 1 << 0;

                                reg.lo |= 1 << 6;
                                reg.hi |= 1 << 4;

                                break;
                            case LinkType.HalfDuplex1Gbps:

                                reg.hi &= unchecked((byte)~(1 << 5));
                                reg.hi &= unchecked((byte)~(1 << 0));

                                reg.lo |= 1 << 6;
                                reg.hi |= 1 << 4;

                                break;
                            case LinkType.FullDuplex100Mbps:

                                reg.hi |= 1 << 5;
                                reg.hi |= 1 << 0;

                                reg.lo &= unchecked((byte) ~(1 << 6));

                                break;
                            case LinkType.HalfDuplex100Mbps:
                                reg.hi |= 1 << 5;
                                reg.hi &= unchecked((byte)~(1 << 0));

                                reg.lo &= unchecked((byte)~(1 << 6));

                                break;

                            case LinkType.FullDuplex10Mbps:
                                reg.hi &= unchecked((byte)~(1 << 5));
                                reg.hi |= 1 << 0;
                                reg.lo &= unchecked((byte)~(1 << 6));

                                break;
                            case LinkType.HalfDuplex10Mbps:
                                reg.hi &= unchecked((byte)~(1 << 5));
                                reg.hi &= unchecked((byte)~(1 << 0));
                                reg.lo &= unchecked((byte)~(1 << 6));

                                break;

                            default:
                                throw new NotImplementedException("Unknown link mode (speed and duplex #1)");
                        }
                    }
                }
            }

            var collections = queue.GroupBy(x => x.Item2);
            foreach (var collection in collections)
            {
                var mask = portIdsToMask(collection.Select(x => x.Item1));

                if (collection.First().Item2.hi == repVal.hi && collection.First().Item2.lo == repVal.lo)
                {
                    continue;
                }

                if (mask != 0)
                {
                    AddPhyValue(mask, 0x00, collection.First().Item2.hi, collection.First().Item2.lo);
                }
            }
        }

        /// <summary>
        /// Builds PHY autonegotiation advertisement (0x04) from a baseline of hi 0x01 and lo 0xE1.
        /// A fixed gigabit mode clears hi bit 0 and lo bits 5 to 7, leaving hi 0 and lo 0x01; other
        /// fixed modes keep the baseline and are skipped. Under autonegotiation with a restricted
        /// set, those bits are cleared and then set again for each allowed 10 or 100 Mbps mode.
        /// </summary>
        private void loadPhy0_0x04CopperAutoNegotiationAdvertisement(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            var queue = new Pair<byte, valuePair>[device.Ports.Where(x => x.Mapping.board == boardId).Count()];

            var repVal = new valuePair { hi = 1, lo = 0xE1 };
            
            int index = 0;

            foreach (var port in device.Ports.Where(x => x.Mapping.board == boardId)) {
                queue[index] = new Pair<byte, valuePair>((byte)port.Mapping.port, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = repVal.lo;
                reg.hi = repVal.hi;

                if (mc.Ethernet.PortControl.enabled) {
                    var rule = mc.Ethernet.PortControl.PortCtlRule.FirstOrDefault(
                        x => x.AffectedPorts.Select(y => y.id).Contains(port.Name));

                    LinkType[] allowedSpeeds;
                    string requestedSpeeds;

                    if (null != rule) {
                        allowedSpeeds = rule.AutonegotiationAllowed;
                        requestedSpeeds = rule.LinkConfiguration;
                    } else {
                        allowedSpeeds = mc.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed;
                        requestedSpeeds = mc.Ethernet.PortControl.PortDefaults.LinkConfiguration;
                    }

                    if (requestedSpeeds != "Autonegotiate") {
                        var requestedSpeed = (LinkType) Enum.Parse(typeof (LinkType), requestedSpeeds);

                        if (requestedSpeed == LinkType.FullDuplex1Gbps || requestedSpeed == LinkType.HalfDuplex1Gbps) {
                            reg.hi &= 254;
                            reg.lo &= 31;
                        }
                    } else {
                        if (allowedSpeeds.Count() != port.LinkOptions.Count()
                            || (port.LinkOptions.Count() !=
                                allowedSpeeds.Intersect(port.LinkOptions).Count()))
                        {
                            reg.hi &= 254;
                            reg.lo &= 31;

                            // Example: allowing FullDuplex100Mbps and FullDuplex10Mbps gives hi
                            // 0x01 and lo 0x41. Gigabit entries add nothing here; the 0x09 loader
                            // handles them.
                            foreach (var speed in allowedSpeeds) {
                                switch (speed) {
                                    case LinkType.HalfDuplex1Gbps:
                                    case LinkType.FullDuplex1Gbps:
                                        break;
                                    case LinkType.FullDuplex100Mbps:
                                        reg.hi |= 1;
                                        break;
                                    case LinkType.HalfDuplex100Mbps:
                                        reg.lo |= 1 << 7;
                                        break;
                                    case LinkType.FullDuplex10Mbps:
                                        reg.lo |= 1 << 6;
                                        break;
                                    case LinkType.HalfDuplex10Mbps:
                                        reg.lo |= 1 << 5;
                                        break;
                                    default:
                                        throw new NotImplementedException("Unknown link mode (speed and duplex #2)");
                                }
                            }
                        }
                    }
                }
            }

            { 
                var collections = queue.GroupBy(x => x.Item2);
                foreach (var collection in collections)
                {
                    var mask = portIdsToMask(collection.Select(x => x.Item1));

                    if (collection.First().Item2.hi == repVal.hi && collection.First().Item2.lo == repVal.lo)
                    {
                        continue;
                    }

                    if (mask != 0)
                    {
                        AddPhyValue(mask, 0x04, collection.First().Item2.hi, collection.First().Item2.lo);
                    }
                }
            }
        }

        /// <summary>
        /// Builds PHY 1000BASE-T control (0x09) from a baseline of hi 0x03 and lo 0; only hi bits 0
        /// and 1 change. Fixed FullDuplex1Gbps gives hi 0x02, fixed HalfDuplex1Gbps hi 0x01, and
        /// other fixed modes keep the baseline. A restricted autonegotiation set clears both bits
        /// and sets them back per allowed gigabit mode, so a set without gigabit gives hi 0.
        /// </summary>
        private void loadPhy0_0x09_1000BaseTControl(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            var queue = new Pair<byte, valuePair>[device.Ports.Where(x => x.Mapping.board == boardId).Count()];

            var repVal = new valuePair { hi = 3, lo = 0 };

            int index = 0;

            foreach (var port in device.Ports.Where(x => x.Mapping.board == boardId)) {
                queue[index] = new Pair<byte, valuePair>((byte)port.Mapping.port, new valuePair());
                var reg = queue[index].Item2;
                index++;

                reg.lo = repVal.lo;
                reg.hi = repVal.hi;

                if (mc.Ethernet.PortControl.enabled) {
                    var rule = mc.Ethernet.PortControl.PortCtlRule.FirstOrDefault(
                        x => x.AffectedPorts.Select(y => y.id).Contains(port.Name));

                    LinkType[] allowedSpeeds;
                    string requestedSpeeds;

                    if (null != rule) {
                        allowedSpeeds = rule.AutonegotiationAllowed;
                        requestedSpeeds = rule.LinkConfiguration;
                    } else {
                        allowedSpeeds = mc.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed;
                        requestedSpeeds = mc.Ethernet.PortControl.PortDefaults.LinkConfiguration;
                    }

                    if (requestedSpeeds != "Autonegotiate") {
                        var requestedSpeed = (LinkType) Enum.Parse(typeof (LinkType), requestedSpeeds);

                        if (requestedSpeed == LinkType.FullDuplex1Gbps) {
                            reg.hi &= 0xFC;
                            reg.hi |= 1 << 1;
                        } else if (requestedSpeed == LinkType.HalfDuplex1Gbps) {
                            reg.hi &= 0xFC;
                            reg.hi |= 1 << 0;
                        }
                    } else {
                        if (allowedSpeeds.Count() != port.LinkOptions.Count()
                            || (port.LinkOptions.Count() !=
                                allowedSpeeds.Intersect(port.LinkOptions).Count()))
                        {
                            reg.hi &= 0xFC;

                            foreach (var speed in allowedSpeeds) {
                                switch (speed) {
                                    case LinkType.HalfDuplex10Mbps:
                                    case LinkType.FullDuplex10Mbps:
                                    case LinkType.HalfDuplex100Mbps:
                                    case LinkType.FullDuplex100Mbps:
                                        break;
                                    case LinkType.FullDuplex1Gbps:
                                        reg.hi |= 1 << 1;
                                        break;
                                    case LinkType.HalfDuplex1Gbps:
                                        reg.hi |= 1 << 0;
                                        break;
                                    default:
                                        throw new NotImplementedException("Unknown link mode (speed and duplex #3)");
                                }
                            }
                         }
                    }
                }
            }

            {
                var collections = queue.GroupBy(x => x.Item2);
                foreach (var collection in collections)
                {
                    var mask = portIdsToMask(collection.Select(x => x.Item1));

                    if (collection.First().Item2.hi == repVal.hi && collection.First().Item2.lo == repVal.lo)
                    {
                        continue;
                    }

                    if (mask != 0)
                    {
                        AddPhyValue(mask, 0x09, collection.First().Item2.hi, collection.First().Item2.lo);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the VLAN table (Global 1) and is skipped entirely when VLANs are off. After five
        /// setup writes, each VLAN in VLANList emits the same sequence: its tag to 0x2, the tag
        /// with hi bit 4 to 0x6, the four membership bytes to 0x7 and 0x8, then 0xB0 to 0x5. Every
        /// VLAN is emitted for each board, even one with no port there.
        /// </summary>
        private void loadGlobal1Vlan(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            if (!mc.Ethernet.VLANs.enabled) {
                return;
            }

            AddGlobal1Value(0x8, 0x00, 0x00);
            AddGlobal1Value(0x7, 0x00, 0x00);
            AddGlobal1Value(0x6, 1 << 4, 0x00);
            AddGlobal1Value(0x3, 0x00, 0x00);
            AddGlobal1Value(0x5, 0xD0, 0x00);

            foreach (var rule in mc.Ethernet.VLANs.VLANList) {
                // 3840 is 0xF00, so tag 0x0A5 gives high 0x00 and low 0xA5, and tag 0x123 gives
                // high 0x01 and low 0x23; uint.Parse throws on a non-numeric tag.
                byte high = (byte) ((uint.Parse(rule.Tag) & 3840) >> 8);
                byte low = (byte) (uint.Parse(rule.Tag) & 255);
                AddGlobal1Value(0x2, high, low);

                high |= 1 << 4;
                AddGlobal1Value(0x6, high, low);

                // Each byte packs two 2-bit fields, at bits 0-1 and bits 4-5; 51 is 0x33, which
                // sets both fields to 0b11, and portMask3 uses only its low field. Hardware ports
                // 0 and 1 map to portMask0, 2 and 3 to portMask1, 4 to the low field of portMask2,
                // and 6 to portMask3; the high field of portMask2 belongs to port 5.
                byte portMask0 = 51;
                byte portMask1 = 51;
                byte portMask2 = 51;

                byte portMask3 = 3;
                bool hadBlocks = false;
                bool usedTag = false;

                // Ports on another board are skipped but recorded in hadBlocks. KeeptagPorts clear
                // both bits of the field (0b00), TagPorts clear bit 0 (0b10) and UntagPorts clear
                // bit 1 (0b01); a port in several lists ends with the AND of them, and ports
                // without a case leave the masks unchanged.
                foreach (var kip in logicModel.AsPortsList(rule.KeeptagPorts)) {
                    var hwport = device.GetHwPortMapping(kip.id);

                    if (hwport.board != boardId) {
                        hadBlocks = true;
                        continue;
                    }
                    usedTag = true;
                    switch (hwport.port) {
                        case 0:
                            portMask0 &= unchecked((byte)~(3 << 0));
                            break;
                        case 1:
                            portMask0 &= unchecked((byte)~(3 << 4));
                            break;
                        case 2:
                            portMask1 &= unchecked((byte)~(3 << 0));
                            break;
                        case 3:
                            portMask1 &= unchecked((byte)~(3 << 4));
                            break;
                        case 4:
                            portMask2 &= unchecked((byte)~(3 << 0));
                            break;
                        case 6:
                            portMask3 &= unchecked((byte)~(3 << 0));
                            break;
                    }
                }
                foreach (var kip in logicModel.AsPortsList(rule.TagPorts)) {
                    var hwport = device.GetHwPortMapping(kip.id);

                    if (hwport.board != boardId) {
                        hadBlocks = true;
                        continue;
                    }
                    usedTag = true;
                    switch (hwport.port) {
                        case 0:
                            portMask0 &= unchecked((byte)~(1 << 0));
                            break;
                        case 1:
                            portMask0 &= unchecked((byte)~(1 << 4));
                            break;
                        case 2:
                            portMask1 &= unchecked((byte)~(1 << 0));
                            break;
                        case 3:
                            portMask1 &= unchecked((byte)~(1 << 4));
                            break;
                        case 4:
                            portMask2 &= unchecked((byte)~(1 << 0));
                            break;
                        case 6:
                            portMask3 &= unchecked((byte)~(1 << 0));
                            break;
                    }
                }
                foreach (var kip in logicModel.AsPortsList(rule.UntagPorts)) {
                    var hwport = device.GetHwPortMapping(kip.id);

                    if (hwport.board != boardId) {
                        hadBlocks = true;
                        continue;
                    }
                    usedTag = true;
                    switch (hwport.port) {
                        case 0:
                            portMask0 &= unchecked((byte)~(2 << 0));
                            break;
                        case 1:
                            portMask0 &= unchecked((byte)~(2 << 4));
                            break;
                        case 2:
                            portMask1 &= unchecked((byte)~(2 << 0));
                            break;
                        case 3:
                            portMask1 &= unchecked((byte)~(2 << 4));
                            break;
                        case 4:
                            portMask2 &= unchecked((byte)~(2 << 0));
                            break;
                        case 6:
                            portMask3 &= unchecked((byte)~(2 << 0));
                            break;
                    }
                }

                // A VLAN with members both on this board and on another also sets port 5's field
                // in portMask2 to 0b00.
                if (usedTag && hadBlocks) {
                    portMask2 &= unchecked((byte)~(3 << 4));
                }

                // Example: untagged port 0 and tagged port 3 give portMask0 0x31 and portMask1
                // 0x23, so register 0x7 gets hi 0x23 and lo 0x31.
                AddGlobal1Value(0x7, portMask1, portMask0);
                AddGlobal1Value(0x8, portMask3, portMask2);

                AddGlobal1Value(0x5, 0xB0, 0x00);
            }

        }

        /// <summary>
        /// Writes static MAC entries (Global 1) and is skipped when filtering is off. For each
        /// StaticSwitching rule, the destination MAC goes into 0xD, 0xE and 0xF, two octets per
        /// register, and the port vector and entry state into 0xC. Then 0x01 and 0x0B are written
        /// once per configured VLAN id and once more with id 0.
        /// </summary>
        private void loadGlobal1StaticSwitching(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            if (!mc.Ethernet.Filtering.enabled) {
                return;
            }


            foreach (var ssr in mc.Ethernet.Filtering.StaticSwitching) {
                // Octets are read at offsets 0, 3, 6, 9, 12 and 15, so the address needs 17
                // characters with one separator between octets; the separator is never checked,
                // and a shorter string makes Substring throw.
                byte portVal = byte.Parse(ssr.DestinationMACAddress.Substring(0, 2), NumberStyles.AllowHexSpecifier); 
                byte atuVal = byte.Parse(ssr.DestinationMACAddress.Substring(3, 2), NumberStyles.AllowHexSpecifier);

                AddGlobal1Value(0xD, portVal, atuVal);

                // discard follows the lowest bit of the first octet, so an address starting with
                // 01 takes the discard branch and one starting with 00 does not.
                var discard = ((portVal & 1) == 1);
                
                portVal = byte.Parse(ssr.DestinationMACAddress.Substring(6, 2), NumberStyles.AllowHexSpecifier);
                atuVal = byte.Parse(ssr.DestinationMACAddress.Substring(9, 2), NumberStyles.AllowHexSpecifier);
                AddGlobal1Value(0xE, portVal, atuVal);

                portVal = byte.Parse(ssr.DestinationMACAddress.Substring(12, 2), NumberStyles.AllowHexSpecifier);
                atuVal = byte.Parse(ssr.DestinationMACAddress.Substring(15, 2), NumberStyles.AllowHexSpecifier);
                AddGlobal1Value(0xF, portVal, atuVal);
                
                // addr: port forwarding bit mask

                portVal = 0x00;
                atuVal = 0x00;

                var address = ssr.TargetPorts.Items.Where(x => x is PortLink).Select(x => device.GetHwPortMapping(((PortLink) x).id));

                // Local targets give one bit per hardware port, and any target on another board
                // adds bit 5.
                var mask = portIdsToMask(address.Where(x => x.board == boardId).Select(x => (byte) x.port));

                // Forwarding to interplanar
                if (ssr.TargetPorts.Items.Any(x => x is PortLink && device.GetHwPortMapping(((PortLink) x).id).board != boardId)) {
                    mask |=  1 << 5;
                }

                // The vector is split across both bytes: mask bits 4 to 7 go to portVal bits 0 to
                // 3 and bits 0 to 3 to atuVal bits 4 to 7. Ports 0 and 1 plus bit 5 give mask
                // 0x23, so portVal 0x02 and atuVal 0x30.
                portVal |= (byte)(mask >> 4);
                atuVal |= (byte)(mask << 4);

                // The low nibble of atuVal becomes 0x7 for a discard entry and 0xE otherwise, so
                // the example above ends at atuVal 0x3E.
                if (discard)
                {
                    atuVal |= (0x06 | 0x01);
                }
                else
                {
                    atuVal |= (0x07 << 1) | 0;
                }
                
                AddGlobal1Value(0xC, portVal, atuVal);

                if (mc.Ethernet.VLANs.enabled) {
                    // ushort.Parse is used here, and only bits 0 to 11 of each id are written;
                    // 0x0B always gets hi 0xB0, which is bit 7 plus bits 4 and 5.
                    foreach (var vlanId in mc.Ethernet.VLANs.VLANList.Select(x => ushort.Parse(x.Tag))) {
                        portVal = (byte)((vlanId >> 8) & 0x0F);
                        atuVal = (byte)(vlanId & 0xFF);

                        AddGlobal1Value(0x01, portVal, atuVal);

                        portVal = 1 << 7;                        
                        portVal |= 0x03 << 4;
                        atuVal = 0x00;

                        AddGlobal1Value(0x0B, portVal, atuVal);
                    }
                }

                // This id-0 pair of writes runs for every rule, whether or not VLANs are enabled.
                portVal = 0x00;
                atuVal = 0x00;
                AddGlobal1Value(0x01, portVal, atuVal);

                portVal = 1 << 7;
                portVal |= 0x03 << 4;
                atuVal = 0x00;

                AddGlobal1Value(0x0B, portVal, atuVal);
            }
        }

        /// <summary>
        /// Builds monitor control (Global 1 register 0x1A). The high nibble of hi holds the inbound
        /// monitor port and the low nibble the outbound one, each 0xF when that port is on another
        /// board; lo is a fixed value per board.
        /// </summary>
        private void loadGlobal10x1aMonitorControl(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            if (!mc.Ethernet.Mirroring.enabled) {
                return;
            }

            byte portVal;

            var inMon = device.GetHwPortMapping(mc.Ethernet.Mirroring.InMonitorPort.Port.id);
            var outMon = device.GetHwPortMapping(mc.Ethernet.Mirroring.OutMonitorPort.Port.id);

            if (inMon.board == boardId) {
                // Example: inbound monitor on local port 2 and outbound on the other board gives
                // 0x20, then 0x2F after the OR below; the shift and cast keep only the port's low
                // 4 bits.
                portVal = (byte)(inMon.port << 4);
            } else {
                portVal = 0xF0;
            }

            if (outMon.board == boardId) {
                portVal |= (byte) (outMon.port & 0x0F);
            } else {
                portVal |= 0x0F;
            }

            byte atuVal;
            switch (boardId) {
                case 0:
                    atuVal = 0x6F;
                    break;
                case 1:
                    atuVal = 0x5F;
                    break;
                // Only boards 0 and 1 are handled; any other id throws, and
                // LoadFromLogicValidating reports it as an error.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            AddGlobal1Value(0x1A, portVal, atuVal);
        }


        /// <summary>
        /// Builds the trunk registers (Global 2) and is skipped when bonding is off. The first loop
        /// writes up to eight register 7 entries, one per i, each a port mask in which every trunk
        /// keeps one member enabled. The second writes one register 8 entry per trunk group with
        /// its member mask.
        /// </summary>
        private void loadGlobal2Trunks(LogicModel logicModel, Rbsw024TypeId.SwitchTypeInfo device, byte boardId)
        {
            var mc = logicModel.XmlLogicModel;

            if (!mc.Ethernet.Bonding.enabled) {
                return;
            }

            for (int i = 0; i < 8; ++i) {
                byte port = 0x7F;

                // i occupies bits 4 to 6: for example, i = 3 gives 0x80 | 0x30 | 0x08 = 0xB8.
                byte reg7 = (byte) (0x80 | ((i & 0x07) << 4) | 0x08);

                bool interconnectorRequired = false;
                foreach (var trunk in mc.Ethernet.Bonding.TrunkGroupsList) {
                    // The Select is lazy and runs again for Count() and for the foreach, so
                    // interconnectorRequired is set while those enumerate. Members on another
                    // board stand in as hardware port 5.
                    var addresses = trunk.Ports.Select(x =>
                                                           {
                                                               var ret = device.GetHwPortMapping(x.id);
                                                               if (ret.board == boardId) {
                                                                   return ret.port;
                                                               }

                                                               interconnectorRequired = true;
                                                               return 5u;
                                                           });

                    // Skipping empty groups also keeps i % Count() from dividing by zero.
                    if (0 == addresses.Count()) continue;

                    // Member i modulo the group size stays enabled and the others are cleared,
                    // rotating through members. A trunk with local ports 1 and 3 gives 0x77 for i
                    // = 0, 0x7D for i = 1 and 0x77 again for i = 2.
                    int visible = i % addresses.Count();
                    int index = 0;
                    foreach (var id in addresses) {
                        if (index != visible) {
                            port &= (byte)(~(1 << (int)id));
                        }

                        ++index;
                    }
                }

                if (interconnectorRequired) {
                    port |= 1 << 5;
                }

                // An unchanged 0x7F mask is not written, matching the baseline skip of the
                // per-port loaders.
                if (port != 0x7F)
                {
                    AddGlobal2Value(7, reg7, port);
                }
            }


            // The bound check throws for a 17th group, and the caller reports it. reg8 places the
            // index in bits 3 to 6, so index 2 gives 0x90. Each group is written even when no
            // member is local (giving 0x20) or the group is empty (giving 0).
            for (int i = 0; i < mc.Ethernet.Bonding.TrunkGroupsList.Length; ++i) {
                if (i < 0 || i > 15) {
                    throw new IndexOutOfRangeException("Index to trunk groups list array is not in [0;15] interval. (i = " + i + ")");
                }
                byte reg8 = (byte) (0x80 | ((i & 0x0F) << 3));
                var addresses = mc.Ethernet.Bonding.TrunkGroupsList[i].Ports.Where(x => device.GetHwPortMapping(x.id).board == boardId)
                    .Select(x => (byte) device.GetHwPortMapping(x.id).port);
                byte ports = portIdsToMask(addresses);

                if (mc.Ethernet.Bonding.TrunkGroupsList[i].Ports.Any(x => device.GetHwPortMapping(x.id).board != boardId))
                {
                    ports |= 1 << 5;
                }

                AddGlobal2Value(8, reg8, ports);
            }
        }

        /// <summary>
        /// A hi/lo pair with value equality, used as the GroupBy key in the per-port loaders. Its
        /// fields are mutable, but the loaders group only after all edits, so keys do not change
        /// during grouping.
        /// </summary>
        private class valuePair : IEquatable<valuePair>
        {
            public bool Equals(valuePair other)
            {
                if (null == other) return false;
                return hi == other.hi && lo == other.lo;
            }

            public override bool Equals(object obj)
            {
                if (null == obj) return false;
                var vp = obj as valuePair;
                return null != vp && Equals(vp);
            }

            public override int GetHashCode()
            {
                // Packs both bytes into 16 bits, for example hi 0x20 and lo 0x80 give 0x2080, so
                // distinct pairs never share a hash.
                return hi << 8 | lo;
            }

            public byte hi;
            public byte lo;
        }
    }
}
