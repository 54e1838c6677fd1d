/*
 * Holds the ICND1065 register settings as four per-channel ChipICND1065ExtendProperty objects for
 * R, G, B and VR, each addressed through a RegValue array of registers 0 to 15. Named settings
 * such as SubField or GclkFreqP read the Red channel and write the same value to R, G and B, so
 * those three stay equal while VR is not written by those setters. GetSpecialGroupBytes and
 * FromSpecialGroupBytes convert all four register sets to and from one 128-byte interleaved image,
 * which GetCurrentGainSendCmds sends to the special register address. A 172-step table maps gain
 * register values to gain factors. ToArray and FromArray patch fixed offsets of a 256-byte scan
 * board parameter block.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// RGB扩展属性类
    /// </summary>
    [SyveTra.GigabitSystem.Common.ChipCommon.Reflection.NeedReflectAttribute]
    public class ChipICND1065RGBVExtendProperty : SyveTra.GigabitSystem.Common.ChipBaseExtendPropey, ChipInterface.ISpecialGroupRegistor, ChipInterface.ICurrentGainChip
    {
        /// <summary>
        /// Plain storage for GainMappingScale; nothing else in this class reads it, and CopyTo and
        /// Clone do not carry it over.
        /// </summary>
        private int _gainMappingScale;
        /// <summary>
        /// Table used by GetDefaultGain, GetStepCurrentGain and GetGainRange; it is built in the
        /// constructor and replaced only through the CurrentGainStepInfo setter.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// The getter reads Red only; the setter narrows the value to a byte and writes it to R, G
        /// and B, leaving VR unchanged.
        /// </summary>
        public ushort TheFirstSweepDarkCompensation
        {
            get
            {
                return RedProperty.TheFirstLineSlantsDarkCompensationTime;
            }
            set
            {
                RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)value;
                GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)value;
                BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)value;
            }
        }

        /// <summary>
        /// The calculator compares this Red value with 32 to choose the gray-scale base.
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

        public byte BeginTime
        {
            get
            {
                return RedProperty.BeginTime;
            }
            set
            {
                RedProperty.BeginTime = value;
                GreenProperty.BeginTime = value;
                BlueProperty.BeginTime = value;
            }
        }

        /// <summary>
        /// Shares storage with the ScanType property, so setting either changes both; the value is
        /// the enum cast to and from ushort.
        /// </summary>
        public ushort NumToSubFiled
        {
            get
            {
                return (ushort)RedProperty.ScanType;
            }
            set
            {
                RedProperty.ScanType = (ScanType)value;
                GreenProperty.ScanType = (ScanType)value;
                BlueProperty.ScanType = (ScanType)value;
            }
        }

        /// <summary>
        /// Stored in each channel's GclkNum; the calculator adds it to the gray-scale base and uses
        /// it to pick 32, 64 or 128 shadow GCLKs.
        /// </summary>
        public byte SubField
        {
            get
            {
                return (byte)RedProperty.GclkNum;
            }
            set
            {
                RedProperty.GclkNum = value;
                GreenProperty.GclkNum = value;
                BlueProperty.GclkNum = value;
            }
        }

        /// <summary>
        /// The calculator divides this value and BeginTime by the P / M / N clock ratio when it
        /// sums the GCLKs per scan.
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                return RedProperty.ShadowEliminationTime;
            }
            set
            {
                RedProperty.ShadowEliminationTime = value;
                GreenProperty.ShadowEliminationTime = value;
                BlueProperty.ShadowEliminationTime = value;
            }
        }

        public ScanType ScanType
        {
            get
            {
                return RedProperty.ScanType;
            }
            set
            {
                RedProperty.ScanType = value;
                GreenProperty.ScanType = value;
                BlueProperty.ScanType = value;
            }
        }

        /// <summary>
        /// The calculator combines P, M and N as P / M / N and rounds the result to four decimals,
        /// so larger M or N values shrink the ratio.
        /// </summary>
        public byte GclkFreqP
        {
            get
            {
                return RedProperty.GclkFreqP;
            }
            set
            {
                RedProperty.GclkFreqP = value;
                GreenProperty.GclkFreqP = value;
                BlueProperty.GclkFreqP = value;
            }
        }

        public byte GclkFreqM
        {
            get
            {
                return RedProperty.GclkFreqM;
            }
            set
            {
                RedProperty.GclkFreqM = value;
                GreenProperty.GclkFreqM = value;
                BlueProperty.GclkFreqM = value;
            }
        }

        public byte GclkFreqN
        {
            get
            {
                return RedProperty.GclkFreqN;
            }
            set
            {
                RedProperty.GclkFreqN = value;
                GreenProperty.GclkFreqN = value;
                BlueProperty.GclkFreqN = value;
            }
        }

        /// <summary>
        /// Lives only in VR register 0, at bit range 0 to 0, read and written through
        /// UShortOperation; the R, G and B registers are not touched.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0))
                {
                    return true;
                }
                return false;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// Each channel contributes 16 registers of two bytes, so the byte image is 16 × 8 = 128
        /// bytes and every RegValue array must hold at least 16 entries.
        /// </summary>
        public readonly int REG_LENGTH = 16;

        /// <summary>
        /// R通道参数
        /// </summary>
        public ChipICND1065ExtendProperty RedProperty = new ChipICND1065ExtendProperty();

        /// <summary>
        /// G通道参数
        /// </summary>
        public ChipICND1065ExtendProperty GreenProperty = new ChipICND1065ExtendProperty();
        /// <summary>
        /// B通道参数
        /// </summary>
        public ChipICND1065ExtendProperty BlueProperty = new ChipICND1065ExtendProperty();
        /// <summary>
        /// VR通道参数
        /// </summary>
        public ChipICND1065ExtendProperty VRedProperty = new ChipICND1065ExtendProperty();

        public ChipICND1065RGBVExtendProperty()
        {
            // 294 is the same type code that ChipICND1065Info returns as 0x0126. The gain table
            // must exist before GetDefaultGain or GetStepCurrentGain runs.
            this.ChipType = new SyveTra.GigabitSystem.Common.ChipType(294);
            _currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Returns false for null or another type without touching anything. Otherwise it writes
        /// the target's mode, scan type and subfield first, then copies each channel in R, G, B, VR
        /// order.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipICND1065RGBVExtendProperty))
            {
                return false;
            }

            ChipICND1065RGBVExtendProperty target = (ChipICND1065RGBVExtendProperty)obj;
            target.IsAdvancedMode = this.IsAdvancedMode;
            target.ScanType = this.ScanType;
            target.SubField = this.SubField;
            // The && stops at the first channel copy that fails, so earlier channels of the target
            // are already copied while later ones keep their old values.
            if (this.RedProperty.CopyTo(target.RedProperty) &&
                this.GreenProperty.CopyTo(target.GreenProperty) &&
                this.BlueProperty.CopyTo(target.BlueProperty) &&
                this.VRedProperty.CopyTo(target.VRedProperty))
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            // The new instance gets its own freshly built gain table; if CopyTo reports failure
            // the caller receives null instead of a half-filled copy.
            ChipICND1065RGBVExtendProperty product = new ChipICND1065RGBVExtendProperty();
            if (this.CopyTo(product))
            {
                return product;
            }
            return null;
        }

        public int SpecialDataLen
        {
            get
            {
                // 128, the same length GetSpecialGroupBytes produces and FromSpecialGroupBytes
                // requires.
                return this.REG_LENGTH * 8;
            }
        }

        public uint SpecialRegisterAddr
        {
            get
            {
                // Same address as the HightAddress 0x1b00 and LowAddress 0x0000 pair used by the
                // gain commands.
                return 0x1B000000;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // For register i, the eight bytes at i × 8 hold R, G, B and VR, each little-endian.
            // For example, a Red register 1 of 0x184F puts 0x4F at byte 8 and 0x18 at byte 9.
            byte[] bytes = new byte[this.REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)    //16个寄存器
            {
                bytes[i * 8] = (byte)this.RedProperty.RegValue[i];
                bytes[i * 8 + 1] = (byte)(this.RedProperty.RegValue[i] >> 8);

                bytes[i * 8 + 2] = (byte)this.GreenProperty.RegValue[i];
                bytes[i * 8 + 3] = (byte)(this.GreenProperty.RegValue[i] >> 8);

                bytes[i * 8 + 4] = (byte)this.BlueProperty.RegValue[i];
                bytes[i * 8 + 5] = (byte)(this.BlueProperty.RegValue[i] >> 8);

                bytes[i * 8 + 6] = (byte)this.VRedProperty.RegValue[i];
                bytes[i * 8 + 7] = (byte)(this.VRedProperty.RegValue[i] >> 8);
            }
            return bytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects null or short input before writing anything; bytes past 128 are ignored.
            if (data == null || data.Length < this.REG_LENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)    //16个寄存器
            {
                // Reassembles each little-endian pair, the exact inverse of GetSpecialGroupBytes,
                // so a round trip leaves every register unchanged.
                this.RedProperty.RegValue[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                this.GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                this.BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                this.VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        #region 坏点优化参数

        public byte[] GetRemoveBadPointsRegValue()
        {
            // Five 8-byte slots hold copies of registers 5, 6, 9, 6 and 9 of R, G and B, and the
            // last two bytes of each slot, the VR position, stay zero. The SetRegValue calls then
            // patch bit ranges in these copies only, so the channel properties keep their values.
            byte[] data = new byte[40];
            GetRegValue(0, 5, ref data);
            GetRegValue(1, 6, ref data);
            GetRegValue(2, 9, ref data);
            GetRegValue(3, 6, ref data);
            GetRegValue(4, 9, ref data);
            SetRegValue(0, 7, 0, 64, ref data);
            SetRegValue(8, 1, 0, 1, ref data);
            SetRegValue(16, 3, 3, 1, ref data);
            SetRegValue(24, 1, 0, 2, ref data);
            SetRegValue(32, 3, 3, 0, ref data);
            return data;
        }

        /// <summary>
        /// 获取寄存器值
        /// </summary>
        private void GetRegValue(int nVal, int regIndex, ref byte[] regValue)
        {
            // nVal selects the 8-byte slot and regIndex the register; only the first six bytes of
            // the slot are written.
            regValue[nVal * 8] = (byte)this.RedProperty.RegValue[regIndex];
            regValue[nVal * 8 + 1] = (byte)(this.RedProperty.RegValue[regIndex] >> 8);

            regValue[nVal * 8 + 2] = (byte)this.GreenProperty.RegValue[regIndex];
            regValue[nVal * 8 + 3] = (byte)(this.GreenProperty.RegValue[regIndex] >> 8);

            regValue[nVal * 8 + 4] = (byte)this.BlueProperty.RegValue[regIndex];
            regValue[nVal * 8 + 5] = (byte)(this.BlueProperty.RegValue[regIndex] >> 8);
        }

        /// <summary>
        /// 修改坏点参数寄存器值
        /// </summary>
        private void SetRegValue(int index, byte left, byte right, byte nVal, ref byte[] regValue)
        {
            // index must be a slot's first byte so that index, index + 2 and index + 4 reach the
            // low bytes of R, G and B; the high bytes are never changed here.
            regValue[index] = ByteOperation.SetBitsValue(regValue[index], left, right, nVal);
            regValue[index + 2] = ByteOperation.SetBitsValue(regValue[index + 2], left, right, nVal);
            regValue[index + 4] = ByteOperation.SetBitsValue(regValue[index + 4], left, right, nVal);
        }

        #endregion 坏点优化参数

        /// <summary>
        /// ICND1065电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.Gain; }
            // The int is narrowed to ushort on set. Like the other gain properties, RedGain is
            // marked XmlIgnore, so XML serialization skips it.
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

        #region ICurrentGainChip 成员

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Tells callers to read the chip registers before a gain is sent.
                return true;
            }
        }

        [XmlIgnore]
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

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Builds a new default table on each read instead of returning the stored one. A
                // table assigned through the setter is used by the lookup methods but is not
                // returned here.
                return this.CreateDefineCurrentGainStepInfo();
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo
            CreateDefineCurrentGainStepInfo()
        {
            // Keys and register values both equal the step index i. Steps 0 to 85 rise from 0.5 by
            // 0.00525 each, so step 85 gives 0.94625. Steps 86 to 171 equal (i − 43) × 0.0156, so
            // step 86 gives 0.6708 and step 171 gives 1.9968.
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 172;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = i;

                //电流增益的值:0~85:0.5+i*0.00525; 86~171:(i+84-127)*0.0156
                if (i <= 85)
                {
                    registorGainMapping.CurrentGain = 0.5f + i * 0.00525f;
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
        /// 电流 = 0.6 * 增益 * 24 * 1000 / 电阻值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Example: gain 1.0 with resistance 2000 gives 0.6 × 1.0 × 24000 / 2000 = 7.2. Float
            // division by zero yields infinity or NaN instead of throwing.
            return (0.6f * currentGain * 24 * 1000) / resitanceValue;
        }

        /// <summary>
        /// 将电流转换为增益
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: a current of 7.2 with resistance 2000 gives 7.2 ×
            // 2000 / 14400 = 1.0.
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        /// <summary>
        /// 获取默认的电流增益值，和默认的分级电流增益值和默认的寄存器值
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0f;

            // Step 124 of the default table is register 124 with gain (124 − 43) × 0.0156 =
            // 1.2636; the earlier zero assignments are overwritten here.
            defalutStep = 124;
            RegistorGainMapping registorGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGainMapping.RegistorValue;
            currentGain = registorGainMapping.CurrentGain;
        }

        /// <summary>
        /// 根据当前的寄存器值，查找对应的分级值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            // Register values above the last step are clamped, e.g. 200 becomes step 171 with gain
            // 1.9968; values are not checked below zero.
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取电流增益的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // Leaves both outputs at zero when no table exists. For the default table, the first
            // and last entries give a minimum of 0.5 and a maximum of 1.9968.
            if (null != _currentGainStepInfo)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public System.Collections.Generic.List<ChipDataClass.ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // One command carrying the whole 128-byte register image for all four channels, tagged
            // AfterCurrentGain.
            return new System.Collections.Generic.List<ChipDataClass.ChipCommonData.RegisterCmdInfo>() { new ChipDataClass.ChipCommonData.RegisterCmdInfo() { Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0000 }, RegisterData = GetSpecialGroupBytes(), RegisterType = ChipCommonData.RegisterGroupType.AfterCurrentGain } };
        }


        public System.Collections.Generic.List<Common.ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> cmds = new List<ScanParamRegisterReadCmd>();
            cmds.Add(new ScanParamRegisterReadCmd() { ReadParamDataLength = SpecialDataLen, Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0000 } });
            return null;
        }

        #endregion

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
                return 0;
            }
        }

        /// <summary>
        /// Fills registers 0 to 15 of R, G and B, which differ only in registers 6 to 8; G and B
        /// also share 7 and 8 and differ only in 6. VR registers are left as they were, so
        /// IsAdvancedMode keeps its value.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            this.RedProperty.RegValue[0] = 0x0800;
            this.RedProperty.RegValue[1] = 0x184F;
            this.RedProperty.RegValue[2] = 0x222F;
            this.RedProperty.RegValue[3] = 0x3046;
            this.RedProperty.RegValue[4] = 0x4100;
            this.RedProperty.RegValue[5] = 0x5DC0;
            this.RedProperty.RegValue[6] = 0x601C;
            this.RedProperty.RegValue[7] = 0x7027;
            this.RedProperty.RegValue[8] = 0x8000;
            this.RedProperty.RegValue[9] = 0x9184;
            this.RedProperty.RegValue[10] = 0xA000;
            this.RedProperty.RegValue[11] = 0xB0A6;
            this.RedProperty.RegValue[12] = 0xCB84;
            this.RedProperty.RegValue[13] = 0xD402;
            this.RedProperty.RegValue[14] = 0xE000;
            this.RedProperty.RegValue[15] = 0xF000;

            this.GreenProperty.RegValue[0] = 0x0800;
            this.GreenProperty.RegValue[1] = 0x184F;
            this.GreenProperty.RegValue[2] = 0x222F;
            this.GreenProperty.RegValue[3] = 0x3046;
            this.GreenProperty.RegValue[4] = 0x4100;
            this.GreenProperty.RegValue[5] = 0x5DC0;
            this.GreenProperty.RegValue[6] = 0x6320;
            this.GreenProperty.RegValue[7] = 0x702C;
            this.GreenProperty.RegValue[8] = 0x8100;
            this.GreenProperty.RegValue[9] = 0x9184;
            this.GreenProperty.RegValue[10] = 0xA000;
            this.GreenProperty.RegValue[11] = 0xB0A6;
            this.GreenProperty.RegValue[12] = 0xCB84;
            this.GreenProperty.RegValue[13] = 0xD402;
            this.GreenProperty.RegValue[14] = 0xE000;
            this.GreenProperty.RegValue[15] = 0xF000;

            this.BlueProperty.RegValue[0] = 0x0800;
            this.BlueProperty.RegValue[1] = 0x184F;
            this.BlueProperty.RegValue[2] = 0x222F;
            this.BlueProperty.RegValue[3] = 0x3046;
            this.BlueProperty.RegValue[4] = 0x4100;
            this.BlueProperty.RegValue[5] = 0x5DC0;
            this.BlueProperty.RegValue[6] = 0x6424;
            this.BlueProperty.RegValue[7] = 0x702C;
            this.BlueProperty.RegValue[8] = 0x8100;
            this.BlueProperty.RegValue[9] = 0x9184;
            this.BlueProperty.RegValue[10] = 0xA000;
            this.BlueProperty.RegValue[11] = 0xB0A6;
            this.BlueProperty.RegValue[12] = 0xCB84;
            this.BlueProperty.RegValue[13] = 0xD402;
            this.BlueProperty.RegValue[14] = 0xE000;
            this.BlueProperty.RegValue[15] = 0xF000;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs at least 256 bytes; only the offsets below are written, and every other byte
            // keeps the caller's content.
            if (null == data || data.Length < 256)
            {
                return false;
            }

            // Byte 39 takes the low byte of Red's RefreshTheNumberOfClusters, and MaxGammaValue
            // goes little-endian into bytes 93 and 94.
            data[39] = (byte)this.RedProperty.RefreshTheNumberOfClusters;
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            data[62] = 14;

            data[14] = 0x00;

            // The first loop fills three two-byte pairs at 0x8D to 0x92 with 0xAA 0x00. The
            // following loops fill 0xEA to 0xEF with 0xAA 0x01 and 0xF5 to 0xFA with 0x55 0x00;
            // the last byte written, 0xFA, is offset 250.
            int offsetIndex = 0x8d;
            for (int i = 1; i <= 3; i++)
            {
                data[offsetIndex + 2 * (i - 1)] = 0xAA;
                data[offsetIndex + 2 * (i - 1) + 1] = 0x00;
            }

            offsetIndex = 0xea;
            for (int i = 1; i <= 3; i++)
            {
                data[offsetIndex + 2 * (i - 1)] = 0xAA;
                data[offsetIndex + 2 * (i - 1) + 1] = 0x01;
            }

            offsetIndex = 0xf5;
            for (int i = 1; i <= 3; i++)
            {
                data[offsetIndex + 2 * (i - 1)] = 0x55;
                data[offsetIndex + 2 * (i - 1) + 1] = 0x00;
            }
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (null == data || data.Length < 256)
            {
                return false;
            }
            // Only MaxGammaValue is read back, e.g. bytes 0x34 and 0x12 give 0x1234; the other
            // values ToArray writes are not restored.
            scanProperty.MaxGammaValue = (ushort)(data[93] | (data[94] << 8));
            return true;
        }

    }
}
