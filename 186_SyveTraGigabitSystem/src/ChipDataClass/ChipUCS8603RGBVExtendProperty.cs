/*
 * Holds the UCS8603 register image as twelve 16-bit words in three groups of four, each group
 * packed as eight little-endian bytes, and exposes named bit fields and current-gain settings on
 * top of those words. FromArray and ToArray move the groups between a board parameter buffer of at
 * least 512 bytes at offsets 0x8d, 0xea and 0x71. They also map the open-channel flag to bit 7 of
 * byte 56. The gain methods use the low four bits of the group-1 words and convert them through a
 * 16-step table built in the constructor. SetChipRegisterDefaultValue seeds nine words; the VRed
 * words keep their current values.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under ChipBaseExtendPropey, so a composition container can find it
    /// alongside other chip extend properties.
    /// </summary>
    [Common.ChipCommon.Reflection.NeedReflectAttribute]
    [System.ComponentModel.Composition.Export(typeof(ChipBaseExtendPropey))]
    public class ChipUCS8603RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, ICurrentGainChip
    {
        #region private varaible
        private bool _isOpenChannelCheck = false;
        /// <summary>
        /// Copied by CopyTo but not read by any other member of this class.
        /// </summary>
        private int _gainMappingScale = 0;
        /// <summary>
        /// Built once by the constructor. The gain methods index it by step, so replacing it
        /// through CurrentGainStepInfo changes their results.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        #endregion
        #region 寄存器读取相关属性
        /// <summary>
        /// Every group is four words of two bytes each, hence eight bytes.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 0x02000000;
        public UInt16 RedFirstReg1 { get; set; }
        public UInt16 GreenFirstReg1 { get; set; }
        public UInt16 BlueFirstReg1 { get; set; }
        public UInt16 VRedFirstReg1 { get; set; }
        public UInt16 RedFirstReg2 { get; set; }
        public UInt16 GreenFirstReg2 { get; set; }
        public UInt16 BlueFirstReg2 { get; set; }
        public UInt16 VRedFirstReg2 { get; set; }
        public UInt16 RedFirstReg3 { get; set; }
        public UInt16 GreenFirstReg3 { get; set; }
        public UInt16 BlueFirstReg3 { get; set; }
        public UInt16 VRedFirstReg3 { get; set; }
        
        #endregion

        #region public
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
        public ChipUCS8603RGBVExtendProperty()
            : base()
        {
            // Must be 276 to match ChipUCS8603Info and the scanner config data for this chip.
            this.ChipType = new ChipType(276);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();

        }
        /// <summary>
        /// Copies the twelve register words, the open-channel flag and the gain mapping scale.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null || obj is ChipUCS8603RGBVExtendProperty == false)
            {
                return false;
            }
            else
            {
                ChipUCS8603RGBVExtendProperty tempProp = (ChipUCS8603RGBVExtendProperty)obj;
                tempProp.RedFirstReg1 = this.RedFirstReg1;

                tempProp.GreenFirstReg1 = this.GreenFirstReg1;

                tempProp.BlueFirstReg1 = this.BlueFirstReg1;

                tempProp.VRedFirstReg1 = this.VRedFirstReg1;

                tempProp.RedFirstReg2 = this.RedFirstReg2;

                tempProp.GreenFirstReg2 = this.GreenFirstReg2;

                tempProp.BlueFirstReg2 = this.BlueFirstReg2;

                tempProp.VRedFirstReg2 = this.VRedFirstReg2;

                tempProp.RedFirstReg3 = this.RedFirstReg3;

                tempProp.GreenFirstReg3 = this.GreenFirstReg3;

                tempProp.BlueFirstReg3 = this.BlueFirstReg3;

                tempProp.VRedFirstReg3 = this.VRedFirstReg3;
                tempProp.IsOpenChannelCheck = this.IsOpenChannelCheck;
                tempProp.GainMappingScale = this.GainMappingScale;
                return true;
            }
        }
        public override object Clone()
        {
            // The new instance comes from the constructor, so it holds a fresh default gain table
            // rather than this instance's table, which CopyTo does not copy.
            ChipUCS8603RGBVExtendProperty ret = new ChipUCS8603RGBVExtendProperty();
            if (this.CopyTo(ret))
            {
                return ret;
            }
            // Reached only if CopyTo rejects its argument, which cannot happen for the freshly
            // built instance above.
            return null;
        }
        public int FirstDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 寄存器组1起始索引
        /// </summary>
        public int FirstStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }
        /// <summary>
        /// 寄存器组1起始地址
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                return 0x8d;
            }
        }
        public byte[] GetFirstGroupBytes()
        {
            // Low byte first: a word of 0x02FF becomes 0xFF followed by 0x02.
            byte[] ret = new byte[]
            {
                (byte)RedFirstReg1,
                (byte)(RedFirstReg1>>8),
                (byte)GreenFirstReg1,
                (byte)(GreenFirstReg1>>8),
                (byte)BlueFirstReg1,
                (byte)(BlueFirstReg1>>8),
                (byte)VRedFirstReg1,
                (byte)(VRedFirstReg1>>8)
            };
            return ret;
        }
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Only the first eight bytes are read; longer arrays are accepted.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Rebuilds each word from a low byte and a high byte, the reverse of
            // GetFirstGroupBytes.
            RedFirstReg1 = (UInt16)(data[0] + (data[1] << 8));
            GreenFirstReg1 = (UInt16)(data[2] + (data[3] << 8));
            BlueFirstReg1 = (UInt16)(data[4] + (data[5] << 8));
            VRedFirstReg1 = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }
        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotImplementedException();
        }
        public int SecondDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 寄存器组2起始索引
        /// </summary>
        public int SecondStartIndex
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 起始地址2
        /// </summary>
        public int SecondRegisterAddr
        {
            get
            {
                return 0xea;
            }
        }
        public byte[] GetSecondGroupBytes()
        {
            byte[] ret = new byte[]
            {
                (byte)RedFirstReg2,
                (byte)(RedFirstReg2>>8),
                (byte)GreenFirstReg2,
                (byte)(GreenFirstReg2>>8),
                (byte)BlueFirstReg2,
                (byte)(BlueFirstReg2>>8),
                (byte)VRedFirstReg2,
                (byte)(VRedFirstReg2>>8)

            };
            return ret;
        }
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedFirstReg2 = (UInt16)(data[0] + (data[1] << 8));
            GreenFirstReg2 = (UInt16)(data[2] + (data[3] << 8));
            BlueFirstReg2 = (UInt16)(data[4] + (data[5] << 8));
            VRedFirstReg2 = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }
        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotImplementedException();
        }
        public int ThirdDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 寄存器组3起始索引
        /// </summary>
        public int ThirdDataStartIndex
        {
            get
            {
                return RegistorDataLen;
            }
        }
        /// <summary>
        /// 寄存器组3起始地址
        /// </summary>
        public int ThirdRegisterAddr
        {
            get
            {
                return 0x71;
            }
        }
        public byte[] GetThirdGroupBytes()
        {
            byte[] ret = new byte[]
            {
                (byte)RedFirstReg3,
                (byte)(RedFirstReg3>>8),
                (byte)GreenFirstReg3,
                (byte)(GreenFirstReg3>>8),
                (byte)BlueFirstReg3,
                (byte)(BlueFirstReg3>>8),
                (byte)VRedFirstReg3,
                (byte)(VRedFirstReg3>>8)
            };
            // Byte 6 is the low byte of VRedFirstReg3. It is replaced by 0 or 1 from bit 0, so the
            // other seven low bits of that word are not sent.
            ret[6] =(byte)( IsAdvancedMode ? 1 : 0);
            return ret;
        }
        public bool FromThirdGroupBytes(byte[] data)
        {
            // Only null is rejected; an array shorter than six bytes throws
            // IndexOutOfRangeException. Bytes 6 and 7 are not decoded, so VRedFirstReg3 and the
            // advanced-mode bit keep their current values.
            if (data == null)
            {
                return false;
            }
            RedFirstReg3 = (UInt16)(data[0] + (data[1] << 8));
            GreenFirstReg3 = (UInt16)(data[2] + (data[3] << 8));
            BlueFirstReg3 = (UInt16)(data[4] + (data[5] << 8));
            return true;
        }
        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotImplementedException();
        }
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The buffer must hold at least 512 bytes; the highest byte touched is 0xea + 7 = 241.
            if (data == null ||
                data.Length < 512)
            {
                return false;
            }
            // Bit 7 of byte 56 is inverted: set means channel check off, clear means on.
            if ((byte)(data[56] & 0x80) == 0x80)
            {
                IsOpenChannelCheck = false;
            }
            else
            {
                IsOpenChannelCheck = true;
            }
            // Each slice is exactly eight bytes, so all three group parsers succeed and their
            // results are not checked.
            byte[] redBytes1 = new byte[8];
            Array.Copy(data, this.FirstRegisterAddr, redBytes1, 0, 8);
            FromFirstGroupBytes(redBytes1);
            byte[] greenBytes1 = new byte[8];
            Array.Copy(data, this.SecondRegisterAddr, greenBytes1, 0, 8);
            FromSecondGroupBytes(greenBytes1);
            byte[] blueBytes1 = new byte[8];
            Array.Copy(data, this.ThirdRegisterAddr, blueBytes1, 0, 8);
            FromThirdGroupBytes(blueBytes1);
            return true;
        }
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null ||
                data.Length < 512)
            {
                return false;
            }
            // Only bit 7 changes; bits 0 to 6 of byte 56 keep whatever the buffer held.
            if (IsOpenChannelCheck)
            {
                data[56] = (byte)((data[56] & 0x7f) + 0x00);

            }
            else
            {
                data[56] = (byte)((data[56] & 0x7f) + 0x80);

            }
            // Byte 35 is set to 0x0F on every write of this property.
            data[35] = 0x0F;
            // The three groups land at 0x8d–0x94, 0xea–0xf1 and 0x71–0x78. These ranges overlap
            // neither each other nor bytes 35 and 56, so the write order does not matter.
            byte[] bytes = GetFirstGroupBytes();
            if (bytes != null && bytes.Length > 0)
            {
                Array.Copy(bytes, 0, data, this.FirstRegisterAddr, bytes.Length);
            }
            byte[] bytesGreen = GetSecondGroupBytes();
            if (bytesGreen != null && bytesGreen.Length > 0)
            {
                Array.Copy(bytesGreen, 0, data, this.SecondRegisterAddr, bytesGreen.Length);
            }
            byte[] bytesBlue = GetThirdGroupBytes();
            if (bytesBlue != null && bytesBlue.Length > 0)
            {
                Array.Copy(bytesBlue, 0, data, this.ThirdRegisterAddr, bytesBlue.Length);
            }
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Group-1 words start at 0x000B, whose low four bits give gain step 11, the same step
            // GetDefaultGain reports.
            RedFirstReg1 = 0x000B;
            GreenFirstReg1 = 0x000B;
            BlueFirstReg1 = 0x000B;
            // 0x02FF puts 2 in bits 8–10 and 0xFF in bits 0–7, so GrayDepth reads 1 and
            // WorkingMode reads 255. GreenFirstReg2's 0x000C equals 8 + 1 × 4, which is what the
            // GrayDepth setter writes for 1.
            RedFirstReg2 = 0x02FF;
            GreenFirstReg2 = 0x000C;
            BlueFirstReg2 = 0x0000;
            // Decimal 106, 50 and 156, read back through UCS8603_T1L, UCS8603_T0L and UCS8603_T.
            RedFirstReg3 = 0x006a;
            GreenFirstReg3 = 0x0032;
            BlueFirstReg3 = 0x009c;
        }
        /// <summary>
        /// 是否选取高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get 
            {
                // Bit 0 of VRedFirstReg3; GetThirdGroupBytes sends it as byte 6 of group 3.
                return UShortOperation.GetBitsValue(VRedFirstReg3, 0, 0) > 0 ? true : false;
            }
            set 
            {
                VRedFirstReg3 = UShortOperation.SetBitsValue(VRedFirstReg3, 0, 0,(UInt16)(value ? 1:0));
            }
        }
        public ushort GrayDepth
        {
            get
            {
                // Bits 8–10 hold a one-hot code: 1 maps to 0, 2 maps to 1, and anything else,
                // including 4 or 0, maps to 2.
                int val = UShortOperation.GetBitsValue(RedFirstReg2, 10, 8);
                if (val == 1)
                {
                    return 0;
                }
                if (val == 2)
                {
                    return 1;
                }
                return 2;
            }
            set
            {
                // Writes 2^value into bits 8–10 of RedFirstReg2 and 8 + 4 × value into the low
                // byte of GreenFirstReg2, so value 2 stores 4 and 16. Both words change together
                // on every set.
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 10, 8, (UInt16)Math.Pow(2, value));
                GreenFirstReg2 = UShortOperation.SetBitsValue(GreenFirstReg2, 7, 0, (UInt16)(8 + value * 4));
            }
        }
        public UInt16 WorkingMode
        {
            get
            {
                // Shares RedFirstReg2 with GrayDepth but uses only bits 0–7, so the two fields can
                // be set independently.
                return UShortOperation.GetBitsValue(RedFirstReg2, 7, 0);
            }
            set
            {
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 7, 0, value);
            }
        }
        /// <summary>
        /// 是否打开通道校验
        /// </summary>
        public bool IsOpenChannelCheck
        {
            get
            {
                return _isOpenChannelCheck;
            }

            set
            {
                _isOpenChannelCheck = value;
            }
        }
        public UInt16 UCS8603_T1L
        {
            get
            {
                // Bits 0–11 of RedFirstReg3, giving a range of 0 to 4095.
                return UShortOperation.GetBitsValue(RedFirstReg3, 11, 0);
            }
            set
            {
                RedFirstReg3 = UShortOperation.SetBitsValue(RedFirstReg3, 11, 0, value);
            }
        }
        public UInt16 UCS8603_T0L
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenFirstReg3, 11, 0);
            }
            set
            {
                GreenFirstReg3 = UShortOperation.SetBitsValue(GreenFirstReg3, 11, 0, value);
            }
        }
        public UInt16 UCS8603_T 
        {
            get
            {
                // Bits 0–8, giving a range of 0 to 511.
                return UShortOperation.GetBitsValue(BlueFirstReg3, 8, 0);
            }
            set
            {
                BlueFirstReg3 = UShortOperation.SetBitsValue(BlueFirstReg3, 8, 0, value);
            }
        }

        #endregion
        #region 驱动电流设置相关
        /// <summary>
        /// The gain properties are kept out of XML serialization because their values already live
        /// in the serialized register words.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Bits 0–3 give 0 to 15, one value per step of the default gain table.
                return UShortOperation.GetBitsValue(RedFirstReg1, 3, 0);
            }
            set
            {
                RedFirstReg1 = UShortOperation.SetBitsValue(RedFirstReg1, 3, 0, (UInt16)value);
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenFirstReg1, 3, 0);
            }
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 3, 0, (UInt16)value);
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueFirstReg1, 3, 0);
            }
            set
            {
                BlueFirstReg1 = UShortOperation.SetBitsValue(BlueFirstReg1, 3, 0, (UInt16)value);
            }
        }


        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedFirstReg1, 3, 0);
            }
            set
            {
                VRedFirstReg1 = UShortOperation.SetBitsValue(VRedFirstReg1, 3, 0, (UInt16)value);
            }
        }

        /// <summary>
        /// GetCurrentGainSendCmds sends whole group-1 words, in which gain fills only bits 0–3, so
        /// the other bits go out exactly as they are held here.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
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
            // Returns the table stored in the field that the gain methods use.
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            // Step i maps to register value i and gain i / 15, so step 0 is 0, step 11 is about
            // 0.733, and step 15 is 1.0.
            currentGainStepInfo.TotalStep = 16;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainStepMapping = new RegistorGainMapping();
                gainStepMapping.RegistorValue = (byte)i;
                gainStepMapping.CurrentGain = (i / 15.0f * 100.0f) / 100.0f;
                currentGainStepInfo.GainStepMapping.Add(i, gainStepMapping);
            }

            return currentGainStepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // With gain 1.0 and resistance 1000 this gives 0.6 × 1 × 24 × 1000 / 1000 = 14.4. Zero
            // resistance yields infinity rather than an exception, since this is float arithmetic.
            float current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            //I = 0.6*G*24*1000/RREF
            float gain = current * resitanceValue / (0.6f * 24.0f * 1000.0f);
            // Inverse of GetCurrentFromGain: a current of 14.4 with resistance 1000 gives back
            // 1.0.
            return gain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            registorValue = 0x00;
            currentGain = 0;
            defalutStep = 11;
            // Reads step 11 from the table, so any replacement set through CurrentGainStepInfo
            // must contain key 11.
            RegistorGainMapping gainStepMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainStepMapping.RegistorValue;
            currentGain = gainStepMapping.CurrentGain;
        }
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the default 16 steps the scale is 1, so the step equals the register value.
            // Values above 15 are clamped; for example, 20 gives step 15 and gain 1.0. A table
            // with more than 16 steps makes the scale 0 and throws DivideByZeroException.
            int scale = 16 / _currentGainStepInfo.TotalStep;
            step = registorValue / scale;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取芯片的最大、最小驱动电流
        /// </summary>
        /// <param name="maxGain">最大驱动电流</param>
        /// <param name="minGain">最小驱动电流</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // With no table both outputs stay 0; with the default table the range is 0 to 1.0.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> ret = new List<RegisterCmdInfo>();
            // Group 1 is sent at low address 0x8d, the same offset FirstRegisterAddr uses in the
            // parameter buffer.
            RegisterCmdInfo tempCmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.RegisterGroup1,
                RegisterData = GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x8d
                }
            };
            ret.Add(tempCmd);
            return ret;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list.
            return null;
        }
        #endregion
    }
}
