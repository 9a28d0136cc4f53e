/*
 * Exercises LogicModel's validation, XML save and load, model change and image building on a
 * configuration from SampleConfiguration.Build. xUnit makes a new instance for each test, so each
 * test gets its own temporary directory, made in the constructor and deleted with its contents in
 * Dispose. What the code reports through the Error and Warning callbacks collects in the errors
 * and warnings lists, which the assertions then inspect. BrokenRules supplies pairs of a mutation
 * and the expected page and message prefix, each applied to a fresh sample before Validate runs.
 * RbswUserConfHolder checks expect one image per board for a valid model and none for an invalid
 * one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;
using Zalrator.ESWConfig;
using Zalrator.RBSW024;

namespace ESWConfig.Tests
{
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID for each instance keeps repeated or concurrent runs from sharing files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "eswconfig-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each error keeps its Navigation page beside the message, so assertions can check which
        /// page a rule points at, as the BrokenRules rows and the two-trunk load do.
        /// </summary>
        readonly List<KeyValuePair<string, Navigation>> errors = new List<KeyValuePair<string, Navigation>>();
        /// <summary>
        /// Only message texts are kept, because Warning drops the Navigation source.
        /// </summary>
        readonly List<string> warnings = new List<string>();

        public ConfigurationTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes conf.xml and any other file a test wrote into the
            // directory.
            Directory.Delete(dir, true);
        }

        void Error(string message, Navigation source)
        {
            errors.Add(new KeyValuePair<string, Navigation>(message, source));
        }

        void Warning(string message, Navigation source)
        {
            warnings.Add(message);
        }

        /// <summary>
        /// Serializes the XML object graph with the same serializer type used for files, giving
        /// text whose comparison reveals any field lost in a save and load round trip.
        /// </summary>
        static string Serialize(LogicModel model)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(ZALRATORDeviceConfiguration)).Serialize(writer, model.XmlLogicModel);
            return writer.ToString();
        }

        /// <summary>
        /// Every call writes to the same conf.xml. The path is returned even when SaveToFile
        /// refused to write, so a caller can check that the file does not exist.
        /// </summary>
        string Save(LogicModel model)
        {
            string file = Path.Combine(dir, "conf.xml");
            model.SaveToFile(file, Error, Warning);
            return file;
        }

        [Fact]
        public void ValidateAcceptsAConfigurationThatUsesEverySection()
        {
            Assert.True(SampleConfiguration.Build().Validate(Error, Warning));
            Assert.Empty(errors);
        }

        [Fact]
        public void SaveWritesTheConfiguration()
        {
            string file = Save(SampleConfiguration.Build());

            Assert.Empty(errors);
            string text = File.ReadAllText(file);
            // The id attributes, the self-closing trunk reference and the empty None element must
            // all appear in the written text.
            Assert.Contains("<VLAN id=\"v10\">", text);
            Assert.Contains("<Trunk id=\"t1\" />", text);
            Assert.Contains("<None />", text);
        }

        [Fact]
        public void LoadReadsBackWhatSaveWrote()
        {
            var saved = SampleConfiguration.Build();
            string file = Save(saved);

            var loaded = new LogicModel();
            loaded.LoadFromFile(file, Error, Warning);

            Assert.Empty(errors);
            // Comparing serialized text rather than objects checks every field without needing
            // equality on the generated classes.
            Assert.Equal(Serialize(saved), Serialize(loaded));
            // IsType demands exactly object and not a subclass, so the empty None choice must be
            // read back as a bare object.
            Assert.IsType<object>(loaded.XmlLogicModel.Ethernet.VLANs.VLANPortConfiguration.VlanPortDefaults.DefaultVLAN.Item);
        }

        [Fact]
        public void LoadReportsAFileThatBreaksTheSchemaAndKeepsTheModel()
        {
            string file = Save(SampleConfiguration.Build());
            // Inserts an element the schema does not know right after the VLAN tag. This only
            // works because the sample writes exactly that tag text.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<Tag>10</Tag>", "<Tag>10</Tag><Colour>red</Colour>"));

            var model = new LogicModel();
            // Keeping the reference lets Assert.Same prove that a failed load leaves the model's
            // existing object in place instead of a partly read one.
            var before = model.XmlLogicModel;
            model.LoadFromFile(file, Error, Warning);

            Assert.Contains(errors, e => e.Key.StartsWith("An error occured during file load") && e.Key.Contains("Colour"));
            Assert.Same(before, model.XmlLogicModel);
        }

        [Fact]
        public void LoadReportsAFileThatBreaksAValidateRule()
        {
            var model = SampleConfiguration.Build();
            string file = Path.Combine(dir, "two-trunks.xml");
            // Adds a second trunk whose only port is X6, which the expected error shows already
            // belongs to the first trunk, so X6 ends up in two trunks.
            model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList = new[] {
                model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList[0],
                new TrunkDefinition { id = "t2", Name = "Second", Ports = new[] { SampleConfiguration.Port(PortName.X6) } },
            };
            // Written with XmlSerializer directly instead of Save, because SaveToFile validates
            // and would refuse this configuration before it reaches the file.
            using (var stream = File.Create(file))
                new XmlSerializer(typeof(ZALRATORDeviceConfiguration)).Serialize(stream, model.XmlLogicModel);

            new LogicModel().LoadFromFile(file, Error, Warning);

            // The whole message and page must match exactly, including the double space and the
            // port name in parentheses.
            Assert.Contains(new KeyValuePair<string, Navigation>("Bonding:  A port is a member of more than one trunk! (X6)", Navigation.EthernetBondingTrunkGroupsList), errors);
        }

        [Fact]
        public void SaveRefusesAnInvalidConfiguration()
        {
            var model = SampleConfiguration.Build();
            // Setting Tag to 1 on the second VLAN breaks a rule, which is the same change
            // AnInvalidConfigurationBuildsNoImage uses. SaveToFile must therefore report an error
            // and leave no file.
            model.XmlLogicModel.Ethernet.VLANs.VLANList[1].Tag = "1";

            string file = Save(model);

            Assert.NotEmpty(errors);
            Assert.False(File.Exists(file));
        }

        /// <summary>
        /// Each row holds a mutation of the sample, the page the error must point at, and the start
        /// of its message. StartsWith lets messages that carry port names or details after that
        /// prefix still match.
        /// </summary>
        public static IEnumerable<object[]> BrokenRules()
        {
            // The typed lambda gives each row a checked shape before it is boxed into the object
            // array that MemberData needs.
            Func<Action<ZALRATORDeviceConfiguration>, Navigation, string, object[]> row = (change, source, message) => new object[] { change, source, message };
            // A trunk is used in a VLAN while bonding is off.
            yield return row(c => c.Ethernet.Bonding.enabled = false, Navigation.EthernetVlansVlansList, "VLANs: VLAN Definitions:  Use of Trunk");
            // A port is not a member of its own default VLAN.
            yield return row(c => c.Ethernet.VLANs.VLANList[1].TagPorts.Items = new object[0], Navigation.EthernetVlansPortConfiguration, "The port must be member of it's own default VLAN");
            // A trunk member is listed by itself.
            yield return row(c => c.Ethernet.Mirroring.WatchOutgoing.Items = new object[] { new TrunkLink { id = "t1" }, SampleConfiguration.Port(PortName.X5) }, Navigation.Ethernet, "Following ports can not be specified standalone");
            // A list names a trunk that does not exist.
            yield return row(c => c.Ethernet.Mirroring.WatchInbound.Items = new object[] { new TrunkLink { id = "nope" } }, Navigation.Ethernet, "Reference integrity failure: Trunks");
            // A monitor port watches a port of the other board.
            yield return row(c => c.Ethernet.Mirroring.WatchInbound.Items = new object[] { SampleConfiguration.Port(PortName.X11) }, Navigation.EthernetMirroringWatchInbound, "Port  X4  can only mirror");
            // The output monitor port watches its own output.
            yield return row(c => c.Ethernet.Mirroring.WatchOutgoing.Items = new object[] { SampleConfiguration.Port(PortName.X3) }, Navigation.EthernetMirroringWatchOutgoing, "Port can not mirror it's own output");
            // A priority outside 0..3.
            yield return row(c => c.Ethernet.QualityOfService.QoSRule[0].DefaultPriority = "4", Navigation.EthernetQualityOfServiceRule, "Quality of Service:  Default priority");
            // A forced link type the port does not have.
            yield return row(c => c.Ethernet.PortControl.PortCtlRule[0] = new PortCtlEthSecPortCtlRule {
                AffectedPorts = new[] { SampleConfiguration.Port(PortName.X11) }, LinkConfiguration = "HalfDuplex100Mbps", AutonegotiationAllowed = new LinkType[0] },
                Navigation.EthernetPortControlRule, "Port control rule:  A link type");
            // Autonegotiation with nothing allowed.
            yield return row(c => c.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed = new LinkType[0], Navigation.EthernetPortControlDefault, "Port control default:  Link Configuration:  Autonegotiate set");
            // A MAC address in another notation.
            yield return row(c => c.Ethernet.Filtering.StaticSwitching[0].DestinationMACAddress = "01-00-5e-00-00-01", Navigation.EthernetFilteringStaticSwitchingRule, "Invalid MAC address format");
            // A port in two output filtering rules.
            yield return row(c => c.Ethernet.Filtering.PortOutputFiltering = new[] { c.Ethernet.Filtering.PortOutputFiltering[0], c.Ethernet.Filtering.PortOutputFiltering[0] }, Navigation.EthernetFilteringPortOutputFiltering, "Flood filtering rule:  A port is a member of more than one rule");
        }

        [Theory]
        [MemberData(nameof(BrokenRules))]
        public void ValidateReportsABrokenRuleWithItsPage(Action<ZALRATORDeviceConfiguration> change, Navigation source, string message)
        {
            var model = SampleConfiguration.Build();
            // The mutation edits the XML graph in place, so Validate sees it without any reload.
            change(model.XmlLogicModel);

            Assert.False(model.Validate(Error, Warning));
            // Page and prefix must hold for one and the same error, not for two different ones.
            Assert.Contains(errors, e => e.Value == source && e.Key.StartsWith(message));
        }

        [Fact]
        public void AnEmptyTrunkOnlyWarnsAndOnlyWhileBondingIsOn()
        {
            var model = SampleConfiguration.Build();
            // An empty trunk is only a warning, so Validate still returns true.
            model.XmlLogicModel.Ethernet.Bonding.TrunkGroupsList[0].Ports = new PortLink[0];

            Assert.True(model.Validate(Error, Warning));
            Assert.Contains("Bonding:  Trunk contains no ports! (Uplink)", warnings);

            warnings.Clear();
            model.XmlLogicModel.Ethernet.Bonding.enabled = false;
            // Clearing the second VLAN's untagged ports removes its trunk use. Per BrokenRules,
            // trunk use is an error once bonding is off, so without this step the second Validate
            // would fail.
            model.XmlLogicModel.Ethernet.VLANs.VLANList[1].UntagPorts.Items = new object[0];
            Assert.True(model.Validate(Error, Warning));
            Assert.DoesNotContain("Bonding:  Trunk contains no ports! (Uplink)", warnings);
        }

        [Fact]
        public void ChangeModelDropsThePortsTheNewModelLacks()
        {
            var model = SampleConfiguration.Build();
            var c = model.XmlLogicModel;
            // X12 here and X15 below are ports that the assertions show the one-board model lacks,
            // so ChangeModel has to drop or replace them.
            c.Ethernet.Mirroring.InMonitorPort.Port = SampleConfiguration.Port(PortName.X12);
            c.Ethernet.Bonding.TrunkGroupsList[0].Ports = new[] { SampleConfiguration.Port(PortName.X5), SampleConfiguration.Port(PortName.X15) };

            // The results are read through c, the same object, so ChangeModel edits the existing
            // graph in place.
            model.ChangeModel(deviceSectionModel.RBSW0B0CR1, deviceSectionModel.RBSW024CM1);

            Assert.Equal(deviceSectionModel.RBSW024CM1, c.Device.Model);
            Assert.Empty(c.Ethernet.VLANs.VLANList[1].KeeptagPorts.Items);
            Assert.IsType<TrunkLink>(Assert.Single(c.Ethernet.VLANs.VLANList[1].UntagPorts.Items));
            Assert.Equal(new[] { PortName.X5 }, c.Ethernet.Bonding.TrunkGroupsList[0].Ports.Select(p => p.id).ToArray());
            // The inbound monitor port was X12 and ends up as X1, so a monitor port the new model
            // lacks is replaced rather than cleared.
            Assert.Equal(PortName.X1, c.Ethernet.Mirroring.InMonitorPort.Port.id);
            Assert.Equal(PortName.X3, c.Ethernet.Mirroring.OutMonitorPort.Port.id);
            Assert.Empty(c.Ethernet.PortControl.PortCtlRule[0].AffectedPorts);
            Assert.Equal(new[] { PortName.X2 }, c.Ethernet.Filtering.StaticSwitching[0].TargetPorts.Items.Cast<PortLink>().Select(p => p.id).ToArray());
            // The one-board model's ports have no gigabit link, so the defaults lose it.
            Assert.Equal(new[] { LinkType.FullDuplex10Mbps, LinkType.FullDuplex100Mbps }, c.Ethernet.PortControl.PortDefaults.AutonegotiationAllowed);
        }

        [Theory]
        [InlineData(deviceSectionModel.RBSW024CM1)]
        [InlineData(deviceSectionModel.RBSW0B0CR1)]
        public void BuildsTheImageOfEveryBoard(deviceSectionModel model)
        {
            var lm = SampleConfiguration.Build();
            // The two-board row changes the model to the one it already has, so both rows go
            // through ChangeModel before building.
            lm.ChangeModel(deviceSectionModel.RBSW0B0CR1, model);
            var progress = new List<uint>();

            // The progress callback records only the total, which the last assertion checks on
            // every report.
            var holder = new RbswUserConfHolder(lm, Error, Warning, (n, total, text) => progress.Add(total));

            Assert.Empty(errors);
            Assert.True(holder.IsValid);
            Assert.Equal(Rbsw024TypeId.GetSwitchType(model).BoardCount, holder.Length);
            for (int board = 0; board < holder.Length; board++)
                Assert.True(holder[board].Length > 0 && holder[board].Length % 4 == 0);
            // Orders the fixed-address bytes by address and reads each one as a character, so
            // board 0's fixed area must spell the configuration's version string.
            Assert.Equal("V1-0    ", new string(holder[0].GetFixedAddressDataArray().OrderBy(p => p.Item1).Select(p => (char)p.Item2).ToArray()));
            // The total is 1000 per board: 2000 for the two-board model and 1000 for the one-board
            // model.
            Assert.All(progress, total => Assert.Equal(holder.Length * 1000u, total));
        }

        [Fact]
        public void AnInvalidConfigurationBuildsNoImage()
        {
            var lm = SampleConfiguration.Build();
            lm.XmlLogicModel.Ethernet.VLANs.VLANList[1].Tag = "1";

            // The holder reports the failure through the Error callback and IsValid rather than
            // throwing.
            var holder = new RbswUserConfHolder(lm, Error, Warning);

            Assert.False(holder.IsValid);
            Assert.Contains(errors, e => e.Key.StartsWith("An error occured during machine configuration generation"));
        }
    }
}
