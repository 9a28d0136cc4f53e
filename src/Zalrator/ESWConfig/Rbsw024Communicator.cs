using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

using SharpPcap;
using SharpPcap.LibPcap;
using Zalrator.RBSW024;

namespace Zalrator.ESWConfig
{
    /// <summary>
    /// Talks to the switch over raw Ethernet frames: one request frame, one reply frame.
    ///
    /// Frame layout (requests and replies alike, 60 bytes, Ethernet II):
    ///   0   6  destination MAC: a request goes to FF:FF:FF:FF:FF:FF, a reply to the requester's MAC
    ///   6   6  source MAC: the interface's MAC in a request, the switch's MAC in a reply
    ///  12   2  EtherType 0x88B5 (IEEE 802 local experimental)
    ///  14   1  kind: 0x01 request, 0x81 reply
    ///  15   2  sequence number, high byte first; a reply carries the number of its request, and
    ///          replies with any other number are passed over
    ///  17   1  board number (0 = first board)
    ///  18   1  operation: 0x01 register read, 0x02 register write
    ///  19   1  SMI device address: 0x10 + port (MAC registers), 0x1B Global1, 0x1C Global2
    ///  20   1  register number 0x00-0x1F
    ///  21   2  data, high byte first: the value to write; in a reply the register's value
    ///  23   1  status, in a reply: 0 done, 1 no such board, 2 no such address or register
    ///  24  36  zero
    /// No reply within ReplyTimeout is a Communicator.TimeoutException.
    ///
    /// PHY registers are reached through Global2 0x18 (SMI PHY command: bit 15 busy, bit 12 clause
    /// 22, bits 11:10 01 write / 10 read, bits 9:5 PHY address, bits 4:0 register) and 0x19 (data).
    /// EEPROM words are reached the same way through Global2 0x14 (EEPROM command: bit 15 busy,
    /// bits 14:12 011 write / 100 read, bits 7:0 word address) and 0x15 (data).
    ///
    /// EEPROM of a board: 512 bytes, 256 words; word w holds byte 2w (high) and byte 2w+1 (low).
    ///   0x000        start-up data of the model's hardware configuration (HwConfig.PerBoardData
    ///                of the board, HwConfig.Size words)
    ///   then         the board's user entries, four bytes each (command high, command low,
    ///                data high, data low)
    ///   then         end mark, one word 0xFFFF; all of this below 0x1EE
    ///   0x1EE-0x1F5  user configuration version, 8 bytes
    ///   0x1F6-0x1FD  serial number, 8 bytes             } board 0 only; written by the maker,
    ///   0x1FE        hardware configuration version    } read by GetDeviceInfo, never written
    ///   0x1FF        hardware id                       } here
    /// </summary>
    public class Rbsw024Communicator : Communicator
    {
        private const int ReplyTimeout = 500;   // ms
        private const byte KindRequest = 0x01;
        private const byte KindReply = 0x81;
        private const byte OperationRead = 0x01;
        private const byte OperationWrite = 0x02;

        private const int Global1 = 0x1B;
        private const int Global2 = 0x1C;
        private const int EepromCommand = 0x14;
        private const int EepromData = 0x15;
        private const int PhyCommand = 0x18;
        private const int PhyData = 0x19;
        private const int AtuFid = 0x01;
        private const int AtuOperation = 0x0B;
        private const int AtuData = 0x0C;
        private const int AtuMac = 0x0D;        // 0x0D-0x0F, two MAC bytes each

        private const int UserVersionAddress = 0x1EE;
        private const int SerialNumberAddress = 0x1F6;
        private const int HwConfVersionAddress = 0x1FE;
        private const int HwIdAddress = 0x1FF;

        /// <summary>
        /// The temperature sensor: PHY 0, register 0x1A, bits 4:0; degrees C = 5 * raw - 25.
        /// </summary>
        private const byte TemperaturePhy = 0;
        private const byte TemperatureRegister = 0x1A;

        // Shared by every instance, so a late reply to another instance's request is never taken.
        private static int lastSequence = Environment.TickCount;

