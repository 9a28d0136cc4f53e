using System;
using System.Collections.Generic;

using SharpPcap;
using Zalrator.RBSW024;

namespace Zalrator.ESWConfig
{
    // SKELETON: the members as their callers use them; the bodies are written by issue 3.
    public class Rbsw024Communicator : Communicator
    {
        public Rbsw024Communicator(ICaptureDevice captureInterface)
            : base(captureInterface)
        {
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
            throw new NotImplementedException();
        }

        public void RegisterWrite(byte dataHi, byte dataLo, int address, int register, byte board)
        {
            throw new NotImplementedException();
        }

        public void EepromReadShort(out byte dataHi, out byte dataLo, byte address, byte board)
        {
            throw new NotImplementedException();
        }

        public void EepromWriteShort(byte dataHi, byte dataLo, byte address, byte board)
        {
            throw new NotImplementedException();
        }

        public DeviceInfo GetDeviceInfo(ErrorCallback errorcb)
        {
            throw new NotImplementedException();
        }

        public void LoadUserConfToDevice(RbswUserConfHolder conf, ErrorCallback errorcb, ProgressCallback progcb)
        {
            throw new NotImplementedException();
        }

        public bool ValidateUserConfLoadedToDevice(RbswUserConfHolder conf, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb)
        {
            throw new NotImplementedException();
        }

        public void LoadFactorySettings(Rbsw024TypeId.SwitchTypeInfo device, ErrorCallback errorcb, ProgressCallback progcb)
        {
            throw new NotImplementedException();
        }

        public bool ValidateFactorySettings(Rbsw024TypeId.SwitchTypeInfo device, ErrorCallback errorcb, ProgressCallback progcb)
        {
            throw new NotImplementedException();
        }

        public BinaryConfigurationHolder GetDeviceBinaryConfiguration(ErrorCallback errorcb, ProgressCallback progcb)
        {
            throw new NotImplementedException();
        }

        public void LoadBinaryConfToDevice(BinaryConfigurationHolder conf, ErrorCallback errorcb, ProgressCallback progcb)
        {
            throw new NotImplementedException();
        }

        public bool ValidateBinaryConfLoadedToDevice(BinaryConfigurationHolder conf, ErrorCallback errorcb, WarningCallback warncb, ProgressCallback progcb)
        {
            throw new NotImplementedException();
        }

        public BoardDiagRegister[] DumpDeviceDiagBoard(byte board)
        {
            throw new NotImplementedException();
        }

        public PortDiagRegister[] DumpDeviceDiagPorts(byte port, byte board, bool flag)
        {
            throw new NotImplementedException();
        }

        public List<AtuDump> DumpDeviceAtu(byte board)
        {
            throw new NotImplementedException();
        }

        public class BoardDiagRegister
        {
            public static int GetTemperatureInC(BoardDiagRegister[] regs)
            {
                throw new NotImplementedException();
            }
        }

        public class PortDiagRegister
        {
        }

        public class AtuDump
        {
        }
    }
}
