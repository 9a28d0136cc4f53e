// Stand-in for the switch (not the device itself): a small program that opens one end of a veth
// pair and answers ESWConfig's request frames for every board of the model named at its start,
// from the state it keeps. The frame layout and the EEPROM layout are the ones written at the
// top of src/Zalrator/ESWConfig/Rbsw024Communicator.cs.
//
// Kept per board: 32 x 32 registers (SMI device address x register) that read back what was
// written, with the chip's product number in each port's register 0x03; 32 x 32 PHY registers and
// a 512-byte EEPROM behind Global2's command and data registers; an address table learned from
// the source addresses of received frames and walked through Global1's ATU registers; a raw
// temperature reading in PHY 0 register 0x1A. Board 0's EEPROM starts with the serial number (8 characters),
// hardware configuration version and hardware id that the switch leaves the factory with.
//
// Usage: mono SwitchStandIn.exe INTERFACE MODEL [SERIAL]   e.g.  esw1 RB-SW024/CM1 20240001
using System;
using System.Collections.Generic;
using System.Linq;

using SharpPcap;
using SharpPcap.LibPcap;
using Zalrator.RBSW024;

namespace Zalrator.ESWConfig.Stubs
{
    class Board
    {
        public readonly ushort[,] Registers = new ushort[32, 32];
        public readonly ushort[,] Phy = new ushort[32, 32];
        public readonly byte[] Eeprom = Enumerable.Repeat((byte)0xFF, 512).ToArray();
        // Key: FID << 48 | MAC; value: ATU data (port vector << 4 | entry state).
        public readonly SortedDictionary<ulong, ushort> Atu = new SortedDictionary<ulong, ushort>();
    }

    static class SwitchStandIn
    {
        const int Global1 = 0x1B, Global2 = 0x1C;
        const byte RawTemperature = 13;     // 5 * 13 - 25 = 40 C

        static Board[] boards;
        static byte attachedPort;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage:  SwitchStandIn.exe INTERFACE MODEL [SERIAL]");
                return 1;
            }

            var model = Rbsw024TypeId.DeviceDB.First(x => x.Name == args[1]);
            var serial = (args.Length > 2) ? args[2] : "20240001";
            boards = Enumerable.Range(0, model.BoardCount).Select(x => new Board()).ToArray();
            foreach (var board in boards)
                for (int port = 0; port < 7; port++)
                    board.Registers[0x10 + port, 0x03] = (ushort)(model.ChipProductNo << 4 | 1);
            for (int i = 0; i < 8; i++)
                boards[0].Eeprom[0x1F6 + i] = (byte)serial[i];
            boards[0].Eeprom[0x1FE] = model.HwConfigurations.Max(x => x.Version);
            boards[0].Eeprom[0x1FF] = model.HwTypeId;
            attachedPort = (byte)model.Ports[0].Mapping.port;

            var device = LibPcapLiveDeviceList.Instance.First(x => x.Name == args[0]);
            device.Open(DeviceModes.Promiscuous | DeviceModes.MaxResponsiveness, 10);
            var ownMac = device.MacAddress.GetAddressBytes();
            Console.WriteLine("Stand-in {0} ({1} board(s), serial {2}) answering on {3}", model.Name, model.BoardCount, serial, args[0]);

