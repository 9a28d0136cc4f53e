/*
 * Runs console actions through the program's entry point with DeviceFixture.Program and
 * ProgramTyping, checking the exit code and the captured standard output. The fixture's switch
 * process answers on the far side of esw0. Each test first calls device.Run with the board model
 * it needs, which restarts the process only when the model differs, or calls device.Stop when no
 * device should answer. The Device collection shares one fixture with DevicePageTests, so these
 * tests run one at a time. Whatever one test writes to the device, such as a loaded configuration,
 * can still be there for the next.
 */
using System;
using System.IO;
using System.Linq;
using SharpPcap.LibPcap;
using Xunit;
using Zalrator.RBSW024;
using static ESWConfig.Tests.DeviceFixture;

namespace ESWConfig.Tests
{
    /// <summary>
    /// The console jobs C1-C15 through the program's entry point, against the stand-in.
    /// </summary>
    [Collection("Device")]
    public class ConsoleTests
    {
        /// <summary>
        /// This is the single fixture instance the Device collection injects into every class in
        /// it.
        /// </summary>
        readonly DeviceFixture device;
        /// <summary>
        /// Each Program call overwrites this, so assertions only ever see the latest run.
        /// </summary>
        string output;

        public ConsoleTests(DeviceFixture device)
        {
            this.device = device;
        }

        [Fact]
        public void C1_UnknownActionPrintsUsage()
        {
            // Exit code 1 marks a usage error, as with --if lacking its value further down.
            Assert.Equal(1, Program(out output, "-x"));
            Assert.Contains("Usage:", output);
        }

        [Fact]
        public void C2_ListsInterfaces()
        {
            device.Run(OneBoard);
            Assert.Equal(0, Program(out output, "-l"));
            Assert.Contains("esw0", output);
        }

        [Fact]
        public void C3_InterfaceByNameIndexOrPrompt()
        {
            device.Run(OneBoard);
            // The interface's position in the capture device list, passed as a number, must select
            // the same interface as its name.
            var index = LibPcapLiveDeviceList.Instance.ToList().FindIndex(x => x.Name == "esw0").ToString();
            Assert.Equal(0, Program(out output, "--if", "esw0", "-m"));
            Assert.Contains("5048505248484849", output);   // "20240001"
            Assert.Equal(0, Program(out output, "--if", index, "-m"));
            Assert.Contains("5048505248484849", output);   // "20240001"
            // -i prompts for the interface. Typing the index and a newline picks esw0, while empty
            // input ends the job with exit code 2.
            Assert.Equal(0, ProgramTyping(index + "\n", out output, "-i", "-m"));
            Assert.Contains("5048505248484849", output);   // "20240001"
            Assert.Equal(2, ProgramTyping("", out output, "-i", "-m"));
            Assert.Equal(1, Program(out output, "--if"));
        }

        [Fact]
        public void C4_PrintsMetadata()
        {
            device.Run(TwoBoards);
            Assert.Equal(0, Program(out output, "--if", "esw0", "-m"));
            Assert.Contains("Device model                  :    RBSW0B0CR1", output);
            Assert.Contains("Device serial number          :    5048505248484849", output);
            Assert.Contains("Hardware configuration version:    0", output);
        }

        [Fact]
        public void C4_WithoutDeviceReportsCommunicationError()
        {
            // With the process stopped nothing answers on esw0. A later Run starts it again.
            device.Stop();
            Assert.Equal(1, Program(out output, "--if", "esw0", "-m"));
            Assert.Contains("Device communication error:  The device did not answer", output);
        }