        private readonly byte[] ownMac;

        public Rbsw024Communicator(ICaptureDevice captureInterface)
            : base(captureInterface)
        {
            captureDevice.Filter = "ether proto 0x88b5";
            // Linux's libpcap can block for good in a read that finds only frames the new filter
            // drops; in non-blocking mode every read comes back, so the reply timeout holds.
            var live = captureDevice as LibPcapLiveDevice;
            if (live != null)
                live.NonBlockingMode = true;
            ownMac = (captureDevice.MacAddress != null) ? captureDevice.MacAddress.GetAddressBytes() : new byte[6];
        }

        public override void RegisterRead(out byte dataHi, out byte dataLo, int address, int register)
        {
            RegisterRead(out dataHi, out dataLo, address, register, 0);
        }

        public override void RegisterWrite(byte dataHi, byte dataLo, int address, int register)
        {
            RegisterWrite(dataHi, dataLo, address, register, 0);
        }

        public override void EepromReadShort(out byte dataHi, out byte dataLo, byte address)
        {
            EepromReadShort(out dataHi, out dataLo, address, 0);
        }

        public override void EepromWriteShort(byte dataHi, byte dataLo, byte address)
        {
            EepromWriteShort(dataHi, dataLo, address, 0);
        }

        public void RegisterRead(out byte dataHi, out byte dataLo, int address, int register, byte board)
        {
            ushort value = readRegister(address, register, board);
            dataHi = (byte)(value >> 8);
            dataLo = (byte)value;
        }

        public void RegisterWrite(byte dataHi, byte dataLo, int address, int register, byte board)
        {
            exchange(board, OperationWrite, address, register, (ushort)(dataHi << 8 | dataLo));
        }

        public void EepromReadShort(out byte dataHi, out byte dataLo, byte address, byte board)
        {
            RegisterWrite(0xC0, address, Global2, EepromCommand, board);    // busy, read
            waitWhileBusy(Global2, EepromCommand, board);
            RegisterRead(out dataHi, out dataLo, Global2, EepromData, board);
        }

        public void EepromWriteShort(byte dataHi, byte dataLo, byte address, byte board)
        {
            RegisterWrite(dataHi, dataLo, Global2, EepromData, board);
            RegisterWrite(0xB0, address, Global2, EepromCommand, board);    // busy, write
            waitWhileBusy(Global2, EepromCommand, board);
        }

        /// <summary>
        /// Reports through errorcb and returns null when the device does not answer.
        /// </summary>
        public DeviceInfo GetDeviceInfo(ErrorCallback errorcb)
        {
            try
            {
                return readDeviceInfo();
            }
            catch (Exception e)
            {
                errorcb(e.Message);
                return null;
            }
        }

        public void LoadUserConfToDevice(RbswUserConfHolder conf, ErrorCallback errorcb, ProgressCallback progcb)
        {
            try
            {
                var boards = planBoards(conf.Device.HwTypeId, -1, b => conf[b], errorcb);
                if (boards != null)
                    writeBoards(boards, progcb);
            }
            catch (Exception e)
            {
                errorcb(e.Message);
            }
        }

        public bool ValidateUserConfLoadedToDevice(RbswUserConfHolder conf, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb)
        {
            try
            {
                var boards = planBoards(conf.Device.HwTypeId, -1, b => conf[b], errorcb);
                return boards != null && verifyBoards(boards, warncb, progcb);
            }
            catch (Exception e)
            {
                errorcb(e.Message);
                return false;
            }
        }

        /// <summary>
        /// The factory settings are the model's start-up data alone, with a user configuration
        /// version of zeros.
        /// </summary>
        public void LoadFactorySettings(Rbsw024TypeId.SwitchTypeInfo device, ErrorCallback errorcb, ProgressCallback progcb)
        {
            try
            {
                var boards = planBoards(device.HwTypeId, -1, b => null, errorcb);
                if (boards != null)
                    writeBoards(boards, progcb);
            }
            catch (Exception e)
            {
                errorcb(e.Message);
            }
        }