            while (true)
            {
                PacketCapture capture;
                if (device.GetNextPacket(out capture) != GetPacketStatus.PacketRead)
                    continue;
                var frame = capture.Data.ToArray();
                if (frame.Length < 14 || frame.Skip(6).Take(6).SequenceEqual(ownMac))
                    continue;
                learn(frame);
                if (frame.Length >= 24 && frame[12] == 0x88 && frame[13] == 0xB5 && frame[14] == 0x01)
                    device.SendPacket(answer(frame, ownMac), 60);
            }
        }

        // Board 0 learns the sender on the port the veth is attached to, the other boards on port
        // 5, the link between boards.
        static void learn(byte[] frame)
        {
            ulong mac = frame.Skip(6).Take(6).Aggregate(0UL, (a, x) => a << 8 | x);
            for (int b = 0; b < boards.Length; b++)
                boards[b].Atu[mac] = (ushort)((1 << ((b == 0) ? attachedPort : 5)) << 4 | 0x7);
        }

        static byte[] answer(byte[] request, byte[] ownMac)
        {
            var reply = new byte[60];
            Array.Copy(request, 0, reply, 0, 24);
            Array.Copy(request, 6, reply, 0, 6);
            Array.Copy(ownMac, 0, reply, 6, 6);
            reply[14] = 0x81;
            int board = request[17], address = request[19], register = request[20];
            if (board >= boards.Length)
                reply[23] = 1;
            else if (address < 0x10 || address > Global2 || register > 31)
                reply[23] = 2;
            else if (request[18] == 0x02)
                write(boards[board], address, register, (ushort)(request[21] << 8 | request[22]));
            else
            {
                ushort value = boards[board].Registers[address, register];
                reply[21] = (byte)(value >> 8);
                reply[22] = (byte)value;
            }
            return reply;
        }

        // A command written with its busy bit set is carried out at once and its busy bit cleared.
        static void write(Board board, int address, int register, ushort value)
        {
            var regs = board.Registers;
            regs[address, register] = value;
            if ((value & 0x8000) == 0)
                return;

            int op = value >> 12 & 7;
            if (address == Global2 && register == 0x14)            // EEPROM command
            {
                int at = 2 * (value & 0xFF);
                if (op == 3)
                {
                    board.Eeprom[at] = (byte)(regs[Global2, 0x15] >> 8);
                    board.Eeprom[at + 1] = (byte)regs[Global2, 0x15];
                }
                else if (op == 4)
                    regs[Global2, 0x15] = (ushort)(board.Eeprom[at] << 8 | board.Eeprom[at + 1]);
            }
            else if (address == Global2 && register == 0x18)       // SMI PHY command
            {
                int phy = value >> 5 & 0x1F, reg = value & 0x1F, phyOp = value >> 10 & 3;
                if (phyOp == 1)
                    board.Phy[phy, reg] = regs[Global2, 0x19];
                else if (phyOp == 2)
                    regs[Global2, 0x19] = (phy == 0 && reg == 0x1A) ? (ushort)(board.Phy[phy, reg] & ~0x1F | RawTemperature) : board.Phy[phy, reg];
            }
            else if (address == Global1 && register == 0x0B)       // ATU operation
            {
                ulong fid = (ulong)(regs[Global1, 0x01] & 0xFFF) << 48;
                ulong mac = (ulong)regs[Global1, 0x0D] << 32 | (ulong)regs[Global1, 0x0E] << 16 | regs[Global1, 0x0F];
                if (op == 3 && (regs[Global1, 0x0C] & 0x0F) == 0)
                    board.Atu.Remove(fid | mac);
                else if (op == 3)
                    board.Atu[fid | mac] = regs[Global1, 0x0C];
                else if (op == 4)
                {
                    // Get next: the first entry above the given address; from FF:FF:FF:FF:FF:FF
                    // the first of all, and back at FF:FF:FF:FF:FF:FF with state 0 past the last.
                    var next = board.Atu.Where(x => (x.Key & ~0xFFFFFFFFFFFFUL) == fid && (mac == 0xFFFFFFFFFFFFUL || x.Key > (fid | mac)))
                                        .Select(x => (KeyValuePair<ulong, ushort>?)x).FirstOrDefault();
                    ulong found = (next == null) ? 0xFFFFFFFFFFFFUL : next.Value.Key;
                    regs[Global1, 0x0C] = (next == null) ? (ushort)0 : next.Value.Value;
                    regs[Global1, 0x0D] = (ushort)(found >> 32);
                    regs[Global1, 0x0E] = (ushort)(found >> 16);
                    regs[Global1, 0x0F] = (ushort)found;
                }
            }
            else
                return;
            regs[address, register] = (ushort)(value & 0x7FFF);
        }
    }
}
