/*
 * Drives Rbsw024Communicator over the device fixture's network interfaces. One test answers
 * requests by hand from esw1, one leaves them unanswered, and two check what ends up in the
 * boards' EEPROMs after a user or binary configuration is loaded. The tests share the Device
 * collection, so they run one after another over the same fixture.
 */
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SharpPcap;
using Xunit;
using Zalrator.ESWConfig;
using Zalrator.RBSW024;
using static ESWConfig.Tests.DeviceFixture;

namespace ESWConfig.Tests
{
    /// <summary>
    /// The communicator's rules: replies matched to requests, the timeout and the EEPROM layout.
    /// </summary>
    [Collection("Device")]
    public class CommunicatorTests
    {
        readonly DeviceFixture device;

        public CommunicatorTests(DeviceFixture device)
        {
            this.device = device;
        }

        /// <summary>
        /// Reads count bytes starting at byte offset address, one 16-bit word per call at word
        /// index (address + i) / 2, so address and count must be even; read(comm, 0, 0x1F6, 10)
        /// fetches words 0xFB to 0xFF.
        /// </summary>
        static byte[] read(Rbsw024Communicator comm, byte board, int address, int count)
        {
            var bytes = new byte[count];
            for (int i = 0; i < count; i += 2)
                comm.EepromReadShort(out bytes[i], out bytes[i + 1], (byte)((address + i) / 2), board);
            return bytes;
        }

        [Fact]
        public void ReplyWithAnotherSequenceNumberIsPassedOver()
        {
            device.Stop();
            var comm = new Rbsw024Communicator(Interface());
            var far = Interface("esw1");
            far.Open(DeviceModes.Promiscuous, 10);
            far.Filter = "ether proto 0x88b5";
            // A thread of its own: the pool's threads may all be busy with tests running beside this one.
            var responder = Task.Factory.StartNew(() =>
            {
                PacketCapture capture;
                // Gives up after 200 capture attempts, and the read timeout passed to Open bounds
                // each attempt.
                for (int i = 0; i < 200; i++)
                {
                    if (far.GetNextPacket(out capture) != GetPacketStatus.PacketRead)
                        continue;
                    var frame = capture.Data.ToArray();
                    // 0x81 in byte 14 marks the frame as a reply. The first copy sent differs from
                    // the request in byte 16 and carries 0xDEAD, so only the second, matching
                    // copy's 0x1234 may reach the caller.
                    frame[14] = 0x81;
                    frame[16] ^= 1;                 // first a reply to another request
                    frame[21] = 0xDE;
                    frame[22] = 0xAD;
                    far.SendPacket(frame, frame.Length);
                    frame[16] ^= 1;
                    frame[21] = 0x12;
                    frame[22] = 0x34;
                    far.SendPacket(frame, frame.Length);
                    return;
                }
            }, TaskCreationOptions.LongRunning);

            byte hi, lo;
            comm.RegisterRead(out hi, out lo, 0x1B, 0x04, 0);
            responder.Wait();
            far.Close();
            Assert.Equal(0x1234, hi << 8 | lo);
        }

        [Fact]
        public void NoReplyIsTimeoutException()
        {
            device.Stop();
            var comm = new Rbsw024Communicator(Interface());
            byte hi, lo;
            // With the fixture stopped nothing answers, so the read has to end in the
            // communicator's own TimeoutException.
            Assert.Throws<Communicator.TimeoutException>(() => comm.RegisterRead(out hi, out lo, 0x1B, 0x00, 0));
        }

        [Fact]
        public void EepromHoldsStartUpDataUserEntriesEndMarkAndFixedData()
        {
            device.Run(TwoBoards);
            var conf = new RbswUserConfHolder(Configuration(TwoBoards));
            var comm = new Rbsw024Communicator(Interface());
            var hwConfig = conf.Device.HwConfigurations[0];
            // The expected image for each board is the hardware configuration's start-up data for
            // that board, then the user configuration bytes, then the 0xFF 0xFF end mark.
            var images = Enumerable.Range(0, 2).Select(b => hwConfig.PerBoardData[b].Take(2 * hwConfig.Size((uint)b))
                                                             .Concat(Enumerable.Range(0, conf[b].Length).Select(i => conf[b][i]))
                                                             .Concat(new byte[] { 0xFF, 0xFF }).ToArray()).ToArray();
            // The end-mark word is zeroed first, so a passing check proves that the load wrote
            // 0xFFFF there.
            for (byte b = 0; b < 2; b++)
                comm.EepromWriteShort(0, 0, (byte)(images[b].Length / 2 - 1), b);     // where the end mark goes

            // Any error the load reports fails the test at once.
            comm.LoadUserConfToDevice(conf, x => Assert.True(false, x), (x, y, z) => { });
            for (byte b = 0; b < 2; b++)
            {
                Assert.Equal(images[b], read(comm, b, 0, images[b].Length));
                Assert.Equal(Encoding.ASCII.GetBytes("V1-0    "), read(comm, b, 0x1EE, 8));
            }
            // Serial number, hardware configuration version and hardware id stay as the maker wrote them.
            Assert.Equal(Encoding.ASCII.GetBytes("20240001").Concat(new byte[] { 0, 0x54 }), read(comm, 0, 0x1F6, 10));
        }

        [Fact]
        public void ImageTooLargeIsReportedAndNotWritten()
        {
            device.Run(OneBoard);
            var comm = new Rbsw024Communicator(Interface());
            var before = read(comm, 0, 52, 4);        // where the user entries of RB-SW024/CM1 begin
            // The 494 in the message equals 0x1EE, the offset where the user configuration version
            // is read in the test above.
            var eeprom = new SerializableEeprom();
            for (int i = 0; i < 120; i++)
                eeprom.AddValue(0x7F, 0xA1, 0x00, (byte)i);
            var conf = new BinaryConfigurationHolder(0x4F, 0, new byte[8], new[] { eeprom });

            string error = null;
            comm.LoadBinaryConfToDevice(conf, x => error = x, (x, y, z) => { });
            Assert.Contains("more than the 494 bytes", error);
            Assert.Equal(before, read(comm, 0, 52, 4));
        }
    }
}