        public bool ValidateFactorySettings(Rbsw024TypeId.SwitchTypeInfo device, ErrorCallback errorcb, ProgressCallback progcb)
        {
            try
            {
                var boards = planBoards(device.HwTypeId, -1, b => null, errorcb);
                return boards != null && verifyBoards(boards, null, progcb);
            }
            catch (Exception e)
            {
                errorcb(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads every board's user entries and user configuration version back from the device.
        /// </summary>
        public BinaryConfigurationHolder GetDeviceBinaryConfiguration(ErrorCallback errorcb, ProgressCallback progcb)
        {
            try
            {
                var info = readDeviceInfo();
                var model = Rbsw024TypeId.GetSwitchType(info.HardwareId);
                var hwConfig = findHwConfig(model, info.HardwareConfigVersion, errorcb);
                if (hwConfig == null)
                    return null;

                var eeproms = new SerializableEeprom[model.BoardCount];
                uint perBoard = UserVersionAddress / 2, total = model.BoardCount * perBoard;
                for (byte b = 0; b < model.BoardCount; b++)
                {
                    var eeprom = new SerializableEeprom();
                    byte word = 0;
                    for (; word < hwConfig.Size(b); word++)
                    {
                        progcb(b * perBoard + word, total, string.Format("Board {0}: start-up data", b));
                        if (readWord(word, b) != (ushort)(hwConfig.PerBoardData[b][2 * word] << 8 | hwConfig.PerBoardData[b][2 * word + 1]))
                        {
                            errorcb(string.Format("The EEPROM of board {0} does not begin with the start-up data of {1}.", b, model.Name));
                            return null;
                        }
                    }

                    ushort command;
                    while ((command = readWord(word, b)) != 0xFFFF)
                    {
                        if (2 * word + 4 > UserVersionAddress - 2)
                        {
                            errorcb(string.Format("The EEPROM of board {0} has no end mark.", b));
                            return null;
                        }

                        progcb(b * perBoard + word, total, string.Format("Board {0}: user entries", b));
                        ushort data = readWord((byte)(word + 1), b);
                        eeprom.AddValue((byte)(command >> 8), (byte)command, (byte)(data >> 8), (byte)data);
                        word += 2;
                    }

                    for (int i = 0; i < 8; i += 2)
                    {
                        ushort version = readWord((byte)((UserVersionAddress + i) / 2), b);
                        eeprom.AddFixedAddrValue((uint)(UserVersionAddress + i), (byte)(version >> 8));
                        eeprom.AddFixedAddrValue((uint)(UserVersionAddress + i + 1), (byte)version);
                    }

                    eeproms[b] = eeprom;
                }

                progcb(total, total, "Done");
                return new BinaryConfigurationHolder(info.HardwareId, info.HardwareConfigVersion, info.UserConfigVersion, eeproms);
            }
            catch (Exception e)
            {
                errorcb(e.Message);
                return null;
            }
        }

        public void LoadBinaryConfToDevice(BinaryConfigurationHolder conf, ErrorCallback errorcb, ProgressCallback progcb)
        {
            try
            {
                var boards = planBoards(conf.HwId, conf.HwConfVersion, b => conf[b], errorcb);
                if (boards != null)
                    writeBoards(boards, progcb);
            }
            catch (Exception e)
            {
                errorcb(e.Message);
            }
        }

        public bool ValidateBinaryConfLoadedToDevice(BinaryConfigurationHolder conf, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb)
        {
            try
            {
                var boards = planBoards(conf.HwId, conf.HwConfVersion, b => conf[b], errorcb);
                return boards != null && verifyBoards(boards, warncb, progcb);
            }
            catch (Exception e)
            {
                errorcb(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Global1 and Global2 registers of a board, then its temperature sensor.
        /// </summary>
        public BoardDiagRegister[] DumpDeviceDiagBoard(byte board)
        {
            var regs = new List<BoardDiagRegister>();
            for (int block = Global1; block <= Global2; block++)
                for (byte reg = 0; reg < 32; reg++)
                    regs.Add(new BoardDiagRegister(board, (block == Global1) ? "GLOBAL1" : "GLOBAL2", reg, readRegister(block, reg, board)));
            regs.Add(new BoardDiagRegister(board, "PHY " + TemperaturePhy, TemperatureRegister, phyRead(TemperaturePhy, TemperatureRegister, board)));
            return regs.ToArray();
        }

        /// <summary>
        /// The port's MAC registers, and its PHY registers as well when withPhy is set.
        /// </summary>
        public PortDiagRegister[] DumpDeviceDiagPorts(byte port, byte board, bool withPhy)
        {
            var regs = new List<PortDiagRegister>();
            for (byte reg = 0; reg < 32; reg++)
                regs.Add(new PortDiagRegister(board, "PORT " + port, reg, readRegister(0x10 + port, reg, board)));
            if (withPhy)
                for (byte reg = 0; reg < 32; reg++)
                    regs.Add(new PortDiagRegister(board, "PHY " + port, reg, phyRead(port, reg, board)));
            return regs.ToArray();
        }

        /// <summary>
        /// Every entry of the board's address database 0, walked with the ATU's get-next operation
        /// from the broadcast address until it comes back with an empty entry.
        /// </summary>
        public List<AtuDump> DumpDeviceAtu(byte board)
        {
            var entries = new List<AtuDump>();
            var mac = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            RegisterWrite(0, 0, Global1, AtuFid, board);
            while (true)
            {
                for (int i = 0; i < 3; i++)
                    RegisterWrite(mac[2 * i], mac[2 * i + 1], Global1, AtuMac + i, board);
                RegisterWrite(0xC0, 0x00, Global1, AtuOperation, board);   // busy, get next
                waitWhileBusy(Global1, AtuOperation, board);

                ushort data = readRegister(Global1, AtuData, board);
                mac = new byte[6];
                for (int i = 0; i < 3; i++)
                    RegisterRead(out mac[2 * i], out mac[2 * i + 1], Global1, AtuMac + i, board);
                if ((data & 0x0F) == 0)
                    return entries;
                entries.Add(new AtuDump(mac, (ushort)((data >> 4) & 0x7FF), (byte)(data & 0x0F)));
            }
        }

        /// <summary>
        /// Sends one request and waits for the reply with its sequence number.
        /// </summary>
        private ushort exchange(byte board, byte operation, int address, int register, ushort data)
        {
            ushort sequence = (ushort)Interlocked.Increment(ref lastSequence);
            var frame = new byte[60];
            for (int i = 0; i < 6; i++)
                frame[i] = 0xFF;
            Array.Copy(ownMac, 0, frame, 6, 6);
            frame[12] = 0x88;
            frame[13] = 0xB5;
            frame[14] = KindRequest;
            frame[15] = (byte)(sequence >> 8);
            frame[16] = (byte)sequence;
            frame[17] = board;
            frame[18] = operation;
            frame[19] = (byte)address;
            frame[20] = (byte)register;
            frame[21] = (byte)(data >> 8);
            frame[22] = (byte)data;
            ((IInjectionDevice)captureDevice).SendPacket(frame, frame.Length);

            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ReplyTimeout)
            {
                PacketCapture capture;
                if (captureDevice.GetNextPacket(out capture) != GetPacketStatus.PacketRead)
                    continue;
                var reply = capture.Data;
                if (reply.Length < 24 || reply[12] != 0x88 || reply[13] != 0xB5 || reply[14] != KindReply ||
                    reply[15] != frame[15] || reply[16] != frame[16])
                    continue;
                if (reply[23] != 0)
                    throw new InvalidOperationException(string.Format("The device refused the request for board {0}, address 0x{1:X2}, register 0x{2:X2} (status {3}).",
                                                                      board, address, register, reply[23]));
                return (ushort)(reply[21] << 8 | reply[22]);
            }

            throw new TimeoutException(string.Format("The device did not answer within {0} ms (board {1}, address 0x{2:X2}, register 0x{3:X2}).",
                                                     ReplyTimeout, board, address, register));
        }

        private ushort readRegister(int address, int register, byte board)
        {
            return exchange(board, OperationRead, address, register, 0);
        }

        private void waitWhileBusy(int address, int register, byte board)
        {
            for (int i = 0; i < 10; i++)
            {
                if ((readRegister(address, register, board) & 0x8000) == 0)
                    return;
                Thread.Sleep(10);
            }

            throw new TimeoutException(string.Format("Board {0}, address 0x{1:X2}, register 0x{2:X2} stays busy.", board, address, register));
        }

        private ushort phyRead(byte phy, byte register, byte board)
        {
            RegisterWrite((byte)(0x98 | (phy >> 3) & 3), (byte)((phy << 5) & 0xE0 | register & 0x1F), Global2, PhyCommand, board);
            waitWhileBusy(Global2, PhyCommand, board);
            return readRegister(Global2, PhyData, board);
        }

        private ushort readWord(byte address, byte board)
        {
            byte hi, lo;
            EepromReadShort(out hi, out lo, address, board);
            return (ushort)(hi << 8 | lo);
        }

        private DeviceInfo readDeviceInfo()
        {
            var bytes = new byte[0x200 - UserVersionAddress];
            for (int i = 0; i < bytes.Length; i += 2)
                EepromReadShort(out bytes[i], out bytes[i + 1], (byte)((UserVersionAddress + i) / 2), 0);
            return new DeviceInfo(bytes.Skip(SerialNumberAddress - UserVersionAddress).Take(8).ToArray(),
                                  bytes[HwIdAddress - UserVersionAddress],
                                  bytes[HwConfVersionAddress - UserVersionAddress],
                                  bytes.Take(8).ToArray());
        }

        private static Rbsw024TypeId.HwConfig findHwConfig(Rbsw024TypeId.SwitchTypeInfo model, int version, ErrorCallback errorcb)
        {
            var hwConfig = model.HwConfigurations.FirstOrDefault(x => x.Version == version);
            if (hwConfig == null)
                errorcb(string.Format("{0} has no hardware configuration version {1}.", model.Name, version));
            return hwConfig;
        }

        /// <summary>
        /// The words to write into each board's EEPROM, as the layout at the top of this file
        /// says, or null after errorcb when the device is another model or hardware configuration
        /// (hwConfVersion -1: the device's own) or an image does not fit.
        /// </summary>
        private List<KeyValuePair<byte, ushort>>[] planBoards(byte hwId, int hwConfVersion, Func<int, Eeprom> userEntries, ErrorCallback errorcb)
        {
            var info = readDeviceInfo();
            if (hwConfVersion < 0)
                hwConfVersion = info.HardwareConfigVersion;
            if (info.HardwareId != hwId || info.HardwareConfigVersion != hwConfVersion)
            {
                errorcb(string.Format("The configuration is for hardware id 0x{0:X2} configuration version {1}, the device is 0x{2:X2} version {3}.",
                                      hwId, hwConfVersion, info.HardwareId, info.HardwareConfigVersion));
                return null;
            }

            var model = Rbsw024TypeId.GetSwitchType(hwId);
            var hwConfig = findHwConfig(model, hwConfVersion, errorcb);
            if (hwConfig == null)
                return null;

            var boards = new List<KeyValuePair<byte, ushort>>[model.BoardCount];
            for (byte b = 0; b < model.BoardCount; b++)
            {
                var image = hwConfig.PerBoardData[b].Take(2 * hwConfig.Size(b)).ToList();
                var entries = userEntries(b);
                var version = new byte[8];
                if (entries != null)
                {
                    for (int i = 0; i < entries.Length; i++)
                        image.Add(entries[i]);
                    foreach (var pair in entries.GetFixedAddressDataArray().Where(x => x.Item1 >= UserVersionAddress && x.Item1 < UserVersionAddress + 8))
                        version[pair.Item1 - UserVersionAddress] = pair.Item2;
                }

                image.Add(0xFF);
                image.Add(0xFF);
                if (image.Count > UserVersionAddress)
                {
                    errorcb(string.Format("The EEPROM image of board {0} takes {1} bytes, more than the {2} bytes below the configuration version.",
                                          b, image.Count, UserVersionAddress));
                    return null;
                }

                boards[b] = new List<KeyValuePair<byte, ushort>>();
                for (int i = 0; i < image.Count; i += 2)
                    boards[b].Add(new KeyValuePair<byte, ushort>((byte)(i / 2), (ushort)(image[i] << 8 | image[i + 1])));
                for (int i = 0; i < 8; i += 2)
                    boards[b].Add(new KeyValuePair<byte, ushort>((byte)((UserVersionAddress + i) / 2), (ushort)(version[i] << 8 | version[i + 1])));
            }

            return boards;
        }

        private void writeBoards(List<KeyValuePair<byte, ushort>>[] boards, ProgressCallback progcb)
        {
            uint total = (uint)boards.Sum(x => x.Count), done = 0;
            for (byte b = 0; b < boards.Length; b++)
                foreach (var word in boards[b])
                {
                    progcb(done++, total, string.Format("Board {0}: EEPROM word 0x{1:X2}", b, word.Key));
                    EepromWriteShort((byte)(word.Value >> 8), (byte)word.Value, word.Key, b);
                }
            progcb(total, total, "Done");
        }

        private bool verifyBoards(List<KeyValuePair<byte, ushort>>[] boards, WarningCallback warncb, ProgressCallback progcb)
        {
            uint total = (uint)boards.Sum(x => x.Count), done = 0;
            for (byte b = 0; b < boards.Length; b++)
                foreach (var word in boards[b])
                {
                    progcb(done++, total, string.Format("Board {0}: EEPROM word 0x{1:X2}", b, word.Key));
                    ushort read = readWord(word.Key, b);
                    if (read != word.Value)
                    {
                        if (warncb != null)
                            warncb(string.Format("Board {0}: EEPROM word 0x{1:X2} holds 0x{2:X4} instead of 0x{3:X4}.", b, word.Key, read, word.Value));
                        return false;
                    }
                }
            progcb(total, total, "Done");
            return true;
        }

        /// <summary>
        /// One register of a board as read from the device.
        /// </summary>
        public class BoardDiagRegister
        {
            public readonly byte Board;
            public readonly string Block;
            public readonly byte Register;
            public readonly ushort Value;

            public BoardDiagRegister(byte board, string block, byte register, ushort value)
            {
                Board = board;
                Block = block;
                Register = register;
                Value = value;
            }

            public override string ToString()
            {
                return string.Format("Board {0}  {1,-8} reg 0x{2:X2}:  0x{3:X4}", Board, Block, Register, Value);
            }

            /// <summary>
            /// The temperature from the sensor's raw reading among the registers of one board.
            /// </summary>
            public static int GetTemperatureInC(BoardDiagRegister[] regs)
            {
                var sensor = regs.First(x => x.Block == "PHY " + TemperaturePhy && x.Register == TemperatureRegister);
                return 5 * (sensor.Value & 0x1F) - 25;
            }
        }

        public class PortDiagRegister : BoardDiagRegister
        {
            public PortDiagRegister(byte board, string block, byte register, ushort value)
                : base(board, block, register, value)
            {
            }
        }

        /// <summary>
        /// One entry of the address translation unit.
        /// </summary>
        public class AtuDump
        {
            public readonly byte[] Mac;
            public readonly ushort PortVector;
            public readonly byte EntryState;

            public AtuDump(byte[] mac, ushort portVector, byte entryState)
            {
                Mac = mac;
                PortVector = portVector;
                EntryState = entryState;
            }

            public override string ToString()
            {
                var ports = Enumerable.Range(0, 11).Where(x => (PortVector >> x & 1) == 1);
                return string.Format("{0}  ports {1}  state 0x{2:X1}", string.Join(":", Mac.Select(x => x.ToString("X2"))),
                                     string.Join(",", ports), EntryState);
            }
        }
    }
}
