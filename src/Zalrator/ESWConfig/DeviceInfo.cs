/*
 * Bundles a device's serial number, hardware id and two configuration version values into one
 * object whose fields are set only in the constructor.
 */
namespace Zalrator.ESWConfig
{
    public class DeviceInfo
    {
        public readonly byte[] SerialNumber;
        public readonly byte HardwareId;
        public readonly byte HardwareConfigVersion;
        public readonly byte[] UserConfigVersion;

        /// <summary>
        /// The arrays are stored as given, not copied, so changes the caller makes to their
        /// contents show through here.
        /// </summary>
        public DeviceInfo(byte[] SerialNumber, byte HardwareId, byte HardwareConfigVersion, byte[] UserConfigVersion)
        {
            this.SerialNumber = SerialNumber;
            this.HardwareId = HardwareId;
            this.HardwareConfigVersion = HardwareConfigVersion;
            this.UserConfigVersion = UserConfigVersion;
        }
    }
}
