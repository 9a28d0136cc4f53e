/*
 * Builds an in-memory EEPROM image as a list of four-byte entries, plus a separate map of single
 * bytes at fixed addresses. Each RbswEeprom helper appends one entry: two command bytes that
 * select a global 1, global 2 or per-port register, then the 16-bit value with the high byte
 * first. AddPhyValue chains global 2 entries so that a PHY register is written through registers
 * 0x19 and 0x18.
 */
using System;
using System.Collections.Generic;

namespace Zalrator.ESWConfig
{
    [Serializable]
    abstract public class Eeprom
    {
        public byte this[int index]
        {
            get
            {
                return eepromData[index];
            }
        }

        public int Length
        {
            get
            {
                return eepromData.Count;
            }
        }

        public Pair<uint, byte>[] GetFixedAddressDataArray()
        {
            // Copies the map into pairs in the dictionary's enumeration order; the MoveNext before
            // the loop places the enumerator on the first entry, and with an empty map Current is
            // never read.
            Pair<uint, byte>[] Fixed = new Pair<uint, byte>[eepromFixedAddressData.Count];
            Dictionary<uint, byte>.Enumerator enumerator = eepromFixedAddressData.GetEnumerator();
            enumerator.MoveNext();
            for (int i = 0; i < eepromFixedAddressData.Count; ++i)
            {
                Fixed[i] = new Pair<uint, byte>(enumerator.Current.Key, enumerator.Current.Value);
                enumerator.MoveNext();
            }
            return Fixed;
        }

        protected void eepromFixedAddressDataAdd(uint key, byte value)
        {
            // Addresses up to and including 0x200 are accepted; Dictionary.Add also throws on a
            // key that is already present.
            if (key > 0x200)
            {
                throw new IndexOutOfRangeException("Key is out of range");
            }
            eepromFixedAddressData.Add(key, value);
        }

        protected void FixedAddressClear()
        {
            eepromFixedAddressData.Clear();
        }

        protected List<byte> eepromData = new List<byte>();
        private Dictionary<uint, byte> eepromFixedAddressData = new Dictionary<uint, byte>();       
    }

    abstract public class RbswEeprom : Eeprom
    {
        protected void reset()
        {
            eepromData.Clear();
            FixedAddressClear();
        }

        // { 1'b1, phy_addr[4:3] }, { phy_addr[2:0], reg_addr[4:0] }
        protected void AddPhyValue(byte physPortMask, byte register, byte valueHi, byte valueLo)
        {
            // An empty mask writes nothing, not even the data word.
            if (physPortMask != 0)
            {
                AddGlobal2Value(0x19, valueHi, valueLo);
            }
            else
            {
                return;
            }

            // For each set bit among the low seven, one command goes to register 0x18 after the
            // data word in 0x19; bit 2 with register 5 gives 0x94 and 0x45.
            for (byte i = 0; i < 7; ++i)
            {
                if (((physPortMask >> i) & 1) == 1)
                {
                    //{ 1'b1, 3‘b01,9'h014 } , { phy_addr[2:0], reg_addr[4:0] }
                    AddGlobal2Value(0x18, (byte)(0x94 | ((i >> 3) & 3)), (byte)((i << 5) | (register & 0x1f)));
                }
            }
        }

        protected void AddMacValue(byte physPortMask, byte register, byte valueHi, byte valueLo)
        {
            // The first byte carries bits 4 and 3 of physPortMask under flag 0x80, and the second
            // carries its bits 2 to 0 above the 5-bit register; 0x12 with register 1 gives 0x82
            // and 0x41.
            int capacity = eepromData.Count + 4;
            if (eepromData.Capacity < capacity)
                eepromData.Capacity = capacity;
            eepromData.Add((byte)(0x80 | (physPortMask >> 3)));
            eepromData.Add((byte)((physPortMask << 5) | (register & 0x1f)));
            eepromData.Add(valueHi);
            eepromData.Add(valueLo);
        }
        protected void AddGlobal1Value(byte register, byte valueHi, byte valueLo)
        {
            int capacity = eepromData.Count + 4;
            if (eepromData.Capacity < capacity)
                eepromData.Capacity = capacity;
            // 0x7f in the first byte plus 0xa0 in the second marks global 1; AddGlobal2Value
            // differs only by using 0xe0.
            eepromData.Add((byte)0x7f);
            eepromData.Add((byte)(0xa0 | (register & 0x1f)));
            eepromData.Add(valueHi);
            eepromData.Add(valueLo);
        }
        protected void AddGlobal2Value(byte register, byte valueHi, byte valueLo)
        {
            int capacity = eepromData.Count + 4;
            if (eepromData.Capacity < capacity)
                eepromData.Capacity = capacity;
            eepromData.Add((byte)0x7f);
            eepromData.Add((byte)(0xe0 | (register & 0x1f)));
            eepromData.Add(valueHi);
            eepromData.Add(valueLo);
        }
    }
}
