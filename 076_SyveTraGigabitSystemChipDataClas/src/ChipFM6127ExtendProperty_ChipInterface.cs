/*
 * Holds the four register groups as red, green, blue and VRed 16-bit words with their default
 * values. Each group converts to and from a byte array with every word stored low byte first, red
 * at offset 0 through VRed at offset 6. Each group also reports a length and a register address,
 * which ToArray and FromArray use as the group's byte offset in the parameter table. The
 * conversions are not all symmetric: the second group's byte 6 carries the mode flag, the third
 * group's reader mirrors red into VRed, and the fourth group's writer emits six bytes built from
 * first-group words. The four cmd-info getters throw NotImplementedException.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipFM6127ExtendProperty
    {
        #region 第一组寄存器，发送二进制数据
        /// <summary>
        /// Eight bytes per group, holding four 16-bit words: one each for red, green, blue and
        /// VRed.
        /// </summary>
        private const int RegistorDataLen = 8;
        #region 第一组寄存器
        /// <summary>
        /// Through the view properties, 0xFFC2 decodes to shadow level 15, inflexion 4, gain 45,
        /// and bit 15 set for FirstLineDarker.
        /// </summary>
        public ushort RedRegValueConfigFirst { get; set; } = 0xFFC2;
        public ushort GreenRegValueConfigFirst { get; set; } = 0xFFC2;
        public ushort BlueRegValueConfigFirst { get; set; } = 0xFFC2;
        public ushort VRedRegValueConfigFirst { get; set; } = 0xFFC2;
        [System.Xml.Serialization.XmlIgnore]
        public int FirstDataLen => RegistorDataLen;

        [System.Xml.Serialization.XmlIgnore]
        public int FirstStartIndex => 33554432;

        /// <summary>
        /// ToArray writes this group at bytes 141..148 of the parameter table.
        /// GetCurrentGainSendCmds repeats 141 as a literal low address.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int FirstRegisterAddr => 141;

        /// <summary>
        /// 从字节数组中读取寄存器第一组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // At least eight bytes are needed and extra bytes are ignored. On failure the words
            // keep their old values.
            if (data == null || data.Length < 8)
            {
                return false;
            }
            else
            {
                // Little-endian: bytes 0xC2, 0xFF become 0xFFC2.
                RedRegValueConfigFirst = (ushort)(data[0] + (data[1] << 8));
                GreenRegValueConfigFirst = (ushort)(data[2] + (data[3] << 8));
                BlueRegValueConfigFirst = (ushort)(data[4] + (data[5] << 8));
                VRedRegValueConfigFirst = (ushort)(data[6] + (data[7] << 8));
                return true;
            }
        }


        /// <summary>
        /// 将寄存器第一组数据转换为字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // This is the exact inverse of FromFirstGroupBytes, so a round trip returns the same
            // words.
            byte[] allByte = new byte[RegistorDataLen]
            {
                (byte)(RedRegValueConfigFirst),
                (byte)(RedRegValueConfigFirst >> 8),
                (byte)GreenRegValueConfigFirst,
                (byte)(GreenRegValueConfigFirst >> 8),
                (byte)(BlueRegValueConfigFirst),
                (byte)(BlueRegValueConfigFirst >> 8),
                (byte)VRedRegValueConfigFirst,
                (byte)(VRedRegValueConfigFirst >> 8)
            };
            return allByte;
        }

        /// <summary>
        /// Throws NotImplementedException whenever it is called.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new System.NotImplementedException();
        }
        #endregion 第一组寄存器
        #endregion 第一组寄存器，发送二进制数据

        #region 第二组寄存器，发送二进制数据
        #region 第二组寄存器
        /// <summary>
        /// Only bits 12..11 differ between these defaults.
        /// </summary>
        public ushort RedRegValueConfigSecond { get; set; } = 0x7862;
        public ushort GreenRegValueConfigSecond { get; set; } = 0x7062;
        public ushort BlueRegValueConfigSecond { get; set; } = 0x6862;
        public ushort VRedRegValueConfigSecond { get; set; } = 0x7862;
        [System.Xml.Serialization.XmlIgnore]
        public int SecondDataLen => RegistorDataLen;

        [System.Xml.Serialization.XmlIgnore]
        public int SecondStartIndex => 8;

        /// <summary>
        /// The group occupies bytes 234..241 of the parameter table, so table byte 240 is byte 6 of
        /// this group, the low byte of the VRed word.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int SecondRegisterAddr => 234;

        /// <summary>
        /// 将寄存器第二组数据转换为字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            byte[] allByte = new byte[RegistorDataLen]
            {
                (byte)(RedRegValueConfigSecond),
                (byte)(RedRegValueConfigSecond >> 8),
                (byte)GreenRegValueConfigSecond,
                (byte)(GreenRegValueConfigSecond >> 8),
                (byte)(BlueRegValueConfigSecond),
                (byte)(BlueRegValueConfigSecond >> 8),
                (byte)VRedRegValueConfigSecond,
                (byte)(VRedRegValueConfigSecond >> 8)
            };
            // This replaces the VRed word's low byte with the mode flag (1 or 0), so that byte of
            // VRedRegValueConfigSecond is never sent. When the bytes are read back,
            // FromSecondGroupBytes puts the flag into the low byte of VRedRegValueConfigSecond.
            allByte[6] = (byte)(IsAdvancedMode ? 1 : 0);
            return allByte;
        }

        /// <summary>
        /// 从字节数组中读取寄存器第二组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 8)
            {
                return false;
            }
            else
            {
                RedRegValueConfigSecond = (ushort)(data[0] + (data[1] << 8));
                GreenRegValueConfigSecond = (ushort)(data[2] + (data[3] << 8));
                BlueRegValueConfigSecond = (ushort)(data[4] + (data[5] << 8));
                VRedRegValueConfigSecond = (ushort)(data[6] + (data[7] << 8));
                return true;
            }
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new System.NotImplementedException();
        }
        #endregion 第二组寄存器
        #endregion 第二组寄存器，发送二进制数据

        #region 第三组寄存器，发送二进制数据
        #region 第三组寄存器
        /// <summary>
        /// 0x0F01 reads as ScanType 16 with OpenTestEnable off.
        /// </summary>
        public ushort RedRegValueConfigThird { get; set; } = 0x0F01;
        public ushort GreenRegValueConfigThird { get; set; } = 0x0F01;
        public ushort BlueRegValueConfigThird { get; set; } = 0x0F01;
        public ushort VRedRegValueConfigThird { get; set; } = 0x0F01;
        [System.Xml.Serialization.XmlIgnore]
        public int ThirdDataLen => RegistorDataLen;

        [System.Xml.Serialization.XmlIgnore]
        public int ThirdDataStartIndex => 8;

        /// <summary>
        /// Written at bytes 113..120 of the parameter table.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ThirdRegisterAddr => 113;

        /// <summary>
        /// 将寄存器第三组数据转换为字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            byte[] allByte = new byte[RegistorDataLen]
            {
                (byte)(RedRegValueConfigThird),
                (byte)(RedRegValueConfigThird >> 8),
                (byte)GreenRegValueConfigThird,
                (byte)(GreenRegValueConfigThird >> 8),
                (byte)(BlueRegValueConfigThird),
                (byte)(BlueRegValueConfigThird >> 8),
                (byte)VRedRegValueConfigThird,
                (byte)(VRedRegValueConfigThird >> 8)
            };
            return allByte;
        }

        /// <summary>
        /// 从字节数组中读取寄存器第三组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            // Only null is rejected. Bytes 0..5 are read, so an array shorter than six bytes
            // throws IndexOutOfRangeException instead of returning false.
            if (data == null)
            {
                return false;
            }
            else
            {
                RedRegValueConfigThird = (ushort)(data[0] + (data[1] << 8));
                GreenRegValueConfigThird = (ushort)(data[2] + (data[3] << 8));
                BlueRegValueConfigThird = (ushort)(data[4] + (data[5] << 8));
                // The VRed third word mirrors red, and bytes 6..7 of the input are not read.
                VRedRegValueConfigThird = RedRegValueConfigThird;
                return true;
            }
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new System.NotImplementedException();
        }
        #endregion 第三组寄存器
        #endregion 第三组寄存器，发送二进制数据

        #region 第四组寄存器，发送二进制数据
        #region 第四组寄存器
        /// <summary>
        /// 0xFFC2 gives ErrRedGain 45, the same value RedGain reads from the first-group default.
        /// </summary>
        public ushort RedRegValueConfigFourth { get; set; } = 0xFFC2;
        public ushort GreenRegValueConfigFourth { get; set; } = 0xFFC2;
        public ushort BlueRegValueConfigFourth { get; set; } = 0xFFC2;
        public ushort VRedRegValueConfigFourth { get; set; } = 0xFFC2;

        [System.Xml.Serialization.XmlIgnore]
        public int FourthDataLen => RegistorDataLen;

        [System.Xml.Serialization.XmlIgnore]
        public int FourthStartIndex => 8;

        /// <summary>
        /// The six bytes go to positions 245..250 of the parameter table.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int FourthRegisterAddr => 245;

        /// <summary>
        /// 将寄存器第四组数据转换为字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetFourthGroupBytes()
        {
            // The output words start from the first-group words, not the fourth. Only bits 10..7
            // and 3..2 are replaced with the fourth-group Err gains, so every other bit comes from
            // the first group. With all defaults, both sources hold 0xFFC2 and the output equals
            // it.
            ushort value_red = RedRegValueConfigFirst;
            ushort value_green = GreenRegValueConfigFirst;
            ushort value_blue = BlueRegValueConfigFirst;
            value_red = UShortOperation.SetBitsValue(value_red, 10,
                  7, (ushort)(((ErrRedGain + 15) & 0x3C) >> 2));
            value_red = UShortOperation.SetBitsValue(value_red, 3,
                2, (ushort)((ErrRedGain + 15) & 0x03));

            value_green = UShortOperation.SetBitsValue(value_green, 10,
                  7, (ushort)(((ErrGreenGain + 15) & 0x3C) >> 2));
            value_green = UShortOperation.SetBitsValue(value_green, 3,
                2, (ushort)((ErrGreenGain + 15) & 0x03));

            value_blue = UShortOperation.SetBitsValue(value_blue, 10,
             7, (ushort)(((ErrBlueGain + 15) & 0x3C) >> 2));
            value_blue = UShortOperation.SetBitsValue(value_blue, 3,
                2, (ushort)((ErrBlueGain + 15) & 0x03));

            // Six bytes hold red, green and blue only; there is no VRed word.
            byte[] allByte = new byte[RegistorDataLen - 2]
            {
                (byte)(value_red),
                (byte)(value_red >> 8),
                (byte)value_green,
                (byte)(value_green >> 8),
                (byte)(value_blue),
                (byte)(value_blue >> 8),
            };

            return allByte;
        }

        /// <summary>
        /// 从字节数组中读取寄存器第四组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFourthGroupBytes(byte[] data)
        {
            // Eight bytes are required although only six are read, and the VRed fourth word is
            // never set here.
            if (data == null || data.Length < 8)
            {
                return false;
            }
            else
            {
                RedRegValueConfigFourth = (ushort)(data[0] + (data[1] << 8));
                GreenRegValueConfigFourth = (ushort)(data[2] + (data[3] << 8));
                BlueRegValueConfigFourth = (ushort)(data[4] + (data[5] << 8));
                return true;
            }
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new System.NotImplementedException();
        }
        #endregion 第四组寄存器
        #endregion 第四组寄存器，发送二进制数据
    }
}
