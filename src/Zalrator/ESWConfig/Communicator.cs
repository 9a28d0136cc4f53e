/*
 * Declares the base for talking to a switch over a SharpPcap capture device. Subclasses supply
 * register and EEPROM reads and writes, and the base opens the device in promiscuous mode as soon
 * as it is built.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

using SharpPcap;

namespace Zalrator.ESWConfig
{
    public abstract class Communicator
    {
        // read from memmorie
        public abstract void RegisterRead(out byte dataHi, out byte dataLo, int address, int register);

        // write to memmorie
        public abstract void RegisterWrite(byte dataHi, byte dataLo, int address, int register);

        // Read to eeprom. 7 bit address
        public abstract void EepromReadShort(out byte dataHi, out byte dataLo, byte address);
        
        // Write to eeprom. 7 bit address
        public abstract void EepromWriteShort(byte dataHi, byte dataLo, byte address);

        protected readonly ICaptureDevice captureDevice;

        protected Communicator(ICaptureDevice captureInterface)
        {
            captureDevice = captureInterface;
            // Opening here hands every subclass an already open device; the 1 is the read timeout
            // in milliseconds that SharpPcap takes.
            captureDevice.Open(DeviceModes.Promiscuous, 1);
        }

        public class TimeoutException : Exception
        {
            public TimeoutException(string message)
                : base(message)
            {
            }
        }
    }
}