        [Fact]
        public void C5_ConfigureLoadsImage()
        {
            device.Run(TwoBoards);
            Assert.Equal(0, Program(out output, "--if", "esw0", "-c", ConfigurationFile(TwoBoards)));
            Assert.Contains("Configuration loaded into the device succesfully.", output);

            // The first user entry of board 1 follows the start-up data in the device's EEPROM.
            var conf = new RbswUserConfHolder(Configuration(TwoBoards));
            // The user entries start after the start-up data, at twice
            // HwConfigurations[0].Size(1). Board 1's first four image bytes must therefore appear
            // at that address in the dump.
            var at = 2 * conf.Device.HwConfigurations[0].Size(1);
            Program(out output, "--if", "esw0", "-ddde");
            // A dump row is the board, a three-digit hex address, then four bytes.
            Assert.Contains(string.Format("01  {0:X3} :    [ {1:X2} {2:X2}    {3:X2} {4:X2} ]", at, conf[1][0], conf[1][1], conf[1][2], conf[1][3]), output);
        }

        [Fact]
        public void C5_InvalidFileStopsWithCode11()
        {
            device.Run(OneBoard);
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "<not-a-configuration/>");
            // A file that is XML but not a configuration ends the job with exit code 11.
            Assert.Equal(11, Program(out output, "--if", "esw0", "-c", file));
        }

        [Fact]
        public void C6_FactorySettings()
        {
            device.Run(OneBoard);
            Assert.Equal(0, Program(out output, "--if", "esw0", "-f"));
            Assert.Contains("Factory default configuration loaded into the device succesfully.", output);
            Program(out output, "--if", "esw0", "-m");
            // Factory settings reset the reported user configuration version to all zeros.
            Assert.Contains("User configuration version    :    00000000", output);
        }

        [Fact]
        public void C7_SavesDeviceConfiguration()
        {
            device.Run(TwoBoards);
            var file = Path.GetTempFileName();
            Program(out output, "--if", "esw0", "-c", ConfigurationFile(TwoBoards));
            Assert.Equal(0, Program(out output, "--if", "esw0", "-s", file));

            // The failure callback turns any load message into a failed test.
            var saved = BinaryConfigurationHolder.LoadFromFile(file, x => Assert.True(false, x));
            var conf = new RbswUserConfHolder(Configuration(TwoBoards));
            Assert.Equal(0x54, saved.HwId);
            // Each board's saved bytes must equal, byte for byte, the image generated from the
            // same configuration.
            for (int b = 0; b < 2; b++)
                Assert.Equal(Enumerable.Range(0, conf[b].Length).Select(i => conf[b][i]), Enumerable.Range(0, saved[b].Length).Select(i => saved[b][i]));
        }

        [Fact]
        public void C8_LoadsSavedConfigurationBack()
        {
            device.Run(OneBoard);
            var file = Path.GetTempFileName();
            Program(out output, "--if", "esw0", "-c", ConfigurationFile(OneBoard));
            Program(out output, "--if", "esw0", "-s", file);
            // The factory reset between save and load shows that the version checked afterwards
            // comes from the file, not from what the device already held.
            Program(out output, "--if", "esw0", "-f");
            Assert.Equal(0, Program(out output, "--if", "esw0", "-l", file));
            Assert.Contains("Configuration loaded into the device succesfully.", output);
            Program(out output, "--if", "esw0", "-m");
            Assert.Contains("User configuration version    :    8649454832323232", output);   // "V1-0    "
        }

        [Fact]
        public void C9_DumpsBoardRegistersWithTemperature()
        {
            device.Run(TwoBoards);
            Assert.Equal(0, Program(out output, "--if", "esw0", "-dr"));
            Assert.Contains("Board 1  GLOBAL2  reg 0x1F:  0x0000", output);
            Assert.Contains("Board 1 temperature:  40 C", output);
        }

        [Fact]
        public void C10_DumpsEveryPortIntoFile()
        {
            device.Run(TwoBoards);
            var file = Path.GetTempFileName();
            Assert.Equal(0, Program(out output, "--if", "esw0", "-dp", file));
            // Counts lines ending with that register value; the file must hold twelve across both
            // boards.
            Assert.Equal(12, File.ReadAllLines(file).Count(x => x.EndsWith("reg 0x03:  0x1761")));
        }

