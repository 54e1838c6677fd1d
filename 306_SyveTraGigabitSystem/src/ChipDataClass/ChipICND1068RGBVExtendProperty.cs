/*
 * Holds the ICND1068 register image as four channel objects, Red, Green, Blue and VRed, each with
 * register words indexed 0 to 47, and exposes chip settings as bit fields of those words. Shared
 * settings are read from Red and written to Red, Green and Blue together, while a few mode bits
 * sit only in VRed. The words are packed into a 384-byte group for the special register address
 * and the current-gain command. ToArray and FromArray move timing values between a scan board
 * property and its parameter block. A 128-step table built in the constructor drives the gain
 * conversions.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipICND1068RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Register words per channel; the special group holds eight bytes per word (four channels,
        /// two bytes each), which gives 384 bytes.
        /// </summary>
        public const int REG_LENGTH = 48;
        /// <summary>
        /// Entries in each channel's bad-point table, filled by InitRegBadPointData; ToArray also
        /// writes this count into byte 402.
        /// </summary>
        public const int RegBadPointLength = 12;

        public ChipICND1068RGBVExtendProperty()
        {
            this.ChipType = ChipType.ICND1068;
            // The gain table is built once per instance, so a Clone also starts from this default
            // before its channels are copied.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }
        
        /// <summary>
        /// Every combined getter reads Red, so when channels are written separately the combined
        /// properties report Red's value.
        /// </summary>
        public ChipICND1068ExtendProperty RedProperty = new ChipICND1068ExtendProperty();

        public ChipICND1068ExtendProperty BlueProperty = new ChipICND1068ExtendProperty();

        public ChipICND1068ExtendProperty GreenProperty = new ChipICND1068ExtendProperty();

        /// <summary>
        /// RGBApply and the RGBApplyByRegIndex helpers do not change VRed. Only the properties that
        /// name it directly, VRedGain, FromSpecialGroupBytes and CopyTo change it.
        /// </summary>
        public ChipICND1068ExtendProperty VRedProperty = new ChipICND1068ExtendProperty();

		public override bool IsUseNewModule
		{
			get { return true;}
		}

		public override byte ChipLibVersion
		{
			get { return 0; }
		}

		public ushort RefNumPerVs
        {
            // ChipICND1068Caculator reads the same Red field when it chooses the gray-scale bit
            // count.
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RGBApply(x =>
                {
                    x.RefreshTheNumberOfClusters = value;
                });
            }
        }

        [XmlIgnore]
        //驱动时钟获取模式
        public byte DrivedDclkMode
        {
            // Bit 0 of VRed's register word 1; XmlSerializer skips this property, and the bit is
            // held in the register word rather than in a field of its own.
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 0, 0); }
            set { VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 0, 0, value); }
        }

        /// <summary>
        /// 扫描方式 
        /// 
        /// </summary> 
        public ScanType ScanType
        {
            get { return RedProperty.ScanType; }
            set
            {
                RGBApply(x =>
                {
                    x.ScanType = value;
                });
            }
        }

        /// <summary>
        /// 低灰均匀性控制位   11, 2bits，00=G12；
        /// </summary>
        public byte LowGrayUniformity
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 7, 6); }
            set
            {
                // Writes bits 7..6 of word 10 in Red, Green and Blue, each starting from that
                // channel's current word. Example: value 2 sets bit 7 and clears bit 6.
                RedProperty.RegValue[10] = UShortOperation.SetBitsValue(RedProperty.RegValue[10], 7, 6, value);
                GreenProperty.RegValue[10] = UShortOperation.SetBitsValue(GreenProperty.RegValue[10], 7, 6, value);
                BlueProperty.RegValue[10] = UShortOperation.SetBitsValue(BlueProperty.RegValue[10], 7, 6, value);
            }
        }

        /// <summary>
        /// 去除坏点使能位 	14, 1bit，默认0
        /// </summary>
        public bool RemoveBadPointsEnabled
        {
            // Bit 1 of word 14, read from Red. ToArray turns this flag into the scan board's
            // BadPointEn: 5 when set, 4 when clear.
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[14], 1, 1) == 1; }
            set
            {
                RedProperty.RegValue[14] = UShortOperation.SetBitsValue(RedProperty.RegValue[14], 1, 1, (ushort)(value ? 1 : 0));
                GreenProperty.RegValue[14] = UShortOperation.SetBitsValue(GreenProperty.RegValue[14], 1, 1, (ushort)(value ? 1 : 0));
                BlueProperty.RegValue[14] = UShortOperation.SetBitsValue(BlueProperty.RegValue[14], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开路/短路检测模式，6；0="自动0电流"模式；1="手动0电流"模式
        /// </summary>
        public bool CurrentVerifiCationMode
        {
            get { return RedProperty.CurrentVerifiCationMode; }
            set
            {
                RGBApply(x =>
                {
                    x.CurrentVerifiCationMode = value;
                });
            }
        }

        public byte GclkFreqP
        {
            // P, M and N are kept per channel but read from Red. The calculator divides P by M*N
            // in float, so a zero product gives a non-finite ratio instead of an exception.
            get { return RedProperty.GclkFreqP; }
            set
            {
                RGBApply(x =>
                {
                    x.GclkFreqP = value;
                });
            }
        }

        public byte GclkFreqM
        {
            get { return RedProperty.GclkFreqM; }
            set
            {
                RGBApply(x =>
                {
                    x.GclkFreqM = value;
                });
            }
        }

        public byte GclkFreqN
        {
            get { return RedProperty.GclkFreqN; }
            set
            {
                RGBApply(x =>
                {
                    x.GclkFreqN = value;
                });
            }
        }

        /// <summary>
        /// 是否进入高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // Bit 0 of VRed's word 0; GclkNumberEn shares the same word at bit 1.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 0x01; }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// GCLK个数调节有效性 传统模式不生效
        /// </summary>
        public bool GclkNumberEn
        {
            // When set, ChipICND1068Caculator takes the GCLK counts straight from GclkNumber*4
            // instead of from its sub-field table.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) > 0; }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 分数频率有效性
        /// </summary>
        public bool FractionalFrequencyProEn
        {
            // Bit 5 of word 23, read from Red and written to Red, Green and Blue. When set, the
            // calculator doubles the line data amount, the maximum gamma value and the gray-scale
            // input.
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[23], 5, 5) > 0; }
            set
            {
                RGBApply(x =>
                {
                    x.RegValue[23] = UShortOperation.SetBitsValue(x.RegValue[23], 5, 5, (ushort)(value ? 1 : 0));
                });
            }
        }

        public bool IsPWMModeEnhanceEn
        {
            // Bit 0 of VRed's word 2.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 0, 0) > 0; }
            set
            {
                VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰参考高电源模式有效性
        /// </summary>
        public byte LowGrayRefHighModeEn
        {
            get { return RedProperty.LowGrayRefHighModeEn; }
            set
            {
                RGBApply(x =>
                {
                    x.LowGrayRefHighModeEn = value;
                });
            }
        }

        /// <summary>
        /// 拍照画横线优化开，解决拍照条纹高低两档的问题。1bit默认0    10，5； 1关闭
        /// </summary>
        public byte TakePhotoHoriGrainOptimize
        {
            // Bit 5 of word 10, in the same word as the LowGrayUniformity bits 7..6.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 5, 5); }
            set
            {
                RGBApply(x =>
                {
                    x.RegValue[10] = UShortOperation.SetBitsValue(x.RegValue[10], 5, 5, value);
                });
            }
        }

        /// <summary>
        /// 慢速开机增强模式 24，4，0常规 ；1 增强
        /// </summary>
        public byte SlowSpeedOpenEnhanceMode
        {
            // Bit 4 of word 24 in each RGB channel; the getter returns 0 or 1.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[24], 4, 4); }
            set
            {
                RGBApply(x =>
                {
                    x.RegValue[24] = UShortOperation.SetBitsValue(x.RegValue[24], 4, 4, value);
                });
            }
        }

        /// <summary>
        /// 拐点电压增强模式，25，6，0常规 ；1增强
        /// </summary>
        public byte InflectionPointVoltageEnhanceMode
        {
            // Bit 6 of word 25, handled the same way as the other single-bit RGB fields.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[25], 6, 6); }
            set
            {
                RGBApply(x =>
                {
                    x.RegValue[25] = UShortOperation.SetBitsValue(x.RegValue[25], 6, 6, value);
                });
            }
        }

        /// <summary>
        /// 获取数据长度
        /// </summary>
        public int SpecialDataLen
        {
            // 384 bytes, the same size as the buffer GetSpecialGroupBytes fills.
            get { return REG_LENGTH * 8; }
        }

        /// <summary>
        /// 获取数据存储的起始地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // GetCurrentGainSendCmds uses the same address, split into a 0x1B00 high half and a 0
            // low half.
            get { return 0x1B000000; }
        }

        /// <summary>
        /// 获取特殊组字节
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Register word i takes bytes 8i to 8i+7 as little-endian pairs in the order Red,
            // Green, Blue, VRed. Example: a Red word 2 of 0x0402 puts 0x02 at data[16] and 0x04 at
            // data[17].
            byte[] data = new byte[384];

            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 8 + 0] = (byte)RedProperty.RegValue[i];
                data[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);

                data[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                data[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);

                data[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                data[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);

                data[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                data[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return data;
        }

        /// <summary>
        /// 根据字节组数据，驱动芯片RGB寄存器值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Arrays shorter than 384 bytes are refused before any register changes. Longer arrays
            // are accepted and their extra bytes are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // The shift binds tighter than the OR, so each pair is read as the low byte plus
                // the high byte shifted up, the inverse of GetSpecialGroupBytes.
                RedProperty.RegValue[i] = (ushort)(data[i * 8 + 0] | data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }
            return true;
        }

        /// <summary>
        /// 设置芯片寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // All 48 words are set for Red, Green and Blue, and VRed keeps what it held. The
            // three-value overload gives separate values in red, green, blue order. Example: word
            // 16 becomes 0x19F0 in Red, 0x1940 in Green and 0x19A0 in Blue.
            RGBApplyByRegIndex(0, 0x027F);
            RGBApplyByRegIndex(1, 0x035F);
            RGBApplyByRegIndex(2, 0x0402);
            RGBApplyByRegIndex(3, 0x050B);
            RGBApplyByRegIndex(4, 0x0651);
            RGBApplyByRegIndex(5, 0x0720);
            RGBApplyByRegIndex(6, 0x0C00, 0x0C20, 0x0C20);
            RGBApplyByRegIndex(7, 0x0D00);
            RGBApplyByRegIndex(8, 0x0E08, 0x0E10, 0x0E10);
            RGBApplyByRegIndex(9, 0x0F01);
            RGBApplyByRegIndex(10, 0x10FF);
            RGBApplyByRegIndex(11, 0x1121);
            RGBApplyByRegIndex(12, 0x1211, 0x1201, 0x1201);
            RGBApplyByRegIndex(13, 0x1300);
            RGBApplyByRegIndex(14, 0x1604);
            RGBApplyByRegIndex(15, 0x1815, 0x1825, 0x1825);
            RGBApplyByRegIndex(16, 0x19F0, 0x1940, 0x19A0);
            RGBApplyByRegIndex(17, 0x1C7F);
            RGBApplyByRegIndex(18, 0x1DC2);
            RGBApplyByRegIndex(19, 0x1E46);
            RGBApplyByRegIndex(20, 0x1F00, 0x1F20, 0x1F20);
            RGBApplyByRegIndex(21, 0x2049, 0x2049, 0x204D);
            RGBApplyByRegIndex(22, 0x2129);
            RGBApplyByRegIndex(23, 0x223E);
            RGBApplyByRegIndex(24, 0x2310);
            RGBApplyByRegIndex(25, 0x2401);
            RGBApplyByRegIndex(26, 0x7000);
            RGBApplyByRegIndex(27, 0x7100);
            RGBApplyByRegIndex(28, 0x7200);
            RGBApplyByRegIndex(29, 0x7300);
            RGBApplyByRegIndex(30, 0x7400);
            RGBApplyByRegIndex(31, 0xF000);
            RGBApplyByRegIndex(32, 0xF300);
            RGBApplyByRegIndex(33, 0xF600);
            RGBApplyByRegIndex(34, 0x0000);
            RGBApplyByRegIndex(35, 0x0000);
            RGBApplyByRegIndex(36, 0x0000);
            RGBApplyByRegIndex(37, 0x0000);
            RGBApplyByRegIndex(38, 0x0000);
            RGBApplyByRegIndex(39, 0x0000);
            RGBApplyByRegIndex(40, 0x0000);
            RGBApplyByRegIndex(41, 0x0000);
            RGBApplyByRegIndex(42, 0x0000);
            RGBApplyByRegIndex(43, 0x0000);
            RGBApplyByRegIndex(44, 0x0000);
            RGBApplyByRegIndex(45, 0x0000);
            RGBApplyByRegIndex(46, 0x0000);
            RGBApplyByRegIndex(47, 0x0000);      
            // The bad-point table is reset together with the registers.
            InitRegBadPointData();
        }

        #region ICurrentGainChip 接口
        [XmlIgnore]
        public int RedGain
        {
            // The int is cast to ushort with no range check.
            set { this.RedProperty.Gain = (ushort)value; }
            get { return RedProperty.Gain; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            set { this.GreenProperty.Gain = (ushort)value; }
            get { return GreenProperty.Gain; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            set { this.BlueProperty.Gain = (ushort)value; }
            get { return BlueProperty.Gain; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            set { this.VRedProperty.Gain = (ushort)value; }
            get { return VRedProperty.Gain; }
        }

        [XmlIgnore]
        public int GainMappingScale { get; set; }

        private CurrentGainStepInfo _currentGainStepInfo;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returns the table used by the gain methods, which is the one passed to the setter
            // or the default 128-step table.
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // 0.6 * 24 * 1000 is 14400, so the current is 14400 * gain / resistance. Example: gain
            // 1.0 with resistance 1000 gives 14.4. A zero resistance gives an infinite or NaN
            // result rather than an exception, because the arithmetic is float.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// 根据电流值，计算寄存器对应数值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain with a slightly larger divisor: 14.4 at 1000 gives
            // about 0.99999 rather than exactly 1.
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        /// 获取默认增益值
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // In the default table, step 124 maps to register value 124 and gain 2*124/128 =
            // 1.9375. A replacement table must contain an entry for step 124.
            defalutStep = 124;
            RegistorGainMapping defaultMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = defaultMapping.RegistorValue;
            currentGain = defaultMapping.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值，计算对应档位及增益系数
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step and clamped only from above.
            // Example: 200 with 128 steps becomes 127, gain 1.984375; negative values pass through
            // unclamped.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo retInfo = new CurrentGainStepInfo();

            retInfo.TotalStep = 128;
            for (int i = 0; i < retInfo.TotalStep; i++)
            {
                RegistorGainMapping currentRegistorMapping = new RegistorGainMapping();
                currentRegistorMapping.RegistorValue = i;
                // Steps 0 to 63 rise by 1/128 from 0.5 to 0.9921875, and steps 64 to 127 rise by
                // 1/64 from 1.0 to 1.984375. The gain therefore grows with every step, and the two
                // ranges meet without a gap.
                if (i <= 63)
                {
                    currentRegistorMapping.CurrentGain = (float)(0.5 + i / 128f);
                }
                else
                {
                    currentRegistorMapping.CurrentGain = 2.0f * i / 128f;
                }
                retInfo.GainStepMapping.Add(i, currentRegistorMapping);
            }
            return retInfo;
        }

        /// <summary>
        /// 获取增益系数范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay 0.
            if (_currentGainStepInfo == null)
            {
                return;
            }
            int iTotal = _currentGainStepInfo.TotalStep;
            // The first and last entries are taken as the bounds, which holds while the table
            // rises with the step; the default table gives 0.5 and 1.984375.
            minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
            maxGain = _currentGainStepInfo.GainStepMapping[iTotal - 1].CurrentGain;
        }
        /// <summary>
        /// 获取电流增益命令
        /// </summary>
        /// <returns></returns>
        public List<ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<ChipCommonData.RegisterCmdInfo> CmdInfo = new List<ChipCommonData.RegisterCmdInfo>();
            ChipCommonData.RegisterCmdInfo sendPack = new ChipCommonData.RegisterCmdInfo();
            // One command carries the whole 384-byte register group, not only the gain words, to
            // the address that SpecialRegisterAddr also reports.
            sendPack.Address = new RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 };
            sendPack.RegisterData = GetSpecialGroupBytes();
            sendPack.RegisterType = ChipCommonData.RegisterGroupType.ColorCoefficient;
            CmdInfo.Add(sendPack);
            return CmdInfo;
        }
        #endregion ICurrentGainChip 接口

        /// <summary>
        /// 将拓展属性复制到目标对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipICND1068RGBVExtendProperty))
            {
                return false;
            }

            var property = (ChipICND1068RGBVExtendProperty)obj;

            // && stops at the first channel that fails, so later channels of the target keep their
            // old values. Only the four channel objects are copied; GainMappingScale and the gain
            // table are not.
            return (this.RedProperty.CopyTo(property.RedProperty)
                && this.GreenProperty.CopyTo(property.GreenProperty)
                && this.BlueProperty.CopyTo(property.BlueProperty)
                && this.VRedProperty.CopyTo(property.VRedProperty));
        }

        public override object Clone()
        {
            var tmp = new ChipICND1068RGBVExtendProperty();

            // The new instance has the default gain table; a failed channel copy returns null
            // instead of a partly copied object.
            if (!this.CopyTo(tmp))
            {
                return null;
            }

            return tmp;
        }

        
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // At least 403 bytes are required because the last write is at index 402.
            if (data == null || data.Length < 403)//403字节
            {
                return false;
            }
            // The same value ChipICND1068Info reports as DriverFunction.
            data[35] = 0x23;

            data[113] = (byte)scanProperty.SubFields;

            data[60] = this.RedProperty.GclkFreqP;
            data[61] = this.RedProperty.GclkFreqM;
            data[62] = this.RedProperty.GclkFreqN;

            // 16-bit values are written low byte first. Example: MaxGammaValue 8191 (0x1FFF) puts
            // 0xFF at 93 and 0x1F at 94.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            // Taken from the scan board property, not from this object's RefNumPerVs.
            data[39] = (byte)scanProperty.RefNumPerVs;
            data[40] = (byte)(scanProperty.RefNumPerVs >> 8);

            // This writes to the scan board property passed in, so ToArray changes its input as
            // well as the byte block.
            scanProperty.BadPointEn = (byte)(this.RemoveBadPointsEnabled?5:4);

            data[402] = RegBadPointLength;

            // Four runs of three identical byte pairs. Each pair is the little-endian form of one
            // bad-point entry from InitRegBadPointData: 0x00AA, 0x01AA, 0x0055 or 0x0155. Example:
            // 0x01AA becomes AA 01 at 234, 236 and 238.
            var offset = 141;
            for (int i = 0; i < 6; i += 2)
            {
                data[offset + i] = 0xAA;
                data[offset + i + 1] = 0x00;
            }

            offset = 234;
            for (int i = 0; i < 6; i += 2)
            {
                data[offset + i] = 0xAA;
                data[offset + i + 1] = 0x01;
            }

            offset = 245;
            for (int i = 0; i < 6; i += 2)
            {
                data[offset + i] = 0x55;
                data[offset + i + 1] = 0x00;
            }

            offset = 344;
            for (int i = 0; i < 6; i += 2)
            {
                data[offset + i] = 0x55;
                data[offset + i + 1] = 0x01;
            }
            return true;
        }

        
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs 256 bytes although only indexes up to 94 are read. The values go into the scan
            // board property, not into this object's channels, and reverse the matching writes in
            // ToArray.
            if (data == null || data.Length < 256)
            {
                return false;
            }
            scanProperty.GclkFreqP = data[60];
            scanProperty.GclkFreqM = data[61];
            scanProperty.GclkFreqN = data[62];

            scanProperty.MaxGammaValue = data[93] + (data[94] << 8);
            return true;
        }

        public void InitRegBadPointData()
        {
            // Twelve entries, one per RegBadPointLength slot, written identically to Red, Green
            // and Blue; VRed's table is not set.
            InitRegBadPoint(0, 0x00AA);
            InitRegBadPoint(1, 0x01AA);
            InitRegBadPoint(2, 0x1C1F);
            InitRegBadPoint(3, 0x00AA);
            InitRegBadPoint(4, 0x01AA);
            InitRegBadPoint(5, 0x1601);
            InitRegBadPoint(6, 0x00AA);
            InitRegBadPoint(7, 0x01AA);
            InitRegBadPoint(8, 0x1602);
            InitRegBadPoint(9, 0x1C7F);
            InitRegBadPoint(10, 0x0055);
            InitRegBadPoint(11, 0x0155);
        }

        /// <summary>
        /// 对芯片的拓展属性进行统一赋值，外部增加需赋值相同的属性，可在此增加
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private void RGBApply(Action<ChipICND1068ExtendProperty> action)
        {
            // Applies the action to Red, Blue and Green in that order; VRed is left out, and a
            // null action does nothing.
            if (action != null)
            {
                action(RedProperty);
            }

            if (action != null)
            {
                action(BlueProperty);
            }

            if (action != null)
            {
                action(GreenProperty);
            }
        }

        private void RGBApplyByRegIndex(int reg, ushort r, ushort g, ushort b)
        {
            // Three-value overload: one value per colour for the same word index.
            RedProperty.RegValue[reg] = r;
            GreenProperty.RegValue[reg] = g;
            BlueProperty.RegValue[reg] = b;
        }

        private void RGBApplyByRegIndex(int reg, ushort val)
        {
            // Single-value overload: the same word goes to all three colours.
            RedProperty.RegValue[reg] = val;
            GreenProperty.RegValue[reg] = val;
            BlueProperty.RegValue[reg] = val;
        }

        private void InitRegBadPoint(int reg, ushort val)
        {
            RedProperty.RegBadPoint[reg] = val;
            GreenProperty.RegBadPoint[reg] = val;
            BlueProperty.RegBadPoint[reg] = val;
        }
    }
}
