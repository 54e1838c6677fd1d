/*
 * Packs a list of correction-chip RGB register groups into a byte frame of 8 bytes per group.
 * GetValue merges a group's Red, Green and Blue into one ulong, GetSendDataBytes lays that value
 * out with the group's list index as register address, and CaculatrCheckSum folds the bytes into a
 * 4-bit check stored in the second byte.
 */
using System.Collections.Generic;
namespace Nova.DMLayer.Object.RegValue
{
    public class ChipRegisterOperate
    {
        /// <summary>
        /// 将修正芯片RGB值转换成byte[]。
        /// </summary>
        /// <param name="_registerList">修正芯片寄存器组。</param>
        /// <returns>修正芯片寄存器字节表达值。</returns>
        public static byte[] ChipRegValuesToBytes(List<RegValueGroup> _registerList)
        {
            byte[] tab = null;
            if (_registerList != null && _registerList.Count > 0)
            {
                // Null or empty input returns null; otherwise the buffer holds exactly one 8-byte
                // slot per group, so 3 groups give 24 bytes.
                tab = new byte[_registerList.Count * 8];
                for (int i = 0; i < _registerList.Count; i++)
                {
                    // The list index i is passed as the register address, so the order of the
                    // groups in the list decides which register each one targets.
                    byte[] _tabTemp = GetSendDataBytes(i, GetValue(_registerList[i]));
                    System.Array.Copy(_tabTemp, 0, tab, i * 8, _tabTemp.Length);
                }
            }
            return tab;
        }

        /// <summary>
        /// Worked case: regAddr 2, Red 0x15, Green and Blue 0 gives 15 62 00 00 00 00 00 00, where
        /// the 6 is the checksum 1^5^0^2. For 16-bit Green and Blue, bytes 2-3 and 4-5 hold them
        /// little-endian, and bytes 6-7 stay zero.
        /// </summary>
        private static byte[] GetSendDataBytes(int regAddr, ulong regData)
        {
            byte[] arData = new byte[8];
            ushort data = (ushort)(regData >> 32);
            // Bits 8-11 are replaced by the address and the next mask clears bits 12-15, so only
            // Red's low byte survives and only the address's low 4 bits are kept; for example,
            // address 17 is encoded as 1.
            data = (ushort)((data & 0xF0FF) | (regAddr << 8));
            data = (ushort)(data & 0x0FFF);
            arData[0] = (byte)(data);
            arData[1] = (byte)(data >> 8);
            data = (ushort)(regData >> 16);
            arData[2] = (byte)(data);
            arData[3] = (byte)(data >> 8);
            data = (ushort)(regData);
            arData[4] = (byte)(data);
            arData[5] = (byte)(data >> 8);
            // The checksum is taken while byte 1's high nibble is still zero and is then stored in
            // that nibble, so the XOR of all nibbles of the finished frame comes out 0.
            byte checksum = CaculatrCheckSum(arData);
            arData[1] = (byte)((arData[1] & 0x0F) | checksum << 4);
            return arData;
        }

        /// <summary>
        /// 计算CheckSum。
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>checksum</returns>
        public static byte CaculatrCheckSum(byte[] data)
        {
            // Null input gives 0; otherwise the result is the XOR of the low and high nibble of
            // every byte, which keeps it within 0 to 15.
            byte checksum = 0x00;
            if (data == null)
            {
                return checksum;
            }
            for (int i = 0; i < data.Length; i++)
            {
                checksum = (byte)(checksum ^ (data[i] & 0x0F) ^ ((data[i] & 0xF0) >> 4));
            }
            return checksum;
        }

        /// <summary>
        /// RGB转LONG型。
        /// </summary>
        /// <param name="reg"></param>
        /// <returns></returns>
        public static ulong GetValue(RegValueGroup reg)
        {
            // Red lands at bit 32, Green at bit 16 and Blue at bit 0, and the parts are added, so
            // Red 1, Green 2, Blue 3 give 0x0000000100020003.
            ulong value = (((ulong)reg.Red) << 32) + (((ulong)reg.Green) << 16) + (ulong)reg.Blue;
            return value;
        }
    }
}