        [Fact]
        public void C11_DumpsLearnedAtuEntries()
        {
            device.Run(TwoBoards);
            // The interface's own MAC in upper-case, colon-separated hex is the entry each board's
            // ATU is expected to have learned.
            var mac = string.Join(":", Interface().MacAddress.GetAddressBytes().Select(x => x.ToString("X2")));
            Assert.Equal(0, Program(out output, "--if", "esw0", "-da"));
            Assert.Contains("ATU dump for board 0" + Environment.NewLine + mac + "  ports 6  state 0x7", output);
            Assert.Contains("ATU dump for board 1" + Environment.NewLine + mac + "  ports 5  state 0x7", output);
        }

        [Fact]
        public void C12_DumpsDeviceEeprom()
        {
            device.Run(OneBoard);
            Program(out output, "--if", "esw0", "-f");
            Assert.Equal(0, Program(out output, "--if", "esw0", "-ddde"));
            Assert.Contains("00  000 :    [ 7F BC    30 00 ]", output);
            Assert.Contains("00  1FC :    [ 30 31    00 4F ]", output);  // serial ends "01", version 0, id 0x4F
        }

        [Fact]
        public void C13_DumpsGeneratedEeprom()
        {
            // No device is needed, because -ddge builds the EEPROM image from the file and dumps
            // it; the rows carry no board prefix.
            device.Stop();
            Assert.Equal(0, Program(out output, "--if", "esw0", "-ddge", ConfigurationFile(OneBoard)));
            Assert.Contains(" 000 :    [ 8B E7    00 00 ]", output);
            Assert.Contains(" 1EE :    [ 56 ('V') ]", output);
        }

        [Fact]
        public void C14_PrintsVersion()
        {
            // The version job runs without any device process being started.
            Assert.Equal(0, Program(out output, "--if", "esw0", "-ddv"));
            Assert.Contains("ESWConfig    v1.0.0.0", output);
        }

        [Fact]
        public void C15_DirectRegisterOperationsFromFileAndPrompt()
        {
            device.Run(TwoBoards);
            // Each write is followed by a read of the same register with zero data bytes. The
            // expected lines below show each read returning the written pair.
            var commands = new[] { "W 1 MAC 2 0x05 0x12 0x34", "R 1 MAC 2 0x05 0x00 0x00", "W 0 GLOBAL1 0x04 0x40 0x01", "R 0 GLOBAL1 0x04 0x00 0x00",
                                   "W 1 PHY 3 0x04 0x01 0xE1", "R 1 PHY 3 0x04 0x00 0x00", "W 1 EEPROM 0x80 0xAB 0xCD", "R 1 EEPROM 0x80 0x00 0x00" };
            // Result lines are numbered by command position, so the four reads come out as 002,
            // 004, 006 and 008.
            var read = new[] { "002: Read  0x12 0x34  from  addr: 0x12  reg: 0x05  (board 1)", "004: Read  0x40 0x01  from  addr: 0x1B  reg: 0x04  (board 0)",
                               "006: Read  0x01 0xE1  from  PHY port: 0x3  reg: 0x04  (board 1)", "008: Read  0xAB 0xCD  from  EEPROM pos: 0x80  (board 1)" };
            string file = Path.GetTempFileName(), result = Path.GetTempFileName();
            File.WriteAllLines(file, commands);

            // With two files, -ddro reads commands from the first and writes results to the
            // second. Without them it reads from standard input until q, as the second run shows.
            Assert.Equal(0, Program(out output, "--if", "esw0", "-ddro", file, result));
            Assert.All(read, x => Assert.Contains(x, File.ReadAllLines(result)));
            Assert.Equal(0, ProgramTyping(string.Join("\n", commands) + "\nq\n", out output, "--if", "esw0", "-ddro"));
            Assert.All(read, x => Assert.Contains(x, output));
        }
    }
}
