/*
 * Holds the HB200B chip's extra register settings as sixteen 16-bit values in four groups (Red,
 * Green, Blue, VRed) and moves them to and from a 512-byte scanner parameter block. Each group
 * serializes to 8 little-endian bytes. ToArray writes groups one to three at offsets 141, 234 and
 * 113 plus byte 0X23, and FromArray reads those three back. The fourth group has its own address
 * and byte methods, but neither array method uses them. Named properties such as HB200B_T1H edit
 * bit fields inside the raw registers through UShortOperation, so both are views of the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片扩展属性
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipHB200BRGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor
    {
        /// <summary>
        /// Only the chip type is set here; every register stays 0 until it is assigned, filled by
        /// FromArray, or set by SetChipRegisterDefaultValue.
        /// </summary>
        public ChipHB200BRGBVExtendProperty()
        {
            ChipType = Common.ChipType.Chip_HB200B;
        }

        #region 注册表数据
        /// <summary>
        /// Byte length of each register group: four ushort registers at two bytes each.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 33554432;
        /// <summary>
        /// [0] : 0X0000  红色XX值  将GCLK分为XX+1份
        /// [1] : 0X0000  绿色XX值  将GCLK分为XX+1份
        /// [2] : 0X0000  蓝色XX值  将GCLK分为XX+1份
        /// [3] : 0X0000  暂定,采用默认值
        /// </summary>
        public ushort RedFirstReg1 { get; set; }
        /// <summary>
        /// [0] : 0X0000  红色XX值  将GCLK分为XX+1份
        /// [1] : 0X0000  绿色XX值  将GCLK分为XX+1份
        /// [2] : 0X0000  蓝色XX值  将GCLK分为XX+1份
        /// [3] : 0X0000  暂定,采用默认值
        /// </summary>
        public ushort GreenFirstReg1 { get; set; }
        /// <summary>
        /// [0] : 0X0000  红色XX值  将GCLK分为XX+1份
        /// [1] : 0X0000  绿色XX值  将GCLK分为XX+1份
        /// [2] : 0X0000  蓝色XX值  将GCLK分为XX+1份
        /// [3] : 0X0000  暂定,采用默认值
        /// </summary>
        public ushort BlueFirstReg1 { get; set; }
        /// <summary>
        /// [0] : 0X0000  红色XX值  将GCLK分为XX+1份
        /// [1] : 0X0000  绿色XX值  将GCLK分为XX+1份
        /// [2] : 0X0000  蓝色XX值  将GCLK分为XX+1份
        /// [3] : 0X0000  暂定,采用默认值
        /// </summary>
        public ushort VRedFirstReg1 { get; set; }

        /// <summary>
        /// [0]  :  Bit[2:0] : 将LCD_DCLK分为6.5(0)/9.5(1)/12.5(2)/13.5(3)/15.5(4)/16.5(5)/18.5(6)/19.5(7)份.
        /// </summary>
        public ushort RedFirstReg2 { get; set; }
        /// <summary>
        /// [0]  :  Bit[2:0] : 将LCD_DCLK分为6.5(0)/9.5(1)/12.5(2)/13.5(3)/15.5(4)/16.5(5)/18.5(6)/19.5(7)份.
        /// </summary>
        public ushort GreenFirstReg2 { get; set; }
        /// <summary>
        /// [0]  :  Bit[2:0] : 将LCD_DCLK分为6.5(0)/9.5(1)/12.5(2)/13.5(3)/15.5(4)/16.5(5)/18.5(6)/19.5(7)份.
        /// </summary>
        public ushort BlueFirstReg2 { get; set; }
        /// <summary>
        /// [0]  :  Bit[2:0] : 将LCD_DCLK分为6.5(0)/9.5(1)/12.5(2)/13.5(3)/15.5(4)/16.5(5)/18.5(6)/19.5(7)份.
        /// </summary>
        public ushort VRedFirstReg2 { get; set; }

        /// <summary>
        /// [0]  :  Bit10~0  :  HB200B配置为1X时，T1H的值，单位8CLK, 不包括preCharge时间， 实际配置要小于时码时长.
        /// </summary>
        public ushort RedFirstReg3 { get; set; }
        /// <summary>
        /// [0]  :  Bit10~0  :  HB200B配置为1X时，T0H的值，单位8CLK,不包括Precharge时间 ，实际配置要小于时码时长.
        /// </summary>
        public ushort GreenFirstReg3 { get; set; }
        /// <summary>
        /// [0]  :  Bit7~0  :  HB200B配置为1X时，T值，单位8CLK,包括Precharge时间,实际配置要大于等于时码时间.
        /// </summary>
        public ushort BlueFirstReg3 { get; set; }
        /// <summary>
        /// [0]  :  Bit7~0  :  HB200B配置为1X时，T值，单位8CLK.   
        /// </summary>
        public ushort VRedFirstReg3 { get; set; }

        /// <summary>
        /// [0]  : Bit3~0 : 5.E3A3 HB200B Control[3:0]， bit2:1 配置1.1X模式， 其他位不用配置，配置其他值，无任何作用
        /// </summary>
        public ushort RedFirstReg4 { get; set; }
        /// <summary>
        /// [0]  : Bit7: 1开灯检查使能， 0为关闭， 默认开启.
        /// </summary>
        public ushort GreenFirstReg4 { get; set; }
        /// <summary>
        /// [0]  : Bit2~0 ： 开灯检测次数，默认5.
        /// </summary>
        public ushort BlueFirstReg4 { get; set; }
        /// <summary>
        /// Fourth-group register that has no named property; it is carried only by CopyTo and the
        /// fourth-group byte methods.
        /// </summary>
        public ushort VRedFirstReg4 { get; set; }

        #endregion
        //ChipHB200B支持五组亮色度配置数据，与RGB的格式不一样，不再使用
        public override bool IsUseNewModule { get { return true; } }
        //HB200B不分库版本
        public override byte ChipLibVersion { get { return 0x00; } }

        /// <summary>
        /// Copies all sixteen raw registers into obj. It returns false and changes nothing when obj
        /// is null or of another type. The named bit-field properties need no copying because they
        /// live inside these registers.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipHB200BRGBVExtendProperty))
            {
                return false;
            }
            ChipHB200BRGBVExtendProperty c = (ChipHB200BRGBVExtendProperty)obj;
            c.RedFirstReg1 = RedFirstReg1;
            c.GreenFirstReg1 = GreenFirstReg1;
            c.BlueFirstReg1 = BlueFirstReg1;
            c.VRedFirstReg1 = VRedFirstReg1;

            c.RedFirstReg2 = RedFirstReg2;
            c.GreenFirstReg2 = GreenFirstReg2;
            c.BlueFirstReg2 = BlueFirstReg2;
            c.VRedFirstReg2 = VRedFirstReg2;

            c.RedFirstReg3 = RedFirstReg3;
            c.GreenFirstReg3 = GreenFirstReg3;
            c.BlueFirstReg3 = BlueFirstReg3;
            c.VRedFirstReg3 = VRedFirstReg3;

            c.RedFirstReg4 = RedFirstReg4;
            c.GreenFirstReg4 = GreenFirstReg4;
            c.BlueFirstReg4 = BlueFirstReg4;
            c.VRedFirstReg4 = VRedFirstReg4;

            return true;
        }

        /// <summary>
        /// Returns a separate instance holding the same sixteen register values, or null if CopyTo
        /// reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipHB200BRGBVExtendProperty c = new ChipHB200BRGBVExtendProperty();
            if (CopyTo(c))
            {
                return c;
            }
            return null;
        }


        /// <summary>
        /// Needs at least 512 bytes; otherwise it returns false and leaves every register
        /// unchanged. It cuts 8 bytes at each of the first three group addresses and decodes them,
        /// while the fourth group and scanProperty are left as they were.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }
            byte[] tmpByte1 = new byte[RegistorDataLen];
            // For example, bytes 141 to 148 of data become the four Reg1 registers.
            Array.Copy(data, FirstRegisterAddr, tmpByte1, 0, RegistorDataLen);
            FromFirstGroupBytes(tmpByte1);

            byte[] tmpByte2 = new byte[RegistorDataLen];
            Array.Copy(data, SecondRegisterAddr, tmpByte2, 0, RegistorDataLen);
            FromSecondGroupBytes(tmpByte2);

            byte[] tmpByte3 = new byte[RegistorDataLen];
            Array.Copy(data, ThirdRegisterAddr, tmpByte3, 0, RegistorDataLen);
            FromThirdGroupBytes(tmpByte3);

            return true;
        }

        /// <summary>
        /// Uses the same 512-byte precondition. Only byte 0X23 and three 8-byte ranges change:
        /// 141–148, 234–241 and 113–120. Every other byte already in data is kept, so settings
        /// written there by other code survive.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // Set whenever the length check passes, before any group is copied.
            data[0X23] = 0X0F;//扫描卡功能
            //FirstRegisterAddr = 141字节
            byte[] fisrtByteArr = GetFirstGroupBytes();
            if (fisrtByteArr != null && fisrtByteArr.Length > 0)
            {
                Array.Copy(fisrtByteArr, 0, data, FirstRegisterAddr, fisrtByteArr.Length);
            }
            //SecondRegisterAddr = 234字节
            byte[] secondByteArr = GetSecondGroupBytes();
            if (secondByteArr != null && secondByteArr.Length > 0)
            {
                Array.Copy(secondByteArr, 0, data, SecondRegisterAddr, secondByteArr.Length);
            }
            //ThirdRegisterAddr = 113字节
            byte[] thirdByteArr = GetThirdGroupBytes();
            if (thirdByteArr != null && thirdByteArr.Length > 0)
            {
                Array.Copy(thirdByteArr, 0, data, ThirdRegisterAddr, thirdByteArr.Length);
            }
            return true;
        }


        #region IFirstGroupRegistor 成员

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex { get { return ScannerCMDRegistorStartIndex; } }

        public int FirstRegisterAddr
        {
            get
            {
                return 141;
            }
        }
        //HB200B不分库版本
        //HB200B驱动芯片触发vsync信号采集的数据与扫描卡上传的不一样，通过发送命令把74H、75H上传
        public byte[] GetFirstGroupBytes()
        {
            // Each register is stored low byte first. For example, RedFirstReg1 = 0x0108 gives
            // 0x08 at position 0 and 0x01 at position 1.
            return new byte[RegistorDataLen] 
            {
                (byte)RedFirstReg1,   (byte)(RedFirstReg1>>8),
                (byte) GreenFirstReg1,(byte)(GreenFirstReg1>>8),
                (byte) BlueFirstReg1, (byte)(BlueFirstReg1>>8),
                (byte) VRedFirstReg1, (byte)(VRedFirstReg1>>8),
            };
        }

        /// <summary>
        /// Reverses GetFirstGroupBytes: it needs at least 8 bytes and ignores anything past the
        /// eighth. With data[0] = 0x08 and data[1] = 0x01, RedFirstReg1 becomes 8 + 256 = 264. On
        /// null or short input it returns false without touching any register.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedFirstReg1 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg1 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg1 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg1 = (ushort)(data[6] + (data[7] << 8));
            
            return true;
        }

        /// <summary>
        /// Throws on every call, so callers must not ask this chip for first-group command info.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();//暂时用不到
        }
        #endregion

        #region ISecondGroupRegistor 成员

        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex { get { return 8; } }

        public int SecondRegisterAddr
        {
            get
            {
                return 234;
            }
        }
        //HB200B不分库版本
        public byte[] GetSecondGroupBytes()
        {
            // Uses the same little-endian layout as group one, over the Reg2 registers that hold
            // the WorkingMode and AntiInterferenceEn fields; ToArray places these bytes at offset
            // 234.
            return new byte[8] 
            {
                (byte)RedFirstReg2,   (byte)(RedFirstReg2>>8),
                (byte) GreenFirstReg2,(byte)(GreenFirstReg2>>8),
                (byte) BlueFirstReg2, (byte)(BlueFirstReg2>>8),
                (byte) VRedFirstReg2, (byte)(VRedFirstReg2>>8),
            };
        }

        /// <summary>
        /// Follows the same length and null rules as FromFirstGroupBytes and fills the four Reg2
        /// registers.
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedFirstReg2 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg2 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg2 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg2 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Always throws, like the first-group counterpart.
        /// </summary>
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();//暂时用不到
        }
        #endregion

        #region IThirdGroupRegistor 成员

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return 8; }
        }

        public int ThirdRegisterAddr
        {
            get
            {
                return 113;
            }
        }
        //HB200B不分库版本
        public byte[] GetThirdGroupBytes()
        {
            // Serializes the Reg3 registers, which carry the HB200B_T1H, HB200B_T0H and HB200B_T
            // fields; ToArray places these bytes at offset 113, below the other two groups.
            return new byte[RegistorDataLen] 
            {
                (byte)RedFirstReg3,   (byte)(RedFirstReg3>>8),
                (byte) GreenFirstReg3,(byte)(GreenFirstReg3>>8),
                (byte) BlueFirstReg3, (byte)(BlueFirstReg3>>8),
                (byte) VRedFirstReg3, (byte)(VRedFirstReg3>>8),
            };
        }

        /// <summary>
        /// Follows the same rules as FromFirstGroupBytes and fills the four Reg3 registers.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedFirstReg3 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg3 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg3 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg3 = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        /// <summary>
        /// Always throws, like the other group command-info methods.
        /// </summary>
        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();//暂时用不到
        }



        #endregion

        #region IFourthGroupRegistor 成员

        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FourthStartIndex { get { return 8; } }

        /// <summary>
        /// An address is exposed for the fourth group, but ToArray and FromArray in this class
        /// neither write nor read it.
        /// </summary>
        public int FourthRegisterAddr
        {
            get
            {
                return 245;
            }
        }

        /// <summary>
        /// Same little-endian layout over the Reg4 registers, which hold the open-detection fields.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            return new byte[RegistorDataLen] 
            {
                (byte)RedFirstReg4,   (byte)(RedFirstReg4>>8),
                (byte) GreenFirstReg4,(byte)(GreenFirstReg4>>8),
                (byte) BlueFirstReg4, (byte)(BlueFirstReg4>>8),
                (byte) VRedFirstReg4, (byte)(VRedFirstReg4>>8),
            };
        }

        /// <summary>
        /// Follows the same rules as the other From methods and fills the four Reg4 registers.
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedFirstReg4 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg4 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg4 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg4 = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Returns a list, unlike the other three groups, but also throws on every call.
        /// </summary>
        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new NotSupportedException();//暂时用不到
        }
        #endregion


        /// <summary>
        /// Sets twelve of the sixteen registers; the four VRed registers are not touched and keep
        /// their current values. Groups two and four end at 0, so WorkingMode and
        /// ChannelOpenDetection read 0 afterwards, and AntiInterferenceEn and
        /// ChannelOpenDetectionEn read false.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // VRedFirstReg1 is left out, so group one's last two serialized bytes still come from
            // whatever value it held before.
            RedFirstReg1 = 8;
            GreenFirstReg1 = 8;
            BlueFirstReg1 = 8;

            RedFirstReg2 = 0;
            GreenFirstReg2 = 0;
            BlueFirstReg2 = 0;

            // These Reg3 defaults (93, 32 and 125) are the registers behind HB200B_T1H, HB200B_T0H
            // and HB200B_T.
            RedFirstReg3 = 93;
            GreenFirstReg3 = 32;
            BlueFirstReg3 = 125;

            RedFirstReg4 = 0;
            GreenFirstReg4 = 0;
            BlueFirstReg4 = 0;
        }

        #region 第一组寄存器
        /// <summary>
        /// 红通道扫描领灰度值
        /// </summary>
        public ushort RedGian
        {
            get
            {
                // Touches only the field that UShortOperation addresses with bounds 3 and 0 in
                // RedFirstReg1, so a change here shows up in group one's bytes at offset 141.
                int value = UShortOperation.GetBitsValue(RedFirstReg1, 3, 0);
                return (ushort)value;
            }
            set
            {
                RedFirstReg1 = UShortOperation.SetBitsValue(RedFirstReg1, 3, 0, value);
            }
        }
        /// <summary>
        /// 绿通道扫描领灰度值
        /// </summary>
        public ushort GreenGian
        {
            // Same pattern as RedGian, applied to GreenFirstReg1.
            get
            {
                int value = UShortOperation.GetBitsValue(GreenFirstReg1, 3, 0);
                return (ushort)value;
            }
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 3, 0, value);
            }
        }
        /// <summary>
        /// 蓝通道扫描领灰度值
        /// </summary>
        public ushort BlueGian
        {
            // Same pattern as RedGian, applied to BlueFirstReg1.
            get
            {
                int value = UShortOperation.GetBitsValue(BlueFirstReg1, 3, 0);
                return (ushort)value;
            }
            set
            {
                BlueFirstReg1 = UShortOperation.SetBitsValue(BlueFirstReg1, 3, 0, value);
            }
        }
        #endregion

        #region 第三组寄存器
        /// <summary>
        /// 用于设置单1高电平时间  
        /// </summary>
        public ushort HB200B_T1H
        {
            get
            {
                // Field bounded by 11 and 0 in RedFirstReg3; it reaches the parameter block
                // through group three at offset 113.
                return UShortOperation.GetBitsValue(RedFirstReg3, 11, 0);
            }
            set
            {
                RedFirstReg3 = UShortOperation.SetBitsValue(RedFirstReg3, 11, 0, value);
            }
        }
        /// <summary>
        /// 用于设置单0高电平时间
        /// </summary>
        public ushort HB200B_T0H
        {
            get
            {
                // Same bounds as HB200B_T1H, but in GreenFirstReg3.
                return UShortOperation.GetBitsValue(GreenFirstReg3, 11, 0);
            }
            set
            {
                GreenFirstReg3 = UShortOperation.SetBitsValue(GreenFirstReg3, 11, 0, value);
            }
        }
        /// <summary>
        /// 用于设置传输码时间T
        /// </summary>
        public ushort HB200B_T
        {
            get
            {
                // Narrower field, bounded by 8 and 0, in BlueFirstReg3.
                return UShortOperation.GetBitsValue(BlueFirstReg3, 8, 0);
            }
            set
            {
                BlueFirstReg3 = UShortOperation.SetBitsValue(BlueFirstReg3, 8, 0, value);
            }
        }
        #endregion

        #region 第四组寄存器
        /// <summary>
        /// 5：开灯检查使能，开启；0  关闭   
        /// </summary>
        public bool ChannelOpenDetectionEn
        {
            get
            {
                // Field bounded by 7 and 4 in RedFirstReg4, and true only when it equals exactly
                // 5, so a value such as 1 reads as false. RedFirstReg4 is serialized only by
                // GetFourthGroupBytes, which ToArray does not call.
                int value = UShortOperation.GetBitsValue(RedFirstReg4, 7, 4);
                if (value == 5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Writes 5 for true and 0 for false, so setting and reading back gives the same
                // result.
                if (value)
                {
                    RedFirstReg4 = UShortOperation.SetBitsValue(RedFirstReg4, 7, 4, (ushort)5);
                }
                else
                {
                    RedFirstReg4 = UShortOperation.SetBitsValue(RedFirstReg4, 7, 4, (ushort)0);
                }
            }
        }

        /// <summary>
        /// bit【0】开灯检查次数
        /// </summary>
        public byte ChannelOpenDetection
        {
            get {
                // Single-position field (bounds 0 and 0) in RedFirstReg4, the same register as
                // ChannelOpenDetectionEn, returned cast to a byte.
                return (byte)UShortOperation.GetBitsValue(RedFirstReg4, 0, 0);
            }
            set {
                RedFirstReg4 = UShortOperation.SetBitsValue(RedFirstReg4, 0, 0, value);
            }
        }

        /// <summary>
        /// 工作模式
        /// </summary>
        public byte WorkingMode
        {
            get {
                // Single-position field (bounds 6 and 6) in RedFirstReg2, the register that also
                // holds AntiInterferenceEn; ToArray writes it at offset 234.
                return (byte)UShortOperation.GetBitsValue(RedFirstReg2, 6, 6);
            }
            set {
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 6, 6, value);
            }
        }

        /// <summary>
        /// 开棚扫描（增强驱动IC的抗干扰能力<大屏挂弧屏该值设为1，其他屏幕设为0>）
        /// </summary>
        public bool AntiInterferenceEn
        {
            // Any nonzero value in the field bounded by 3 and 3 reads as true, and the setter
            // writes 1 or 0.
            get { return UShortOperation.GetBitsValue(RedFirstReg2, 3, 3) > 0 ? true : false; }
            set { RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 3, 3, (ushort)((value == true) ? 1 : 0)); }
        }
    #endregion

    }
}
