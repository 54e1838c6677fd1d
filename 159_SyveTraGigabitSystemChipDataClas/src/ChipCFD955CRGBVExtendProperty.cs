using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // 0022355: [需求建议][RGBV通用扫描方式下蓝屏现象]
    [NeedReflect]
    public class ChipCFD955CRGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor,
    IThirdGroupRegistor, IFourthGroupRegistor, IFifthGroupRegistor,
    ISixthGroupRegistor, ISpecialGroupRegistor, ICurrentGainChip,
    ISupportPointDetect
    {
        /// <summary>
        /// 寄存器第一组的长度
        /// </summary>
        public const int REG_DATALENGTH = 8;

        /// <summary>
        /// 单个寄存器的字节数
        /// </summary>
        public const int REG_LENGTH = 6;
        #region 配置属性

        /// <summary>
        /// 是否开启低灰优化
        /// </summary>
        public bool IsOpenLowGrayOptimize
        {
            // Reads and writes only through VRedProperty's GetRegValue/SetRegValue with the
            // arguments (1, 0, 0); the Red, Green and Blue channels are not touched. The getter is
            // true only when that value is exactly 1.
            get
            {
                return (VRedProperty.GetRegValue(1, 0, 0) == 1);
            }
            set
            {
                VRedProperty.SetRegValue(1, 0, 0, (ushort)(value ? 1 : 0));
            }

        }
        /// <summary>
        /// GCLK与DCLK的比例(全局跳线)
        /// </summary>
        public byte GclkToDclkNum
        {
            // Lives only in VRed register 2, bit field (15, 0); the getter casts to byte, so only
            // the low 8 bits of that field come back. VRed register 2 is the last two bytes of the
            // third group, which ToArray copies to buffer offsets 119 and 120.
            get
            {
                return (byte)(VRedProperty.RegisterArray[2].GetBitsValue(15, 0));
            }
            set
            {
                VRedProperty.RegisterArray[2] = VRedProperty.RegisterArray[2].SetBitsValue(15, 0, value);
            }
        }
        /// <summary>
        /// 扫描类型
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            // Returns the stored field, not the register bits, so loading registers through
            // FromArray or FromSpecialGroupBytes does not change what this reports; XmlIgnore
            // keeps it out of XML serialization.
            get
            {
                return _scanType;
            }
            set
            {
                _scanType = value;
                // Stores scan type minus one in 6 bits: 32 gives 31, the default 64 gives 63, and
                // 0 also gives 63 because -1 & 0x3F is 63.
                byte scanType = (byte)((_scanType - 1) & 0x3F);

                // The same field (11, 6) of register 0 is written in Red, Green and Blue; VRed
                // register 0 is left as it is.
                this.RedProperty.RegisterArray[0] = this.RedProperty.RegisterArray[0].SetBitsValue(11, 6, scanType);
                this.GreenProperty.RegisterArray[0] = this.GreenProperty.RegisterArray[0].SetBitsValue(11, 6, scanType);
                this.BlueProperty.RegisterArray[0] = this.BlueProperty.RegisterArray[0].SetBitsValue(11, 6, scanType);
            }
        }
        /// <summary>
        /// 子场个数
        /// </summary>
        public byte SubField
        {
            get
            {
                // Decodes the 2-bit field (13, 12) of Red register 0 as 2^(field+1): 0 gives 2, 1
                // gives 4, 2 gives 8 and 3 gives 16.
                return (byte)(Math.Pow(2, (byte)(this.RedProperty.RegisterArray[0].GetBitsValue(13, 12) + 1)));
            }
            set
            {
                // The inverse of the getter for 2, 4 and 8; every other value, including 16 but
                // also 0 or 6, falls to 3 and therefore reads back as 16.
                byte subField;
                if (value == 2)
                {
                    subField = 0;
                }
                else if (value == 4)
                {
                    subField = 1;
                }
                else if (value == 8)
                {
                    subField = 2;
                }
                else
                {
                    subField = 3;
                }
                // Written to all three colour channels so the getter, which reads Red only, agrees
                // with Green and Blue.
                this.RedProperty.RegisterArray[0] = this.RedProperty.RegisterArray[0].SetBitsValue(13, 12, subField);
                this.GreenProperty.RegisterArray[0] = this.GreenProperty.RegisterArray[0].SetBitsValue(13, 12, subField);
                this.BlueProperty.RegisterArray[0] = this.BlueProperty.RegisterArray[0].SetBitsValue(13, 12, subField);
            }
        }
        /// <summary>
        /// 灰度级数
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Read from Red only; the setter writes the same field (1, 0) of register 1 in
                // Red, Green and Blue. ToArray does not use this property for its gray-depth byte
                // but takes scanProperty.GrayDepth instead.
                return (byte)(this.RedProperty.RegisterArray[1].GetBitsValue(1, 0));
            }
            set
            {
                this.RedProperty.RegisterArray[1] = this.RedProperty.RegisterArray[1].SetBitsValue(1, 0, value);
                this.GreenProperty.RegisterArray[1] = this.GreenProperty.RegisterArray[1].SetBitsValue(1, 0, value);
                this.BlueProperty.RegisterArray[1] = this.BlueProperty.RegisterArray[1].SetBitsValue(1, 0, value);
            }
        }

        /// <summary>
        /// Bit field (0, 0) of VRed register 0, which travels as the last two bytes of the first
        /// group and of the special group's first block.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return (VRedProperty.RegisterArray[0].GetBitsValue(0, 0) == 1);
            }
            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Fixed to true for this chip; there is no setter.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Bit field (7, 6) of register 4, the fifth group, set in Red, Green and Blue and read
        /// from Red. The fifth group carries no VRed register, so VRed register 4 travels only in
        /// the special group.
        /// </summary>
        public byte PLLFreqDivision
        {
            get
            {
                return (byte)(this.RedProperty.RegisterArray[4].GetBitsValue(7, 6));
            }
            set
            {
                this.RedProperty.RegisterArray[4] = this.RedProperty.RegisterArray[4].SetBitsValue(7, 6, value);
                this.GreenProperty.RegisterArray[4] = this.GreenProperty.RegisterArray[4].SetBitsValue(7, 6, value);
                this.BlueProperty.RegisterArray[4] = this.BlueProperty.RegisterArray[4].SetBitsValue(7, 6, value);
            }
        }

        /// <summary>
        /// Shares register 4 with PLLFreqDivision but uses the field (3, 0), which does not overlap
        /// that property's (7, 6).
        /// </summary>
        public byte PLLFreqDoubling
        {
            get
            {
                return (byte)(this.RedProperty.RegisterArray[4].GetBitsValue(3, 0));
            }
            set
            {
                this.RedProperty.RegisterArray[4] = this.RedProperty.RegisterArray[4].SetBitsValue(3, 0, value);
                this.GreenProperty.RegisterArray[4] = this.GreenProperty.RegisterArray[4].SetBitsValue(3, 0, value);
                this.BlueProperty.RegisterArray[4] = this.BlueProperty.RegisterArray[4].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// Bit field (11, 10) of register 5, the sixth group, written in Red, Green and Blue and
        /// read from Red.
        /// </summary>
        public byte GrayClkSelect
        {
            get
            {
                return (byte)(this.RedProperty.RegisterArray[5].GetBitsValue(11, 10));
            }
            set
            {
                this.RedProperty.RegisterArray[5] = this.RedProperty.RegisterArray[5].SetBitsValue(11, 10, value);
                this.GreenProperty.RegisterArray[5] = this.GreenProperty.RegisterArray[5].SetBitsValue(11, 10, value);
                this.BlueProperty.RegisterArray[5] = this.BlueProperty.RegisterArray[5].SetBitsValue(11, 10, value);
            }
        }

        /// <summary>
        /// Single bit field (2, 2) of register 5, true only when it reads 1; it shares register 5
        /// with GrayClkSelect without overlapping its field.
        /// </summary>
        public bool GrayStrength
        {
            get
            {
                return (this.RedProperty.RegisterArray[5].GetBitsValue(2, 2) == 1);
            }
            set
            {
                this.RedProperty.RegisterArray[5] = this.RedProperty.RegisterArray[5].SetBitsValue(2, 2, (ushort)(value ? 1 : 0));
                this.GreenProperty.RegisterArray[5] = this.GreenProperty.RegisterArray[5].SetBitsValue(2, 2, (ushort)(value ? 1 : 0));
                this.BlueProperty.RegisterArray[5] = this.BlueProperty.RegisterArray[5].SetBitsValue(2, 2, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Each channel owns its own ChipCFD955CExtendProperty; group i+1 of the chip is register
        /// index i across these channels, in the order Red, Green, Blue, VRed.
        /// </summary>
        public ChipCFD955CExtendProperty RedProperty { get; set; } = new ChipCFD955CExtendProperty();

        public ChipCFD955CExtendProperty GreenProperty { get; set; } = new ChipCFD955CExtendProperty();

        public ChipCFD955CExtendProperty BlueProperty { get; set; } = new ChipCFD955CExtendProperty();


        /// <summary>
        /// VRed appears only in groups 1–3 and the special group; the fourth to sixth group getters
        /// and readers skip it.
        /// </summary>
        public ChipCFD955CExtendProperty VRedProperty { get; set; } = new ChipCFD955CExtendProperty();

        /// <summary>
        /// Backing value for ScanType, default 64; it is not written to any register until the
        /// ScanType setter runs.
        /// </summary>
        private byte _scanType = 64;
        #endregion

        /// <summary>
        /// Builds the gain table first so GetDefaultGain, GetStepCurrentGain and GetGainRange have
        /// data from the start, then sets up point detection as LED point detection with no
        /// threshold, zero threshold grades, no register configuration and the special group as its
        /// config group.
        /// </summary>
        public ChipCFD955CRGBVExtendProperty()
        {
            this.ChipType = new ChipType(400, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            PointDetectParameter = new PointDetectParameter();
            PointDetectParameter.DetectType = Common.DetectPointType.LedPointDetect;
            PointDetectParameter.IsUseThreshold = false;
            PointDetectParameter.ThresholdGradeCount = 0;
            PointDetectParameter.IsNeedConfigRegister = false;
            PointDetectParameter.ConfigGroupType = RegisterGroupType.SpecialGroup;
        }
        /// <summary>
        /// Returns false for null or for another type without touching obj. The scalar settings go
        /// through the result's setters, so they land in the result's channel registers; the four
        /// channel CopyTo calls run afterwards, and &amp;&amp; stops at the first failure, leaving
        /// later channels uncopied and returning false. VRedGain, GainMappingScale and
        /// PointDetectParameter are not copied here.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCFD955CRGBVExtendProperty))
            {
                return false;
            }
            ChipCFD955CRGBVExtendProperty result = (ChipCFD955CRGBVExtendProperty)obj;
            //设置灯板信息
            result.IsAdvancedMode = this.IsAdvancedMode;
            result.GrayDepth = this.GrayDepth;
            result.SubField = this.SubField;
            // Setting ScanType on the result stores the field its getter returns and also rewrites
            // its colour registers with (ScanType - 1) & 0x3F.
            result.ScanType = this.ScanType;

            // 增益
            result.RedGain = this.RedGain;
            result.GreenGain = this.GreenGain;
            result.BlueGain = this.BlueGain;

            // 输出delay
            result.GrayClkSelect = this.GrayClkSelect;

            result.GclkToDclkNum = this.GclkToDclkNum;

            if (RedProperty.CopyTo(result.RedProperty)
              && GreenProperty.CopyTo(result.GreenProperty)
              && BlueProperty.CopyTo(result.BlueProperty)
              && VRedProperty.CopyTo(result.VRedProperty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null rather than a partial copy when CopyTo fails.
        /// </summary>
        public override object Clone()
        {
            ChipCFD955CRGBVExtendProperty cloneProperty = new ChipCFD955CRGBVExtendProperty();

            if (!this.CopyTo(cloneProperty))
            {
                return null;
            }

            return cloneProperty;
        }

        #region 寄存器操作
        /// <summary>
        /// 获取第一组寄存器
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Eight bytes, register 0 of Red, Green, Blue then VRed, each low byte first: with Red
            // register 0 at 65327 (0xFF2F) the first two bytes are 0x2F and 0xFF. The result
            // equals the first 8 bytes of GetSpecialGroupBytes.
            return new byte[] { (byte)(RedProperty.RegisterArray[0]), (byte)(RedProperty.RegisterArray[0] >> 8),
            (byte)GreenProperty.RegisterArray[0],(byte)(GreenProperty.RegisterArray[0]>>8),
            (byte)BlueProperty.RegisterArray[0],(byte)(BlueProperty.RegisterArray[0]>>8),
            (byte)VRedProperty.RegisterArray[0],(byte)(VRedProperty.RegisterArray[0]>>8)
            };
        }
        /// <summary>
        /// 获取第二组寄存器
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            // Same layout for register 1; GetSecondGroupBytes1–3 build this same array and then
            // alter bits in one byte of it.
            return new byte[] { (byte)(RedProperty.RegisterArray[1]), (byte)(RedProperty.RegisterArray[1] >> 8),
            (byte)GreenProperty.RegisterArray[1],(byte)(GreenProperty.RegisterArray[1]>>8),
            (byte)BlueProperty.RegisterArray[1],(byte)(BlueProperty.RegisterArray[1]>>8),
            (byte)VRedProperty.RegisterArray[1],(byte)(VRedProperty.RegisterArray[1]>>8)
            };
        }
        /// <summary>
        ///获取第三组寄存器
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            // Register 2 in the same layout; its last two bytes are VRed register 2, where
            // GclkToDclkNum lives.
            return new byte[] { (byte)(RedProperty.RegisterArray[2]), (byte)(RedProperty.RegisterArray[2] >> 8),
            (byte)GreenProperty.RegisterArray[2],(byte)(GreenProperty.RegisterArray[2]>>8),
            (byte)BlueProperty.RegisterArray[2],(byte)(BlueProperty.RegisterArray[2]>>8),
            (byte)VRedProperty.RegisterArray[2],(byte)(VRedProperty.RegisterArray[2]>>8)
            };
        }
        /// <summary>
        /// 获取第四组寄存器
        /// </summary>
        /// <returns></returns>
        public byte[] GetFourthGroupBytes()
        {
            // Only six bytes, matching REG_LENGTH, because VRed register 3 is left out; the fifth
            // and sixth groups follow the same six-byte layout.
            return new byte[] { (byte)(RedProperty.RegisterArray[3]), (byte)(RedProperty.RegisterArray[3] >> 8),
            (byte)GreenProperty.RegisterArray[3],(byte)(GreenProperty.RegisterArray[3]>>8),
            (byte)BlueProperty.RegisterArray[3],(byte)(BlueProperty.RegisterArray[3]>>8)
            };
        }

        /// <summary>
        /// 获取第五组寄存器
        /// </summary>
        /// <returns></returns>
        public byte[] GetFifthGroupBytes()
        {
            return new byte[] { (byte)(RedProperty.RegisterArray[4]), (byte)(RedProperty.RegisterArray[4] >> 8),
            (byte)GreenProperty.RegisterArray[4],(byte)(GreenProperty.RegisterArray[4]>>8),
            (byte)BlueProperty.RegisterArray[4],(byte)(BlueProperty.RegisterArray[4]>>8)
            };
        }

        /// <summary>
        /// 获取第六组寄存器
        /// </summary>
        /// <returns></returns>
        public byte[] GetSixthGroupBytes()
        {
            // Register 5 of Red, Green and Blue, which holds GrayClkSelect and GrayStrength.
            return new byte[] { (byte)(RedProperty.RegisterArray[5]), (byte)(RedProperty.RegisterArray[5] >> 8),
            (byte)GreenProperty.RegisterArray[5],(byte)(GreenProperty.RegisterArray[5]>>8),
            (byte)BlueProperty.RegisterArray[5],(byte)(BlueProperty.RegisterArray[5]>>8)
            };
        }

        /// <summary>
        /// Only this reader checks the length: an array shorter than 8 returns false without
        /// changing any register. Each register is rebuilt as low byte plus high byte shifted by 8,
        /// the inverse of GetFirstGroupBytes.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < REG_DATALENGTH)
            {
                return false;
            }
            RedProperty.RegisterArray[0] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[0] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[0] = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[0] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        /// <summary>
        /// Checks only for null, so an array shorter than 8 bytes throws IndexOutOfRangeException,
        /// possibly after some registers have already been written.
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.RegisterArray[1] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[1] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[1] = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[1] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        /// <summary>
        /// Same layout as the second group; VRed register 2, and with it GclkToDclkNum, is taken
        /// from bytes 6 and 7.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.RegisterArray[2] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[2] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[2] = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegisterArray[2] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        /// <summary>
        /// Reads six bytes into Red, Green and Blue register 3; VRed register 3 keeps its value and
        /// any bytes past index 5 are ignored.
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.RegisterArray[3] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[3] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[3] = (ushort)(data[4] + (data[5] << 8));

            return true;
        }

        /// <summary>
        /// Register 4 of the three colour channels, carrying PLLFreqDivision and PLLFreqDoubling;
        /// only null is checked, so at least six bytes are needed.
        /// </summary>
        public bool FromFifthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.RegisterArray[4] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[4] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[4] = (ushort)(data[4] + (data[5] << 8));
            return true;
        }

        /// <summary>
        /// Register 5 of the three colour channels; as with the other readers after the first,
        /// fewer than six bytes throws.
        /// </summary>
        public bool FromSixthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.RegisterArray[5] = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[5] = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[5] = (ushort)(data[4] + (data[5] << 8));


            return true;
        }

        /// <summary>
        /// Overwrites SubField and ScanType from scanProperty before anything else, so the first
        /// group copied below carries them; this happens even when data is null or too short and
        /// false is returned. Inside the branch scanProperty.ChipPropey is cast to this type, which
        /// throws InvalidCastException for any other chip property, and indexes up to 493 are
        /// written, so the buffer must hold at least 494 bytes or an exception is thrown.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            SubField = (byte)scanProperty.SubFields;
            ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;
            // A null buffer makes data?.Length null, the comparison false, and the method return
            // false.
            if ((data?.Length > 256))
            {
                // Both bytes come from the scan board's chip property, not from this instance, and
                // because GclkToDclkNum is a byte, shifting it right by 8 gives 0. Both offsets
                // lie inside the third group's range 113–120, so the group copy below overwrites
                // them with VRed register 2.
                data[119] = ((ChipCFD955CRGBVExtendProperty)scanProperty.ChipPropey).GclkToDclkNum; // GCLK to DCLK
                data[120] = (byte)((uint)((ChipCFD955CRGBVExtendProperty)scanProperty.ChipPropey).GclkToDclkNum >> 8); // CFD955c 时序调整
                // MaxGammaValue is split with its low byte at 93 and its high byte at 94.
                data[93] = (byte)(scanProperty.MaxGammaValue); // Max BLK
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
                // Fixed settings written whatever the scan board holds: refresh during update
                // enabled, the DCLK divider and the function configuration.
                data[152] = (byte)CFD955CUnderUpdateStateRefreshStatusEnum.EnableUnderUpdateStateRefresh;
                data[60] = (byte)CFD955CDclkDivEnum.DCLK6MHz;
                data[35] = (byte)ChipFunctionConfig.FunctionConfiguration0;
                // Register mode and group count are stored both on scanProperty and in the buffer,
                // so the caller's object holds the same values that were written.
                scanProperty.RegCgfMode = (byte)RegisterConfigType.FourGroup;
                data[490] = scanProperty.RegCgfMode;
                scanProperty.RegGroupCnt = (byte)RegisterGroupCount.FourGroupCount;
                data[491] = (byte)scanProperty.RegGroupCnt;
                data[492] = (byte)ChipZeroCaliStatus.NoCheckZeroCompensate;
                // DrivedDclkModeContinuation is set only on scanProperty; no buffer byte receives
                // it.
                scanProperty.DrivedDclkMode = (byte)DrivedDclkModeStatus.Inverter;
                scanProperty.DrivedDclkModeContinuation = (byte)DrivedDclkModeContinuationStatus.Continuation0;
                data[493] = scanProperty.DrivedDclkMode;
                scanProperty.FirstGclkScanAdjust = (byte)FirstGclkScanAdjustStatus.EnableFirstGclkScanAdjust;
                data[458] = scanProperty.FirstGclkScanAdjust;
                // Bad point detection follows bit field (4, 4) of Green register 1 only: when it
                // is set, both scanProperty.BadPointEn and data[425] become ENABLE, otherwise
                // DISABLE.
                scanProperty.BadPointEn = (byte)(GreenProperty.RegisterArray[1].GetBitsValue(4, 4) > 0 ? BadPointEnStatus.ENABLE : BadPointEnStatus.DISABLE);
                data[425] = (byte)(GreenProperty.RegisterArray[1].GetBitsValue(4, 4) > 0 ? BadPointEnStatus.ENABLE : BadPointEnStatus.DISABLE);

                // 0022355: [需求建议][RGBV通用扫描方式下蓝屏现象]
                byte graydepth = (byte)(scanProperty.GrayDepth & 0x7F);
                // Only the low 7 bits of the scan board's gray depth are kept; for example 0x8C
                // becomes 0x0C.
                data[473] = graydepth;


                //发送寄存器
                byte[] registerData = this.GetFirstGroupBytes();
                // The groups land at 141–148, 234–241, 113–120, 245–250, 344–349 and 350–355;
                // since later writes win, the copies must stay after the single-byte settings they
                // overlap.
                if ((registerData != null) && registerData.Length > 0)
                {
                    Array.Copy(registerData, 0, data, this.FirstRegisterAddr, registerData.Length);
                }
                //发送寄存器
                registerData = this.GetSecondGroupBytes();
                if ((registerData != null) && registerData.Length > 0)
                {
                    Array.Copy(registerData, 0, data, this.SecondRegisterAddr, registerData.Length);
                }
                //发送寄存器
                registerData = this.GetThirdGroupBytes();
                if ((registerData != null) && registerData.Length > 0)
                {
                    // This copy replaces data[119] and data[120] written above with VRed register
                    // 2's low and high bytes.
                    Array.Copy(registerData, 0, data, this.ThirdRegisterAddr, registerData.Length);
                }
                //发送寄存器
                registerData = this.GetFourthGroupBytes();
                if ((registerData != null) && registerData.Length > 0)
                {
                    Array.Copy(registerData, 0, data, this.FourthRegisterAddr, registerData.Length);
                }
                registerData = this.GetFifthGroupBytes();
                if ((registerData != null) && registerData.Length > 0)
                {
                    Array.Copy(registerData, 0, data, this.FifthRegisterAddr, registerData.Length);
                }
                registerData = this.GetSixthGroupBytes();
                if ((registerData != null) && registerData.Length > 0)
                {
                    Array.Copy(registerData, 0, data, this.SixthRegisterAddr, registerData.Length);
                }
                // Returns true without further checks; a failing Array.Copy surfaces as an
                // exception rather than a false result.
                return true;
            }


            return false;
        }
        /// <summary>
        /// 数组解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // One 8-byte buffer is reused for every group; for the fourth to sixth groups only six
            // bytes are copied, so bytes 6 and 7 still hold the third group's tail, which those
            // readers ignore. The readers' results are not checked, scanProperty is neither read
            // nor changed, and a null or short data array makes Array.Copy throw.
            byte[] regData = new byte[REG_DATALENGTH];
            //读取第一组寄存器
            Array.Copy(data, this.FirstRegisterAddr, regData, 0, REG_DATALENGTH);
            FromFirstGroupBytes(regData);
            //读取第二组寄存器
            Array.Copy(data, this.SecondRegisterAddr, regData, 0, REG_DATALENGTH);
            FromSecondGroupBytes(regData);
            //读取第三组寄存器
            Array.Copy(data, this.ThirdRegisterAddr, regData, 0, REG_DATALENGTH);
            FromThirdGroupBytes(regData);
            //读取第四组寄存器
            Array.Copy(data, this.FourthRegisterAddr, regData, 0, 6);
            FromFourthGroupBytes(regData);
            //读取第五组寄存器
            Array.Copy(data, this.FifthRegisterAddr, regData, 0, 6);
            FromFifthGroupBytes(regData);
            //读取第六组寄存器
            Array.Copy(data, this.SixthRegisterAddr, regData, 0, 6);
            FromSixthGroupBytes(regData);
            return true;
        }
        #endregion

        /// <summary>
        /// 红灯增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // Bit field (5, 0) of Red register 0, 64 values 0–63 that match the gain table; it
            // does not overlap ScanType's (11, 6) or SubField's (13, 12) in the same register.
            get
            {
                return RedProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                // The int is cast to ushort before being written, so a negative value wraps, for
                // example -1 becomes 65535.
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(5, 0, (ushort)value);
            }
        }
        /// <summary>
        /// 绿灯增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                // Uses Green register 0 only, so each colour keeps an independent gain.
                return GreenProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(5, 0, (ushort)value);
            }
        }
        /// <summary>
        /// 蓝灯增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(5, 0, (ushort)value);
            }
        }
        /// <summary>
        /// 红灯增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }

        /// <summary>
        /// Fixed to false; there is no setter.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        [XmlIgnore]
        public int GainMappingScale { get; set; }
        /// <summary>
        /// Filled in the constructor and replaced on every CurrentGainStepInfo read;
        /// GetDefaultGain, GetStepCurrentGain and GetGainRange use this field directly.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Each read rebuilds the default table and stores it, so a table assigned through the
            // setter is used by the gain methods only until the next read of this property.
            get
            {
                _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 64 entries keyed 0–63, register value i mapped to gain (i + 17) / 80: step 0 gives
        /// 0.2125, step 23 gives 0.5 and step 63 gives 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();
            gainStepInfo.TotalStep = 64;
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGain = new RegistorGainMapping();
                registorGain.RegistorValue = (byte)i;
                registorGain.CurrentGain = (i + 17) / (80.0f);
                gainStepInfo.GainStepMapping.Add(i, registorGain);
            }
            return gainStepInfo;
        }


        /// <summary>
        /// 0.6 × 24 × 1000 folds to 14400 × gain / resistance, so gain 1.0 with resistance 1000
        /// gives 14.4. A resistance of 0 gives infinity under float division, or NaN if the gain is
        /// also 0.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        /// <summary>
        /// Inverse of GetCurrentFromGain with 14400.001 as divisor, so 14.4 at resistance 1000
        /// returns just under 1.0.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        /// Always reports step 63, the top of the table, which with the default table is register
        /// value 63 and gain 1.0.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 63;
            RegistorGainMapping registorGain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGain.RegistorValue;
            currentGain = registorGain.CurrentGain;
        }

        /// <summary>
        /// The divisor is 64 / TotalStep in integer arithmetic, 1 for the default table, so step
        /// equals registorValue; a table with more than 64 steps makes it 0 and the division throws
        /// DivideByZeroException. registorValue must map to a key in the table, 0–63 by default.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            int totalStep = 64;
            int registorStep = totalStep / _currentGainStepInfo.TotalStep;
            step = registorValue / registorStep;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Returns 0 for both when the field is null; otherwise the first and last table entries,
        /// 0.2125 and 1.0 for the default table.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;

            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;

                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 设置芯片寄存器缺省值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Only Red, Green and Blue registers 0–5 get defaults; VRed registers, and with them
            // IsAdvancedMode, GclkToDclkNum and VRed's part of groups 1–3, keep their current
            // values. Registers 0, 4 and 5 are the same in all three colours while registers 1–3
            // differ per colour, and _scanType is not updated, so ScanType keeps its stored value
            // although register 0 changes.
            this.RedProperty.RegisterArray[0] = 65327;
            this.GreenProperty.RegisterArray[0] = 65327;
            this.BlueProperty.RegisterArray[0] = 65327;

            this.RedProperty.RegisterArray[1] = 51329;
            this.GreenProperty.RegisterArray[1] = 38529;
            this.BlueProperty.RegisterArray[1] = 30081;

            this.RedProperty.RegisterArray[2] = 32900;
            this.GreenProperty.RegisterArray[2] = 16520;
            this.BlueProperty.RegisterArray[2] = 16522;

            this.RedProperty.RegisterArray[3] = 21859;
            this.GreenProperty.RegisterArray[3] = 25443;
            this.BlueProperty.RegisterArray[3] = 29027;

            this.RedProperty.RegisterArray[4] = 255;
            this.GreenProperty.RegisterArray[4] = 255;
            this.BlueProperty.RegisterArray[4] = 255;

            this.RedProperty.RegisterArray[5] = 528;
            this.GreenProperty.RegisterArray[5] = 528;
            this.BlueProperty.RegisterArray[5] = 528;
        }

        #region IFirstGroupRegistor 成员

        /// <summary>
        /// Groups 1–3 are eight bytes, four channels of two bytes each; groups 4–6 are six bytes
        /// through REG_LENGTH.
        /// </summary>
        public int FirstDataLen { get { return REG_DATALENGTH; } }

        /// <summary>
        /// Every group reports 0x02000000, whose high half 0x0200 is the high address
        /// GetCurrentGainSendCmds uses for the first group.
        /// </summary>
        public int FirstStartIndex { get { return 0x02000000; } }

        /// <summary>
        /// 寄存器起始地址
        /// </summary>
        public int FirstRegisterAddr { get { return 141; } }
        #endregion

        #region ISecondGroupRegistor 成员

        public int SecondDataLen { get { return REG_DATALENGTH; } }

        public int SecondStartIndex { get { return 0x02000000; } }

        /// <summary>
        /// 寄存器起始地址
        /// </summary>
        public int SecondRegisterAddr { get { return 234; } }
        #endregion

        #region IThirdGroupRegistor 成员

        /// <summary>
        /// The register offsets in these regions index the ToArray/FromArray buffer; the third
        /// group spans 113–120, below the first group's 141 and over the bytes 119 and 120 that
        /// ToArray also sets directly.
        /// </summary>
        public int ThirdDataLen { get { return REG_DATALENGTH; } }

        public int ThirdDataStartIndex { get { return 0x02000000; } }

        /// <summary>
        /// 寄存器起始地址
        /// </summary>
        public int ThirdRegisterAddr { get { return 113; } }
        #endregion

        #region IFourthGroupRegistor 成员

        public int FourthDataLen { get { return REG_LENGTH; } }

        public int FourthStartIndex { get { return 0x02000000; } }

        /// <summary>
        /// 寄存器起始地址
        /// </summary>
        public int FourthRegisterAddr { get { return 245; } }
        #endregion

        #region IFifthGroupRegistor 成员

        /// <summary>
        /// The fifth group at 344 and the sixth at 350 are adjacent six-byte ranges, 344–349 and
        /// 350–355.
        /// </summary>
        public int FifthDataLen { get { return REG_LENGTH; } }

        public int FifthStartIndex { get { return 0x02000000; } }

        /// <summary>
        /// 寄存器起始地址
        /// </summary>
        public int FifthRegisterAddr { get { return 344; } }
        #endregion

        #region ISixthGroupRegistor 成员

        public int SixthDataLen { get { return REG_LENGTH; } }

        public int SixthStartIndex { get { return 0x02000000; } }

        /// <summary>
        /// 寄存器起始地址
        /// </summary>
        public int SixthRegisterAddr { get { return 350; } }
        #endregion

        #region ISpecialGroupRegistor 成员

        /// <summary>
        /// Six blocks of eight bytes, 48 in all: every register index 0–5 of all four channels,
        /// including VRed registers 3–5 that the fourth to sixth groups leave out.
        /// </summary>
        public int SpecialDataLen { get { return (6 * REG_DATALENGTH); } }

        /// <summary>
        /// Its high half 0x1B00 matches the address used by the gain send and read commands.
        /// </summary>
        public uint SpecialRegisterAddr { get { return 0x1B000000; } }
        #endregion

        /// <summary>
        /// These group command getters all return null, so no prebuilt command exists for any group
        /// and callers must handle null.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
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

        /// <summary>
        /// Builds two commands in order: the whole 48-byte special group at 0x1B00:0000 first, then
        /// the 8-byte first group at high address 0x0200 with low address 141. Both carry register
        /// 0 of every channel, where the three gains sit.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();

            //特殊组先发送
            RegisterCmdInfo specialCmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SpecialGroup,
                RegisterData = this.GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000 }
            };
            cmdList.Add(specialCmdInfo);
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FirstGroup,
                RegisterData = this.GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = (ushort)this.FirstRegisterAddr }
            };
            cmdList.Add(cmdInfo);
            return cmdList;
        }

        /// <summary>
        /// Reads REG_DATALENGTH (8) bytes at 0x1B00:0000, which in the special-group layout is
        /// register 0 of Red, Green, Blue and VRed, the register holding the gains.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readCmdList = new List<ScanParamRegisterReadCmd>();
            ScanParamRegisterReadCmd readCmd = new ScanParamRegisterReadCmd()
            {
                ReadParamDataLength = REG_DATALENGTH,
                Address = new Common.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000 }
            };
            readCmdList.Add(readCmd);
            return readCmdList;
        }

        #region 特殊组处理函数

        /// <summary>
        /// Block i of eight bytes holds register i of Red, Green, Blue and VRed, each low byte
        /// first, so bytes 0–7 equal GetFirstGroupBytes and bytes 8–15 equal GetSecondGroupBytes.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] specialDatas = new byte[this.SpecialDataLen];
            for (int i = 0; i < 6; i++)
            {
                specialDatas[i * 8 + 0] = (byte)this.RedProperty.RegisterArray[i];
                specialDatas[i * 8 + 1] = (byte)(this.RedProperty.RegisterArray[i] >> 8);

                specialDatas[i * 8 + 2] = (byte)this.GreenProperty.RegisterArray[i];
                specialDatas[i * 8 + 3] = (byte)(this.GreenProperty.RegisterArray[i] >> 8);

                specialDatas[i * 8 + 4] = (byte)this.BlueProperty.RegisterArray[i];
                specialDatas[i * 8 + 5] = (byte)(this.BlueProperty.RegisterArray[i] >> 8);

                specialDatas[i * 8 + 6] = (byte)this.VRedProperty.RegisterArray[i];
                specialDatas[i * 8 + 7] = (byte)(this.VRedProperty.RegisterArray[i] >> 8);

            }
            return specialDatas;
        }

        /// <summary>
        /// Needs at least 48 bytes, else returns false without changes; extra bytes are ignored. It
        /// uses | where the group readers use +, which gives the same value since the shifted high
        /// byte never overlaps the low one, and unlike the group readers it also restores VRed
        /// registers 3–5.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < (6 * REG_DATALENGTH))
            {
                return false;
            }
            for (int i = 0; i < 6; i++)
            {
                this.RedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 0] | (data[i * 8 + 1] << 8));
                this.GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                this.BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                this.VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        /// <summary>
        /// Returns a copy of the second group with bits 2 and 3 of byte 0, Red register 1's low
        /// byte, set when enable is true or cleared with mask 0xFF - 8 - 4 = 0xF3 when false; the
        /// registers themselves are not changed. With Red register 1 at its default 51329 (0xC881),
        /// byte 0 becomes 0x8D when enabled and stays 0x81 when disabled.
        /// </summary>
        public byte[] GetSecondGroupBytes1(bool enable)
        {
            byte[] secondDatas = new byte[] { (byte)(RedProperty.RegisterArray[1]), (byte)(RedProperty.RegisterArray[1] >> 8),
                    (byte)GreenProperty.RegisterArray[1],(byte)(GreenProperty.RegisterArray[1]>>8),
                    (byte)BlueProperty.RegisterArray[1],(byte)(BlueProperty.RegisterArray[1]>>8),
                    (byte)VRedProperty.RegisterArray[1],(byte)(VRedProperty.RegisterArray[1]>>8)
            };
            if (enable)
                secondDatas[0] |= (1 << 3) | (1 << 2);
            else
                secondDatas[0] &= 0xff - (1 << 3) - (1 << 2);
            return secondDatas;
        }

        /// <summary>
        /// Same as GetSecondGroupBytes1 but on byte 2, Green register 1's low byte; the default
        /// 38529 (0x9681) gives 0x8D there when enabled.
        /// </summary>
        public byte[] GetSecondGroupBytes2(bool enable)
        {
            byte[] secondDatas = new byte[] { (byte)(RedProperty.RegisterArray[1]), (byte)(RedProperty.RegisterArray[1] >> 8),
                    (byte)GreenProperty.RegisterArray[1],(byte)(GreenProperty.RegisterArray[1]>>8),
                    (byte)BlueProperty.RegisterArray[1],(byte)(BlueProperty.RegisterArray[1]>>8),
                    (byte)VRedProperty.RegisterArray[1],(byte)(VRedProperty.RegisterArray[1]>>8)
            };
            if (enable)
                secondDatas[2] |= (1 << 3) | (1 << 2);
            else
                secondDatas[2] &= 0xff - (1 << 3) - (1 << 2);
            return secondDatas;
        }

        /// <summary>
        /// Same again on byte 4, Blue register 1's low byte; Blue's default 30081 (0x7581) likewise
        /// becomes 0x8D when enabled.
        /// </summary>
        public byte[] GetSecondGroupBytes3(bool enable)
        {
            byte[] secondDatas = new byte[] { (byte)(RedProperty.RegisterArray[1]), (byte)(RedProperty.RegisterArray[1] >> 8),
                    (byte)GreenProperty.RegisterArray[1],(byte)(GreenProperty.RegisterArray[1]>>8),
                    (byte)BlueProperty.RegisterArray[1],(byte)(BlueProperty.RegisterArray[1]>>8),
                    (byte)VRedProperty.RegisterArray[1],(byte)(VRedProperty.RegisterArray[1]>>8)
            };
            if (enable)
                secondDatas[4] |= (1 << 3) | (1 << 2);
            else
                secondDatas[4] &= 0xff - (1 << 3) - (1 << 2);
            return secondDatas;
        }
        #endregion

        #region ISupportPointDetect 成员
        /// <summary>
        /// Created and configured in the constructor; the setter can replace it, and CopyTo does
        /// not carry it over.
        /// </summary>
        public PointDetectParameter PointDetectParameter { get; set; }
        /// <summary>
        /// Returns null, in line with IsNeedConfigRegister being set to false in the constructor.
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return null;
        }
        /// <summary>
        /// Returns null, so point detection supplies no register read commands either.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }
        #endregion
    }
}
