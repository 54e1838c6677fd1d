/*
 * Holds the register image of an RGB chip with a fourth channel, kept as four per-channel property
 * objects of 16-bit register words, and maps named settings onto bit fields in those words. Most
 * shared setters write the same bits into the Red, Green and Blue channels, and their getters read
 * only Red. The VRed channel is changed only through its own flags, by FromSpecialGroupBytes, or
 * by direct writes to its registers. GetSpecialGroupBytes and FromSpecialGroupBytes turn the four
 * channels into one interleaved byte block and back, and GetCurrentGainSendCmds sends that block.
 * A table with 172 gain steps, built in the constructor, turns register values into current gains.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflectAttribute]
    public class ChipFM6565ERGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor,ICurrentGainChip 
    {            
        /// <summary>
        /// Number of 16-bit registers per channel, 42. The special-group block uses 8 bytes per
        /// register index (2 bytes for each of the 4 channels), so it carries 336 bytes of register
        /// data.
        /// </summary>
        public readonly int REG_LENGTH = 42;

        /// <summary>
        /// Red is the channel that shared getters read from, so it is the reference copy for
        /// settings that are broadcast to Red, Green and Blue.
        /// </summary>
        public ChipFM6565EExtendProperty RedProperty { get; set; } = new ChipFM6565EExtendProperty();
        public ChipFM6565EExtendProperty GreenProperty { get; set; } = new ChipFM6565EExtendProperty();
        public ChipFM6565EExtendProperty BlueProperty { get; set; } = new ChipFM6565EExtendProperty();
        /// <summary>
        /// VRed holds the mode flags read by IsAdvancedMode and
        /// SaveSetSubfieldByMySelfToConfigfile. It fills the last 2 bytes of each 8-byte group, but
        /// the shared R/G/B setters never write to it.
        /// </summary>
        public ChipFM6565EExtendProperty VRedProperty { get; set; } = new ChipFM6565EExtendProperty();

        #region ICurrentGainChip 成员  
        /// <summary>
        /// Stored and returned through GainMappingScale only. No other member of this class reads
        /// it.
        /// </summary>
        private int _gainMappingScale { get; set; } = 0;

        /// <summary>
        /// The table that GetDefaultGain, GetStepCurrentGain and GetGainRange look up. The
        /// constructor fills it, and the CurrentGainStepInfo setter can replace it.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo { get; set; } = null;

        #endregion
        /// <summary>
        /// The gain table must be built here, because GetDefaultGain and GetStepCurrentGain read
        /// _currentGainStepInfo without a null check.
        /// </summary>
        public ChipFM6565ERGBVExtendProperty()
        {
            this.ChipType = new ChipType(405, false);
            _currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();
        }


        /// <summary>
        /// The setter writes the same count to Red, Green and Blue (not VRed), and the getter
        /// reports Red's value, so the three channels stay in step only when changed through this
        /// property.
        /// </summary>
        public UInt16 RefNumPerVs
        {
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RedProperty.RefreshTheNumberOfClusters = value;
                GreenProperty.RefreshTheNumberOfClusters = value;
                BlueProperty.RefreshTheNumberOfClusters = value;
            }
        }
        /// <summary>
        /// 子场数，支持2进制
        /// </summary>
        public byte SubField
        {
            get { return RedProperty.SubFields; }
            set
            {
                RedProperty.SubFields = value;
                GreenProperty.SubFields = value;
                BlueProperty.SubFields = value;
            }
        }
        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get { return RedProperty.ScanType; }
            set
            {
                RedProperty.ScanType = (ScanType)(byte)value;
                GreenProperty.ScanType = (ScanType)(byte)value;
                BlueProperty.ScanType = (ScanType)(byte)value;
            }
        }

        /// <summary>
        /// Bit 0 of VRed register 0. Setting it rewrites only that bit and leaves the other 15 bits
        /// of the word as they were.
        /// </summary>
        public Boolean IsAdvancedMode
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (UInt16)(value ? 1 : 0)); }
        }
        /// <summary>
        /// XmlSerializer skips this property. Its value exists only in the register bits it reads
        /// and writes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte GclkFreqP
        {
            // Reads bits 4..0 of Red register 3. A field value of 0 is reported as 1, so the
            // getter never returns 0. With the default word 0x0508 the low five bits give 8.
            get
            {
                byte t = (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[3], 4, 0);
                if (t <= 0)
                {
                    t = 1;
                }
                return t;
            }
            set
            {
                // The same 5-bit field is written into all three colour channels. Bits above bit 4
                // of the value cannot fit the field.
                RedProperty.RegValue[3] = UShortOperation.SetBitsValue(RedProperty.RegValue[3], 4, 0, value);
                GreenProperty.RegValue[3] = UShortOperation.SetBitsValue(GreenProperty.RegValue[3], 4, 0, value);
                BlueProperty.RegValue[3] = UShortOperation.SetBitsValue(BlueProperty.RegValue[3], 4, 0, value);
            }

        }
        [System.Xml.Serialization.XmlIgnore]
        public byte GclkFreqM
        {
            // Same rule as GclkFreqP, applied to bits 4..0 of Red register 2. The default word
            // 0x0402 gives 2, and a zero field reads as 1.
            get
            {
                byte t = (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[2], 4, 0);
                if (t <= 0)
                {
                    t = 1;
                }
                return t;
            }
            set
            {
                RedProperty.RegValue[2] = UShortOperation.SetBitsValue(RedProperty.RegValue[2], 4, 0, value);
                GreenProperty.RegValue[2] = UShortOperation.SetBitsValue(GreenProperty.RegValue[2], 4, 0, value);
                BlueProperty.RegValue[2] = UShortOperation.SetBitsValue(BlueProperty.RegValue[2], 4, 0, value);
            }
        }

        /// <summary>
        /// Stored as a 2-bit code in bits 1..0 of register 4, not as the plain number. The
        /// conversion helpers below translate between the two.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte GclkFreqN
        {
            get
            {
                // The default word 0x0602 has code 2 in its low bits, which reads back as N = 2.
                return RegValueToGclkFreqN((byte)UShortOperation.GetBitsValue(RedProperty.RegValue[4], 1, 0));
            }
            set
            {
                RedProperty.RegValue[4] = UShortOperation.SetBitsValue(RedProperty.RegValue[4], 1, 0, GclkFreqNToRegValue(value));
                GreenProperty.RegValue[4] = UShortOperation.SetBitsValue(GreenProperty.RegValue[4], 1, 0, GclkFreqNToRegValue(value));
                BlueProperty.RegValue[4] = UShortOperation.SetBitsValue(BlueProperty.RegValue[4], 1, 0, GclkFreqNToRegValue(value));
            }
        }


        /// <summary>
        /// Encodes N for bits 1..0: 1 becomes 1, 2 becomes 2, and every other input, including 0, 3
        /// and 4, becomes 3.
        /// </summary>
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            if (gclkFreqN == 1)
                return 1;
            else if (gclkFreqN == 2)
                return 2;
            else
                return 3;
        }
        /// <summary>
        /// Decodes the 2-bit code: 3 gives 4, 2 gives 2, and 0 or 1 gives 1. So writing 3 and
        /// reading back gives 4, and only 1, 2 and 4 round-trip unchanged.
        /// </summary>
        private byte RegValueToGclkFreqN(byte regVal)
        {
            if (regVal == 3)
                return 4;
            else if (regVal == 2)
                return 2;
            else
                return 1;
        }


        /// <summary>
        /// Bit 1 of VRed register 0. It shares that word with IsAdvancedMode (bit 0), and each
        /// setter masks in only its own bit.
        /// </summary>
        public Boolean SaveSetSubfieldByMySelfToConfigfile
        {
            get
            {
                return (UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) == 1);
            }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (UInt16)(value ? 1 : 0)); }
        }


        /// <summary>
        /// Two-bit field, bits 7..6 of register 10, range 0 to 3. The default word 0x10C2 has low
        /// byte 0xC2 = 1100 0010, so it reads as 3.
        /// </summary>
        public byte LowGreyPittingOptimization
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 7, 6); }
            set
            {
                RedProperty.RegValue[10] = UShortOperation.SetBitsValue(RedProperty.RegValue[10], 7, 6, value);
                GreenProperty.RegValue[10] = UShortOperation.SetBitsValue(GreenProperty.RegValue[10], 7, 6, value);
                BlueProperty.RegValue[10] = UShortOperation.SetBitsValue(BlueProperty.RegValue[10], 7, 6, value);
            }
        }

        /// <summary>
        /// Bit 6 of register 26. The defaults 0x2044, 0x2046 and 0x2048 all have bit 6 set, so the
        /// flag starts true.
        /// </summary>
        public Boolean CouplingEnhancedMode
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[26], 6, 6) > 0; }
            set
            {
                RedProperty.RegValue[26] = UShortOperation.SetBitsValue(RedProperty.RegValue[26], 6, 6, (UInt16)(value ? 1 : 0));
                GreenProperty.RegValue[26] = UShortOperation.SetBitsValue(GreenProperty.RegValue[26], 6, 6, (UInt16)(value ? 1 : 0));
                BlueProperty.RegValue[26] = UShortOperation.SetBitsValue(BlueProperty.RegValue[26], 6, 6, (UInt16)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Returns false for null or for any other type. It copies the named settings first and
        /// then each channel object. The &amp;&amp; chain stops at the first channel whose CopyTo
        /// fails, and the result is true only if all four succeed.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipFM6565ERGBVExtendProperty)) return false;
            ChipFM6565ERGBVExtendProperty chipDes = (ChipFM6565ERGBVExtendProperty)obj;

            chipDes.IsAdvancedMode = IsAdvancedMode;
            chipDes.SaveSetSubfieldByMySelfToConfigfile = this.SaveSetSubfieldByMySelfToConfigfile;
            chipDes.ScanType = ScanType;
            chipDes.SubField = SubField;
            chipDes.GclkFreqP = GclkFreqP;
            chipDes.GclkFreqM = GclkFreqM;
            chipDes.GclkFreqN = GclkFreqN;

            if (RedProperty.CopyTo(chipDes.RedProperty) &&
               GreenProperty.CopyTo(chipDes.GreenProperty) &&
               BlueProperty.CopyTo(chipDes.BlueProperty) &&
               VRedProperty.CopyTo(chipDes.VRedProperty))
                return true;
            return false;
        }

        /// <summary>
        /// Builds a fresh instance, so its constructor defaults apply, then fills it with CopyTo.
        /// Returns null instead of a partial copy when CopyTo fails.
        /// </summary>
        public override object Clone()
        {
            ChipFM6565ERGBVExtendProperty ret = new ChipFM6565ERGBVExtendProperty();
            return CopyTo(ret) ? ret : null;
        }
        #region ISpecialGroupRegistor 成员

        /// <summary>
        /// 42 registers × 8 bytes = 336, the number of bytes FromSpecialGroupBytes needs and
        /// GetSpecialGroupBytes fills.
        /// </summary>
        public int SpecialDataLen { get { return REG_LENGTH * 8; } }

        /// <summary>
        /// Its upper 16 bits, 0x1B00, match the HightAddress used in GetCurrentGainSendCmds.
        /// </summary>
        public uint SpecialRegisterAddr { get { return 0x1B000000; } }

        public byte[] GetSpecialGroupBytes()
        {
            // The buffer is 512 bytes, so bytes 336 to 511 stay zero after the loop.
            byte[] data = new byte[512];
            Nova.Lct.Framework.Common.Log.ChipLog.LogDebug(Encoding.UTF8.GetString(data));
            // Interleaves the channels per register index, little-endian: register i of channel c
            // (Red 0, Green 1, Blue 2, VRed 3) goes to bytes i*8 + c*2 and i*8 + c*2 + 1. For
            // example, Green register 3 lands in bytes 26 (low) and 27 (high).
            for (int i = 0; i < REG_LENGTH; i++)
            {
                //红色
                data[i * 8] = (byte)RedProperty.RegValue[i];
                data[(i * 8) + 1] = (byte)(RedProperty.RegValue[i] >> 8);

                //绿色
                data[(i * 8) + 2] = (byte)GreenProperty.RegValue[i];
                data[(i * 8) + 3] = (byte)(GreenProperty.RegValue[i] >> 8);

                //蓝色
                data[(i * 8) + 4] = (byte)BlueProperty.RegValue[i];
                data[(i * 8) + 5] = (byte)(BlueProperty.RegValue[i] >> 8);

                //副红
                data[(i * 8) + 6] = (byte)VRedProperty.RegValue[i];
                data[(i * 8) + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            Nova.Lct.Framework.Common.Log.ChipLog.LogDebug(Encoding.UTF8.GetString(data));
            return data;
        }

        /// <summary>
        /// The exact inverse of GetSpecialGroupBytes's layout. Bytes past 336 are ignored, so the
        /// 512-byte buffer it produces is accepted.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A buffer that is null or shorter than 336 bytes is rejected before any register is
            // touched, so the channels stay as they were.
            if (data == null || data.Length < REG_LENGTH * 8) return false;
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegValue[i] = (UInt16)(data[i * 8] | (data[(i * 8) + 1] << 8));
                GreenProperty.RegValue[i] = (UInt16)(data[(i * 8) + 2] | (data[(i * 8) + 3] << 8));
                BlueProperty.RegValue[i] = (UInt16)(data[(i * 8) + 4] | (data[(i * 8) + 5] << 8));
                VRedProperty.RegValue[i] = (UInt16)(data[(i * 8) + 6] | (data[(i * 8) + 7] << 8));
            }
            return true;
        }
        #endregion

        #region ICurrentGainChip 成员
        /// <summary>
        /// Each gain setter casts to ushort, so values outside 0 to 65535 wrap instead of being
        /// rejected.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            get { return this.RedProperty.Gain; }
            set { this.RedProperty.Gain = (ushort)value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get { return this.GreenProperty.Gain; }
            set { this.GreenProperty.Gain = (ushort)value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get { return this.BlueProperty.Gain; }
            set { this.BlueProperty.Gain = (ushort)value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get { return this.VRedProperty.Gain; }
            set { this.VRedProperty.Gain = (ushort)value; }
        }

        /// <summary>
        /// Always true, so callers using this interface are told to read registers before sending a
        /// gain.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return this._gainMappingScale;
            }
            set
            {
                this._gainMappingScale = value;
            }
        }

        /// <summary>
        /// The getter builds and returns a new default table on each call. The setter stores into
        /// _currentGainStepInfo, which is the table GetDefaultGain, GetStepCurrentGain and
        /// GetGainRange read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Maps register values 0 to 171 to gains in two linear pieces. Steps 0 to 85 rise from
        /// 0.2205 by 0.00525 each, so step 85 is 0.66675. From step 86 the gain is (i − 43) ×
        /// 0.0156, so step 86 is 0.6708 and step 171 is 1.9968. The step number equals the register
        /// value.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 172;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = i;
                if (i <= 85)
                {
                    registorGainMapping.CurrentGain = 0.2205f + (i * 0.00525f);
                }
                else
                {
                    registorGainMapping.CurrentGain = (i + 84 - 127) * 0.0156f;
                }

                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }


            return currentGainStepInfo;
        }


        /// <summary>
        /// 0.6 × 24 × 1000 = 14400, so current = 14400 × gain / resistance. For example, gain 1.0
        /// with resistance 1000 gives 14.4. A resistance of 0 divides by zero.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// Inverse of GetCurrentFromGain, apart from the divisor 14400.001: current 14.4 with
        /// resistance 1000 gives a gain of about 1.0.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return (float)(current * resitanceValue / 14400.001f);
        }

        /// <summary>
        /// The default is step 124, read from the stored table. With the constructor's table this
        /// gives register value 124 and gain (124 − 43) × 0.0156 = 1.2636.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0f;
            defalutStep = 124;
            RegistorGainMapping registorGainMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGainMapping.RegistorValue;
            currentGain = registorGainMapping.CurrentGain;
        }


        /// <summary>
        /// The register value is used directly as the step. Values above TotalStep − 1 are clamped
        /// down, so 200 becomes step 171 with gain 1.9968. There is no lower clamp.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            if (step > this._currentGainStepInfo.TotalStep - 1)
                step = this._currentGainStepInfo.TotalStep - 1;
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Both outputs stay 0 when no table is stored. Otherwise they are the first and last
        /// entries, so the default table gives a minimum of 0.2205 and a maximum of 1.9968.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0f;
            minGain = 0f;
            if (this._currentGainStepInfo != null)
            {

                int _totalStep = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[_totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Sends the whole 512-byte special-group image, with all four channels' registers
        /// including the current gains, as one command addressed at 0x1B00:0000.
        /// </summary>
        public List<ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<ChipCommonData.RegisterCmdInfo> ret = new List<ChipCommonData.RegisterCmdInfo>()
            {

                new ChipCommonData.RegisterCmdInfo
                {
                    Address  = new RegisterAddress{HightAddress=0x1B00,LowAddress=0},
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = ChipCommonData.RegisterGroupType.SpcialRegisterGroup
                },
            };

            return ret;
        }
        #endregion

        public override bool IsUseNewModule { get { return true; } }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Fills registers 0 to 40 of Red, Green and Blue. Register 41 and all VRed registers keep
        /// whatever they held before. In each word the high byte differs from register to register
        /// while the low byte carries the setting, and some low bytes differ per colour, for
        /// example register 6, 19, 24, 25 and 26.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.RegValue[0] = 0x021f;
            RedProperty.RegValue[1] = 0x033f;
            RedProperty.RegValue[2] = 0x0402;
            RedProperty.RegValue[3] = 0x0508;
            RedProperty.RegValue[4] = 0x0602;
            RedProperty.RegValue[5] = 0x0720;
            RedProperty.RegValue[6] = 0x0c0A;
            RedProperty.RegValue[7] = 0x0d01;
            RedProperty.RegValue[8] = 0x0e04;
            RedProperty.RegValue[9] = 0x0f01;
            RedProperty.RegValue[10] = 0x10C2;
            RedProperty.RegValue[11] = 0x1121;
            RedProperty.RegValue[12] = 0x1201;
            RedProperty.RegValue[13] = 0x1308;
            RedProperty.RegValue[14] = 0x1400;
            RedProperty.RegValue[15] = 0x1500;
            RedProperty.RegValue[16] = 0x1600;
            RedProperty.RegValue[17] = 0x17F0;
            RedProperty.RegValue[18] = 0x180F;
            RedProperty.RegValue[19] = 0x19C1;
            RedProperty.RegValue[20] = 0x1A1F;
            RedProperty.RegValue[21] = 0x1B10;
            RedProperty.RegValue[22] = 0x1CD0;
            RedProperty.RegValue[23] = 0x1D52;
            RedProperty.RegValue[24] = 0x1E52;
            RedProperty.RegValue[25] = 0x1F02;
            RedProperty.RegValue[26] = 0x2044;
            RedProperty.RegValue[27] = 0x2101;
            RedProperty.RegValue[28] = 0x221C;
            RedProperty.RegValue[29] = 0x2300;
            RedProperty.RegValue[30] = 0x7000;
            RedProperty.RegValue[31] = 0x7100;
            RedProperty.RegValue[32] = 0x7200;
            RedProperty.RegValue[33] = 0x7300;
            RedProperty.RegValue[34] = 0x7400;
            RedProperty.RegValue[35] = 0xF000;
            RedProperty.RegValue[36] = 0xF100;
            RedProperty.RegValue[37] = 0xF200;
            RedProperty.RegValue[38] = 0xF300;
            RedProperty.RegValue[39] = 0xF400;
            RedProperty.RegValue[40] = 0xF500;

            GreenProperty.RegValue[0] = 0x021f;
            GreenProperty.RegValue[1] = 0x033f;
            GreenProperty.RegValue[2] = 0x0402;
            GreenProperty.RegValue[3] = 0x0508;
            GreenProperty.RegValue[4] = 0x0602;
            GreenProperty.RegValue[5] = 0x0720;
            GreenProperty.RegValue[6] = 0x0c10;
            GreenProperty.RegValue[7] = 0x0d01;
            GreenProperty.RegValue[8] = 0x0e04;
            GreenProperty.RegValue[9] = 0x0f01;
            GreenProperty.RegValue[10] = 0x10C2;
            GreenProperty.RegValue[11] = 0x1121;
            GreenProperty.RegValue[12] = 0x1201;
            GreenProperty.RegValue[13] = 0x1308;
            GreenProperty.RegValue[14] = 0x1400;
            GreenProperty.RegValue[15] = 0x1500;
            GreenProperty.RegValue[16] = 0x1600;
            GreenProperty.RegValue[17] = 0x17F0;
            GreenProperty.RegValue[18] = 0x181F;
            GreenProperty.RegValue[19] = 0x1911;
            GreenProperty.RegValue[20] = 0x1A1F;
            GreenProperty.RegValue[21] = 0x1B10;
            GreenProperty.RegValue[22] = 0x1CD0;
            GreenProperty.RegValue[23] = 0x1D52;
            GreenProperty.RegValue[24] = 0x1E56;
            GreenProperty.RegValue[25] = 0x1F20;
            GreenProperty.RegValue[26] = 0x2046;
            GreenProperty.RegValue[27] = 0x2101;
            GreenProperty.RegValue[28] = 0x221C;
            GreenProperty.RegValue[29] = 0x2300;
            GreenProperty.RegValue[30] = 0x7000;
            GreenProperty.RegValue[31] = 0x7100;
            GreenProperty.RegValue[32] = 0x7200;
            GreenProperty.RegValue[33] = 0x7300;
            GreenProperty.RegValue[34] = 0x7400;
            GreenProperty.RegValue[35] = 0xF000;
            GreenProperty.RegValue[36] = 0xF100;
            GreenProperty.RegValue[37] = 0xF200;
            GreenProperty.RegValue[38] = 0xF300;
            GreenProperty.RegValue[39] = 0xF400;
            GreenProperty.RegValue[40] = 0xF500;

            BlueProperty.RegValue[0] = 0x021f;
            BlueProperty.RegValue[1] = 0x033f;
            BlueProperty.RegValue[2] = 0x0402;
            BlueProperty.RegValue[3] = 0x0508;
            BlueProperty.RegValue[4] = 0x0602;
            BlueProperty.RegValue[5] = 0x0720;
            BlueProperty.RegValue[6] = 0x0c10;
            BlueProperty.RegValue[7] = 0x0d01;
            BlueProperty.RegValue[8] = 0x0e04;
            BlueProperty.RegValue[9] = 0x0f01;
            BlueProperty.RegValue[10] = 0x10C2;
            BlueProperty.RegValue[11] = 0x1121;
            BlueProperty.RegValue[12] = 0x1201;
            BlueProperty.RegValue[13] = 0x1308;
            BlueProperty.RegValue[14] = 0x1400;
            BlueProperty.RegValue[15] = 0x1500;
            BlueProperty.RegValue[16] = 0x1600;
            BlueProperty.RegValue[17] = 0x17F0;
            BlueProperty.RegValue[18] = 0x181F;
            BlueProperty.RegValue[19] = 0x1941;
            BlueProperty.RegValue[20] = 0x1A1F;
            BlueProperty.RegValue[21] = 0x1B10;
            BlueProperty.RegValue[22] = 0x1CD0;
            BlueProperty.RegValue[23] = 0x1D52;
            BlueProperty.RegValue[24] = 0x1E58;
            BlueProperty.RegValue[25] = 0x1F20;
            BlueProperty.RegValue[26] = 0x2048;
            BlueProperty.RegValue[27] = 0x2101;
            BlueProperty.RegValue[28] = 0x221C;
            BlueProperty.RegValue[29] = 0x2300;
            BlueProperty.RegValue[30] = 0x7000;
            BlueProperty.RegValue[31] = 0x7100;
            BlueProperty.RegValue[32] = 0x7200;
            BlueProperty.RegValue[33] = 0x7300;
            BlueProperty.RegValue[34] = 0x7400;
            BlueProperty.RegValue[35] = 0xF000;
            BlueProperty.RegValue[36] = 0xF100;
            BlueProperty.RegValue[37] = 0xF200;
            BlueProperty.RegValue[38] = 0xF300;
            BlueProperty.RegValue[39] = 0xF400;
            BlueProperty.RegValue[40] = 0xF500;
        }
        /// <summary>
        /// The highest index written is 0x1ED, so at least 0x1EE (494) bytes are required. A
        /// shorter or null buffer returns false with nothing written. The GCLK bytes come from the
        /// Red registers through the getters above, so P and M are never 0 here.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            //数据是需要转换
            if (data == null || data.Length < 0x1ee)
                return false;
            data[35] = 35;
            data[59] = (byte)scanProperty.SubFields;
            data[60] = GclkFreqP;
            data[61] = GclkFreqM;
            data[62] = GclkFreqN;

            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            data[0x1ed] = 0x01;
            data[0x1ca] = 0x00;

            // Byte 425 is 0x05 when Red's EnableToRemoveBadPoints is set, otherwise 0x04.
            data[425] = (byte)(RedProperty.EnableToRemoveBadPoints ? 0x05 : 0x04);

            data[0x1ea] = 0x05;
            data[0x1eb] = 0x29;

            // Each of the three loops writes one 16-bit factor three times in little-endian order.
            // 0x00AA goes to bytes 141 to 146, 0x01AA to bytes 234 to 239, and 0x0055 to bytes 245
            // to 250.
            ushort data_factor = 0x00AA;
            int dataoffset = 141;
            for (int i = 0; i < 6; i += 2)
            {
                data[dataoffset + i] = (byte)data_factor;
                data[dataoffset + i + 1] = (byte)(data_factor >> 8);
            }

            data_factor = 0x01AA;
            dataoffset = 234;
            for (int i = 0; i < 6; i += 2)
            {
                data[dataoffset + i] = (byte)data_factor;
                data[dataoffset + i + 1] = (byte)(data_factor >> 8);
            }

            data_factor = 0x0055;
            dataoffset = 245;
            for (int i = 0; i < 6; i += 2)
            {
                data[dataoffset + i] = (byte)data_factor;
                data[dataoffset + i + 1] = (byte)(data_factor >> 8);
            }
            return true;
        }


        /// <summary>
        /// Needs only 256 bytes because it reads just bytes 59 to 62, the same slots ToArray fills.
        /// The values go into scanProperty as raw bytes and are not written back into this object's
        /// registers.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 0x100)
                return false;
            scanProperty.SubFields = data[59];
            scanProperty.GclkFreqP = data[60];
            scanProperty.GclkFreqM = data[61];
            scanProperty.GclkFreqN = data[62];
            return true;
        }



    }
}
