/*
 * Holds four parallel register sets (Red, Green, Blue, VRed), each indexed 0 to 8, and exposes
 * named chip settings as bit fields inside particular 16-bit registers of those sets. The
 * special-group methods pack or unpack all of them as 72 little-endian bytes, and
 * GetCurrentGainSendCmds wraps that packing in one write command for address 0x1B00:0000. A
 * 64-step gain table, built in the constructor and replaceable through CurrentGainStepInfo, serves
 * the gain lookups, while the current formulas convert between gain and current for a given
 * resistance. ToArray, FromArray, CopyTo and Clone connect this state to ScanBoardProperty and to
 * other instances.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Every property below reads or writes the four register sets, so the sets are the only chip
    /// state besides the gain table, VRedGain and GainMappingScale.
    /// </summary>
    [NeedReflect]
    public class ChipCFD304RGBVExtendProperty : ChipBaseExtendPropey,
        ICurrentGainChip,
        ISpecialGroupRegistor
    {
        /// <summary>
        /// Gain table read by GetDefaultGain, GetStepCurrentGain and GetGainRange; the constructor
        /// fills it with CreateDefineCurrentGainStepInfo.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 指定特殊组数据长度，长度单位为字节。
        /// </summary>
        public int SpecialDataLen
        {
            // Nine register indices times four channels times two bytes gives 72.
            get { return 72; }
        }

        /// <summary>
        /// 指定唯一指定指定寄存器的地址（0x1B000000）
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000u; }
        }

        /// <summary>
        /// 获取特殊组包数据
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            // Each index i fills bytes i*8 to i*8+7 in the order Red, Green, Blue, VRed, each
            // value low byte first; for example, Red index 0 holding 0xA655 becomes byte 0 = 0x55
            // and byte 1 = 0xA6.
            const int RegistorDataLen = 9;
            var bytes = new byte[SpecialDataLen];
            for (int i = 0; i < RegistorDataLen; i++)
            {
                bytes[i * 8] = (byte)(RedProperty.RegisterArray[i]);
                bytes[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                bytes[i * 8 + 2] = (byte)(GreenProperty.RegisterArray[i]);
                bytes[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                bytes[i * 8 + 4] = (byte)(BlueProperty.RegisterArray[i]);
                bytes[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                bytes[i * 8 + 6] = (byte)(VRedProperty.RegisterArray[i]);
                bytes[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            return bytes;
        }

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Red gain is the high byte of VRed register 3 and green gain its low byte, so
                // both setters rewrite the same register; the default 0x1010 reads as 16 for each.
                return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[3], 15, 8);
            }
            set
            {
                VRedProperty.RegisterArray[3] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[3], 15, 8, (ushort)value);
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[3], 7, 0);
            }
            set
            {
                VRedProperty.RegisterArray[3] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[3], 7, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                // Unlike red and green, blue gain lives in the high byte of Red register 4; the
                // default 0x1000 reads as 16.
                return UShortOperation.GetBitsValue(RedProperty.RegisterArray[4], 15, 8);
            }
            set
            {
                RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[4], 15, 8, (ushort)value);
            }
        }

        [XmlIgnore]
        public int VRedGain { get; set; } = 0;
        public byte[] GetSpecialGroupBytes(int i)
        {
            // Packs a single index in the same 8-byte order as one row of the 72-byte group; i
            // must be a valid register index.
            var bytes = new byte[8];

            bytes[0] = (byte)(RedProperty.RegisterArray[i]);
            bytes[1] = (byte)(RedProperty.RegisterArray[i] >> 8);
            bytes[2] = (byte)(GreenProperty.RegisterArray[i]);
            bytes[3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
            bytes[4] = (byte)(BlueProperty.RegisterArray[i]);
            bytes[5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
            bytes[6] = (byte)(VRedProperty.RegisterArray[i]);
            bytes[7] = (byte)(VRedProperty.RegisterArray[i] >> 8);

            return bytes;
        }

        public ChipCFD304ExtendProperty RedProperty { get; set; } = new ChipCFD304ExtendProperty();
        public ChipCFD304ExtendProperty BlueProperty { get; set; } = new ChipCFD304ExtendProperty();
        public ChipCFD304ExtendProperty GreenProperty { get; set; } = new ChipCFD304ExtendProperty();
        public ChipCFD304ExtendProperty VRedProperty { get; set; } = new ChipCFD304ExtendProperty();

        public bool FromSpecialGroupBytes(byte[] data)
        {
            const int RegistorDataLen = 9;
            // A null or short buffer returns false before any register changes; bytes beyond the
            // first 72 are ignored.
            if (data == null || data.Length < RegistorDataLen * 8)
            {
                return false;
            }

            for (int i = 0; i < RegistorDataLen; ++ i)
            {
                // Reverses the packing of GetSpecialGroupBytes: low byte at the even offset, high
                // byte at the odd offset, per channel.
                RedProperty.SetRegValue(i, (ushort)(data[i * 8 + 0] | (data[i * 8 + 1] << 8)));
                GreenProperty.SetRegValue(i, (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8)));
                BlueProperty.SetRegValue(i, (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8)));
                VRedProperty.SetRegValue(i, (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8)));
            }

            return true;
        }

        public bool FromSpecialGroupByte(byte[] data)
        {
            // Loads one 8-byte row into index 2 only, which holds the Blue bit fields and
            // SubFieldWaitTime; other indices are untouched.
            if (data == null || data.Length < 8)
            {
                return false;
            }

            RedProperty.SetRegValue(2, (ushort)(data[0] | (data[1] << 8)));
            GreenProperty.SetRegValue(2, (ushort)(data[2] | (data[3] << 8)));
            BlueProperty.SetRegValue(2, (ushort)(data[4] | (data[5] << 8)));
            VRedProperty.SetRegValue(2, (ushort)(data[6] | (data[7] << 8)));

            return true;
        }

        public byte SubField
        {
            // Bit fields of Blue register 2: GrayDepth 1..0, UniformityOptimization 3..2, SubField
            // 4, GrayTime 6..5, AllGain 9..8, ConstantCurrent 11..10, PowerLow 14..12, Watting 15;
            // each setter changes only its own bits. The default 0x031F gives GrayDepth 3,
            // UniformityOptimization 3, SubField 1 and AllGain 3.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 4, 4); }
            set { BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 4, 4, value); }
        }

        public byte GrayDepth
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 1, 0); }
            set { BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 1, 0, value); }
        }

        public byte GrayTime
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 6, 5); }
            set { BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 6, 5, value); }
        }

        public byte Watting
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 15, 15); }
            set { BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 15, 15, value); }
        }

        public byte PowerLow
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 14, 12); }
            set { BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 14, 12, value); }
        }

        public byte ConstantCurrent
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 11, 10); }
            set { BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 11, 10, value); }
        }

        public byte AllGain
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 9, 8); }
            set { BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 9, 8, value); }
        }

        public byte UniformityOptimization
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 3, 2); }
            set { BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 3, 2, value); }
        }

        public byte SubFieldWaitTime
        {
            // The low byte of Red register 2; its default 0x2000 reads as 0.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 7, 0); }
            set { RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 7, 0, value); }
        }

        public bool IsAdvancedMode
        {
            // Bit 0 of VRed register 8; its default of 0x0000 means false.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[8], 0, 0) == 1; }
            set { VRedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[8], 0, 0, value ? (ushort)1 : (ushort)0); }
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public ChipCFD304RGBVExtendProperty()
        {
            // Uses the same ChipType arguments as ChipCFD304ScannerConfigData.
            ChipType = new ChipType(401, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 参数页OE相关参数保存到模块内存
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Both register fields are updated before the buffer is checked, so they stay changed
            // even when the method returns false.
            SubField = (byte)scanProperty.SubFields;
            //扫描板所取灰度位的未知和模块所取灰度位是反的，需要加以判断
            GrayDepth = (byte)(16 - scanProperty.GrayDepth);
            // The parameter bytes are written only when the buffer holds more than 256 bytes; any
            // other buffer returns false.
            if (data != null && data.Length > 256)
            {
                data[147] = (byte)(IsAdvancedMode ? 1 : 0);
                data[35] = 7;
                data[425] = 5;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 参数页OE相关参数读取
        /// </summary>
        /// <param name="scanProperty"></param>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only the length is checked and none of the data is parsed; a buffer of any other
            // length returns false.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // Attaches this instance itself, not a copy, so later register changes here are seen
            // through scanProperty.
            scanProperty.ChipPropey = this;

            return true;
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipCFD304RGBVExtendProperty))
            {
                return false;
            }

            // The named fields are copied first, and then the whole channel register sets are
            // copied.
            var extendProperty = (ChipCFD304RGBVExtendProperty)obj;
            extendProperty.IsAdvancedMode = this.IsAdvancedMode;
            extendProperty.GrayDepth = this.GrayDepth;
            extendProperty.SubField = this.SubField;
            extendProperty.RedGain = RedGain;
            extendProperty.GreenGain = GreenGain;
            extendProperty.BlueGain = BlueGain;

            // The && chain stops at the first channel copy that fails, so later channels are not
            // copied and the result is false.
            if (RedProperty.CopyTo(extendProperty.RedProperty) &&
                GreenProperty.CopyTo(extendProperty.GreenProperty) &&
                BlueProperty.CopyTo(extendProperty.BlueProperty) &&
                VRedProperty.CopyTo(extendProperty.VRedProperty))
            {
                return true;
            }

            return false;
        }

        public override object Clone()
        {
            var extProperty = new ChipCFD304RGBVExtendProperty();

            if (this.CopyTo(extProperty))
            {
                // Clone returns null when CopyTo fails, so callers must check the result.
                return extProperty;
            }
            else
            {
                return null;
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Gain commands are built purely from the registers held here, as
            // GetCurrentGainSendCmds shows.
            get { return false; }
        }

        [XmlIgnore]
        public int GainMappingScale { get; set; } = 0;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the table in use, which GetDefaultGain, GetStepCurrentGain and
                // GetGainRange also read.
                return _currentGainStepInfo;
            }
            // Setting null makes GetDefaultGain and GetStepCurrentGain throw, while GetGainRange
            // then reports 0 and 0.
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 使用自定义的
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            var currentGainStepInfo = new CurrentGainStepInfo();

            // Keys run from 0 to 63, and each RegistorValue equals its key.
            currentGainStepInfo.TotalStep = 64;

            for (int i = 0; i < currentGainStepInfo.TotalStep; ++i)
            {
                var gainStep = new RegistorGainMapping();
                byte low = (byte)((byte)i>>5 & 1);
                byte CP = (byte)((byte)i >> 4 & 1);
                byte CSEL3 = (byte)((byte)i >> 3 & 1);
                byte CSEL2 = (byte)((byte)i >> 2 & 1);
                byte CSEL1 = (byte)((byte)i >> 1 & 1);
                byte CSEL0 = (byte)((byte)i >> 0 & 1);

                //低位数据计算公式定问题跟踪表 6969
                gainStep.RegistorValue = (byte)i;
                // Each bit weight is half the bit's value, so the sum is i/2 and the gain is (i/2
                // + 8.5)/40: step 0 gives 0.2125, step 63 gives 1.0.
                gainStep.CurrentGain = (float)((low * 16 + CP * 8 + CSEL3 * 4 + CSEL2 * 2 + CSEL1 * 1 + CSEL0 * 0.5 + 8.5) / 40);

                currentGainStepInfo.GainStepMapping.Add(i, gainStep);
            }

            return currentGainStepInfo;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Each call sets one index across all four channels, as Red, Green, Blue, VRed, and
            // the calls cover indices 0 to 8.
            this.SetRegValueByIndex(0, 0xA655, 0x75F6, 0x0FFF, 0x0F00);
            this.SetRegValueByIndex(1, 0xA655, 0x75F6, 0x0FFF, 0x0600);
            this.SetRegValueByIndex(2, 0x2000, 0x57FE, 0x031F, 0xA655);
            this.SetRegValueByIndex(3, 0x75F6, 0x0FFF, 0x1C00, 0x1010);
            this.SetRegValueByIndex(4, 0x1000, 0xA655, 0x75F6, 0x0FFF);
            this.SetRegValueByIndex(5, 0x0800, 0xA655, 0x75F6, 0x0FFF);
            this.SetRegValueByIndex(6, 0x0801, 0xA655, 0x75F6, 0x0FFF);
            this.SetRegValueByIndex(7, 0x0802, 0xA655, 0x75F6, 0x0FFF);
            this.SetRegValueByIndex(8, 0x0803, 0x0000, 0x0000, 0x0000);
        }

        private void SetRegValueByIndex(int index, ushort valueR, ushort valueG, ushort valueB, ushort valueV)
        {
            this.RedProperty.RegisterArray[index] = valueR;
            this.GreenProperty.RegisterArray[index] = valueG;
            this.BlueProperty.RegisterArray[index] = valueB;
            this.VRedProperty.RegisterArray[index] = valueV;
        }

        /// <summary>
        /// 当前电流计算公式计算电流值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            var current = 0.0f;

            //电流值计算公式（军标需求4.1.5.2）
            // 电流值I= 0.6*G*24/R（mA） 
            current = 0.6f * currentGain * 24f * 1000f / resitanceValue;

            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            var gain = 0.0f;

            //电流值计算公式（军标需求4.1.5.2）
            // 电流值I= 0.6*G*24/R（mA） 
            gain = (current * resitanceValue) / (0.6f * 24f * 1000f);

            return gain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // With the built-in table, the default is the top step: register value 63 and gain
            // 1.0.
            defalutStep = 63;
            var reg = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = reg.RegistorValue;
            currentGain = reg.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the built-in 64-step table stepPerRow is 1, so the step equals the register
            // value; a 32-step table would map register value 10 to step 5.
            var stepPerRow = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / stepPerRow;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // Takes the minimum from key 0 and the maximum from key TotalStep-1, which is
                // 0.2125 to 1.0 for the built-in table.
                var stepCount = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[stepCount - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            var cmds = new List<RegisterCmdInfo>();

            // The 72-byte snapshot is taken when this method is called, and the high and low
            // address halves together form SpecialRegisterAddr.
            var cmd = new RegisterCmdInfo
            {
                RegisterType = RegisterGroupType.SpecialGroupReg,
                RegisterData = this.GetSpecialGroupBytes(),
                Address = new RegisterAddress
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0000
                }
            };

            cmds.Add(cmd);

            return cmds;
        }
    }
}
