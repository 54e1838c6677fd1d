/*
 * Models the SCL8080 register set as four colour channels (Red, Green, Blue, VRed), each carrying
 * three 16-bit register values, and moves that set to and from byte form. FromArray slices three
 * 8-byte groups out of the full parameter table at fixed offsets and decodes them through the
 * From*GroupBytes methods. The Get*GroupBytes methods encode each group as two bytes per channel
 * in R, G, B, VRed order. Encoding the first group also rewrites bits 10-13 of Red and VRed from
 * ScanType and stores the result back into those channels. ToArray writes only the image-data scan
 * shift and expects the register groups to be in the table already.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipSCL8080RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor
    {
        #region 变量
        /// <summary>
        /// Each channel is a separate ChipSCL8080ExtendProperty; CopyTo copies into these existing
        /// objects instead of replacing them.
        /// </summary>
        public ChipSCL8080ExtendProperty RedProperty = new ChipSCL8080ExtendProperty();
        public ChipSCL8080ExtendProperty GreenProperty = new ChipSCL8080ExtendProperty();
        public ChipSCL8080ExtendProperty BlueProperty = new ChipSCL8080ExtendProperty();
        public ChipSCL8080ExtendProperty VRedProperty = new ChipSCL8080ExtendProperty();

        /// <summary>
        /// Every register group is 8 bytes: two for each of the four channels.
        /// </summary>
        private readonly int RegistorDataLen = 8;
        /// <summary>
        /// All three *StartIndex properties return this value.
        /// </summary>
        private readonly int ScannerCMDRegistorStartIndex = 0x02000000;
        #endregion

        #region 属性
        /// <summary>
        /// 扫描行数
        /// </summary>
        private Byte _scanType;
        public Byte ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                // Clamps to 16, so setting 32 stores 16, while values up to 16, including 0, are
                // kept as given.
                if (value > 16)
                {
                    _scanType = 16;
                }
                else
                {
                    _scanType = value;
                }
            }
        }

        #endregion

        public ChipSCL8080RGBVExtendProperty()
        {
            // Clone and CopyTo do not copy ChipType, so each instance sets it here.
            this.ChipType = ChipType.ChipType_SCL8080;
        }

        /// <summary>
        /// Sets the factory values for Red, Green and Blue, and gives VRed the same three values as
        /// Red. ChipSCL8080AutoRefreshRataParam uses these values when no stored entry matches.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            this.RedProperty.RegValueConfigFirst = 64535;
            this.RedProperty.RegValueConfigSecond = 33346;
            this.RedProperty.RegValueConfigThird = 14;

            this.GreenProperty.RegValueConfigFirst = 19988;
            this.GreenProperty.RegValueConfigSecond = 6146;
            this.GreenProperty.RegValueConfigThird = 10;

            this.BlueProperty.RegValueConfigFirst = 32847;
            this.BlueProperty.RegValueConfigSecond = 2162;
            this.BlueProperty.RegValueConfigThird = 2;

            this.VRedProperty.RegValueConfigFirst = this.RedProperty.RegValueConfigFirst;
            this.VRedProperty.RegValueConfigSecond = this.RedProperty.RegValueConfigSecond;
            this.VRedProperty.RegValueConfigThird = this.RedProperty.RegValueConfigThird;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            return base.UpdateParamer(scanBoardProperty);
        }

        /// <summary>
        /// CopyTo carries this value along; nothing else in this class reads it.
        /// </summary>
        public bool IsAdvancedMode { get; set; }

        public override object Clone()
        {
            ChipSCL8080RGBVExtendProperty retParam = new ChipSCL8080RGBVExtendProperty();
            if (this.CopyTo(retParam))
            {
                return retParam;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A null target returns true without copying. Channels are copied in the order Red, Green,
        /// Blue, VRed, and the first failure returns false, leaving earlier channels copied and
        /// ScanType and IsAdvancedMode untouched.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return true;
            }
            if (obj is ChipSCL8080RGBVExtendProperty == false)
            {
                return false;
            }

            ChipSCL8080RGBVExtendProperty tempParam = obj as ChipSCL8080RGBVExtendProperty;
            if (false == this.RedProperty.CopyTo(tempParam.RedProperty))
            {
                return false;
            }
            if (false == this.GreenProperty.CopyTo(tempParam.GreenProperty))
            {
                return false;
            }
            if (false == this.BlueProperty.CopyTo(tempParam.BlueProperty))
            {
                return false;
            }
            if (false == this.VRedProperty.CopyTo(tempParam.VRedProperty))
            {
                return false;
            }
            tempParam.ScanType = this.ScanType;
            tempParam.IsAdvancedMode = this.IsAdvancedMode;

            return true;
        }


        #region 从数组加载扩展数据
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The table must be exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes long; any other
            // length changes nothing and returns false.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            //更新3组寄存器
            byte[] curGorupData = null;
            // Each group is copied from its fixed offset (0x8d, 0xea and 0x71 for the first,
            // second and third group) into a buffer of its 8-byte length, then decoded.
            curGorupData = new byte[this.FirstDataLen];
            Array.Copy(data, this.FirstRegisterAddr, curGorupData, 0, this.FirstDataLen);
            this.FromFirstGroupBytes(curGorupData);

            curGorupData = new byte[this.SecondDataLen];
            Array.Copy(data, this.SecondRegisterAddr, curGorupData, 0, this.SecondDataLen);
            this.FromSecondGroupBytes(curGorupData);

            curGorupData = new byte[this.ThirdDataLen];
            Array.Copy(data, this.ThirdRegisterAddr, curGorupData, 0, this.ThirdDataLen);
            this.FromThirdGroupBytes(curGorupData);

            //恒功率 RGBV 的走扫比没有用到，本来就没有用过，只是当初为了界面通用一致，在这个里面添加了扫描模式修改项
            //但是这个版本16走4要求按32行算时间等于真实时间了，故CPLD实现方式的扫描模式就无效了,目前CPLD标识改用SPI标识
            byte[] cpldBytes = new byte[8];
            int addr = 0;
            Array.Copy(data, 111, cpldBytes, 0, 2);
            addr += 2;

            Array.Copy(data, 106, cpldBytes, 0, 2);
            addr += 2;
            Array.Copy(data, 108, cpldBytes, 0, 2);
            addr += 2;

            // On success the scan board property points at this object itself, not a copy, so
            // later changes here show through scanProperty.
            scanProperty.ChipPropey = this;

            return true;
        }
        #endregion

        #region 扩展数据转数组
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            //3组寄存器不需要转，主界面已经加载。谨记FromArray一定要在向数据赋值之前调用

            data[336] = (byte)scanProperty.ScanShiftForImageData;
            // ScanShiftForImageData is stored low byte at 336 and high byte at 337, so 0x0102
            // gives 0x02 then 0x01. Nothing else in the table is touched.
            data[337] = (byte)(scanProperty.ScanShiftForImageData >> 8);

            return true;
        }
        #endregion

        #region 实现FirstGroupRegister接口
        public int FirstDataLen
        {
            get
            {
                return this.RegistorDataLen;
            }
        }

        public int FirstStartIndex
        {
            get 
            {
                return this.ScannerCMDRegistorStartIndex;
            }
        }

        public int FirstRegisterAddr
        {
            get 
            {
                return 0x8d;
            }
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Bytes are read low first, two per channel in R, G, B, VRed order, so data must hold
            // at least 8 bytes. The second and third groups are decoded the same way.
            this.RedProperty.RegValueConfigFirst = (UInt16)((data[0]) | (data[1] << 8));
            this.GreenProperty.RegValueConfigFirst = (UInt16)((data[2]) | (data[3] << 8));
            this.BlueProperty.RegValueConfigFirst = (UInt16)((data[4]) | (data[5] << 8));
            this.VRedProperty.RegValueConfigFirst = (UInt16)((data[6]) | (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 第一组寄存器，红色和三原色红色拼入扫描行数，共8个字节
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // The two encoded bytes of each channel go to offsets 0, 2, 4 and 6.
            byte[] data = new byte[this.RegistorDataLen];
            int index = 0;
            Array.Copy(this.GetFirstExtendBytes(this.RedProperty, ColorType.Red), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetFirstExtendBytes(this.GreenProperty, ColorType.Green), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetFirstExtendBytes(this.BlueProperty, ColorType.Blue), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetFirstExtendBytes(this.VRedProperty, ColorType.VRed), 0, data, index, 2);

            return data;
        }

        /// <summary>
        /// No command info is provided for this group, so callers get null; the same holds for the
        /// second and third groups.
        /// </summary>
        public ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// 获取对应颜色的2个字节数据（扫描行数拼入红色和三原色红色）
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private byte[] GetFirstExtendBytes(ChipSCL8080ExtendProperty extend, ColorType colorType)
        {
            byte[] data = new byte[2];

            UInt16 val = extend.RegValueConfigFirst;

            //如果是红色或者三原色红色，第10到13位清0，根据当前扫描模式来，0无效
            if (colorType == ColorType.Red || colorType == ColorType.VRed)
            {
                // 0xc3ff clears bits 10-13, and ScanType - 1 is then placed there. With ScanType
                // 16 (giving 15 = 0xF) and Red 0xFC17, 0xFC17 & 0xC3FF = 0xC017, and OR 0x3C00
                // gives 0xFC17; with ScanType 8 the result is 0xDC17.
                val &= 0xc3ff;
                UInt16 shiftMask = (UInt16)(this.ScanType-1);
                val |= (UInt16)(shiftMask << 10);

            }

            // The merged value is written back into the channel, so calling GetFirstGroupBytes
            // changes RegValueConfigFirst of Red and VRed.
            extend.RegValueConfigFirst = val;
            // BitConverter uses the host byte order; on little-endian machines the low byte comes
            // first, matching FromFirstGroupBytes.
            data = BitConverter.GetBytes(val);

            return data;
        }
        #endregion

        #region 实现SecondGroupRegister接口
        public int SecondDataLen
        {
            get 
            {
                return this.RegistorDataLen;
            }
        }

        public int SecondStartIndex
        {
            get 
            {
                return this.ScannerCMDRegistorStartIndex;
            }
        }

        public int SecondRegisterAddr
        {
            get
            {
                return 0xea;
            }
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            this.RedProperty.RegValueConfigSecond = (UInt16)((data[0]) | (data[1] << 8));
            this.GreenProperty.RegValueConfigSecond = (UInt16)((data[2]) | (data[3] << 8));
            this.BlueProperty.RegValueConfigSecond = (UInt16)((data[4]) | (data[5] << 8));
            this.VRedProperty.RegValueConfigSecond = (UInt16)((data[6]) | (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 第二组寄存器Chip类型和扫描行数合并一起，最新版本没有第二组寄存器
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            byte[] data = new byte[this.RegistorDataLen];
            data[0] = (byte)this.ChipType;
            int index = 0;
            // Second-group values are encoded unchanged, two bytes per channel at offsets 0, 2, 4
            // and 6.
            Array.Copy(this.GetSecondExtendBytes(this.RedProperty, ColorType.Red), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetSecondExtendBytes(this.GreenProperty, ColorType.Green), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetSecondExtendBytes(this.BlueProperty, ColorType.Blue), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetSecondExtendBytes(this.VRedProperty, ColorType.VRed), 0, data, index, 2);

            return data;
        }

        public ChipDataClass.ChipCommonData.RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// 获取对应颜色的2个字节数据
        /// 最新版本使用SPI标识配置扫描模式，不需要再配置第二组寄存器
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private byte[] GetSecondExtendBytes(ChipSCL8080ExtendProperty extend, ColorType colorType)
        {
            byte[] data = new byte[2];

            UInt16 val = extend.RegValueConfigSecond;

            data = BitConverter.GetBytes(val);

            return data;
        }
        #endregion

        #region 实现ThirdGroupRegister接口
        public int ThirdRegisterAddr
        {
            get
            {
                return 0x71;
            }
        }
        public int ThirdDataLen
        {
            get 
            {
                return this.RegistorDataLen;
            }
        }

        public int ThirdDataStartIndex
        {
            get 
            {
                return this.ScannerCMDRegistorStartIndex;
            }
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            // Third-group values are read here as full 16-bit pairs, unlike the refresh-rate
            // table, which keeps one byte each.
            this.RedProperty.RegValueConfigThird = (UInt16)((data[0]) | (data[1] << 8));
            this.GreenProperty.RegValueConfigThird = (UInt16)((data[2]) | (data[3] << 8));
            this.BlueProperty.RegValueConfigThird = (UInt16)((data[4]) | (data[5] << 8));
            this.VRedProperty.RegValueConfigThird = (UInt16)((data[6]) | (data[7] << 8));
            return true;
        }

        public byte[] GetThirdGroupBytes()
        {
            // Third-group values are encoded unchanged, two bytes each in R, G, B, VRed order.
            byte[] data = new byte[this.RegistorDataLen];
            int index = 0;
            Array.Copy(this.GetThirdExtendBytes(this.RedProperty, ColorType.Red), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetThirdExtendBytes(this.GreenProperty, ColorType.Green), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetThirdExtendBytes(this.BlueProperty, ColorType.Blue), 0, data, index, 2);
            index += 2;

            Array.Copy(this.GetThirdExtendBytes(this.VRedProperty, ColorType.VRed), 0, data, index, 2);

            return data;
        }

        public ChipDataClass.ChipCommonData.RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        private byte[] GetThirdExtendBytes(ChipSCL8080ExtendProperty extend, ColorType colorType)
        {
            byte[] data = new byte[2];

            UInt16 val = extend.RegValueConfigThird;
            data = BitConverter.GetBytes(val);

            return data;
        }

        #endregion

    }
}
