using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD955A扩展参数类
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no CFD955A layout besides the page's 56-byte write of seven
    /// 8-byte groups. The group addresses (0x1B000000 + 8 per group), the scan/subfield/gray-depth/
    /// PLL fields, the 64-step gain table and the default words follow CS2066
    /// (ChipCS2066RGBVExtendProperty).
    /// </remarks>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipCFD955ARGBVExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// R通道的寄存器
        /// </summary>
        public ChipCFD955AExtendProperty RedProperty = new ChipCFD955AExtendProperty();
        /// <summary>
        /// G通道的寄存器
        /// </summary>
        public ChipCFD955AExtendProperty GreenProperty = new ChipCFD955AExtendProperty();
        /// <summary>
        /// B通道的寄存器
        /// </summary>
        public ChipCFD955AExtendProperty BlueProperty = new ChipCFD955AExtendProperty();
        /// <summary>
        /// V红通道的寄存器
        /// </summary>
        public ChipCFD955AExtendProperty VRedProperty = new ChipCFD955AExtendProperty();

        // 寄存器数据的长度
        private const int RegistorDataLen = 8;
        /// <summary>
        /// The first group's register address is also returned as its stream start index. The seven
        /// groups sit 8 bytes apart, starting at this base.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x1B000000;

        private byte _scanType = 0x40;
        /// <summary>
        /// 扫描方式（由配置列表决定）
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            // Returns the cached byte, not the register bits. So after FromFirstGroupBytes or
            // FromSpecialGroupBytes this value may no longer match the registers.
            get { return _scanType; }
            set
            {
                _scanType = value;
                // Bits 11..6 hold the scan count minus one, kept to 6 bits. For example, the
                // default 0x40 (64) stores 63. A value of 0 wraps to 0x3F, and values above 64
                // lose their high bits.
                byte scanType = (byte)((_scanType - 0x01) & 0x3F);
                // Only R, G and B are updated. The VRed register keeps its own first value, whose
                // bit 0 is the advanced-mode flag.
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 11, 6, scanType);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 11, 6, scanType);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 11, 6, scanType);
            }
        }

        /// <summary>
        /// 显示子场数
        /// </summary>
        public byte SubField
        {
            get
            {
                // 00	1个子场
                // 01	2个子场
                // 10	4个子场
                // 11	8个子场
                return (byte)Math.Pow(2, UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 13, 12));
            }
            set
            {
                byte subFieldValue = 0;
                if (value == 1)
                {
                    subFieldValue = 0;
                }
                else if (value == 2)
                {
                    subFieldValue = 1;
                }
                else if (value == 4)
                {
                    subFieldValue = 2;
                }
                else
                {
                    subFieldValue = 3;
                }
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 13, 12, subFieldValue);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 13, 12, subFieldValue);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 13, 12, subFieldValue);
            }
        }

        /// <summary>
        /// 灰度深度
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                byte grayDepth = (byte)UShortOperation.GetBitsValue(RedProperty.ThirdRegValue, 3, 2);
                // Bits 3..2 count down from 16: field 0 means depth 16 and field 3 means depth 13.
                return (byte)(16 - grayDepth);
            }
            set
            {
                byte depth = value;
                // The depth is clamped to 13..16 so the encoded field fits in 2 bits. For example,
                // depth 14 stores 3 - 1 = 2.
                if (depth < 13)
                {
                    depth = 13;
                }
                if (depth > 16)
                {
                    depth = 16;
                }
                // All three colour channels are written, but the getter reads only the red
                // channel.
                RedProperty.ThirdRegValue = UShortOperation.SetBitsValue(RedProperty.ThirdRegValue, 3, 2, (byte)((3 - (depth - 13)) & 3));
                GreenProperty.ThirdRegValue = UShortOperation.SetBitsValue(GreenProperty.ThirdRegValue, 3, 2, (byte)((3 - (depth - 13)) & 3));
                BlueProperty.ThirdRegValue = UShortOperation.SetBitsValue(BlueProperty.ThirdRegValue, 3, 2, (byte)((3 - (depth - 13)) & 3));
            }
        }

        /// <summary>
        /// 是否为高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Advanced mode lives in bit 0 of the VRed channel's first register.
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) == 1 ? true : false;
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 频率分频系数
        /// </summary>
        public byte PLLFreqDivision
        {
            // The PLL fields are read from the red channel only, while the setters write R, G and
            // B. VRed's fourth register is not touched here.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.FourthRegValue, 9, 8); }
            set
            {
                // The divider takes bits 9..8, so only values 0..3 fit.
                RedProperty.FourthRegValue = UShortOperation.SetBitsValue(RedProperty.FourthRegValue, 9, 8, value);
                GreenProperty.FourthRegValue = UShortOperation.SetBitsValue(GreenProperty.FourthRegValue, 9, 8, value);
                BlueProperty.FourthRegValue = UShortOperation.SetBitsValue(BlueProperty.FourthRegValue, 9, 8, value);
            }
        }
        /// <summary>
        /// 频率倍数
        /// </summary>
        public byte PLLFreqDoubling
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.FourthRegValue, 5, 0); }
            set
            {
                // The multiplier takes bits 5..0, so only values 0..63 fit.
                RedProperty.FourthRegValue = UShortOperation.SetBitsValue(RedProperty.FourthRegValue, 5, 0, value);
                GreenProperty.FourthRegValue = UShortOperation.SetBitsValue(GreenProperty.FourthRegValue, 5, 0, value);
                BlueProperty.FourthRegValue = UShortOperation.SetBitsValue(BlueProperty.FourthRegValue, 5, 0, value);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD955ARGBVExtendProperty()
        {
            ChipType = ChipType.Chip_CFD955A;
            // The cached table is built once here. GetDefaultGain, GetStepCurrentGain and
            // GetGainRange depend on it being non-null.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 第一组寄存器命令的数据长度
        /// </summary>
        public int FirstDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 第一组寄存器命令在数据流中的起始索引
        /// </summary>
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        /// <summary>
        /// 第一组寄存器命令的寄存器地址
        /// </summary>
        public int FirstRegisterAddr
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        /// <summary>
        /// 第二组寄存器命令的数据长度
        /// </summary>
        public int SecondDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 第二组寄存器命令在数据流中的起始索引
        /// </summary>
        public int SecondStartIndex
        {
            get { return 8; }
        }
        /// <summary>
        /// 第二组寄存器命令的寄存器地址
        /// </summary>
        public int SecondRegisterAddr
        {
            // Each later group sits 8 bytes above the one before, so the seven groups cover
            // 0x1B000000..0x1B000037. That is the 56-byte block sent by GetCurrentGainSendCmds.
            get { return 0x1B000008; }
        }
        /// <summary>
        /// 第三组寄存器命令的数据长度
        /// </summary>
        public int ThirdDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 第三组寄存器命令的起始索引
        /// </summary>
        public int ThirdDataStartIndex
        {
            get { return 8; }
        }
        /// <summary>
        /// 第三组寄存器命令的寄存器地址
        /// </summary>
        public int ThirdRegisterAddr
        {
            get { return 0x1B000010; }
        }
        /// <summary>
        /// 第四组寄存器命令的数据长度
        /// </summary>
        public int FourthDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 第四组寄存器命令的起始索引
        /// </summary>
        public int FourthStartIndex
        {
            get { return 8; }
        }
        /// <summary>
        /// 第四组寄存器命令的寄存器地址
        /// </summary>
        public int FourthRegisterAddr
        {
            get { return 0x1B000018; }
        }
        /// <summary>
        /// 第五组寄存器命令的数据长度
        /// </summary>
        public int FifthDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 第五组寄存器命令的起始索引
        /// </summary>
        public int FifthStartIndex
        {
            get { return 8; }
        }
        /// <summary>
        /// 第五组寄存器命令的寄存器地址
        /// </summary>
        public int FifthRegisterAddr
        {
            get { return 0x1B000020; }
        }
        /// <summary>
        /// 第六组寄存器命令的数据长度
        /// </summary>
        public int SixthDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 第六组寄存器命令的起始索引
        /// </summary>
        public int SixthStartIndex
        {
            get { return 8; }
        }
        /// <summary>
        /// 第六组寄存器命令的寄存器地址
        /// </summary>
        public int SixthRegisterAddr
        {
            get { return 0x1B000028; }
        }
        /// <summary>
        /// 第七组寄存器命令的数据长度
        /// </summary>
        public int SeventhDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        /// <summary>
        /// 第七组寄存器命令的起始索引
        /// </summary>
        public int SeventhStartIndex
        {
            get { return 8; }
        }

        /// <summary>
        /// 第七组寄存器命令的寄存器地址
        /// </summary>
        public int SeventhRegisterAddr
        {
            get { return 0x1B000030; }
        }

        /// <summary>
        /// 拷贝相关数据参数
        /// </summary>
        /// <param name="obj">被拷贝对象的参数</param>
        /// <returns>是否拷贝成功</returns>
        public override bool CopyTo(object obj)
        {
            //如果输入为null，则直接返回false
            if (obj == null)
            {
                return false;
            }
            //如果传入的参数不是ChipCFD955ARGBVExtendProperty类型的，则返回false
            if (!(obj is ChipCFD955ARGBVExtendProperty))
            {
                return false;
            }
            ChipCFD955ARGBVExtendProperty param = (ChipCFD955ARGBVExtendProperty)obj;
            // The setters below only touch bit fields in the target's R, G and B registers. The
            // whole-register CopyTo calls that follow then overwrite those registers.
            param.IsAdvancedMode = IsAdvancedMode;
            param.GrayDepth = GrayDepth;
            param.SubField = SubField;
            // This sets the target's cached _scanType, which the register copy would not carry
            // over.
            param.ScanType = ScanType;

            param.RedGain = RedGain;
            param.GreenGain = GreenGain;
            param.BlueGain = BlueGain;

            // If any channel copy fails, the target is left partly updated.
            if (!RedProperty.CopyTo(param.RedProperty))
            {
                return false;
            }
            if (!GreenProperty.CopyTo(param.GreenProperty))
            {
                return false;
            }
            if (!BlueProperty.CopyTo(param.BlueProperty))
            {
                return false;
            }
            if (!VRedProperty.CopyTo(param.VRedProperty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 克隆出一个新的ChipCFD955ARGBVExtendProperty
        /// </summary>
        /// <returns>新的对象引用</returns>
        public override object Clone()
        {
            ChipCFD955ARGBVExtendProperty tempParam = new ChipCFD955ARGBVExtendProperty();
            if (CopyTo(tempParam))
            {
                return tempParam;
            }
            // Callers must handle null when CopyTo fails.
            return null;
        }

        /// <summary>
        /// 获取第一组参数的字节信息
        /// </summary>
        /// <returns>第一组参数的字节信息</returns>
        public byte[] GetFirstGroupBytes()
        {
            // Each channel's 16-bit register is written little-endian, in R, G, B, VRed order, 2
            // bytes each.
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.FirstRegValue;
            data[1] = (byte)(RedProperty.FirstRegValue >> 8);
            data[2] = (byte)GreenProperty.FirstRegValue;
            data[3] = (byte)(GreenProperty.FirstRegValue >> 8);
            data[4] = (byte)BlueProperty.FirstRegValue;
            data[5] = (byte)(BlueProperty.FirstRegValue >> 8);
            data[6] = (byte)VRedProperty.FirstRegValue;
            data[7] = (byte)(VRedProperty.FirstRegValue >> 8);

            // This overwrites the whole VRed low byte with just the advanced-mode bit, so the
            // other low bits of VRed's first register are never sent.
            data[6] = (byte)((IsAdvancedMode == true) ? 1 : 0);//VRed通道的第0位为1表示为高级模式，为0表示为普通模式

            return data;
        }

        /// <summary>
        /// 获取第二组参数的字节信息
        /// </summary>
        /// <returns>第二组参数的字节信息</returns>
        public byte[] GetSecondGroupBytes()
        {
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.SecondRegValue;
            data[1] = (byte)(RedProperty.SecondRegValue >> 8);
            data[2] = (byte)GreenProperty.SecondRegValue;
            data[3] = (byte)(GreenProperty.SecondRegValue >> 8);
            data[4] = (byte)BlueProperty.SecondRegValue;
            data[5] = (byte)(BlueProperty.SecondRegValue >> 8);
            data[6] = (byte)VRedProperty.SecondRegValue;
            data[7] = (byte)(VRedProperty.SecondRegValue >> 8);
            return data;
        }

        /// <summary>
        /// 获取第三组参数的字节信息
        /// </summary>
        /// <returns>第三组参数的字节信息</returns>
        public byte[] GetThirdGroupBytes()
        {
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.ThirdRegValue;
            data[1] = (byte)(RedProperty.ThirdRegValue >> 8);
            data[2] = (byte)GreenProperty.ThirdRegValue;
            data[3] = (byte)(GreenProperty.ThirdRegValue >> 8);
            data[4] = (byte)BlueProperty.ThirdRegValue;
            data[5] = (byte)(BlueProperty.ThirdRegValue >> 8);
            data[6] = (byte)VRedProperty.ThirdRegValue;
            data[7] = (byte)(VRedProperty.ThirdRegValue >> 8);
            return data;
        }
        /// <summary>
        /// 获取第四组参数的字节信息
        /// </summary>
        /// <returns>第四组参数的字节信息</returns>
        public byte[] GetFourthGroupBytes()
        {
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.FourthRegValue;
            data[1] = (byte)(RedProperty.FourthRegValue >> 8);
            data[2] = (byte)GreenProperty.FourthRegValue;
            data[3] = (byte)(GreenProperty.FourthRegValue >> 8);
            data[4] = (byte)BlueProperty.FourthRegValue;
            data[5] = (byte)(BlueProperty.FourthRegValue >> 8);
            data[6] = (byte)VRedProperty.FourthRegValue;
            data[7] = (byte)(VRedProperty.FourthRegValue >> 8);
            return data;
        }
        /// <summary>
        /// 获取第五组参数的字节信息
        /// </summary>
        /// <returns>第五组参数的字节信息</returns>
        public byte[] GetFifthGroupBytes()
        {
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.FifthRegValue;
            data[1] = (byte)(RedProperty.FifthRegValue >> 8);
            data[2] = (byte)GreenProperty.FifthRegValue;
            data[3] = (byte)(GreenProperty.FifthRegValue >> 8);
            data[4] = (byte)BlueProperty.FifthRegValue;
            data[5] = (byte)(BlueProperty.FifthRegValue >> 8);
            data[6] = (byte)VRedProperty.FifthRegValue;
            data[7] = (byte)(VRedProperty.FifthRegValue >> 8);
            return data;
        }
        /// <summary>
        /// 获取第六组参数的字节信息
        /// </summary>
        /// <returns>第六组参数的字节信息</returns>
        public byte[] GetSixthGroupBytes()
        {
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.SixthRegValue;
            data[1] = (byte)(RedProperty.SixthRegValue >> 8);
            data[2] = (byte)GreenProperty.SixthRegValue;
            data[3] = (byte)(GreenProperty.SixthRegValue >> 8);
            data[4] = (byte)BlueProperty.SixthRegValue;
            data[5] = (byte)(BlueProperty.SixthRegValue >> 8);
            data[6] = (byte)VRedProperty.SixthRegValue;
            data[7] = (byte)(VRedProperty.SixthRegValue >> 8);
            return data;
        }
        /// <summary>
        /// 获取第七组参数的字节信息
        /// </summary>
        /// <returns>第七组参数的字节信息</returns>
        public byte[] GetSeventhGroupBytes()
        {
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.SeventhRegValue;
            data[1] = (byte)(RedProperty.SeventhRegValue >> 8);
            data[2] = (byte)GreenProperty.SeventhRegValue;
            data[3] = (byte)(GreenProperty.SeventhRegValue >> 8);
            data[4] = (byte)BlueProperty.SeventhRegValue;
            data[5] = (byte)(BlueProperty.SeventhRegValue >> 8);
            data[6] = (byte)VRedProperty.SeventhRegValue;
            data[7] = (byte)(VRedProperty.SeventhRegValue >> 8); 
            return data;
        }

        /// <summary>
        /// 从第一组字节信息中提取有效信息
        /// </summary>
        /// <param name="data">第一组字节信息</param>
        /// <returns>是否提取成功</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Only the first group checks the length. The other From*GroupBytes methods check only
            // for null and throw if given fewer than 6 bytes.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            // The first group takes VRed from bytes 6..7. Groups two to seven instead copy the red
            // value into VRed and ignore bytes 6..7.
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 从第二组字节信息中提取有效信息
        /// </summary>
        /// <param name="data">第二组字节信息</param>
        /// <returns>是否提取成功</returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.SecondRegValue = RedProperty.SecondRegValue;
            return true;
        }

        /// <summary>
        /// 从第三组字节信息中提取有效信息
        /// </summary>
        /// <param name="data">第三组字节信息</param>
        /// <returns>是否提取成功</returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.ThirdRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.ThirdRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.ThirdRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.ThirdRegValue = RedProperty.ThirdRegValue;
            return true;
        }
        /// <summary>
        /// 从第四组字节信息中提取有效信息
        /// </summary>
        /// <param name="data">第四组字节信息</param>
        /// <returns>是否提取成功</returns>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.FourthRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FourthRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FourthRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FourthRegValue =  RedProperty.FourthRegValue;
            return true;
        }
        /// <summary>
        /// 从第五组字节信息中提取有效信息
        /// </summary>
        /// <param name="data">第五组字节信息</param>
        /// <returns>是否提取成功</returns>
        public bool FromFifthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.FifthRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FifthRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FifthRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FifthRegValue =  RedProperty.FifthRegValue;
            return true;
        }
        /// <summary>
        /// 从第六组字节信息中提取有效信息
        /// </summary>
        /// <param name="data">第六组字节信息</param>
        /// <returns>是否提取成功</returns>
        public bool FromSixthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.SixthRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.SixthRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.SixthRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.SixthRegValue =  RedProperty.SixthRegValue;
            return true; 
        }
        /// <summary>
        /// 从第七组字节信息中提取有效信息
        /// </summary>
        /// <param name="data">第七组字节信息</param>
        /// <returns>是否提取成功</returns>
        public bool FromSeventhGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.SeventhRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.SeventhRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.SeventhRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.SeventhRegValue =  RedProperty.SeventhRegValue;
            return true; 
        }

        /// <summary>
        /// 获取第一组参数的读取命令
        /// </summary>
        /// <returns>读取命令的相关信息</returns>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取第二组参数的读取命令
        /// </summary>
        /// <returns>读取命令的相关信息</returns>
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取第三组参数的读取命令
        /// </summary>
        /// <returns>读取命令的相关信息</returns>
        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取第四组参数的读取命令
        /// </summary>
        /// <returns>读取命令的相关信息</returns>
        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取第五组参数的读取命令
        /// </summary>
        /// <returns>读取命令的相关信息</returns>
        public RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取第六组参数的读取命令
        /// </summary>
        /// <returns>读取命令的相关信息</returns>
        public RegisterCmdInfo GetSixthGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取第七组参数的读取命令
        /// </summary>
        /// <returns>读取命令的相关信息</returns>
        public RegisterCmdInfo GetSeventhGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 把扩展参数，转换为二进制串，写入(data)的(startIndex)起始位置，并且返回下次转换(starIndex)的位置
        /// </summary>
        /// <param name="scanProperty">要转换的参数</param>
        /// <param name="data">要转换成数据的二进制串</param>
        /// <returns>转换结果（成功失败）</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The chip registers are derived from the scan board settings before the length check,
            // so they change even when this returns false.
            SubField = (byte)scanProperty.SubFields;
            GrayDepth = scanProperty.GrayDepth;
            ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;

            //20161220增加广播时的V4连接状态处理，原因是V4发的设备内存信息返回
            //因此需要在发送参数生效时全部时候标志
            //连接扩展的数据
            //这个是和FPGA的约定
            //特征值，如果值为35时，高速处理器使用V4通道;如果值为36,则高速处理器使用异步485通道;其他值不处理
            if ((data != null) && (data.Length > 256))
            {
                data[35] = 35;
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 设置扩展参数的值
        /// </summary>
        /// <param name="data">参数对应的值</param>
        /// <param name="scanProperty">扫描芯片的参数</param>
        /// <returns>设置是否成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // As its siblings whose table carries only the channel flag (HX8964, MBI5268), only a
            // whole parameter table is taken; the registers come in their own group writes.
            return data != null && data.Length == MaxValueInfo.MAX_PARAMETER_TABLE_LEN;
        }

        /// <summary>
        /// 红色通道增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 5, 0);
            }
            set
            {
                // Gain occupies bits 5..0 of the first register, so 0..63 matches the 64 gain
                // steps. Higher bits of the value are cut off.
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }
        /// <summary>
        /// 绿色通道增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenProperty.FirstRegValue, 5, 0);
            }
            set
            {
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }
        /// <summary>
        /// 蓝色通道增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueProperty.FirstRegValue, 5, 0);
            }
            set
            {
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// V红色通道增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            // VRedGain is not stored in any register and is not copied by CopyTo.
            get;
            set;
        }
        /// <summary>
        /// cfd955a的是否需要读取寄存器保存反压值（恒流模式需要）
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        private int _gainMappingScale = 0;
        /// <summary>
        /// 寄存器对应的增益映射，例如：cfd955a中，寄存器值（0001 1111）中，总共与入32级电流可调节(65.0——262.7mA)
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }

            set
            {
                _gainMappingScale = value;
            }
        }


        CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 扫描芯片的增益对应的映射
        /// </summary>

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Every read builds a new table, so a value stored through the setter is never
                // returned here. The other gain methods use _currentGainStepInfo instead.
                return CreateDefineCurrentGainStepInfo();
            }

            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 创建一个可以创建的档位
        /// </summary>
        /// <returns></returns>
        /// <remarks>2017-08-16 调整相关的算法，取档位为前面取值时的对应的ABCDEF的值，因为寄存器上L.ABCDEF表示49-95mA但是实际测试出来为65-111.4mA,根据用户习惯，就按照65-111.4来来计算每个档位</remarks>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Builds a fresh table of 64 steps. Step index, register value and dictionary key are
            // always the same number, 0..63.
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int currentIndex = 0; currentIndex < currentGainStepInfo.TotalStep; currentIndex++)
            {
                //生成增益的映射
                RegistorGainMapping mapping = new RegistorGainMapping();

                // Bits 5..0 of the step index are the six gain bits; bit 0 is the half-weight LSB,
                // so the weights are 16, 8, 4, 2, 1 and 0.5.
                byte birghtB12 = (byte)((((byte)currentIndex >> 5) & 0x01));
                byte birghtB11 = (byte)((((byte)currentIndex >> 4) & 0x01));
                byte birghtB10 = (byte)((((byte)currentIndex >> 3) & 0x01));
                byte birghtB9 = (byte)((((byte)currentIndex >> 2) & 0x01));
                byte birghtB8 = (byte)((((byte)currentIndex >> 1) & 0x01));
                byte brightLCLSB = (byte)(((byte)currentIndex) & 0x01);
                mapping.RegistorValue = (byte)currentIndex;
                //2017-08-16 不是65mA（寄存器理论实验计算的值），是实际计算确定的值
                mapping.CurrentGain = (float)((birghtB12 * 16 + birghtB11 * 8 + birghtB10 * 4 + birghtB9 * 2 + birghtB8 + brightLCLSB * 0.5 + 8.5) / 40);
                //映射关系
                currentGainStepInfo.GainStepMapping.Add(currentIndex, mapping);
            }
            return currentGainStepInfo;
        }

        /// <summary>
        /// 获取电流对应的增益
        /// </summary>
        /// <param name="resitanceValue">配置的电阻</param>
        /// <param name="currentGain">增益</param>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;  //定义一个电流值
            // current = 0.6 * gain * 24000 / resistance. For example, gain 1.0 with 100 gives 144.
            // A resistance of 0 gives infinity or NaN, not an exception, because the maths is
            // float.
            current = ((0.6f * currentGain) * 24 * 1000) / resitanceValue;   //计算电流 6000个（Ua） 得到实际电压为 300*20 U=I*R

            return current;
        }
        /// <summary>
        ///  根据电流，电阻值，反隅值获取对应的增益
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;

            // This is the inverse of GetCurrentFromGain, since 0.6 * 24000 = 14400; for example,
            // 144 with 100 gives gain 1.0. The extra .001 makes the round trip differ very
            // slightly.
            gain = ((current * resitanceValue) / 14400.001f);
            return gain;
        }

        /// <summary>
        /// 获取默认的增益
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            defalutStep = 63;
            // Step 63 is the top entry, so the default is the largest gain, 1.0. This throws if
            // the table has no key 63.
            RegistorGainMapping mappingValue = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mappingValue.RegistorValue;
            currentGain = mappingValue.CurrentGain;
        }


        /// <summary>
        /// 这么一组寄存器值获取到当前的档位
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With TotalStep at 64 the divisor is 1 and the step equals the register value. A
            // TotalStep above 64 makes the divisor 0 and the division throws. A register value
            // outside the table's keys throws on the lookup.
            int every = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / every;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 最大档位对应的增益，最小档位对应的增益
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int size = _currentGainStepInfo.TotalStep;
                // Assumes the keys run from 0 to TotalStep - 1. The table built here gives a
                // minimum of 0.2125 and a maximum of 1.0.
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[size - 1].CurrentGain;
            }
        }


        /// <summary>
        /// 设置寄存器默认参数值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // VRed's registers are not reset here. 0x27FF has gain bits 5..0 set to 63, which
            // matches the default step, and bits 11..6 set to 31.
            RedProperty.FirstRegValue = 0x27FF;
            GreenProperty.FirstRegValue = 0x27FF;
            BlueProperty.FirstRegValue = 0x27FF;

            RedProperty.SecondRegValue = 0xFC1E;
            GreenProperty.SecondRegValue = 0xE41E;
            BlueProperty.SecondRegValue = 0xF81E;

            // In 0x1000, bits 3..2 are 0, so the default grey depth is 16.
            RedProperty.ThirdRegValue = 0x1000;
            GreenProperty.ThirdRegValue = 0x1000;
            BlueProperty.ThirdRegValue = 0x1000;

            RedProperty.FourthRegValue = 0x87FB;
            GreenProperty.FourthRegValue = 0x87FB;
            BlueProperty.FourthRegValue = 0x87FB;

            RedProperty.FifthRegValue = 0x4C61;
            GreenProperty.FifthRegValue = 0x4C61;
            BlueProperty.FifthRegValue = 0x4C61;

            RedProperty.SixthRegValue = 0x8000;
            GreenProperty.SixthRegValue = 0x8000;
            BlueProperty.SixthRegValue = 0x8000;

            RedProperty.SeventhRegValue = 0x101C;
            GreenProperty.SeventhRegValue = 0x101C;
            BlueProperty.SeventhRegValue = 0x101C;
        }

        /// <summary>
        /// 特殊参数数据的长度
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return 7 * RegistorDataLen;
            }
        }
        /// <summary>
        /// 特殊参数寄存器的起始地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000u; }
        }

        /// <summary>
        /// 获取特殊参数字节信息
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // The layout is group n at offset n*8, each group holding R, G, B, VRed as
            // little-endian 16-bit words, 56 bytes in all.
            byte[] sendregister = new byte[SpecialDataLen];
            GetFirstGroupBytes().CopyTo(sendregister, 0);
            GetSecondGroupBytes().CopyTo(sendregister, 1 * RegistorDataLen);
            GetThirdGroupBytes().CopyTo(sendregister, 2 * RegistorDataLen);
            GetFourthGroupBytes().CopyTo(sendregister, 3 * RegistorDataLen);
            GetFifthGroupBytes().CopyTo(sendregister, 4 * RegistorDataLen);
            GetSixthGroupBytes().CopyTo(sendregister, 5 * RegistorDataLen);
            GetSeventhGroupBytes().CopyTo(sendregister, 6 * RegistorDataLen);
            return sendregister;
        }
        /// <summary>
        /// 从特殊参数字节信息中提取有效信息
        /// </summary>
        /// <param name="data">特殊参数字节信息</param>
        /// <returns>是否提取成功</returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < (SpecialDataLen))
            {
                return false;
            }
            // This mirrors the per-group readers: VRed takes its own bytes only in group one, and
            // copies red in groups two to seven. The cached ScanType is not refreshed.
            RedProperty.FirstRegValue = (ushort)(data[0 * RegistorDataLen] + (data[0 * RegistorDataLen + 1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[0 * RegistorDataLen + 2] + (data[0 * RegistorDataLen + 3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[0 * RegistorDataLen + 4] + (data[0 * RegistorDataLen + 5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[0 * RegistorDataLen + 6] + (data[0 * RegistorDataLen + 7] << 8));

            RedProperty.SecondRegValue = (ushort)(data[1 * RegistorDataLen + 0] + (data[1 * RegistorDataLen + 1] << 8));
            GreenProperty.SecondRegValue = (ushort)(data[1 * RegistorDataLen + 2] + (data[1 * RegistorDataLen + 3] << 8));
            BlueProperty.SecondRegValue = (ushort)(data[1 * RegistorDataLen + 4] + (data[1 * RegistorDataLen + 5] << 8));
            VRedProperty.SecondRegValue = RedProperty.SecondRegValue;

            RedProperty.ThirdRegValue = (ushort)(data[2 * RegistorDataLen + 0] + (data[2 * RegistorDataLen + 1] << 8));
            GreenProperty.ThirdRegValue = (ushort)(data[2 * RegistorDataLen + 2] + (data[2 * RegistorDataLen + 3] << 8));
            BlueProperty.ThirdRegValue = (ushort)(data[2 * RegistorDataLen + 4] + (data[2 * RegistorDataLen + 5] << 8));
            VRedProperty.ThirdRegValue = RedProperty.ThirdRegValue;

            RedProperty.FourthRegValue = (ushort)(data[3 * RegistorDataLen + 0] + (data[3 * RegistorDataLen + 1] << 8));
            GreenProperty.FourthRegValue = (ushort)(data[3 * RegistorDataLen + 2] + (data[3 * RegistorDataLen + 3] << 8));
            BlueProperty.FourthRegValue = (ushort)(data[3 * RegistorDataLen + 4] + (data[3 * RegistorDataLen + 5] << 8));
            VRedProperty.FourthRegValue = RedProperty.FourthRegValue;

            RedProperty.FifthRegValue = (ushort)(data[4 * RegistorDataLen + 0] + (data[4 * RegistorDataLen + 1] << 8));
            GreenProperty.FifthRegValue = (ushort)(data[4 * RegistorDataLen + 2] + (data[4 * RegistorDataLen + 3] << 8));
            BlueProperty.FifthRegValue = (ushort)(data[4 * RegistorDataLen + 4] + (data[4 * RegistorDataLen + 5] << 8));
            VRedProperty.FifthRegValue = RedProperty.FifthRegValue;

            RedProperty.SixthRegValue = (ushort)(data[5 * RegistorDataLen + 0] + (data[5 * RegistorDataLen + 1] << 8));
            GreenProperty.SixthRegValue = (ushort)(data[5 * RegistorDataLen + 2] + (data[5 * RegistorDataLen + 3] << 8));
            BlueProperty.SixthRegValue = (ushort)(data[5 * RegistorDataLen + 4] + (data[5 * RegistorDataLen + 5] << 8));
            VRedProperty.SixthRegValue = RedProperty.SixthRegValue;

            RedProperty.SeventhRegValue = (ushort)(data[6 * RegistorDataLen + 0] + (data[6* RegistorDataLen + 1] << 8));
            GreenProperty.SeventhRegValue = (ushort)(data[6 * RegistorDataLen + 2] + (data[6 * RegistorDataLen + 3] << 8));
            BlueProperty.SeventhRegValue = (ushort)(data[6 * RegistorDataLen + 4] + (data[6 * RegistorDataLen + 5] << 8));
            VRedProperty.SeventhRegValue = RedProperty.SeventhRegValue;
            return true;
        }
    }
}
