/*
 * Holds the register image of an RGB-plus-VRed driver chip as four channel objects, and turns that
 * image into the byte blocks sent to hardware. Shared settings are read from the red channel and
 * written to red, green and blue alike. Two mode flags live in single bits of the VRed channel's
 * first register. GetSpecialGroupBytes and FromSpecialGroupBytes pack and unpack all four channels
 * as one interleaved block, which GetCurrentGainSendCmds wraps into a single command. A 172-step
 * table built in the constructor maps register values to current gain, and ToArray and FromArray
 * write and read fixed bytes of a separate scan-board array.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System;
using System.Collections.Generic;
using Nova.Lct.Framework.Common.Log;
using System.Text;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipFM6373CRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        #region ReferenceFrom FM6303
        /// <summary>
        /// Registers per channel: it sets the loop count of the packing methods and SpecialDataLen,
        /// which is 42 * 8 = 336 bytes.
        /// </summary>
        public readonly int REG_LENGTH = 42;

        /// <summary>
        /// Each channel's RegValue is indexed 0 to REG_LENGTH - 1 by the packing loops, so it must
        /// hold at least 42 entries.
        /// </summary>
        public ChipFM6373CExtendProperty RedProperty { get; set; } = new ChipFM6373CExtendProperty();

        public ChipFM6373CExtendProperty GreenProperty { get; set; } = new ChipFM6373CExtendProperty();

        public ChipFM6373CExtendProperty BlueProperty { get; set; } = new ChipFM6373CExtendProperty();

        /// <summary>
        /// The shared setters and SetChipRegisterDefaultValue never touch this channel. Besides its
        /// packed registers, bits 0 and 1 of its RegValue[0] hold IsAdvancedMode and
        /// SaveSetSubfieldByMySelfToConfigfile.
        /// </summary>
        public ChipFM6373CExtendProperty VRedProperty { get; set; } = new ChipFM6373CExtendProperty();



        #endregion


        #region public interface
        /// <summary>
        /// The getter trusts the red channel alone. The setter keeps red, green and blue equal but
        /// leaves VRed unchanged, which also holds for SubField and ScanType below.
        /// </summary>
        public ushort RefNumPerVs
        {
            get
            {
                return RedProperty.RefreshTheNumberOfClusters;
            }
            set
            {
                RedProperty.RefreshTheNumberOfClusters = value;
                GreenProperty.RefreshTheNumberOfClusters = value;
                BlueProperty.RefreshTheNumberOfClusters = value;
            }
        }

        /// <summary>
        /// 仅保存时生效
        /// </summary>
        public byte SubField
        {
            get
            {
                return RedProperty.SubFields;
            }
            set
            {
                RedProperty.SubFields = value;
                GreenProperty.SubFields = value;
                BlueProperty.SubFields = value;
            }
        }

        /// <summary>
        /// 仅保存时生效
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                return RedProperty.ScanType;
            }
            set
            {
                // The cast through Byte keeps only the low 8 bits of the enum value before it is
                // stored.
                RedProperty.ScanType = (ScanType)(Byte)value;
                GreenProperty.ScanType = (ScanType)(Byte)value;
                BlueProperty.ScanType = (ScanType)(Byte)value;
            }
        }

        public bool IsAdvancedMode
        {
            get
            {
              // Bit 0 of VRed register 0: reads true only when that bit is 1, and the setter
              // rewrites just that bit.
              return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ?1 : 0));
            }
        }

        public bool SaveSetSubfieldByMySelfToConfigfile
        {
            get
            {
                // Bit 1 of the same VRed register as IsAdvancedMode. Each setter rewrites only its
                // own bit, so the two flags can be set in any order.
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) == 1;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0));

            }
        }

        /// <summary>
        /// 低灰点光优化
        /// </summary>
        public byte LowGreyPittingOptimization
        {
            get
            {
                // A 2-bit field in bits 7..6 of register 10. With the default red value 4290
                // (0x10C2), the low byte 0xC2 has both bits set, so this reads 3.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 7, 6);
            }
            set
            {
                RedProperty.RegValue[10] = UShortOperation.SetBitsValue(RedProperty.RegValue[10], 7, 6, value);
                GreenProperty.RegValue[10] = UShortOperation.SetBitsValue(GreenProperty.RegValue[10], 7, 6, value);
                BlueProperty.RegValue[10] = UShortOperation.SetBitsValue(BlueProperty.RegValue[10], 7, 6, value);
            }
        }

        /// <summary>
        /// 耦合干扰模式
        /// </summary>
        public bool CouplingEnhancedMode
        {
            get
            {
                // Bit 6 of register 26. The defaults 8260, 8262 and 8264 (low bytes 0x44, 0x46,
                // 0x48) all have it set, so this reads true after SetChipRegisterDefaultValue.
                return (Byte)UShortOperation.GetBitsValue(RedProperty.RegValue[26], 6, 6) > 0;
            }
            set
            {
                RedProperty.RegValue[26] = UShortOperation.SetBitsValue(RedProperty.RegValue[26], 6, 6, (ushort)(value ? 1 : 0));
                GreenProperty.RegValue[26] = UShortOperation.SetBitsValue(GreenProperty.RegValue[26], 6, 6, (ushort)(value ? 1 : 0));
                BlueProperty.RegValue[26] = UShortOperation.SetBitsValue(BlueProperty.RegValue[26], 6, 6, (ushort)(value ? 1 : 0));


            }
        }
        #endregion

        public ChipFM6373CRGBVExtendProperty()
        {
            // The gain table is built here, because GetDefaultGain and GetStepCurrentGain
            // dereference _currentGainStepInfo without a null check.
            ChipType = new ChipType(406, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region ICloneable 成员
        /// <summary>
        /// Returns false for null or a non-matching type. The four scalar settings are assigned
        /// first, then each channel copies itself into the target's matching channel.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipFM6373CRGBVExtendProperty))
            {
                return false;
            }
            ChipFM6373CRGBVExtendProperty changeProperty = (ChipFM6373CRGBVExtendProperty)obj;
            changeProperty.IsAdvancedMode = this.IsAdvancedMode;
            changeProperty.SaveSetSubfieldByMySelfToConfigfile = this.SaveSetSubfieldByMySelfToConfigfile;
            changeProperty.ScanType = this.ScanType;
            changeProperty.SubField = this.SubField;
            // The && chain stops at the first channel whose copy fails, so later channels are left
            // uncopied and the result is false.
            if (this.RedProperty.CopyTo(changeProperty.RedProperty) && 
                this.GreenProperty.CopyTo(changeProperty.GreenProperty) && 
                this.BlueProperty.CopyTo(changeProperty.BlueProperty) && 
                this.VRedProperty.CopyTo(changeProperty.VRedProperty))
            {
                return true;
            }

            return false;
        }

        public override object Clone()
        {
            ChipFM6373CRGBVExtendProperty temp = new ChipFM6373CRGBVExtendProperty();
            // Returns null rather than a partly copied object when CopyTo fails.
            return this.CopyTo(temp) ? temp : null;
        }
        #endregion


        #region ISpecialGroupRegistor
        public int SpecialDataLen
        {
            get
            {
                // 336 bytes, fewer than the 512-byte buffer GetSpecialGroupBytes returns; the tail
                // beyond 336 is all zero.
                return REG_LENGTH * 8;
            }
        }

        public UInt32 SpecialRegisterAddr
        {
            get
            {
                // Matches the HightAddress 0x1B00 / LowAddress 0x0 pair that
                // GetCurrentGainSendCmds uses for the same block.
                return 0x1B000000;
            }
        }

        /// <summary>
        /// 2020年2月21日 新的寄存器排布方式
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Only the first 336 bytes are filled by the loop below; bytes 336 to 511 stay zero.
            byte[] bytes = new byte[512];
            // Logs the buffer decoded as UTF-8, once before packing and once after it.
            ChipLog.LogDebug(Encoding.UTF8.GetString(bytes));
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Each register index takes 8 bytes: red, green, blue, VRed, each low byte first.
                // For example, red RegValue[0] = 575 (0x023F) gives bytes[0] = 0x3F and bytes[1] =
                // 0x02.
                bytes[i * 8] = (byte)RedProperty.RegValue[i];
                bytes[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                bytes[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                bytes[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                bytes[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                bytes[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                bytes[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                bytes[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            ChipLog.LogDebug(Encoding.UTF8.GetString(bytes));
            return bytes;
        }

        public bool FromSpecialGroupBytes(Byte[] data)
        {
            // Null or short input is rejected before any register changes. Longer input, such as
            // the 512-byte block, is accepted and its bytes past 336 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Rebuilds each 16-bit value from the low byte plus the high byte shifted left 8,
                // which exactly reverses GetSpecialGroupBytes.
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }
            return true;
        }
        #endregion

        [XmlIgnore]
        public int RedGain
        {
            // The int is cast to ushort, so values outside 0 to 65535 wrap rather than fail; the
            // same holds for the other three gains.
            get { return RedProperty.Gain; }
            set { RedProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set { GreenProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set { BlueProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.Gain; }
            set { VRedProperty.Gain = (ushort)value; }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Fixed true: callers are told this chip's registers must be read before gain is
                // sent.
                return true;
            }
        }

        private int _gainMappingScale { get; set; } = 0;
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        private CurrentGainStepInfo _currentGainStepInfo { get; set; } = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Builds a fresh default table on every read and ignores the stored field. The
                // setter below replaces the field that GetDefaultGain, GetStepCurrentGain and
                // GetGainRange use.
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        #region Private 方法

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            // Steps 0 to 171, where the register value equals the step number.
            stepInfo.TotalStep = 172;

            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                if (i <= 85)
                {
                    // Fine segment with a gain step of 0.00525: step 0 gives 0.2205 and step 85
                    // gives 0.66675.
                    mapping.CurrentGain = 0.2205f + i * 0.00525f;
                }
                else
                {
                    // Coarse segment, equal to (i - 43) * 0.0156: step 86 gives 0.6708 and step
                    // 171 gives 1.9968.
                    mapping.CurrentGain = ((i - 127) + 84) * 0.0156f;
                }
                stepInfo.GainStepMapping.Add(i, mapping);
            }
            return stepInfo;
        }

        /*
        Note: Ext Resistor (KΩ)
        Pin Current = 0.6 * Current Gain * 24 * 1000 / Ext Resistor;

         * 计算.公式: 0.6 ✖️ 增益值 ✖️ 24（DATA0-7出电流级次扩展倍数）✖️ 1000（扩展倍数） / 外部电阻值
        */
        /// <summary>
        /// 由外部电阻和电流增益值计算出电流值
        /// </summary>
        /// <param name="resitanceValue">外部电阻值，单位KΩ</param>
        /// <param name="currentGain">电流增益值</param>
        /// <returns>计算出的电流，单位mA</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Multiplies the gain by 0.6 * 24 * 1000 = 14400 and divides by the resistance; for
            // example, gain 1.0 with 14.4 kΩ gives 1000. A resistance of zero gives a float
            // infinity or NaN, not an exception.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// 由外部电阻和驱动电流值计算出电流增益值
        /// </summary>
        /// <param name="resitanceValue">外部电阻值，单位KΩ</param>
        /// <param name="current">电流值，单位mA</param>
        /// <returns>计算出的电流增益值</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            //Current = 0.6 * Gain * 24 * 1000 / Resistance
            //Gain = Current * Resistance / (0.6 * 24 * 1000)
            return current * resitanceValue / 14400.001f;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 124 lies in the coarse segment: (124 - 43) * 0.0156 = 1.2636.
            defalutStep = 124;
            RegistorGainMapping mapInfo = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapInfo.RegistorValue;
            currentGain = mapInfo.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            //在此配置中，寄存器的推荐步距为1，此处步距和地址值一致
            step = registorValue;
            // Clamps only the upper end: a register value of 200 becomes step 171 with gain
            // 1.9968. Values below zero are passed to the lookup unchanged.
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // Without a table, both outputs stay 0.0.
            if (_currentGainStepInfo == null)
            {
                return;
            }
            int totalStep = _currentGainStepInfo.TotalStep;
            // The minimum and maximum are the first and last table entries, 0.2205 and 1.9968 with
            // the default table.
            minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
            maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
        }
       
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {

            // Gain is sent as one command that carries the whole packed register block, so every
            // register of all four channels goes out with it.
            List<RegisterCmdInfo> result = new List<RegisterCmdInfo>();
            //增益值通过发送特定寄存器组数据实现
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0
                },
                RegisterData = GetSpecialGroupBytes(),
                RegisterType = RegisterGroupType.Type_FM6303_6323_6341_7XXX
            };
            result.Add(cmdInfo);
            return result;
        }
        #endregion


        /// <summary>
        /// Always true for this chip.
        /// </summary>
        public override bool IsUseNewModule
        {
            get 
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override void SetChipRegisterDefaultValue()
        {
           
            // Only indices 0 to 40 are set, on red, green and blue. Index 41 and all of VRed keep
            // whatever they held before.
            RedProperty.RegValue[0] = 575;
            RedProperty.RegValue[1] = 770;
            RedProperty.RegValue[2] = 1026;
            RedProperty.RegValue[3] = 1288;
            RedProperty.RegValue[4] = 1538;
            RedProperty.RegValue[5] = 1824;
            RedProperty.RegValue[6] = 3082;
            RedProperty.RegValue[7] = 3329;
            RedProperty.RegValue[8] = 3588;
            RedProperty.RegValue[9] = 3841;
            RedProperty.RegValue[10] = 4290;
            RedProperty.RegValue[11] = 4385;
            RedProperty.RegValue[12] = 4609;
            RedProperty.RegValue[13] = 4872;
            RedProperty.RegValue[14] = 5120;
            RedProperty.RegValue[15] = 5376;
            RedProperty.RegValue[16] = 5632;
            RedProperty.RegValue[17] = 6128;
            RedProperty.RegValue[18] = 6159;
            RedProperty.RegValue[19] = 6593;
            RedProperty.RegValue[20] = 6687;
            RedProperty.RegValue[21] = 6928;
            RedProperty.RegValue[22] = 7376;
            RedProperty.RegValue[23] = 7506;
            RedProperty.RegValue[24] = 7762;
            RedProperty.RegValue[25] = 7938;
            RedProperty.RegValue[26] = 8260;
            RedProperty.RegValue[27] = 8449;
            RedProperty.RegValue[28] = 8732;
            RedProperty.RegValue[29] = 8960;
            RedProperty.RegValue[30] = 28672;
            RedProperty.RegValue[31] = 28928;
            RedProperty.RegValue[32] = 29184;
            RedProperty.RegValue[33] = 29440;
            RedProperty.RegValue[34] = 29696;
            RedProperty.RegValue[35] = 61440;
            RedProperty.RegValue[36] = 0xf100;
            RedProperty.RegValue[37] = 0xf200;
            RedProperty.RegValue[38] = 0xf300;
            RedProperty.RegValue[39] = 0xf400;
            RedProperty.RegValue[40] = 0xf500;
            // Green matches red except at indices 6, 18, 19, 24, 25 and 26.
            GreenProperty.RegValue[0] = 575;
            GreenProperty.RegValue[1] = 770;
            GreenProperty.RegValue[2] = 1026;
            GreenProperty.RegValue[3] = 1288;
            GreenProperty.RegValue[4] = 1538;
            GreenProperty.RegValue[5] = 1824;
            GreenProperty.RegValue[6] = 3088;
            GreenProperty.RegValue[7] = 3329;
            GreenProperty.RegValue[8] = 3588;
            GreenProperty.RegValue[9] = 3841;
            GreenProperty.RegValue[10] = 4290;
            GreenProperty.RegValue[11] = 4385;
            GreenProperty.RegValue[12] = 4609;
            GreenProperty.RegValue[13] = 4872;
            GreenProperty.RegValue[14] = 5120;
            GreenProperty.RegValue[15] = 5376;
            GreenProperty.RegValue[16] = 5632;
            GreenProperty.RegValue[17] = 6128;
            GreenProperty.RegValue[18] = 6175;
            GreenProperty.RegValue[19] = 6417;
            GreenProperty.RegValue[20] = 6687;
            GreenProperty.RegValue[21] = 6928;
            GreenProperty.RegValue[22] = 7376;
            GreenProperty.RegValue[23] = 7506;
            GreenProperty.RegValue[24] = 7766;
            GreenProperty.RegValue[25] = 7968;
            GreenProperty.RegValue[26] = 8262;
            GreenProperty.RegValue[27] = 8449;
            GreenProperty.RegValue[28] = 8732;
            GreenProperty.RegValue[29] = 8960;
            GreenProperty.RegValue[30] = 28672;
            GreenProperty.RegValue[31] = 28928;
            GreenProperty.RegValue[32] = 29184;
            GreenProperty.RegValue[33] = 29440;
            GreenProperty.RegValue[34] = 29696;
            GreenProperty.RegValue[35] = 61440;
            GreenProperty.RegValue[36] = 0xf100;
            GreenProperty.RegValue[37] = 0xf200;
            GreenProperty.RegValue[38] = 0xf300;
            GreenProperty.RegValue[39] = 0xf400;
            GreenProperty.RegValue[40] = 0xf500;
            // Blue matches green except at indices 19, 24 and 26.
            BlueProperty.RegValue[0] = 575;
            BlueProperty.RegValue[1] = 770;
            BlueProperty.RegValue[2] = 1026;
            BlueProperty.RegValue[3] = 1288;
            BlueProperty.RegValue[4] = 1538;
            BlueProperty.RegValue[5] = 1824;
            BlueProperty.RegValue[6] = 3088;
            BlueProperty.RegValue[7] = 3329;
            BlueProperty.RegValue[8] = 3588;
            BlueProperty.RegValue[9] = 3841;
            BlueProperty.RegValue[10] = 4290;
            BlueProperty.RegValue[11] = 4385;
            BlueProperty.RegValue[12] = 4609;
            BlueProperty.RegValue[13] = 4872;
            BlueProperty.RegValue[14] = 5120;
            BlueProperty.RegValue[15] = 5376;
            BlueProperty.RegValue[16] = 5632;
            BlueProperty.RegValue[17] = 6128;
            BlueProperty.RegValue[18] = 6175;
            BlueProperty.RegValue[19] = 6465;
            BlueProperty.RegValue[20] = 6687;
            BlueProperty.RegValue[21] = 6928;
            BlueProperty.RegValue[22] = 7376;
            BlueProperty.RegValue[23] = 7506;
            BlueProperty.RegValue[24] = 7768;
            BlueProperty.RegValue[25] = 7968;
            BlueProperty.RegValue[26] = 8264;
            BlueProperty.RegValue[27] = 8449;
            BlueProperty.RegValue[28] = 8732;
            BlueProperty.RegValue[29] = 8960;
            BlueProperty.RegValue[30] = 28672;
            BlueProperty.RegValue[31] = 28928;
            BlueProperty.RegValue[32] = 29184;
            BlueProperty.RegValue[33] = 29440;
            BlueProperty.RegValue[34] = 29696;
            BlueProperty.RegValue[35] = 61440;
            BlueProperty.RegValue[36] = 0xf100;
            BlueProperty.RegValue[37] = 0xf200;
            BlueProperty.RegValue[38] = 0xf300;
            BlueProperty.RegValue[39] = 0xf400;
            BlueProperty.RegValue[40] = 0xf500;

        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The highest index written is 0x1ED, so the array needs at least 0x1EE (494) bytes.
            if (data == null || data.Length < 0x1EE)
            {
                return false;
            }

            // Fixed byte written on every call.
            data[0x23] = 0x23;
            //分频时使用， 同subField为实际放大倍数，
            data[0x3e] = (byte)scanProperty.SubFields;
            //最大brightness 对应1级亮度 cp有配置
            data[0x5d] = (byte)scanProperty.MaxGammaValue;
            // MaxGammaValue is stored low byte first at 0x5d and 0x5e.
            data[0x5e] = (byte)(scanProperty.MaxGammaValue >> 8);
            //utra pwmd走直接pwm，不是gamma，使用新的公式 = 16bit * ( 255^2 / 65535 )，
            scanProperty.RegCgfMode = 1;
            // The scan property settings and the array bytes are set side by side, so the object
            // and the array agree after this call.
            data[0x1ea] = 0x5;
            // 41 groups, which equals the number of register entries SetChipRegisterDefaultValue
            // sets per channel.
            scanProperty.RegGroupCnt = 41;
            data[0x1eb] = 41;
            data[0x1ec] = 0x0;
            //摩尔纹开始 摩尔纹分接位，分接是指固定24M驱动芯片，增扫的芯片延长灭灯时间
            scanProperty.DrivedDclkModeContinuation = 1;
            // Both the field and byte 0x1ED are forced to 1, and FirstGclkScanAdjust with byte
            // 0x1ca to 0, whatever they held before.
            data[0x1ED] = 0x01;
            scanProperty.FirstGclkScanAdjust = 0;
            data[0x1ca] = 0x00;
            //end        
            //bagpiont 和 bgrEn 需要根据具体IC配置

            if (UShortOperation.GetBitsValue(GreenProperty.RegValue[16], 1, 1) > 0)   //green 		
            {
                // Chosen by bit 1 of green register 16. The default 5632 (0x1600) has that bit
                // clear, so the defaults give 4.
                scanProperty.BadPointEn = 5;
                data[0x1A9] = 0x5;
            }
            else
            {
                scanProperty.BadPointEn = 4;
                data[0x1A9] = 0x4;
            }
            // Bad-point count fixed at 9, mirrored to byte 0x192.
            scanProperty.BadPointNum = 9;
            data[0x192] = 0x9;
            
            // Each loop writes three 2-byte pairs: bytes 141 to 146 become AA 00 AA 00 AA 00. The
            // next loops write AA 01 three times at 234 to 239 and 55 00 three times at 245 to
            // 250.
            int startAddressOfNewReg = 141;
            for (int i = 0; i < 6; i += 2)
            {
                data[startAddressOfNewReg + i] = 0xaa;        //pixel 36 来自IC标志文档
                data[startAddressOfNewReg + i + 1] = 0x00;
            }

            startAddressOfNewReg = 234;
            for (int i = 0; i < 6; i += 2)
            {
                data[startAddressOfNewReg + i] = 0xaa;        //pixel 37来自IC标志文档
                data[startAddressOfNewReg + i + 1] = 0x01;
            }

            startAddressOfNewReg = 245;
            for (int i = 0; i < 6; i += 2)
            {
                data[startAddressOfNewReg + i] = 0x55;        //pixel 39 来自IC标志文档
                data[startAddressOfNewReg + i + 1] = 0x00;
            }
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs 256 bytes, although only SubFields at 0x3e is read back. None of the other
            // values ToArray writes are restored.
            if (data == null || data.Length < 256)
            {
                return false;
            }
            scanProperty.SubFields = data[0x3e];
            return true;
        }
    }
}
