/*
 * Holds the MBI5759 chip's register state and exports it through MEF as a ChipBaseExtendPropey.
 * The state has two parts: GRGBExtendProperty with the global and per-colour registers, and
 * CustomExtendProperty with 32 custom bytes. The panel getters and setters read or rewrite single
 * bit fields of those registers. GetSpecialGroupBytes and FromSpecialGroupBytes pack both parts
 * into, or unpack them from, the 104-byte group at address 0x1B000000. The current-gain members
 * map a register value to a gain through a 128-step table built in the constructor, and ToArray
 * and FromArray exchange only a small slice of this state with the scan board parameter array.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5759ExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Holds the global and per-colour registers that the panel methods edit; its senior bytes
        /// fill the first 72 bytes of the special group.
        /// </summary>
        public ChipMBI5759GRGBExtendProperty GRGBExtendProperty;
        /// <summary>
        /// Holds the 32 custom bytes that GetSpecialGroupBytes places at offset 72 of the special
        /// group.
        /// </summary>
        public ChipMBI5759CustomExtendProperty CustomExtendProperty;

        /// <summary>
        /// Defaults to true. CopyTo carries it to copies, ToArray writes it to byte 147 of the scan
        /// board array, and FromArray reads it back from there.
        /// </summary>
        private bool _isAdvancedMode = true;
        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }
            set
            {
                _isAdvancedMode = value;
            }
        }
        /// <summary>
        /// Backing field for GainMappingScale. CopyTo does not carry it, so a clone starts at 0.
        /// </summary>
        int _gainMappingScale = 0;
        /// <summary>
        /// Step table that the gain lookups read. The constructor fills it with the 128-step
        /// default, and the CurrentGainStepInfo setter can replace it.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipMBI5759ExtendProperty()
        {
            GRGBExtendProperty = new ChipMBI5759GRGBExtendProperty();
            CustomExtendProperty = new ChipMBI5759CustomExtendProperty();
            // Built here so GetDefaultGain, GetStepCurrentGain and GetGainRange have a table from
            // the start. Clone also gets a fresh default table this way, because CopyTo does not
            // copy it.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            this.ChipType = ChipType.Chip_MBI5759;
        }

        #region 全局设置界面方法

        /// <summary>
        /// Maps a gray scale to the index stored in the field (6, 4) of Global1_Register1: 16 to 0,
        /// 15 to 1, 14 to 2, 13 to 3, and 12 or any other value to 4. For example, SetGrayScale(10)
        /// stores 4, so GetGrayScale then returns 12.
        /// </summary>
        public void SetGrayScale(int grayScale)
        {
            ushort index = 0;
            switch (grayScale)
            {
                case 16:
                    {
                        index = 0;
                    }
                    break;
                case 15:
                    {
                        index = 1;
                    }
                    break;
                case 14:
                    {
                        index = 2;
                    }
                    break;
                case 13:
                    {
                        index = 3;
                    }
                    break;
                case 12:
                default:
                    {
                        index = 4;
                    }
                    break;
            }

            GRGBExtendProperty.Global1_Register1 = GRGBExtendProperty.Global1_Register1.SetBitsValue(6, 4, index);
        }

        /// <summary>
        /// Inverse of SetGrayScale. Index 4 and any index outside 0 to 4 both read as 12.
        /// </summary>
        public int GetGrayScale()
        {
            ushort index = GRGBExtendProperty.Global1_Register1.GetBitsValue(6, 4);

            switch (index)
            {
                case 0: return 16;
                case 1: return 15;
                case 2: return 14;
                case 3: return 13;
                case 4:
                default:
                    return 12;
            }
        }

        /// <summary>
        /// Reads the field (12, 12) of Global1_Register3 as a flag; SetGCLKMutiplierEnable writes 1
        /// or 0 to the same field.
        /// </summary>
        public bool GetGCLKMutiplierEnable()
        {
            return (GRGBExtendProperty.Global1_Register3.GetBitsValue(12, 12) == 1);
        }

        public void SetGCLKMutiplierEnable(bool gCLKMutiplierEnable)
        {
            GRGBExtendProperty.Global1_Register3 = GRGBExtendProperty.Global1_Register3.SetBitsValue(12, 12, gCLKMutiplierEnable ? (ushort)1 : (ushort)0);
        }
        
        /// <summary>
        /// The field (7, 7) of Global1_Register1 holds the sub-field count minus one, so a stored 0
        /// reads as 1 and a stored 1 reads as 2.
        /// </summary>
        public byte GetSubField()
        {
            ushort subField = GRGBExtendProperty.Global1_Register1.GetBitsValue(7, 7);
            return (byte)(subField + 1);
        }

        /// <summary>
        /// Clamps the count to 1..2 before storing count minus one. For example, SetSubField(5)
        /// stores 1 and GetSubField then returns 2, while SetSubField(0) stores 0.
        /// </summary>
        public void SetSubField(byte subField)
        {
            if (subField < 1)
            {
                subField = 1;
            }
            else if (subField > 2)
            {
                subField = 2;
            }

            GRGBExtendProperty.Global1_Register1 = GRGBExtendProperty.Global1_Register1.SetBitsValue(7, 7, (ushort)(subField - 1));
        }

        /// <summary>
        /// Reads the field (1, 1) of Global3_Register1, the same field that SetCustomEnable writes.
        /// </summary>
        public bool GetCustomScanEnable()
        {
            return (GRGBExtendProperty.Global3_Register1.GetBitsValue(1, 1) == 1);
        }

        /// <summary>
        /// Reads bit 13 (mask 0x2000) of Global1_Register1 directly with a shift and mask rather
        /// than through the bit-field helpers.
        /// </summary>
        public bool GetStarSwipPointEenble()
        {
            byte swipPointEnable = (byte)((GRGBExtendProperty.Global1_Register1 >> 13) & 0x01);
            return (swipPointEnable == 1 ? true : false);
        }

        public void SetStarSwipPointEenble(bool isEnable)
        {
            ushort tempData = GRGBExtendProperty.Global1_Register1;
            // 0xdfff clears only bit 13. Disabling therefore leaves every other bit untouched, and
            // enabling sets bit 13 again with 0x2000.
            tempData &= 0xdfff;

            if (isEnable)
                tempData |= 0x2000;

            GRGBExtendProperty.Global1_Register1 = tempData;
        }

        /// <summary>
        /// Each colour's grade sits in bits 10 and 11 of its R2, G2 or B2 Register2 and is read by
        /// shifting right 10 and masking with 0x03, giving 0..3. With the default value 0x820 the
        /// grade is 2.
        /// </summary>
        public void GetSwipPointGrade(out byte rGrade, out byte gGrade, out byte bGrade)
        {
            byte grade = (byte)((GRGBExtendProperty.R2_Register2 >> 10) & 0x03);
            rGrade = grade;
            grade = (byte)((GRGBExtendProperty.G2_Register2 >> 10) & 0x03);
            gGrade = grade;
            grade = (byte)((GRGBExtendProperty.B2_Register2 >> 10) & 0x03);
            bGrade = grade;
        }

        public void SetSwipPointGrade(byte rGrade, byte gGrade, byte bGrade)
        {
            // Only the low two bits of each input are kept, so a grade of 5 is stored as 1 instead
            // of spilling into bit 12.
            rGrade &= 0x03;
            gGrade &= 0x03;
            bGrade &= 0x03;

            // 0xf3ff clears bits 10 and 11 before the new grade is OR-ed in, so the rest of the
            // register keeps its value.
            ushort tempData = (ushort)(GRGBExtendProperty.R2_Register2 & 0xf3ff);
            GRGBExtendProperty.R2_Register2 = (ushort)(tempData | (rGrade << 10));

            tempData = (ushort)(GRGBExtendProperty.G2_Register2 & 0xf3ff);
            GRGBExtendProperty.G2_Register2 = (ushort)(tempData | (gGrade << 10));

            tempData = (ushort)(GRGBExtendProperty.B2_Register2 & 0xf3ff);
            GRGBExtendProperty.B2_Register2 = (ushort)(tempData | (bGrade << 10));
        }

        public void SetCustomEnable(bool customEnable)
        {
            GRGBExtendProperty.Global3_Register1 = GRGBExtendProperty.Global3_Register1.SetBitsValue(1, 1, customEnable ? (ushort)1 : (ushort)0);
        }
        #endregion

        #region 亮度颜色插值动态刷新寄存器地址

        /// <summary>
        /// 亮度颜色插值总数据长度 104
        /// </summary>
        public int SpecialDataLen
        {
            // Nine 8-byte register slots plus 32 custom bytes: 72 + 32 = 104.
            get { return 104; }
        }

        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        /// <summary>
        /// Places the senior register bytes, nine 6-byte blocks, each at the start of an 8-byte
        /// slot (offsets 0, 8, ... 64), which leaves bytes 6 and 7 of every slot zero. The 32
        /// custom bytes follow at offset 72. ret must hold at least 54 bytes and ret2 at least 32,
        /// or Array.Copy throws.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] ret = GRGBExtendProperty.GetSeniorValue();
            byte[] ret2 = CustomExtendProperty.GetSendValue();
            byte[] ret3 = new byte[SpecialDataLen];
            Array.Copy(ret, 0, ret3, 0, 6);
            Array.Copy(ret, 6, ret3, 8, 6);
            Array.Copy(ret, 12, ret3, 16, 6);
            Array.Copy(ret, 18, ret3, 24, 6);
            Array.Copy(ret, 24, ret3, 32, 6);
            Array.Copy(ret, 30, ret3, 40, 6);
            Array.Copy(ret, 36, ret3, 48, 6);
            Array.Copy(ret, 42, ret3, 56, 6);
            Array.Copy(ret, 48, ret3, 64, 6);
            Array.Copy(ret2, 0, ret3, 72, 32);

            return ret3;
        }



        /// <summary>
        /// Reverses GetSpecialGroupBytes. It returns false without changing anything unless data
        /// holds exactly 104 bytes. Otherwise it drops the two padding bytes of each 8-byte slot,
        /// rebuilds the 54 senior bytes and 32 custom bytes, and hands them to the two parts.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length != SpecialDataLen)
                return false;

            byte[] seniorData = new byte[54];
            byte[] customData = new byte[32];

            Array.Copy(data, 0, seniorData, 0, 6);
            Array.Copy(data, 8, seniorData, 6, 6);
            Array.Copy(data, 16, seniorData, 12, 6);
            Array.Copy(data, 24, seniorData, 18, 6);
            Array.Copy(data, 32, seniorData, 24, 6);
            Array.Copy(data, 40, seniorData, 30, 6);
            Array.Copy(data, 48, seniorData, 36, 6);
            Array.Copy(data, 56, seniorData, 42, 6);
            Array.Copy(data, 64, seniorData, 48, 6);
            Array.Copy(data, 72, customData, 0, 32);

            GRGBExtendProperty.SetSeniorValue(seniorData);
            CustomExtendProperty.SetReadValue(customData);
            return true;
        }
        #endregion

        #region 数模刷新寄存器地址

        /// <summary>
        /// The colour gains are views over the (8, 2) field of R2_Register1, G2_Register1 and
        /// B2_Register1. XmlIgnore keeps XmlSerializer from writing them, because their values live
        /// in those registers.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            { return (byte)GRGBExtendProperty.R2_Register1.GetBitsValue(8, 2); }
            set
            { GRGBExtendProperty.R2_Register1 = GRGBExtendProperty.R2_Register1.SetBitsValue(8, 2, (ushort)value); }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            { return (byte)GRGBExtendProperty.G2_Register1.GetBitsValue(8, 2); }
            set
            { GRGBExtendProperty.G2_Register1 = GRGBExtendProperty.G2_Register1.SetBitsValue(8, 2, (ushort)value); }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            { return (byte)GRGBExtendProperty.B2_Register1.GetBitsValue(8, 2); }
            set
            { GRGBExtendProperty.B2_Register1 = GRGBExtendProperty.B2_Register1.SetBitsValue(8, 2, (ushort)value); }
        }
        /// <summary>
        /// Always reads 0 and discards any value written.
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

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
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returns the table used by the step lookups, including one assigned through the
            // setter.
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds 128 steps in which register value i maps to gain (12.5 + i / 127 * 87.5) / 100.
        /// The gain rises linearly from 0.125 at i = 0 to 1.0 at i = 127, and step 63 gives about
        /// 0.559.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo csi = new CurrentGainStepInfo();
            csi.TotalStep = 128;

            for (int i = 0; i < csi.TotalStep; i++)
            {
                RegistorGainMapping rgm = new RegistorGainMapping();
                rgm.RegistorValue = (byte)i;
                rgm.CurrentGain = (12.5f + (float)i / 127 * 87.5f) / 100;
                csi.GainStepMapping.Add(i, rgm);
            }
            return csi;
        }
        /// <summary>
        /// current = 0.6 * gain * 24 * 1000 / resistance, which equals 14400 * gain / resistance;
        /// for example, gain 1.0 with resistance 2000 gives 7.2. GetGainFromCurrent applies the
        /// inverse formula, so the two methods round-trip.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;

            current = 0.6f * currentGain * 24 * 1000 / resitanceValue;

            return current;
        }


        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;

            gain = (current * resitanceValue) / (0.6f * 24 * 1000);

            return gain;
        }


        /// <summary>
        /// Step 63, near the middle of the default table, is the default, giving register value 63
        /// and a gain of about 0.559. The lookup uses whatever table CurrentGainStepInfo holds, so
        /// a replacement table must contain step 63.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            defalutStep = 63;
            RegistorGainMapping rgm = _currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = rgm.RegistorValue;
            currentGain = rgm.CurrentGain;
        }


        /// <summary>
        /// stepRate is 128 divided by the table size in whole numbers. With the default 128 steps
        /// it is 1, so the step equals the register value; with a 64-step table it is 2, so
        /// register value 100 maps to step 50.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            int stepRate = 128 / _currentGainStepInfo.TotalStep;
            step = registorValue / stepRate;

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }


        /// <summary>
        /// Leaves both outputs at 0 when no table is set. Otherwise the first and last steps give
        /// the range, which is 0.125 to 1.0 for the default table.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Sends only the first 72 bytes of the special group, the nine register slots without the
        /// custom data. The target is high address 0x1B00 and low address 0, which is
        /// SpecialRegisterAddr split into halves.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            byte[] all = this.GetSpecialGroupBytes();
            if (all == null || all.Length < 72)
                return null;
            byte[] specialData = new byte[72];
            Array.Copy(all, specialData, specialData.Length);
            List<RegisterCmdInfo> renew = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                     Address = new ChipCommonData.RegisterAddress(){ HightAddress = 0x1B00,LowAddress = 0 },
                     RegisterData = specialData,
                     RegisterType = RegisterGroupType.ExtSpecialGroup,
                }
            };
            return renew;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readRegisters = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                     ReadParamDataLength = this.SpecialDataLen,
                     Address = new ChipCommonData.RegisterAddress(){ HightAddress = 0x1B00 ,LowAddress = 0 },
                }
            };
            return null;
        }
        #endregion

        /// <summary>
        /// Copy属性参数
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>是否Copy成功</returns>
        public override bool CopyTo(object obj)
        {
            // Copies this state into obj, which must be another ChipMBI5759ExtendProperty. It
            // returns false for null, for any other type, or when either part fails to copy.
            // IsAdvancedMode is copied only after both parts succeed, and the gain table and
            // GainMappingScale are not copied.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI5759ExtendProperty))
            {
                return false;
            }
            ChipMBI5759ExtendProperty oldExtendProperty = (ChipMBI5759ExtendProperty)obj;

            if (!GRGBExtendProperty.CopyTo(oldExtendProperty.GRGBExtendProperty))
            {
                return false;
            }

            if (!CustomExtendProperty.CopyTo(oldExtendProperty.CustomExtendProperty))
            {
                return false;
            }

            oldExtendProperty.IsAdvancedMode = this.IsAdvancedMode;
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public override object Clone()
        {
            ChipMBI5759ExtendProperty property = new ChipMBI5759ExtendProperty();
            // Returns null rather than a partly filled object when CopyTo reports failure.
            if (CopyTo(property))
            {
                return property;
            }
            return null;
        }

        /// <summary>
        /// 设置寄存器默认参数
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //全局数据组
            GRGBExtendProperty.Global1_Register1 = 0xdf80;
            // Global1_Register1 was just set to 0xdf80, which has bit 13 clear, so the star swip
            // point starts disabled.
            GRGBExtendProperty.Global1_Register2 = 0x3;
            GRGBExtendProperty.Global1_Register3 = 0x2C03;
            GRGBExtendProperty.Global2_Register1 = 0xB;
            GRGBExtendProperty.Global2_Register2 = 0x1000;
            GRGBExtendProperty.Global2_Register3 = 0x301B;
            // 0 here means GetCustomScanEnable reads false after a reset.
            GRGBExtendProperty.Global3_Register1 = 0x0;
            GRGBExtendProperty.Global3_Register2 = 0x6049;
            GRGBExtendProperty.Global3_Register3 = 0x110;
            //红色数据组
            GRGBExtendProperty.R1_Register1 = 0x4000;
            GRGBExtendProperty.R1_Register2 = 0xFDA1;
            GRGBExtendProperty.R1_Register3 = 0x0;
            GRGBExtendProperty.R2_Register1 = 0x3FF;
            // 0x820 sets bit 11 and clears bit 10, so each colour's swip point grade defaults to
            // 2; the same value is used for G2 and B2.
            GRGBExtendProperty.R2_Register2 = 0x820;
            GRGBExtendProperty.R2_Register3 = 0x4003;
            //绿色数据组
            GRGBExtendProperty.G1_Register1 = 0x4000;
            GRGBExtendProperty.G1_Register2 = 0xFDA1;
            GRGBExtendProperty.G1_Register3 = 0x0;
            GRGBExtendProperty.G2_Register1 = 0x3FF;
            GRGBExtendProperty.G2_Register2 = 0x820;
            GRGBExtendProperty.G2_Register3 = 0x4003;
            //蓝色数据组
            GRGBExtendProperty.B1_Register1 = 0x4000;
            GRGBExtendProperty.B1_Register2 = 0xFDA1;
            GRGBExtendProperty.B1_Register3 = 0x0;
            GRGBExtendProperty.B2_Register1 = 0x3FF;
            GRGBExtendProperty.B2_Register2 = 0x820;
            GRGBExtendProperty.B2_Register3 = 0x4003;
        }
        /// <summary>
        /// 发送属性数组
        /// </summary>
        /// <param name="scanProperty">扫描板参数</param>
        /// <param name="data">目标数组</param>
        /// <returns>是否转换成功</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Rejects null or any array of 368 bytes or fewer, so at least 369 are needed. Only
            // bytes 35 and 141 to 148 are written.
            if (data == null || data.Length <= 368)
                return false;

            byte[] all = this.GetSpecialGroupBytes();
            if (all != null && all.Length >= 8)
            {
                // Copies the first 8-byte slot of the special group, six register bytes plus two
                // zero padding bytes, into data[141..148].
                for (int i = 0; i < 8; i++)
                {
                    data[141 + i] = all[i];
                }
            }
            // 35 is the same value that ChipMBI5759ScannerConfigData.ScanBoardPropertyConfigEx
            // puts into DriverFucntion.
            data[35] = 35;
            // Written after the loop, so the advanced-mode flag replaces the padding byte that was
            // copied into index 147.
            data[147] = (byte)(this.IsAdvancedMode ? 1 : 0);
            return true;
        }

        /// <summary>
        /// 接收属性数组
        /// </summary>
        /// <param name="data">源数组</param>
        /// <param name="scanProperty">扫描板参数(传出)</param>
        /// <returns>是否转换成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reads back only the advanced-mode flag at index 147, and only when data has more
            // than 256 bytes. Shorter or null input is ignored, scanProperty is never changed, and
            // the method returns true in every case.
            if (data != null && data.Length > 256)
            {
                this.IsAdvancedMode = data[147] > 0 ? true : false;
            }
            return true;
        }
    }
}
