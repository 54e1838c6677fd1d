/*
 * Holds the register image of a four-channel LED driver chip (red, green, blue and a virtual red
 * channel) and turns named settings into bit fields of six 16-bit registers per channel. Most
 * setters write the same field into the red, green and blue registers, while getters read only the
 * red copy, so the channels stay in step only when they are changed through these properties. The
 * group methods split each register into low-byte-first pairs, and the matching From methods
 * rebuild registers from those pairs. ToArray and FromArray move the groups to and from fixed
 * offsets of a scan-board parameter array. The gain members expose a 64-step current gain table.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// cfd8385芯片扩展属性类
    /// </summary>
    [Common.ChipCommon.Reflection.NeedReflect]
    public class ChipCFD8385RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, IFirstGroupRegistor,
       ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, IFifthGroupRegistor, ISixthGroupRegistor, ISpecialGroupRegistor

    {
        #region 属性定义

        /// <summary>
        /// cfd8385芯片红色属性
        /// </summary>
        public ChipCFD8385ExtendProperty RedProperty = new ChipCFD8385ExtendProperty();
        /// <summary>
        /// cfd8385芯片绿色属性
        /// </summary>
        public ChipCFD8385ExtendProperty GreenProperty = new ChipCFD8385ExtendProperty();
        /// <summary>
        /// cfd8385芯片蓝色属性
        /// </summary>
        public ChipCFD8385ExtendProperty BlueProperty = new ChipCFD8385ExtendProperty();
        /// <summary>
        /// cfd8385芯片虚拟红色属性（cfd8385存在虚拟红色属性）
        /// </summary>
        public ChipCFD8385ExtendProperty VRedProperty = new ChipCFD8385ExtendProperty();


        /// <summary>
        /// 低灰优化功能
        /// </summary>
        public bool IsOpenLowGrayOptimize
        {
            // Only the virtual red channel stores this flag; the other channels' values are left
            // alone.
            get
            {
                return VRedProperty.OpenLowGrayOptimize;
            }
            set
            {
                VRedProperty.OpenLowGrayOptimize = value;
            }
        }


        public byte GclkToDclkNum
        {
            get
            {
                // The getter reads the whole 16-bit virtual red third register and keeps only its
                // low byte. ToArray writes both bytes of that register to the parameter array
                // separately.
                return (byte)VRedProperty.ThirdRegValue.GetBitsValue(15, 0);
            }
            set
            {
                VRedProperty.ThirdRegValue = VRedProperty.ThirdRegValue.SetBitsValue(15, 0, value);
            }
        }

        /// <summary>
        /// 是否启用18-D功能为溢出功能
        /// </summary>
        public bool IsOverflowValue
        {
            // No register holds this flag, so it is not sent to the chip by the group methods;
            // CopyTo is the only member here that carries it across.
            get;
            set;
        }

        /// <summary>
        /// Keeps the last value given to the ScanType setter. The getter decodes the registers
        /// instead, so this field has no effect on what ScanType returns.
        /// </summary>
        private byte _scanType = 128;
        /// <summary>
        /// 扫描类型
        /// </summary>
        [XmlIgnoreAttribute]
        public byte ScanType
        {
            get
            {
                // The scan count is split across two registers: bits 11..6 of the red first
                // register hold count minus one, and bit 2 of the red second register adds 64. For
                // example, field 5 with bit 2 clear gives 6, and field 15 with bit 2 set gives 80.
                return (byte)(RedProperty.FirstRegValue.GetBitsValue(11, 6) + 1 + RedProperty.SecondRegValue.GetBitsValue(2, 2) * 64);
            }
            set
            {
                _scanType = value;

                // Worked values: 80 stores (79 & 0x3F) = 15 with bit 2 set and reads back as 80;
                // 64 stores 63 with bit 2 clear. Only 1..128 read back unchanged, because 0 stores
                // 63 and reads as 64, and 129 reads as 65.
                byte data = (byte)((_scanType - 1) & 0x3F);
                RedProperty.FirstRegValue = RedProperty.FirstRegValue.SetBitsValue(11, 6, data);
                GreenProperty.FirstRegValue = GreenProperty.FirstRegValue.SetBitsValue(11, 6, data);
                BlueProperty.FirstRegValue = BlueProperty.FirstRegValue.SetBitsValue(11, 6, data);

                // Bit 2 is set only above 64, so 64 itself is stored entirely in the six-bit field
                // as 63.
                RedProperty.SecondRegValue = RedProperty.SecondRegValue.SetBitsValue(2, 2, (ushort)(value > 64 ? 1 : 0));
                GreenProperty.SecondRegValue = GreenProperty.SecondRegValue.SetBitsValue(2, 2, (ushort)(value > 64 ? 1 : 0));
                BlueProperty.SecondRegValue = BlueProperty.SecondRegValue.SetBitsValue(2, 2, (ushort)(value > 64 ? 1 : 0));
            }
        }

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubField
        {
            get
            {
                // The two-bit field selects a power of two: 0→2, 1→4, 2→8, 3→16.
                return (byte)Math.Pow(2, (byte)(RedProperty.FirstRegValue.GetBitsValue(13, 12) + 1));
            }
            set
            {
                // Only 2, 4 and 8 have their own codes. Any other value, including 16, 32 or 0,
                // stores code 3 and reads back as 16.
                byte data;
                if (value == 2)
                {
                    data = 0;
                }
                else if (value == 4)
                {
                    data = 1;
                }
                else if (value == 8)
                {
                    data = 2;
                }
                else
                {
                    data = 3;
                }

                RedProperty.FirstRegValue = RedProperty.FirstRegValue.SetBitsValue(13, 12, data);
                GreenProperty.FirstRegValue = GreenProperty.FirstRegValue.SetBitsValue(13, 12, data);
                BlueProperty.FirstRegValue = BlueProperty.FirstRegValue.SetBitsValue(13, 12, data);
            }
        }

        /// <summary>
        /// 约定的灰度深度
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // The value is read from the red channel but written to all three color channels.
                // SyncGrayLinkRegisters sets it from the scan board's gray depth.
                return (byte)RedProperty.SecondRegValue.GetBitsValue(1, 0);
            }
            set
            {
                RedProperty.SecondRegValue = RedProperty.SecondRegValue.SetBitsValue(1, 0, value);
                GreenProperty.SecondRegValue = GreenProperty.SecondRegValue.SetBitsValue(1, 0, value);
                BlueProperty.SecondRegValue = BlueProperty.SecondRegValue.SetBitsValue(1, 0, value);
            }
        }

        public bool IsAdvancedMode
        {
            get
            {
                // Bit 15 of the virtual red first register; the color channels' bit 15 is not
                // touched.
                return VRedProperty.FirstRegValue.GetBitsValue(15, 15) == 1;
            }
            set
            {
                VRedProperty.FirstRegValue = VRedProperty.FirstRegValue.SetBitsValue(15, 15, (ushort)(value ? 1 : 0));
            }
        }
        public byte DataBit
        {
            get
            {
                // Bits 3..0 of the virtual red first register, sharing that register with
                // TrueGrayDepth in bits 7..4 and the mode flag in bit 15.
                return (byte)VRedProperty.FirstRegValue.GetBitsValue(3,0);
            }
            set
            {
                VRedProperty.FirstRegValue = VRedProperty.FirstRegValue.SetBitsValue(3, 0, value);
            }
        }
        /// <summary>
        ///  真实的灰度深度
        /// </summary>
        public byte TrueGrayDepth
        {
            get
            {
                // The four-bit field stores depth minus one, so 14 is written as 13 and read back
                // as 14. This gives a readable range of 1..16.
                return (byte)(VRedProperty.FirstRegValue.GetBitsValue(7, 4) + 1);
            }
            set
            {
                VRedProperty.FirstRegValue = VRedProperty.FirstRegValue.SetBitsValue(7, 4, (ushort)(value - 1));
            }
        }
        /// <summary>
        /// 特殊模式右移位数
        /// </summary>
        public ushort CFDSpecialShift
        {
            get
            {
                // This setting uses all 16 bits of the virtual red second register. That register
                // is sent with the second group and the special group, but not with the color
                // channels.
                return VRedProperty.SecondRegValue.GetBitsValue(15, 0);
            }
            set
            {
                VRedProperty.SecondRegValue = VRedProperty.SecondRegValue.SetBitsValue(15, 0, value);
            }
        }

        /// <summary>
        /// 当前芯片是否是新的驱动芯片
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Always true for this chip type.
                return true;
            }
        }

        #endregion

        #region CFD8385


        public byte PLLFreqDivision
        {
            get
            {
                // Bits 7..6 of the fifth register. The value is read from red and written to red,
                // green and blue. The fifth group carries no virtual red register.
                return (byte)RedProperty.FifthRegValue.GetBitsValue(7,6);
            }
            set
            {
                RedProperty.FifthRegValue = RedProperty.FifthRegValue.SetBitsValue(7, 6, value);
                GreenProperty.FifthRegValue = GreenProperty.FifthRegValue.SetBitsValue(7, 6, value);
                BlueProperty.FifthRegValue = BlueProperty.FifthRegValue.SetBitsValue(7, 6, value);
            }
        }

        public byte PLLFreqDoubling
        {
            get
            {
                // Bits 3..0 of the same fifth register as PLLFreqDivision. Both setters keep each
                // other's bits because SetBitsValue only replaces the named range.
                return (byte)RedProperty.FifthRegValue.GetBitsValue(3,0);
            }
            set
            {
                RedProperty.FifthRegValue = RedProperty.FifthRegValue.SetBitsValue(3, 0, value);
                GreenProperty.FifthRegValue = GreenProperty.FifthRegValue.SetBitsValue(3, 0, value);
                BlueProperty.FifthRegValue = BlueProperty.FifthRegValue.SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// GRAY_SEL信号选择
        /// </summary>
        public byte GrayClkSelect
        {
            get
            {
                // Bits 11..10 of the sixth register, read from red and written to the three color
                // channels.
                return (byte)RedProperty.SixthRegValue.GetBitsValue(11,10);
            }
            set
            {
                RedProperty.SixthRegValue = RedProperty.SixthRegValue.SetBitsValue(11, 10, value);
                GreenProperty.SixthRegValue = GreenProperty.SixthRegValue.SetBitsValue(11, 10, value);
                BlueProperty.SixthRegValue = BlueProperty.SixthRegValue.SetBitsValue(11, 10, value);
            }
        }

        /// <summary>
        /// 数据字节控制
        /// </summary>
        public byte DataByteSys
        {
            get
            {
                // Single bit 13 of the sixth register. Only 0 or 1 are meaningful for a one-bit
                // field.
                return (byte)RedProperty.SixthRegValue.GetBitsValue(13, 13);
            }
            set
            {
                RedProperty.SixthRegValue = RedProperty.SixthRegValue.SetBitsValue(13, 13, value);
                GreenProperty.SixthRegValue = GreenProperty.SixthRegValue.SetBitsValue(13, 13, value);
                BlueProperty.SixthRegValue = BlueProperty.SixthRegValue.SetBitsValue(13, 13, value);
            }
        }

        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD8385RGBVExtendProperty()
        {
            // Each new instance, including those made by Clone, gets this chip type and a fresh
            // 64-step gain table in _currentGainStepInfo.
            ChipType = new Common.ChipType(363, false);
            // GetStepCurrentGain and GetGainRange read this field; the CurrentGainStepInfo getter
            // does not.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }


        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>复制是否成功</returns>
        public override bool CopyTo(object obj)
        {


            // The method returns false, and changes nothing, for null or for any object that is
            // not this chip type.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipCFD8385RGBVExtendProperty))
            {
                return false;
            }

            ChipCFD8385RGBVExtendProperty chipProperty = (ChipCFD8385RGBVExtendProperty)obj;



            // The named properties are copied first and the per-channel CopyTo calls run
            // afterwards. Whatever those calls write to the same registers therefore decides the
            // final state. IsOverflowValue and the register-free flags travel only through these
            // assignments.
            chipProperty.IsOpenLowGrayOptimize = this.IsOpenLowGrayOptimize;
            chipProperty.IsAdvancedMode = this.IsAdvancedMode;
            chipProperty.GrayDepth = this.GrayDepth;
            chipProperty.SubField = this.SubField;
            chipProperty.ScanType = this.ScanType;
            chipProperty.RedGain = this.RedGain;
            chipProperty.GreenGain = this.GreenGain;
            chipProperty.BlueGain = this.BlueGain;
            chipProperty.GclkToDclkNum = this.GclkToDclkNum;
            chipProperty.IsOverflowValue = this.IsOverflowValue;
            chipProperty.DataByteSys = this.DataByteSys;
            chipProperty.DataBit = this.DataBit;
            chipProperty.CFDSpecialShift = this.CFDSpecialShift;
            chipProperty.TrueGrayDepth = this.TrueGrayDepth;


            // A failing channel copy returns at once, so channels copied before it stay changed in
            // the target.
            if (!RedProperty.CopyTo(chipProperty.RedProperty))
            {
                return false;
            }

            if (!GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                return false;
            }

            if (!BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                return false;
            }

            if (!VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public override object Clone()
        {
            // The constructor sets up the chip type and gain table; CopyTo then fills in the
            // settings. Callers must handle a null result when the copy fails.
            ChipCFD8385RGBVExtendProperty chip = new ChipCFD8385RGBVExtendProperty();
            if (!CopyTo(chip))
            {
                return null;
            }

            return chip;
        }




        #region ChipBase接口实现

        /// <summary>
        /// 返回芯片第一组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Each register is split low byte first in the order red, green, blue, virtual red.
            // For example, a red value of 0xFFEF becomes bytes 0xEF, 0xFF at indexes 0 and 1. The
            // result is 8 bytes (RegistorDataLen).
            byte[] data = new byte[]
            {
                (byte)RedProperty.FirstRegValue, 
                (byte)(RedProperty.FirstRegValue>>8),
                (byte)GreenProperty.FirstRegValue, 
                (byte)(GreenProperty.FirstRegValue>>8),
                (byte)BlueProperty.FirstRegValue, 
                (byte)(BlueProperty.FirstRegValue>>8),
                (byte)VRedProperty.FirstRegValue, 
                (byte)(VRedProperty.FirstRegValue>>8)
            };

            return data;
        }
        /// <summary>
        /// 返回芯片第二组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            byte[] data = new byte[]
            {
                (byte)RedProperty.SecondRegValue, 
                (byte)(RedProperty.SecondRegValue>>8),
                (byte)GreenProperty.SecondRegValue, 
                (byte)(GreenProperty.SecondRegValue>>8),
                (byte)BlueProperty.SecondRegValue, 
                (byte)(BlueProperty.SecondRegValue>>8),
                (byte)VRedProperty.SecondRegValue, 
                (byte)(VRedProperty.SecondRegValue>>8)
            };

            return data;
        }
        /// <summary>
        /// 返回芯片第三组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            byte[] data = new byte[]
            {
                (byte)RedProperty.ThirdRegValue, 
                (byte)(RedProperty.ThirdRegValue>>8),
                (byte)GreenProperty.ThirdRegValue, 
                (byte)(GreenProperty.ThirdRegValue>>8),
                (byte)BlueProperty.ThirdRegValue, 
                (byte)(BlueProperty.ThirdRegValue>>8),
                (byte)VRedProperty.ThirdRegValue, 
                (byte)(VRedProperty.ThirdRegValue>>8)
            };

            return data;
        }
        /// <summary>
        /// 返回芯片第四组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetFourthGroupBytes()
        {
            // This group has only 6 bytes because no virtual red register is included. That
            // matches FourthDataLen and leaves two zero bytes in the special group.
            byte[] data = new byte[]
            {
                (byte)RedProperty.FourthRegValue, 
                (byte)(RedProperty.FourthRegValue>>8),
                (byte)GreenProperty.FourthRegValue, 
                (byte)(GreenProperty.FourthRegValue>>8),
                (byte)BlueProperty.FourthRegValue, 
                (byte)(BlueProperty.FourthRegValue>>8),

            };

            return data;
        }

        /// <summary>
        /// 返回芯片第五组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetFifthGroupBytes()
        {
            // As with the fourth group, the result is 6 bytes with no virtual red register.
            byte[] data = new byte[]
            {
                (byte)RedProperty.FifthRegValue, 
                (byte)(RedProperty.FifthRegValue>>8),
                (byte)GreenProperty.FifthRegValue, 
                (byte)(GreenProperty.FifthRegValue>>8),
                (byte)BlueProperty.FifthRegValue, 
                (byte)(BlueProperty.FifthRegValue>>8),

            };

            return data;
        }


        /// <summary>
        /// 返回芯片第六组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSixthGroupBytes()
        {
            // Unlike the fourth and fifth groups, this one is 8 bytes and includes the virtual red
            // sixth register.
            byte[] data = new byte[]
            {
                (byte)RedProperty.SixthRegValue, 
                (byte)(RedProperty.SixthRegValue>>8),
                (byte)GreenProperty.SixthRegValue, 
                (byte)(GreenProperty.SixthRegValue>>8),
                (byte)BlueProperty.SixthRegValue, 
                (byte)(BlueProperty.SixthRegValue>>8),

                (byte)VRedProperty.SixthRegValue, 
                (byte)(VRedProperty.SixthRegValue>>8),
                
            };

            return data;
        }

        /// <summary>
        /// 装载芯片第一组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // This is the only group loader that checks length, and it needs at least 8 bytes. The
            // other loaders check only for null and index up to byte 7 or 5 directly.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.FirstRegValue = (ushort)((data[0])
                                               + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)((data[2])
                                                + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)((data[4])
                                               + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)((data[6])
                                               + (data[7] << 8));
            return true;
        }
        /// <summary>
        /// 装载芯片第二组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // A non-null array shorter than 8 bytes makes the index access throw
            // IndexOutOfRangeException.
            if (data == null)
            {
                return false;
            }
            RedProperty.SecondRegValue = (ushort)(data[0]
                                                 + (data[1] << 8));
            GreenProperty.SecondRegValue = (ushort)(data[2]
                                                  + (data[3] << 8));
            BlueProperty.SecondRegValue = (ushort)(data[4]
                                                 + (data[5] << 8));
            VRedProperty.SecondRegValue = (ushort)(data[6]
                                                 + (data[7] << 8));

            return true;
        }
        /// <summary>
        /// 装载芯片第三组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.ThirdRegValue = (ushort)(data[0]
                                                 + (data[1] << 8));
            GreenProperty.ThirdRegValue = (ushort)(data[2]
                                                  + (data[3] << 8));
            BlueProperty.ThirdRegValue = (ushort)(data[4]
                                                 + (data[5] << 8));
            VRedProperty.ThirdRegValue = (ushort)(data[6]
                                                 + (data[7] << 8));
            return true;
        }
        /// <summary>
        /// 装载芯片第四组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            // Reads only bytes 0..5, so the virtual red fourth register keeps its current value.
            RedProperty.FourthRegValue = (ushort)(data[0]
                                                 + (data[1] << 8));
            GreenProperty.FourthRegValue = (ushort)(data[2]
                                                  + (data[3] << 8));
            BlueProperty.FourthRegValue = (ushort)(data[4]
                                                 + (data[5] << 8));
            return true;
        }

        /// <summary>
        /// 装载芯片第五组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFifthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.FifthRegValue = (ushort)(data[0]
                                                 + (data[1] << 8));
            GreenProperty.FifthRegValue = (ushort)(data[2]
                                                  + (data[3] << 8));
            BlueProperty.FifthRegValue = (ushort)(data[4]
                                                 + (data[5] << 8));
            return true;
        }


        /// <summary>
        /// 装载芯片第六组数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSixthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            // Reads only bytes 0..5, so the virtual red sixth register is not loaded even though
            // GetSixthGroupBytes emits it. Only FromSpecialGroupBytes sets that register from
            // bytes.
            RedProperty.SixthRegValue = (ushort)(data[0]
                                                 + (data[1] << 8));
            GreenProperty.SixthRegValue = (ushort)(data[2]
                                                  + (data[3] << 8));
            BlueProperty.SixthRegValue = (ushort)(data[4]
                                                 + (data[5] << 8));
            return true;
        }




        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The subfield and scan count are pushed into the registers before any group bytes are
            // built, so the copied groups reflect the scan board settings.
            SubField = (byte)scanProperty.SubFields;
            ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;
            // The maximum gamma value is stored as two bytes at 93 and 94, low byte first.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[93 + 1] = (byte)(scanProperty.MaxGammaValue >> 8);


            // The chip property is cast to this type, which throws InvalidCastException for any
            // other chip. The count is taken from the whole VRed third register, low byte first.
            data[115 + 4] = (byte)((ChipCFD8385RGBVExtendProperty)(scanProperty.ChipPropey)).VRedProperty.ThirdRegValue;
            // Bytes 119 and 120 are overwritten further down when the third group is copied at
            // 0x71 (113..120). They end up holding this object's virtual red third register, not
            // the one read through scanProperty.
            data[115 + 4 + 1] = (byte)(((ChipCFD8385RGBVExtendProperty)(scanProperty.ChipPropey)).VRedProperty.ThirdRegValue >> 8);
            data[148 + 2 + 2] = 0x05;//开AVSS延时60ns
            data[0x3c] = 0xFF;
            // The choice between 0x85 and 0x84 depends on whether the red channel's
            // OpenProtectEnable equals 1. The value goes both into the scan board property and
            // into byte 0x1A4 (420).
            scanProperty.BadPointEn = (byte)(((ChipCFD8385RGBVExtendProperty)scanProperty.ChipPropey).RedProperty.OpenProtectEnable ==1?0x85:0x84);
            data[0x1a1+3] = (byte)(((ChipCFD8385RGBVExtendProperty)scanProperty.ChipPropey).RedProperty.OpenProtectEnable == 1 ? 0x85 : 0x84);

            // FifthRegisterAddr is 0x158 (344), so the array needs at least 345 bytes. If the
            // check fails, the method returns false, but the register and array writes above have
            // already happened.
            if (data != null && data.Length > FifthRegisterAddr)
            {
                data[35] = 0x03;
                byte[] groupData = null;
                groupData = GetFirstGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    // Target offsets: first group at 141..148, second at 234..241, third at
                    // 113..120, fourth at 245..250, fifth at 344..349, sixth at 350..357.
                    Array.Copy(groupData, 0, data, FirstRegisterAddr, groupData.Length);
                }

                groupData = GetSecondGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    Array.Copy(groupData, 0, data, SecondRegisterAddr, groupData.Length);
                }

                groupData = GetThirdGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    // The third group's 8 bytes run from 113 to 120 and cover the two bytes
                    // written earlier at 119 and 120.
                    Array.Copy(groupData, 0, data, ThirdRegisterAddr, groupData.Length);
                }

                groupData = GetFourthGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    Array.Copy(groupData, 0, data, FourthRegisterAddr, groupData.Length);
                }

                groupData = GetFifthGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    Array.Copy(groupData, 0, data, FifthRegisterAddr, groupData.Length);
                }

                groupData = GetSixthGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    Array.Copy(groupData, 0, data, SixthRegisterAddr, groupData.Length);
                }
                // A true result means every group has been copied and byte 35 has been set.
                return true;
            }

            return false;
        }


        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // One 8-byte buffer is reused for all six groups. The return values of the group
            // loaders are ignored.
            byte[] groupData = new byte[RegistorDataLen];

            Array.Copy(data, FirstRegisterAddr, groupData,
                       0, RegistorDataLen);
            FromFirstGroupBytes(groupData);

            Array.Copy(data, SecondRegisterAddr, groupData,
                       0, RegistorDataLen);
            FromSecondGroupBytes(groupData);

            Array.Copy(data, ThirdRegisterAddr, groupData,
                       0, RegistorDataLen);
            FromThirdGroupBytes(groupData);

            // The last three groups copy only 6 bytes, so buffer bytes 6 and 7 still hold
            // third-group data. The fourth to sixth loaders never read those two bytes.
            Array.Copy(data, FourthRegisterAddr, groupData,
                      0, FourthDataLen);
            FromFourthGroupBytes(groupData);

            Array.Copy(data, FifthRegisterAddr, groupData,
                      0, FifthDataLen);
            FromFifthGroupBytes(groupData);

            Array.Copy(data, SixthRegisterAddr, groupData,
                     0, SixthDataLen);
            FromSixthGroupBytes(groupData);

            // Always returns true once the copies succeed. scanProperty itself is not changed
            // here.
            return true;
        }

        #endregion

        #region ICurrentGainChip接口实现

        /// <summary>
        /// 三色通路增益
        /// </summary>
        [XmlIgnoreAttribute]
        public int RedGain
        {
            // Bits 5..0 of each color's first register give a 0..63 range, which matches the 64
            // keys of the gain table. Each color has its own gain, unlike most settings, which are
            // shared.
            get { return RedProperty.FirstRegValue.GetBitsValue(5, 0); ; }
            set
            {
                RedProperty.FirstRegValue =
                    RedProperty.FirstRegValue.SetBitsValue(5, 0, (ushort)value);
            }
        }
        [XmlIgnoreAttribute]
        public int GreenGain
        {
            get { return GreenProperty.FirstRegValue.GetBitsValue(5, 0); ; }
            set
            {
                GreenProperty.FirstRegValue =
                    GreenProperty.FirstRegValue.SetBitsValue(5, 0, (ushort)value);
            }
        }
        [XmlIgnoreAttribute]
        public int BlueGain
        {
            get { return BlueProperty.FirstRegValue.GetBitsValue(5, 0); ; }
            set
            {
                BlueProperty.FirstRegValue =
                    BlueProperty.FirstRegValue.SetBitsValue(5, 0, (ushort)value);
            }
        }
        [XmlIgnoreAttribute]
        public int VRedGain
        {
            // No register backs this value, so it is not sent to the chip by the group methods.
            get;
            set;
        }

        [XmlIgnoreAttribute]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always false, so senders need not read registers before writing a gain.
            get { return false; }
        }

        private int _gainMappingScale;
        /// <summary>
        ///  电流产生电路增益线性比例
        /// </summary>
        [XmlIgnoreAttribute]
        public int GainMappingScale
        {
            // Plain stored value; nothing else in this class reads it.
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// 当前电流增益级数。
        /// </summary>
        [XmlIgnoreAttribute]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a new default table. A value assigned through the setter lands
                // in _currentGainStepInfo, which only GetStepCurrentGain and GetGainRange use, so
                // the getter never returns it.
                return CreateDefineCurrentGainStepInfo();
            }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// Step 47 maps to (47 + 17) / 80 = 0.8, the default gain. It is also the gain field of the
        /// red, green and blue default first register 0xFFEF.
        /// </summary>
        const int DefaultCurrentGainStep = 47;
        /// <summary>
        /// 产生电流增益级数列表
        /// </summary>
        /// <returns>电流增益级数列表</returns>
        CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();

            // 64 steps cover every value of the six-bit gain field.
            currentGainStepInfo.TotalStep = 64;

            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGain = new RegistorGainMapping();

                // The six extracted bits are recombined with weights 32..1, so the sum always
                // equals i. The gain formula therefore reduces to (i + 17) / 80.
                byte temp = (byte)(i & 0x20);
                byte a5 = (byte)((temp >> 5) & 0x01);//第5位               
                temp = (byte)(i & 0x10);
                byte a4 = (byte)((temp >> 4) & 0x01);//第4位

                temp = (byte)(i & 0x08);
                byte a3 = (byte)((temp >> 3) & 0x01);//第3位

                temp = (byte)(i & 0x04);
                byte a2 = (byte)((temp >> 2) & 0x01);//第2位

                temp = (byte)(i & 0x02);
                byte a1 = (byte)((temp >> 1) & 0x01);//第1位

                temp = (byte)(i & 0x01);
                byte a0 = (byte)((temp ) & 0x01);//第0位

                // Worked values for the gain: register 0 gives 0.2125, register 47 gives 0.8, and
                // register 63 gives 1.0. The register value is identical to the step number.
                registorGain.RegistorValue = (byte)i;

                //参考芯片数据手册的实际描述
                registorGain.CurrentGain = (((a5 * 32) + (a4 * 16) + (a3 * 8) + (a2 * 4) + (a1 * 2) + a0) + 17) / (80.0f);

                // Keys run from 0 to 63 with no gaps. GetGainRange reads keys 0 and TotalStep − 1,
                // and GetStepCurrentGain indexes by step.
                currentGainStepInfo.GainStepMapping.Add(i, registorGain);
            }

            return currentGainStepInfo;
        }

        /// <summary>
        /// 已知屏的阻值Resitance和电流增益Gain,计算电流。
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns>电流</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            //V = 0.6 × Gain × 24 × 1000 ÷ R          
            return 0.6f * currentGain * 24.0f * 1000.0f / resitanceValue;
        }

        /// <summary>
        /// 已知屏的阻值Resitance和设置电流Amper,计算电流增益。
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current">设置电流</param>
        /// <returns>电流增益</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            //Gain = Current * Resitance/ (0.6*24*1000/1000*1000)
            return current * resitanceValue / (0.6f * 24 * 1000 / 1000 * 1000);
        }

        /// <summary>
        /// 获取缺省电流增益对应情况。具体定义决定扫描板电流增益设置级数。
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep,
            out int registorValue, out float currentGain)
        {
            //缺省0.8。            
            defalutStep = DefaultCurrentGainStep;

            // A fresh table is built here instead of using _currentGainStepInfo, so a replaced
            // table does not change the default. The result is step 47, register 47, gain 0.8.
            RegistorGainMapping gain = CreateDefineCurrentGainStepInfo().GainStepMapping[defalutStep];
            registorValue = gain.RegistorValue;
            currentGain = gain.CurrentGain;
        }

        public bool SyncGrayLinkRegisters(ScanBoardProperty scanBdProp)
        {
            // The method returns false without touching any register when either input is missing.
            if (scanBdProp == null || scanBdProp.StandardLedModuleProp == null)
            {
                return false;
            }

            bool ret;
            // When the red channel's GrayStrength flag is set, the depth used for the checks is
            // one less than the scan board's. TrueGrayDepth still takes the unadjusted depth.
            int grayDepth = RedProperty.GrayStrength ? scanBdProp.GrayDepth - 1 : scanBdProp.GrayDepth;
            TrueGrayDepth = scanBdProp.GrayDepth;
            byte subFieldNums = (byte)scanBdProp.SubFields;
            if (scanBdProp.StandardLedModuleProp.DriverTypePro > 0)
            {
                if (subFieldNums < 8)
                {
                    // For drivers with fewer than 8 subfields, the depth must be at least 13 and
                    // is raised to 13. GrayDepth becomes 16 − depth: depth 14 gives 2, and depth
                    // 12 fails but still writes 3 before returning false.
                    ret = grayDepth >= 13;
                    grayDepth = grayDepth < 13 ? 13 : grayDepth;
                    GrayDepth = (byte)(16 - grayDepth);
                }
                else
                {
                    // With 8 or more subfields, the depth must be at most 14 and is capped at 14.
                    // GrayDepth becomes 14 − depth, so 13 gives 1 and 15 fails after writing 0.
                    ret = grayDepth <= 14;
                    grayDepth = grayDepth > 14 ? 14 : grayDepth;
                    GrayDepth = (byte)(14 - grayDepth);
                }

                if (!ret)
                {
                    return ret;
                }
            }
            else
            {
                // For DriverTypePro of 0 or below, the same rule as the 8-plus-subfield case
                // applies: at most 14, and GrayDepth = 14 − depth.
                ret = grayDepth <= 14;
                grayDepth = grayDepth > 14 ? 14 : grayDepth;
                GrayDepth = (byte)(14 - grayDepth);
                if (!ret)
                {
                    return ret;
                }
            }

            // SubField is written only when the depth check passes. On a failed check,
            // TrueGrayDepth and GrayDepth are already updated but SubField is not.
            SubField = subFieldNums;
            if (scanBdProp.StandardLedModuleProp.DriverTypePro == 2)
            {
                // For DriverTypePro 2 the result is rechecked against 14. For example, 4 subfields
                // with depth 16 passes the first branch with GrayDepth 0 and SubField written, but
                // returns false here.
                ret = grayDepth <= 14;
            }
            return ret;
        }

        /// <summary>
        /// 根据芯片寄存器的电流增益的值返回对应的电流步级信息，包括电流增益值
        /// </summary>
        /// <param name="registorValue">寄存器中的电流增益值</param>
        /// <param name="step">电流增益对应的步级，比如3步</param>
        /// <param name="currentGain">电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the 64-step table, offsetMapping is 64 / 64 = 1, so the step equals the
            // register value. Register 47 gives step 47 and gain 0.8. registorValue must be a key
            // of the table.
            int offsetMapping = (64 / _currentGainStepInfo.TotalStep);
            step = registorValue / offsetMapping;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 返回芯片目前支持的电流增益值的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // Both outputs stay 0 when no table is set. With the default table they are 0.2125 and
            // 1.0.
            if (null != _currentGainStepInfo)
            {
                int stepMax = _currentGainStepInfo.TotalStep;

                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[stepMax - 1].CurrentGain;
            }
        }
        #endregion



        #region ********************CFD8385***********************
        /// <summary>
        /// 设置8385芯片寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            /////第一组寄存器 (01 08)
            ////  (B) |     15     |     14     |    13-12   |   11-6    |   5-0    |
            ////-----------------------------------------------------------------------
            ////  (D) |  BIT_DATA3 |  BIT_MODE3 |  TRGB_LC3  |  SSG_G3   |   MG3    |
            RedProperty.FirstRegValue = 0xFFEF;
            // Only red, green and blue get defaults; the virtual red registers keep their values.
            // 0xFFEF decodes to gain 47 (0.8), scan field 63, subfield code 3 (16) and bit 15 set.
            // With second-register bit 2 clear, ScanType reads 64.
            GreenProperty.FirstRegValue = 0xFFEF;
            BlueProperty.FirstRegValue = 0xFFEF;

            /////第二组寄存器 (04 08)
            RedProperty.SecondRegValue = 0xC800;
            // All three values have bits 2..0 clear, giving GrayDepth 0 and no +64 scan bit. They
            // differ only in the high byte.
            GreenProperty.SecondRegValue = 0x9600;
            BlueProperty.SecondRegValue = 0x7500;
            ////第三组寄存器 (02 08)
            RedProperty.ThirdRegValue = 0xC004;
            GreenProperty.ThirdRegValue = 0xC008;
            BlueProperty.ThirdRegValue = 0xC00A;

            ////第四组寄存器
            RedProperty.FourthRegValue = 0x1062;
            GreenProperty.FourthRegValue = 0x6161;
            BlueProperty.FourthRegValue = 0x7160;

            ////第五组寄存器
            RedProperty.FifthRegValue = 0x0001;
            // 0x0001 gives PLLFreqDoubling 1 and PLLFreqDivision 0.
            GreenProperty.FifthRegValue = 0x0001;
            BlueProperty.FifthRegValue = 0x0001;

            ////第六组寄存器 (07 11)
            RedProperty.SixthRegValue = 0x02F0;
            // 0x02F0 has bits 11..10 and bit 13 clear, so GrayClkSelect and DataByteSys both read
            // 0.
            GreenProperty.SixthRegValue = 0x02F0;
            BlueProperty.SixthRegValue = 0x02F0;
        }

        /// <summary>
        /// 一组寄存器数据长度
        /// </summary>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }
        /// <summary>
        /// 组命令起始位置
        /// </summary>
        public int FirstStartIndex
        {
            // The upper 16 bits of 0x02000000 are 0x0200, the high address that
            // GetCurrentGainSendCmds uses for the first group.
            get { return 0x02000000; }
        }
        /// <summary>
        /// 芯片寄存器起始地址
        /// </summary>
        public int FirstRegisterAddr
        {
            // 0x8D is 141, the same low address that GetCurrentGainSendCmds uses for the first
            // group. ToArray and FromArray also use it as the array offset.
            get { return 0x08D; }
        }

        /// <summary>
        /// 二组寄存器数据长度
        /// </summary>
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 组命令起始位置
        /// </summary>
        public int SecondStartIndex
        {
            get { return 0x02000000; }
        }

        /// <summary>
        /// 芯片寄存器起始地址
        /// </summary>
        public int SecondRegisterAddr
        {
            get { return 0x0EA; }
        }

        /// <summary>
        /// 第三组寄存器数据长度
        /// </summary>
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 组命令起始位置
        /// </summary>
        public int ThirdDataStartIndex
        {
            get { return 0x02000000; }
        }

        /// <summary>
        /// 芯片寄存器起始地址
        /// </summary>
        public int ThirdRegisterAddr
        {
            get { return 0x71; }
        }

        /// <summary>
        /// 第四组寄存器数据长度
        /// </summary>
        public int FourthDataLen
        {
            // Six bytes because the fourth group has only the three color registers. FromArray
            // copies exactly this many bytes.
            get { return 6; }
        }

        /// <summary>
        /// 组命令起始位置
        /// </summary>
        public int FourthStartIndex
        {
            get { return 0x02000000; }
        }

        /// <summary>
        /// 芯片寄存器起始地址
        /// </summary>
        public int FourthRegisterAddr
        {
            get
            {
                return 0x0F5;
            }
        }

        /// <summary>
        /// 第五组寄存器数据长度
        /// </summary>
        public int FifthDataLen
        {
            get { return 6; }
        }

        /// <summary>
        /// 组命令起始位置
        /// </summary>
        public int FifthStartIndex
        {
            get { return 0x02000000; }
        }

        /// <summary>
        /// 芯片寄存器起始地址
        /// </summary>
        public int FifthRegisterAddr
        {
            get { return 0x158; }
        }

        /// <summary>
        /// 第六组寄存器数据长度
        /// </summary>
        public int SixthDataLen
        {
            get { return 6; }
        }

        /// <summary>
        /// 组命令起始位置
        /// </summary>
        public int SixthStartIndex
        {
            get { return 0x02000000; }
        }

        /// <summary>
        /// 芯片寄存器起始地址
        /// </summary>
        public int SixthRegisterAddr
        {
            get { return 0x15e; }
        }

        /// <summary>
        /// 发送特殊模式命令长度
        /// </summary>
        public int SpecialDataLen
        {
            // 48 bytes is six groups at an 8-byte stride, as laid out by GetSpecialGroupBytes.
            get { return 48; }
        }

        /// <summary>
        /// 芯片特殊模式寄存器起始地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // The upper 16 bits, 0x1B00, are the high address used by the gain send and read
            // commands.
            get { return 0x1B000000; }
        }


        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // These per-group command builders return null; gain updates go through
            // GetCurrentGainSendCmds instead.
            return null;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            return null;
        }


        public RegisterCmdInfo GetSixthGroupCmdInfo()
        {
            return null;
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> result = new List<RegisterCmdInfo>();
            // The whole 48-byte register image is sent first to high address 0x1B00, low address
            // 0.
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SPECIAL_GROUP,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0,
                },
            };
            result.Add(cmdInfo);
            // The first group (8 bytes) is sent second, to 0x0200 with low address 141, matching
            // FirstRegisterAddr. The gain field sits in bits 5..0 of that group.
            RegisterCmdInfo temp = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FIRST_GROUP,
                RegisterData = GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x0200,
                    LowAddress = 141,

                },
            };

            result.Add(temp);

            return result;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> result = new List<ScanParamRegisterReadCmd>();
            // Reads 8 bytes (FirstDataLen) from the start of the special area. By the special
            // layout, these are the first-group bytes holding the gain fields.
            ScanParamRegisterReadCmd readCmd = new ScanParamRegisterReadCmd()
            {
                ReadParamDataLength = (ushort)FirstDataLen,
                Address = new Common.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0000,
                },
            };
            result.Add(readCmd);

            return result;
        }
        #region 特殊模式数据组合
        /// <summary>
        /// Length in bytes of a four-register group, and the stride between groups in the special
        /// block.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// 组合特殊模式寄存器数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Each group starts at a multiple of 8. The 6-byte fourth and fifth groups leave bytes
            // 30..31 and 38..39 at zero.
            byte[] data = new byte[48];
            GetFirstGroupBytes().CopyTo(data, 0);
            GetSecondGroupBytes().CopyTo(data, 8);
            GetThirdGroupBytes().CopyTo(data, 16);
            GetFourthGroupBytes().CopyTo(data, 24);
            GetFifthGroupBytes().CopyTo(data, 32);
            GetSixthGroupBytes().CopyTo(data, 40);
            return data;
        }

        /// <summary>
        /// 解析特殊模式寄存器数据
        /// </summary>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // The method needs all 48 bytes, and returns false on null or shorter input before
            // changing any register.
            if (data == null || data.Length < 48)
            {
                return false;
            }
            RedProperty.FirstRegValue = (ushort)((data[0]) + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)((data[2]) + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)((data[4]) + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)((data[6]) + (data[7] << 8));

            RedProperty.SecondRegValue = (ushort)((data[8]) + (data[9] << 8));
            GreenProperty.SecondRegValue = (ushort)((data[10]) + (data[11] << 8));
            BlueProperty.SecondRegValue = (ushort)((data[12]) + (data[13] << 8));
            VRedProperty.SecondRegValue = (ushort)((data[14]) + (data[15] << 8));

            RedProperty.ThirdRegValue = (ushort)((data[16]) + (data[17] << 8));
            GreenProperty.ThirdRegValue = (ushort)((data[18]) + (data[19] << 8));
            BlueProperty.ThirdRegValue = (ushort)((data[20]) + (data[21] << 8));
            VRedProperty.ThirdRegValue = (ushort)((data[22]) + (data[23] << 8));

            RedProperty.FourthRegValue = (ushort)((data[24]) + (data[25] << 8));
            GreenProperty.FourthRegValue = (ushort)((data[26]) + (data[27] << 8));
            BlueProperty.FourthRegValue = (ushort)((data[28]) + (data[29] << 8));
            // The virtual red fourth and fifth registers come from bytes 30..31 and 38..39. In
            // blocks built by GetSpecialGroupBytes these are zero, so a round trip clears those
            // registers.
            VRedProperty.FourthRegValue = (ushort)((data[30]) + (data[31] << 8));

            RedProperty.FifthRegValue = (ushort)((data[32]) + (data[33] << 8));
            GreenProperty.FifthRegValue = (ushort)((data[34]) + (data[35] << 8));
            BlueProperty.FifthRegValue = (ushort)((data[36]) + (data[37] << 8));
            VRedProperty.FifthRegValue = (ushort)((data[38]) + (data[39] << 8));

            RedProperty.SixthRegValue = (ushort)((data[40]) + (data[41] << 8));
            GreenProperty.SixthRegValue = (ushort)((data[42]) + (data[43] << 8));
            BlueProperty.SixthRegValue = (ushort)((data[44]) + (data[45] << 8));
            VRedProperty.SixthRegValue = (ushort)((data[46]) + (data[47] << 8));
            return true;
        }
        #endregion

        #endregion
    }
}
