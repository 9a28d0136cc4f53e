/*
 * Holds a snapshot of a device configuration that can be saved: hardware id, hardware
 * configuration version, an 8-byte user configuration version and one sealed SerializableEeprom
 * per board. The snapshot is built either from these parts or from an RbswUserConfHolder, which
 * copies each board's EEPROM. SaveToFile and LoadFromFile use BinaryFormatter. Loading goes
 * through a nested binder that lets only listed types be created. Neither method throws on I/O or
 * format problems; each reports the message through the callback, and LoadFromFile then returns
 * null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using System.IO;
using Zalrator.ESWConfig;

namespace Zalrator.RBSW024
{
    /// <summary>
    /// Object holding whole configuration of device in Binary mode.
    /// </summary>
    [Serializable]
    public class BinaryConfigurationHolder
    {
        public readonly byte HwId;
        public readonly byte HwConfVersion;
        public readonly byte[] UserConfVersion;
        /// <summary>
        /// EEPROMs for every card on device.
        /// </summary>
        public readonly SerializableEeprom[] Eeproms;

        /// <summary>
        /// EEPROM for n-th card.
        /// </summary>
        /// <param name="index">Card number to access.</param>
        /// <returns>EEPROM object.</returns>
        public Eeprom this[int index]
        {
            // Returns the stored SerializableEeprom as its base Eeprom type; an index outside
            // 0..Eeproms.Length-1 throws IndexOutOfRangeException.
            get { return Eeproms[index]; }
        }

        public BinaryConfigurationHolder(byte HwId, byte HwConfVersion, byte[] UserConfVersion, SerializableEeprom[] Eeproms)
        {
            this.HwId = HwId;
            this.HwConfVersion = HwConfVersion;
            this.UserConfVersion = UserConfVersion;
            this.Eeproms = Eeproms;
            // Sealing makes every later AddValue or AddFixedAddrValue on these EEPROMs throw
            // InvalidOperationException, so the arrays passed in become frozen.
            foreach (SerializableEeprom ee in this.Eeproms)
                ee.SealInstance();
        }

        public BinaryConfigurationHolder(RbswUserConfHolder holder, byte HwConfVersion = 255)
        {
            // The default 255 means no version was chosen. The highest Version among the device's
            // hardware configurations is used instead.
            if(HwConfVersion == 255)
                HwConfVersion = holder.Device.HwConfigurations.Max(x => x.Version);

            HwId = holder.Device.HwTypeId;
            this.HwConfVersion = HwConfVersion;
            byte[] UserConfVersion = new byte[8];
            // Only fixed addresses 494 through 501 of board 0 are copied, with the offset from 494
            // as the index. For example, address 494 goes to byte 0 and address 501 to byte 7.
            // Addresses that are not present leave their byte at zero.
            foreach (Pair<uint, byte> pair in holder[0].GetFixedAddressDataArray())
            {
                if (pair.Item1 >= 494 && pair.Item1 <= 501)
                {
                    UserConfVersion[pair.Item1 - 494] = pair.Item2;
                }
            }
            this.UserConfVersion = UserConfVersion;
            SerializableEeprom[] Eeproms = new SerializableEeprom[holder.Device.BoardCount];
            for (int i = 0; i < holder.Device.BoardCount; i++)
            {
                // The copy constructor copies the board's data four bytes at a time, adds its
                // fixed-address data, and then seals the copy.
                Eeproms[i] = new SerializableEeprom(holder[i]);
            }
            this.Eeproms = Eeproms;
        }

        /// <summary>
        /// Loads configuration from file into a new object.
        /// </summary>
        /// <param name="fileName">Path to file.</param>
        /// <param name="errorcb">Error callback.</param>
        /// <returns>Loaded configuration.</returns>
        public static BinaryConfigurationHolder LoadFromFile(string fileName, ErrorCallback errorcb)
        {
            BinaryConfigurationHolder retval = null;

            FileStream fs = null;
            try
            {
                fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

                BinaryFormatter bf = new BinaryFormatter();
                // Without this binder the stream could name any type. With it, a type outside the
                // allowed set causes a SerializationException, which the catch below reports.
                bf.Binder = new ConfigurationBinder();

                retval = (BinaryConfigurationHolder)bf.Deserialize(fs);
            }
            catch (Exception e)
            {
                // When an inner exception exists, its message is added on a new line, because the
                // outer message alone may not show the real cause.
                if (e.InnerException == null)
                    errorcb("Při načítání souboru došlo k chybě:  " + e.Message);
                else errorcb("Při načítání souboru došlo k chybě:  " + e.Message + "\n" + e.InnerException.Message);
            }
            finally
            {
                try
                {
                    // If File.Open failed, fs is still null. The resulting exception is swallowed
                    // by the empty catch, so the error already reported stays the only one.
                    fs.Close();
                }
                catch { }
            }

            return retval;
        }

        /// <summary>
        /// Saves current configuration into file.
        /// </summary>
        /// <param name="fileName">Path to file.</param>
        /// <param name="errorcb">Error callback.</param>
        public void SaveToFile(string fileName, ErrorCallback errorcb)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing file, and FileShare.None keeps other
                // readers out while writing.
                fs = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.None);

                BinaryFormatter bf = new BinaryFormatter();

                // Serialization walks the whole object graph, including every EEPROM, so each type
                // it reaches must be marked serializable.
                bf.Serialize(fs, this);
            }
            catch (Exception e)
            {
                errorcb("Při ukládání souboru došlo k chybě:  " + e.Message); }
            finally
            {
                try
                {
                    fs.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Restricts deserialized types to this assembly, primitives and generic collections of them.
        /// </summary>
        private sealed class ConfigurationBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes GetType return null instead of throwing for a name it cannot
                // resolve, and that null case is rejected the same way as a type that is not
                // allowed.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Soubor obsahuje nepovolený typ: " + typeName);
                return type;
            }

            /// <summary>
            /// The check is recursive. Arrays are judged by their element type, and generic types
            /// by each type argument. For example, Dictionary&lt;string, byte[]&gt; passes: string
            /// is listed, and byte[] reduces to the primitive byte. A non-generic type from another
            /// assembly, other than the listed primitives, fails.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                if (type.Assembly == typeof(BinaryConfigurationHolder).Assembly)
                    return !type.IsGenericType || type.GetGenericArguments().All(IsAllowed);
                if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))
                    return true;
                return type.IsGenericType && type.Namespace == "System.Collections.Generic" && type.GetGenericArguments().All(IsAllowed);
            }
        }
    }
}
