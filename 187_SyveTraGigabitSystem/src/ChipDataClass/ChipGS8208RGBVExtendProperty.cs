/*
 * Holds twelve 16-bit GS8208 registers in three groups of four (Red, Green, Blue, VRed) and
 * converts them to and from a 512-byte parameter block. Each group packs to 8 little-endian bytes
 * through its Get…GroupBytes method and is parsed back by From…GroupBytes. ToArray and FromArray
 * place the groups at register addresses 141, 234 and 113. The named settings at the end (gains,
 * bit level, PWM timings, advanced mode) are views onto bit ranges of those registers, so setting
 * one rewrites its shared register. SetChipRegisterDefaultValue fills the Red, Green and Blue
 * registers, and CopyTo and Clone carry all twelve.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// GS8208芯片的扩展属性
    /// </summary>
    [NeedReflectAttribute]
    public class ChipGS8208RGBVExtendProperty : ChipBaseExtendPropey,
        SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IFirstGroupRegistor,
        SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ISecondGroupRegistor,
        SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IThirdGroupRegistor
    {
        /// <summary>
        /// 每个寄存器数据组的长度
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 第一段寄存器扫描命令的基地址
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 33554432;//0x02000000;
        /// <summary>
        /// 寄存器值对外暴露
        /// </summary>
        public ushort RedFirstReg1 { get; set; }
        public ushort GreenFirstReg1 { get; set; }
        public ushort BlueFirstReg1 { get; set; }
        /// <summary>
        /// SetChipRegisterDefaultValue gives the VRed registers no value, so applying defaults
        /// leaves them, and the advanced-mode flag in VRedFirstReg3, as they were.
        /// </summary>
        public ushort VRedFirstReg1 { get; set; }
        /// <summary>
        /// The Reg2 group holds the double-edge flag in bit 0 of RedFirstReg2, and the bit level
        /// and adaptive-gray fields in BlueFirstReg2.
        /// </summary>
        public ushort RedFirstReg2 { get; set; }
        public ushort GreenFirstReg2 { get; set; }
        public ushort BlueFirstReg2 { get; set; }
        public ushort VRedFirstReg2 { get; set; }

        /// <summary>
        /// The Reg3 group holds the PWM timings in Red, Green and Blue, and the advanced-mode flag
        /// in bit 0 of VRedFirstReg3.
        /// </summary>
        public ushort RedFirstReg3 { get; set; }
        public ushort GreenFirstReg3 { get; set; }
        public ushort BlueFirstReg3 { get; set; }
        public ushort VRedFirstReg3 { get; set; }

        /// <summary>
        /// 是否使用新模块
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }
        /// <summary>
        /// 芯片库版本号
        /// </summary>
        public override Byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Only ChipType is set here. All twelve registers start at 0 until
        /// SetChipRegisterDefaultValue, a From… method or FromArray fills them.
        /// </summary>
        public ChipGS8208RGBVExtendProperty()
        {
            //作为判断依据
            ChipType = new ChipType(266);
        }

        #region 操作方法
        /// <summary>
        /// 将当前对象的值复制到指定对象中
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>true 成功, false 失败</returns>
        public override bool CopyTo(Object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipGS8208RGBVExtendProperty)) return false;
            ChipGS8208RGBVExtendProperty temp = (ChipGS8208RGBVExtendProperty)obj;
            // Only the twelve register properties are copied; ChipType and base-class state on the
            // target stay as they were. The is check also rejects null, and a wrong type returns
            // false without touching obj.
            temp.RedFirstReg1 = RedFirstReg1;
            temp.GreenFirstReg1 = GreenFirstReg1;
            temp.BlueFirstReg1 = BlueFirstReg1;
            temp.VRedFirstReg1 = VRedFirstReg1; 
            temp.RedFirstReg2 = RedFirstReg2;
            temp.GreenFirstReg2 = GreenFirstReg2;
            temp.BlueFirstReg2 = BlueFirstReg2;
            temp.VRedFirstReg2 = VRedFirstReg2; 
            temp.RedFirstReg3 = RedFirstReg3; 
            temp.GreenFirstReg3 = GreenFirstReg3;
            temp.BlueFirstReg3 = BlueFirstReg3;
            temp.VRedFirstReg3 = VRedFirstReg3;  
            return true;
        }

        /// <summary>
        /// 复制当前实例并返回其副本
        /// </summary>
        /// <returns>当前实例的副本</returns>
        public override Object Clone()
        {
            ChipGS8208RGBVExtendProperty temp = new ChipGS8208RGBVExtendProperty();
            // With this class's CopyTo the check always passes for a fresh instance, so null comes
            // back only if an override of CopyTo rejects it.
            if (CopyTo(temp))
                return temp;
            return null;
        }
        #endregion

        #region IFirstGroupRegistor 成员
        /// <summary>
        /// 获取第一个寄存器组的数据长寄
        /// </summary>
        /// <value>寄存器组的数据长寄</value>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 获取第一个寄存器组在缓冲区中的字节偏移量
        /// </summary>
        /// <value>寄存器组在缓冲区中的字节偏移量</value>
        public int FirstStartIndex
        {
            get
            {
                // FromArray and ToArray place the groups by the RegisterAddr properties (141, 234,
                // 113), not by these start indexes. The first start index is 0x02000000, while the
                // second and third are both 8.
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// 获取第一个寄存器组的数据在漏存器中的地址
        /// </summary>
        /// <value>寄存器组的数据在漏存器中的地址</value>
        public int FirstRegisterAddr
        {
            get { return 141; }
        }

        /// <summary>
        /// 以byte的形式返回REG0、REG1、REG2和REG3的值
        /// </summary>
        /// <returns>以byte形式表示的register的值</returns>
        public byte[] GetFirstGroupBytes()
        {
            // Each register is written low byte first. RedFirstReg1 = 0x1234 puts 0x34 at index 0
            // and 0x12 at index 1, and VRedFirstReg1 fills indexes 6 and 7.
            byte[] temp = new byte[8]
            {
                (byte)(RedFirstReg1), (byte)(RedFirstReg1 >> 8),
                (byte)(GreenFirstReg1), (byte)(GreenFirstReg1 >> 8),
                (byte)(BlueFirstReg1), (byte)(BlueFirstReg1 >> 8),
                (byte)(VRedFirstReg1), (byte)(VRedFirstReg1 >> 8)
            };
            return temp;
        }

        /// <summary>
        ///以byte的形式返回REG0、REG1、REG2和REG3的值
        /// </summary>
        /// <param name="data">byte[]形式的REG0、REG1、REG2和REG3的值</param>
        /// <returns>True 成功, False 失败</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // A null or shorter array returns false and leaves all four registers unchanged. A
            // longer one is accepted, and only its first 8 bytes are read.
            if (data == null || data.Length < RegistorDataLen) return false;
            // Bytes 0x34 and 0x12 rebuild 0x34 + (0x12 << 8) = 0x1234, the inverse of
            // GetFirstGroupBytes.
            RedFirstReg1 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg1 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg1 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg1 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 获取第一个寄存器组的数据信息
        /// </summary>
        /// <returns>寄存器组的数据信息</returns>
        public ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // No command info is given for this group, and the second and third groups likewise
            // return null.
            return null;
        }
        #endregion

        #region ISecondGroupRegistor 成员
        /// <summary>
        /// 获取寄存器组的数据长寄
        /// </summary>
        /// <value>寄存器组的数据长寄</value>
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 获取寄存器组在缓冲区中的字节偏移量
        /// </summary>
        /// <value>寄存器组在缓冲区中的字节偏移</value>
        public int SecondStartIndex
        {
            get
            {
                return RegistorDataLen;
            }
        }

        /// <summary>
        /// 获取寄存器组的数据在漏存器中的地址
        /// </summary>
        /// <value>寄存器组的数据在漏存器中的地址</value>
        public int SecondRegisterAddr
        {
            get { return 234; }
        }

        /// <summary>
        /// 以byte的形式返回REG0、REG1、REG2和REG3的值
        /// </summary>
        /// <returns>以byte形式表示的register的值</returns>
        public byte[] GetSecondGroupBytes()
        {
            // Same little-endian layout as the first group, taken from the four Reg2 registers.
            byte[] temp = new byte[8]
            {
               (byte)(RedFirstReg2), (byte)(RedFirstReg2 >> 8),
                (byte)(GreenFirstReg2), (byte)(GreenFirstReg2 >> 8),
                (byte)(BlueFirstReg2), (byte)(BlueFirstReg2 >> 8),
                (byte)(VRedFirstReg2), (byte)(VRedFirstReg2 >> 8)
            };
            return temp;
        }

        /// <summary>
        ///以byte的形式返回REG0、REG1、REG2和REG3的值
        /// </summary>
        /// <param name="data">byte[]形式的REG0、REG1、REG2和REG3的值</param>
        /// <returns>True 成功, False 失败</returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Same length rule as the first group: null or fewer than 8 bytes returns false with
            // nothing changed.
            if (data == null || data.Length < RegistorDataLen) return false;
            RedFirstReg2 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg2 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg2 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg2 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public ChipCommonData.RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }
        #endregion
        #region 第三组寄存器

        /// <summary>
        /// The third group's length and start index are the literal 8, the same values the second
        /// group gets from RegistorDataLen.
        /// </summary>
        public int ThirdDataLen
        {
            get { return 8; }
        }
        public int ThirdDataStartIndex
        {
            get { return 8; }
        }

        public int ThirdRegisterAddr
        {
            get { return 113; }
        }
        public byte[] GetThirdGroupBytes()
        {
            // After packing, index 6 (the low byte of VRedFirstReg3) is replaced by 1 or 0 from
            // IsAdvancedMode, which is bit 0 of that same byte. Bits 1 to 7 of that byte therefore
            // go out as 0, while index 7 keeps the high byte.
            byte[] buffer = new byte[8]
            {
                (byte)(RedFirstReg3), (byte)(RedFirstReg3 >> 8),
                (byte)(GreenFirstReg3), (byte)(GreenFirstReg3 >> 8),
                (byte)(BlueFirstReg3), (byte)(BlueFirstReg3 >> 8),
                (byte)(VRedFirstReg3), (byte)(VRedFirstReg3 >> 8),
            };
            //buffer[6]写入高级模式标志
            buffer[6] = (byte)(IsAdvancedMode ? 1 : 0);
            return buffer;
        }

        /// <summary>
        /// Red, Green and Blue are restored here, and VRedFirstReg3 with the advanced-mode flag when
        /// 8 bytes are given. Because only null is checked, an array shorter than 6 bytes
        /// throws IndexOutOfRangeException.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null) return false;
            RedFirstReg3 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg3 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg3 = (ushort)(data[4] + (data[5] << 8));
            // FromArray always passes an 8-byte copy, so on that path VRedFirstReg3 is always
            // replaced, advanced-mode flag included.
            if (data.Length >= RegistorDataLen)
                VRedFirstReg3 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public ChipCommonData.RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }
        #endregion

        #region 格式转换
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The block must hold at least 512 bytes. Three 8-byte windows at 141..148, 234..241
            // and 113..120 feed the first, second and third groups. The windows never overlap and
            // all lie below 512, and an 8-byte buffer cannot make a From… call fail, so their
            // results are ignored. scanProperty is neither read nor replaced.
            if (data == null || data.Length < 512) return false;
            byte[] redbuffer = new byte[8];
            Array.Copy(data, FirstRegisterAddr, redbuffer, 0, 8);
            FromFirstGroupBytes(redbuffer);
            byte[] greenbuffer = new byte[8];
            Array.Copy(data, SecondRegisterAddr, greenbuffer, 0, 8);
            FromSecondGroupBytes(greenbuffer);
            byte[] bluebuffer = new byte[8];
            Array.Copy(data, ThirdRegisterAddr, bluebuffer, 0, 8);
            FromThirdGroupBytes(bluebuffer);
            return true;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Writes into the caller's array in place and rejects anything under 512 bytes before
            // writing. Only byte 35 and the three 8-byte windows change; every other byte keeps
            // what the caller put there.
            if (data == null || data.Length < 512) return false;
            // 0x0f is 15, the value ChipGS8208Info.DriverFunction reports.
            data[35] = 0x0f;
            byte[] redBuf = GetFirstGroupBytes();
            if (redBuf != null && redBuf.Length != 0)
            {
                Array.Copy(redBuf, 0, data, FirstRegisterAddr, redBuf.Length);
            }
            byte[] greenBuf = GetSecondGroupBytes();
            if (greenBuf != null && greenBuf.Length != 0)
            {
                Array.Copy(greenBuf, 0, data, SecondRegisterAddr, greenBuf.Length);
            }
            // The third group goes through GetThirdGroupBytes, so byte 119 (113 + 6) carries the
            // advanced-mode flag.
            byte[] blueBuf = GetThirdGroupBytes();
            if (blueBuf != null && blueBuf.Length != 0)
            {
                Array.Copy(blueBuf, 0, data, ThirdRegisterAddr, blueBuf.Length);
            }
            return true;
        }
        #endregion

        #region 芯片寄存器默认值设置
        /// <summary>
        /// 设置芯片默认值(以控制卡自动分配的IC为例,如用户需要单独设计IC, 复制此函数稍作修改即可)
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Traced through the bit fields, these defaults read as: CommonGain 1, each colour
            // gain 1, IsOpenDoubleChannel false, BitLevel 5 (stored 4 plus one), OpenGain false,
            // GS8208_T1L 104, GS8208_T0L 52 and GS8208_T 156.
            RedFirstReg1 = 0x0001;
            GreenFirstReg1 = 0x0001;
            BlueFirstReg1 = 0x0001;

            RedFirstReg2 = 0x0000;
            GreenFirstReg2 = 0x0000;
            BlueFirstReg2 = 0x0004;

            RedFirstReg3 = 0x0068;
            GreenFirstReg3 = 0x0034;
            BlueFirstReg3 = 0x009c;
        }
        #endregion

        #region 芯片属性设置
        /// <summary>
        /// 高级模式启用
        /// </summary>
        public bool IsAdvancedMode
        {
            // Reads bit 0 of VRedFirstReg3, and the setter changes only that bit.
            // GetThirdGroupBytes writes the same flag into byte 6 of the third group.
            get
            {
                return UShortOperation.GetBitsValue(VRedFirstReg3, 0, 0) > 0 ? true : false;
            }
            set
            {
                VRedFirstReg3 = UShortOperation.SetBitsValue(VRedFirstReg3, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// red灰度控制(高级模式)
        /// </summary>
        public UInt16 RedGian
        {
            // The range 15..0 spans the whole register, so RedGian equals RedFirstReg1, and
            // setting it also overwrites the bits 1..0 that CommonGain uses. GreenGian and
            // BlueGian work the same way on their Reg1 registers.
            get
            {
                int v1 = UShortOperation.GetBitsValue(RedFirstReg1, 15, 0);
                return (UInt16)v1;
            }
            set
            {
                RedFirstReg1 = UShortOperation.SetBitsValue(RedFirstReg1, 15, 0, value);
            }
        }

        /// <summary>
        /// green灰度控制(高级模式)
        /// </summary>
        public UInt16 GreenGian
        {
            get
            {
                int v1 = UShortOperation.GetBitsValue(GreenFirstReg1, 15, 0);
                return (UInt16)v1;
            }
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 15, 0, value);
            }
        }

        /// <summary>
        /// blue灰度控制(高级模式)
        /// </summary>
        public UInt16 BlueGian
        {
            get
            {
                int v1 = UShortOperation.GetBitsValue(BlueFirstReg1, 15, 0);
                return (UInt16)v1;
            }
            set
            {
                BlueFirstReg1 = UShortOperation.SetBitsValue(BlueFirstReg1, 15, 0, value);
            }
        }
        /// <summary>
        /// 0010 高灰度级数控制
        /// </summary>
        public UInt16 BitLevel
        {
            // Stored as the value minus one in bits 3..0 of BlueFirstReg2 and read back plus one,
            // so stored values 0..15 show as 1..16. Setting 14 stores 13.
            get
            {
                int v1 = UShortOperation.GetBitsValue(BlueFirstReg2, 3, 0) + 1;
                return (UInt16)v1;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 3, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 灰度自适应， 0 不启用，1 启用
        /// </summary>
        public bool OpenGain
        {
            // Bit 8 of BlueFirstReg2, so it shares that register with BitLevel's bits 3..0 without
            // overlapping them.
            get
            {
                return UShortOperation.GetBitsValue(BlueFirstReg2, 8, 8) > 0 ? true : false;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 8, 8, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否开启双边沿功能
        /// SseDouble为TRUE,GCLK以下降沿穿透 否则 GCLK以上升沿穿透
        /// </summary>
        public bool IsOpenDoubleChannel
        {
            // Bit 0 of RedFirstReg2; no other property here uses RedFirstReg2.
            get
            {
                return UShortOperation.GetBitsValue(RedFirstReg2, 0, 0) > 0 ? true : false;
            }
            set
            {
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// [PWM控制]
        /// T1L 时间
        /// </summary>
        public UInt16 GS8208_T1L
        {
            // Bits 11..0 allow 0..4095, and bits 15..12 of RedFirstReg3 are kept. The default
            // 0x0068 reads as 104.
            get
            {
                return UShortOperation.GetBitsValue(RedFirstReg3, 11, 0);
            }
            set
            {
                RedFirstReg3 = UShortOperation.SetBitsValue(RedFirstReg3, 11, 0, value);
            }
        }
        /// <summary>
        /// [PWM控制]
        /// T0L 时间
        /// </summary>
        public UInt16 GS8208_T0L
        {
            // Same 12-bit field, taken from GreenFirstReg3. The default 0x0034 reads as 52.
            get
            {
                return UShortOperation.GetBitsValue(GreenFirstReg3, 11, 0);
            }
            set
            {
                GreenFirstReg3 = UShortOperation.SetBitsValue(GreenFirstReg3, 11, 0, value);
            }
        }

        /// <summary>
        /// [PWM控制]
        /// T 时间
        /// </summary>
        public UInt16 GS8208_T
        {
            // Only bits 8..0, so 0..511. The default 0x009c reads as 156.
            get
            {
                return UShortOperation.GetBitsValue(BlueFirstReg3, 8, 0);
            }
            set
            {
                BlueFirstReg3 = UShortOperation.SetBitsValue(BlueFirstReg3, 8, 0, value);
            }
        }

        /// <summary>
        /// [PWM控制]
        /// 公共电流增益寄存器
        /// </summary>
        public int CommonGain
        {
            // The getter reads bits 1..0 of RedFirstReg1 only, while the setter writes the same
            // two bits into all three Reg1 registers. Setting 2 puts binary 10 in each and keeps
            // their upper bits. If a colour gain later changes one register's low bits, the getter
            // still reports Red's.
            get
            {
                int v1 = UShortOperation.GetBitsValue(RedFirstReg1, 1, 0);
                return (UInt16)v1;
            }
            set
            {
                RedFirstReg1 = UShortOperation.SetBitsValue(RedFirstReg1, 1, 0, (ushort)value);

                BlueFirstReg1 = UShortOperation.SetBitsValue(BlueFirstReg1, 1, 0, (ushort)value);
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 1, 0, (ushort)value);
            }
        }
        #endregion
    }
}
