/*
 * Packs a list of RGB register groups into 8-byte frames, one per register. GetValue joins Red,
 * Green and Blue into one 48-bit value. GetSendDataBytes splits that value into three
 * little-endian 16-bit words. It puts the register address in bits 8 to 11 of the first word and a
 * 4-bit XOR checksum in that word's top nibble.
 */
using System;
using System.Collections.Generic;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.Program;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard.Mode;

namespace Nova.DMLayer.Object.RegValue
{
    public class ChipRegisterOperate
    {
        /// <summary>
        /// Returns null for a null or empty list. The address passed down is the list index, and
        /// only its low 4 bits reach the frame: index 17 is sent as address 1.
        /// </summary>
        public static byte[] ChipRegValuesToBytes(List<RegValueGroup> _registerList) 
        {
            byte[] _data = null;
            if (_registerList != null && _registerList.Count > 0)
            {
                _data = new byte[_registerList.Count * 8];
                for (int i = 0; i < _registerList.Count; i++)
                {
                    byte[] buf = GetSendDataBytes(i,GetValue(_registerList[i]));
                    Array.Copy(buf, 0, _data, i * 8, buf.Length);
                }
            }
            return _data;
        }

        /// <summary> 
        /// 获取将要写入灯板的数据
        /// </summary>
        /// <param name="regAddr"></param>
        /// <param name="regData"></param>
        /// <returns></returns>
        private static byte[] GetSendDataBytes(int regAddr, ulong regData)
        {
            ushort addrAndLow4Bit;
            byte[] sendData = new byte[8];

            // Only Red's low byte survives in the first word. Example: Red 0x1234 with address 2
            // becomes 0x1034, then 0x1234, then 0x0234, giving bytes 0x34 and 0x02.
            addrAndLow4Bit = (ushort)(regData >> 32);
            addrAndLow4Bit &= 0xf0ff;
            addrAndLow4Bit |= (ushort)(regAddr << 8);
            addrAndLow4Bit &= 0x0FFF;
            sendData[0] = (byte)(addrAndLow4Bit & 0x00ff);
            sendData[1] = (byte)((addrAndLow4Bit & 0xff00) >> 8);

            addrAndLow4Bit = (ushort)(regData >> 16);
            sendData[2] = (byte)(addrAndLow4Bit);
            sendData[3] = (byte)((addrAndLow4Bit & 0xff00) >> 8);

            addrAndLow4Bit = (ushort)(regData & 0xffff);
            sendData[4] = (byte)(addrAndLow4Bit);
            sendData[5] = (byte)((addrAndLow4Bit & 0xff00) >> 8);
            // The checksum is taken while byte 1's top nibble is still zero and bytes 6 and 7 are
            // zero. It is then stored in that nibble.
            byte value = CaculatrCheckSum(sendData);
            sendData[1] = (byte)((sendData[1] & 0xf) | (value << 4));

            return sendData;
        }


        /// <summary>
        /// 校验和
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <returns>校验和数据</returns>
        public static byte CaculatrCheckSum(byte[] data)
        {
            byte check = 0x00;

            if (data == null)
                return check;

            for (int i = 0; i < data.Length; i++)
                check = (byte)(check ^ (data[i] & 0x0f) ^ ((data[i] & 0xf0) >> 4));

            return check;
        }

        /// <summary>
        /// 返回RegValueGroup组合后的寄存器值
        /// </summary>
        /// <param name="reg"></param>
        /// <returns></returns>
        public static ulong GetValue(RegValueGroup reg)
        {
            // Green and Blue are added rather than masked, so a value wider than 16 bits spills
            // into the field above it.
            ulong _data = ( ((ulong)reg.Red << 32) + ((ulong)reg.Green << 16) + reg.Blue);
            
            return _data;
        }
    }
}
