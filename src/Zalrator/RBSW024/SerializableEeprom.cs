using System;
using System.Runtime.CompilerServices;
using Zalrator.ESWConfig;

namespace Zalrator.RBSW024
{
    /// <summary>
    /// An serializable EEPROM implementation.
    /// </summary>
    [Serializable()]
    public class SerializableEeprom : Eeprom
    {
        bool sealedInstance;
        public SerializableEeprom()
        {
            sealedInstance = false;
        }

        /// <summary>
        /// Copies the other EEPROM in four-byte instructions and then its fixed-address data, then
        /// seals the copy so nothing can be added later. If other.Length is not a multiple of 4,
        /// the last step reads past the end.
        /// </summary>
        public SerializableEeprom(Eeprom other)
        {
            for (int i = 0; i < other.Length; i += 4)
            {
                AddValue(
                    other[i + 0],  // high opcode
                    other[i + 1],  // low opcode
                    other[i + 2],  // high data
                    other[i + 3]); // low data
            }

            foreach (Pair<uint, byte> pair in other.GetFixedAddressDataArray())
            {
                eepromFixedAddressDataAdd(pair.Item1, pair.Item2);
            }

            SealInstance();
        }

        /// <summary>
        /// Adds a value to end of EEPROM logic.
        /// </summary>
        /// <param name="opHi">EEPROM instruction operation code <i>(high part)</i>.</param>
        /// <param name="opLo">EEPROM instruction operation code <i>(low part)</i>.</param>
        /// <param name="dataHi">EEPROM instruction operation data <i>(high part)</i>.</param>
        /// <param name="dataLo">EEPROM instruction operation data <i>(low part)</i>.</param>
        public void AddValue(byte opHi, byte opLo, byte dataHi, byte dataLo)
        {
            if (sealedInstance)
                throw new InvalidOperationException("The sealed EEPROM can not be added any information.");

            // Each instruction is four bytes. The capacity is raised to exactly the needed size,
            // so with 8 bytes stored it becomes 12 and not a doubled buffer.
            int minCapacity = this.eepromData.Count + 4;

            if(this.eepromData.Capacity < minCapacity)
                this.eepromData.Capacity = minCapacity;

            this.eepromData.Add(opHi);
            this.eepromData.Add(opLo);
            this.eepromData.Add(dataHi);
            this.eepromData.Add(dataLo);
        }

        public void AddFixedAddrValue(uint addr, byte value)
        {
            if (sealedInstance)
                throw new InvalidOperationException("The sealed EEPROM can not be added any information.");

            eepromFixedAddressDataAdd(addr, value);
        }

        /// <summary>
        /// Sealing is one-way. Both add methods throw from then on, and nothing here clears the
        /// flag.
        /// </summary>
        public void SealInstance()
        {
            sealedInstance = true;
        }
    }
}
