using System.Collections.Generic;
using Xunit;
using Zalrator.ESWConfig;
using Zalrator.RBSW024;

namespace ESWConfig.Tests
{
    public class GeneratorTests
    {
        static readonly RbswUserConfHolder Sample = new RbswUserConfHolder(SampleConfiguration.Build());

        static IEnumerable<string> Entries(Eeprom eeprom)
        {
            for (int i = 0; i < eeprom.Length; i += 4)
                yield return string.Format("{0:X2} {1:X2} {2:X2} {3:X2}", eeprom[i], eeprom[i + 1], eeprom[i + 2], eeprom[i + 3]);
        }

        [Theory]
        // Default VLAN and priority (MAC 0x07): X2 (port 4) gets VLAN tag 10, X1 (port 6) QoS priority 2.
        [InlineData(0, "82 07 00 0A")]
        [InlineData(0, "88 07 80 00")]
        // VLANs force the tag mode bits and X2 drops untagged frames (MAC 0x08); X1 is watched inbound, X2 outgoing.
        [InlineData(0, "82 08 2D A0")]
        [InlineData(0, "88 08 2C 90")]
        // Trunk membership (MAC 0x05): X5 and X6 (ports 1 and 0) are in trunk 0.
        [InlineData(0, "80 65 40 00")]
        // Output filtering of unicasts on X3 (port 3) with its QoS bits (MAC 0x04).
        [InlineData(0, "81 04 00 0B")]
        // A forced 100 Mbps full duplex link on X12 (board 1, port 4): PHY register 0 through Global 2.
        [InlineData(1, "7F F9 23 00")]
        [InlineData(1, "7F F8 94 80")]
        // Mirroring (Global 1 0x1A): monitors X4 and X3 on board 0, none on board 1.
        [InlineData(0, "7F BA 23 6F")]
        [InlineData(1, "7F BA FF 5F")]
        // VLAN 10 members (Global 1 0x07/0x08): the trunk's ports 0 and 1 untagged and X2 tagged on board 0, X11 keeping
        // tags on board 1, and on both boards the interconnect that joins them.
        [InlineData(0, "7F A7 33 11")]
        [InlineData(0, "7F A8 03 02")]
        [InlineData(1, "7F A8 00 03")]
        // Static multicast entry 01:00:5e:00:00:01 to X2 and, through the interconnect, X13.
        [InlineData(0, "7F AD 01 00")]
        [InlineData(0, "7F AC 03 07")]
        [InlineData(1, "7F AC 02 87")]
        // Trunk 0 (Global 2 0x08): its ports on board 0, the interconnect on board 1.
        [InlineData(0, "7F E8 80 03")]
        [InlineData(1, "7F E8 80 20")]
        public void WritesTheRegisterValuesOfTheConfiguration(int board, string entry)
        {
            Assert.Contains(entry, Entries(Sample[board]));
        }

        [Fact]
        public void PairsWithNullItemsCompareAndHash()
        {
            var pair = new Pair<string, string>("a", null);

            Assert.False(pair.Equals(null));
            Assert.True(pair.Equals(new Pair<string, string>("a", null)));
            Assert.False(pair.Equals(new Pair<string, string>(null, "a")));
            Assert.Equal(pair.GetHashCode(), new Pair<string, string>("a", null).GetHashCode());
        }

        [Fact]
        public void LeavesRegistersAtTheirResetValuesUnwritten()
        {
            var holder = new RbswUserConfHolder(new LogicModel { XmlLogicModel = { ConfigurationInfo = { Version = "00000000" } } });

            Assert.True(holder.IsValid);
            Assert.Equal(0, holder[0].Length);
        }
    }
}
