/*
 * Holds the register image for an ICND2112 LED driver chip and moves it between typed bit-field
 * properties, per-group byte blocks and a scan-board parameter array. ChipICND2112ExtendProperty
 * wraps three 16-bit registers, and ChipICND2112RGBVExtendPropey keeps four of them: red, green,
 * blue and VRed. The scan-switch, PWM-width and scan-count setters write the red, green and blue
 * copies together, while their getters read red alone. ToArray packs the three register groups
 * into fixed offsets of a scan-board array, and FromArray slices them back out through the
 * From*GroupBytes methods. Gain handling pairs a 32-step code-to-fraction table with a fixed gain,
 * resistance and current formula.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// One channel's three 16-bit registers; every typed property below reads or writes a bit range
    /// inside one of them, so the three ushorts are the only state and the only data that CopyTo
    /// transfers or XML serialisation stores.
    /// </summary>
    public class ChipICND2112ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Defaults match the literals in SetChipRegisterDefaultValue: 0x7F00 is 32512, 0x3922 is
        /// 14626 and 0x7FF0 is 32752.
        /// </summary>
        public ushort RegFirst { get; set; } = 0x7F00;
        public ushort RegSecond { get; set; } = 0x3922;
        public ushort RegThird { get; set; } = 0x7FF0;

        
        /// <summary>
        /// XmlIgnore keeps derived fields out of serialisation; they are rebuilt from the raw
        /// registers, which are serialised.
        /// </summary>
        [XmlIgnore]
        public byte EffectiveBits
        {
            get
            {
                return (byte)RegFirst.GetBitsValue(14, 13);
            }
            set
            {
                RegFirst = RegFirst.SetBitsValue(14, 13, value);
            }
        }
        [XmlIgnore]
        public byte LineBlankTime
        {
            get
            {
                return (byte)RegFirst.GetBitsValue(8, 5);
            }
            set
            {
                RegFirst = RegFirst.SetBitsValue(8, 5, value);
            }
        }
        [XmlIgnore]
        public byte LineFreeTime
        {
            get
            {
                return (byte)RegFirst.GetBitsValue(12, 9);
            }
            set
            {
                RegFirst = RegFirst.SetBitsValue(12, 9, value);
            }
        }
        /// <summary>
        /// Uses bits 10 down to 9 of the second register, so only two bits of the assigned byte can
        /// be held.
        /// </summary>
        [XmlIgnore]
        public byte LineBlankPotential
        {
            get
            {
                return (byte)RegSecond.GetBitsValue(10, 9);
            }
            set
            {
                RegSecond = RegSecond.SetBitsValue(10, 9, value);
            }
        }
        /// <summary>
        /// Inverted flag: a clear bit 1 in the second register means enabled, so assigning true
        /// writes 0 and assigning false writes 1.
        /// </summary>
        [XmlIgnore]
        public bool LineBlankSwitchEnable
        {
            get
            {
                return RegSecond.GetBitsValue(1, 1) > 0 ? false : true;
            }
            set
            {
                RegSecond = RegSecond.SetBitsValue(1, 1, (ushort)(value ? 0 : 1));
            }
        }
        /// <summary>
        /// With the default third register 0x7FF0, bit 4 is set and bits 3 to 1 are clear.
        /// </summary>
        [XmlIgnore]
        public byte BlankPotential
        {
            get
            {
                return (byte)RegThird.GetBitsValue(4, 1);
            }
            set
            {
                RegThird = RegThird.SetBitsValue(4, 1, value);
            }
        }

        /// <summary>
        /// Marks the instance with the ICND2112 chip type; the registers already hold their
        /// defaults from the initialisers.
        /// </summary>
        public ChipICND2112ExtendProperty()
        {
            ChipType = ChipType.ICND2112;
        }

        /// <summary>
        /// Returns false instead of throwing when the target is null or of another type, so callers
        /// can test the result.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ChipICND2112ExtendProperty))
                return false;

            ChipICND2112ExtendProperty p = (ChipICND2112ExtendProperty)obj;
            p.RegFirst = this.RegFirst;
            p.RegSecond = this.RegSecond;
            p.RegThird = this.RegThird;
            return true;
        }

        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo; the copy receives only the three
        /// registers.
        /// </summary>
        public override Object Clone()
        {
            ChipICND2112ExtendProperty p = new ChipICND2112ExtendProperty();

            if (CopyTo(p))
                return p;
            else
                return null;
        }
    }

    /// <summary>
    /// MEF-exported as ChipBaseExtendPropey so it can be discovered among chip property types; the
    /// four fields are public and created eagerly, so they are never null after construction.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipICND2112RGBVExtendPropey : ChipBaseExtendPropey,IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor,ICurrentGainChip
    {
        public ChipICND2112ExtendProperty RedProperty=new ChipICND2112ExtendProperty();
        public ChipICND2112ExtendProperty GreenProperty = new ChipICND2112ExtendProperty();
        public ChipICND2112ExtendProperty BlueProperty = new ChipICND2112ExtendProperty();
        /// <summary>
        /// VRed receives its first and second registers as copies of red when reading bytes, but
        /// its third register is read and written on its own and holds the IsAdvancedMode bit.
        /// </summary>
        public ChipICND2112ExtendProperty VRedProperty = new ChipICND2112ExtendProperty();

        /// <summary>
        /// Length of every group block: three little-endian ushorts plus one extra 16-bit slot.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 1 << 25;
        /// <summary>
        /// Only reaches the hardware through bytes 6 and 7 of the second group, so values above
        /// 65535 lose their upper bits there; for example 300 (0x012C) becomes 0x2C then 0x01.
        /// </summary>
        private int _maxUnitChipPerScan;

        [XmlIgnore]
        public override bool IsUseNewModule => true;

        /// <summary>
        /// Inverted like LineBlankSwitchEnable: bit 14 clear means enabled. The setter updates red,
        /// green and blue but leaves VRed as it was.
        /// </summary>
        [XmlIgnore]
        public bool IsScanSwitchEnable
        {
            get
            {
                return RedProperty.RegSecond.GetBitsValue(14, 14) > 0 ? false : true;
            }
            set
            {
                RedProperty.RegSecond = RedProperty.RegSecond.SetBitsValue(14, 14, (ushort)(value ? 0 : 1));
                GreenProperty.RegSecond = GreenProperty.RegSecond.SetBitsValue(14, 14, (ushort)(value ? 0 : 1));
                BlueProperty.RegSecond = BlueProperty.RegSecond.SetBitsValue(14, 14, (ushort)(value ? 0 : 1));
            }
        }

        /// <summary>
        /// Active-high bit 4 of the first register; the getter trusts the red copy to speak for all
        /// three channels that the setter writes.
        /// </summary>
        [XmlIgnore]
        public bool IsPWMWidthEnable
        {
            get
            {
                return RedProperty.RegFirst.GetBitsValue(4, 4) > 0 ? true : false;
            }
            set
            {
                RedProperty.RegFirst = RedProperty.RegFirst.SetBitsValue(4, 4, (ushort)(value ? 1 : 0));
                GreenProperty.RegFirst = GreenProperty.RegFirst.SetBitsValue(4, 4, (ushort)(value ? 1 : 0));
                BlueProperty.RegFirst = BlueProperty.RegFirst.SetBitsValue(4, 4, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Three-bit field, bits 13 down to 11 of the second register.
        /// </summary>
        [XmlIgnore]
        public byte ScanCount
        {
            get
            {
                return (byte)RedProperty.RegSecond.GetBitsValue(13, 11);
            }
            set
            {
                RedProperty.RegSecond = RedProperty.RegSecond.SetBitsValue(13, 11, value);
                GreenProperty.RegSecond = GreenProperty.RegSecond.SetBitsValue(13, 11, value);
                BlueProperty.RegSecond = BlueProperty.RegSecond.SetBitsValue(13, 11, value);
            }
        }

        /// <summary>
        /// Stored only in bit 0 of VRed's third register, which reaches the array as bytes 6 and 7
        /// of the third group.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return VRedProperty.RegThird.GetBitsValue(0, 0) > 0 ? true : false;
            }
            set
            {
                VRedProperty.RegThird = VRedProperty.RegThird.SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public int MaxUnitChipPerScan
        {
            get
            {
                return _maxUnitChipPerScan;
            }
            set
            {
                _maxUnitChipPerScan = value;
            }
        }


        /// <summary>
        /// Builds the gain step table once here because GetDefaultGain, GetStepCurrentGain and
        /// GetGainRange read the private field, not the property.
        /// </summary>
        public ChipICND2112RGBVExtendPropey()
        {
            
            ChipType = ChipType.ICND2112;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Short-circuits: if one channel copy fails, the later channels are not copied, yet
        /// MaxUnitChipPerScan has already been written.
        /// </summary>
        public override Boolean CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ChipICND2112RGBVExtendPropey))
                return false;

            ChipICND2112RGBVExtendPropey p = (ChipICND2112RGBVExtendPropey)obj;
            p.MaxUnitChipPerScan = MaxUnitChipPerScan;

            if (RedProperty.CopyTo(p.RedProperty)
                && GreenProperty.CopyTo(p.GreenProperty)
                && BlueProperty.CopyTo(p.BlueProperty)
                && VRedProperty.CopyTo(p.VRedProperty))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns null when CopyTo fails, so callers must check before casting.
        /// </summary>
        public override Object Clone()
        {
            ChipICND2112RGBVExtendPropey p = new ChipICND2112RGBVExtendPropey();

            if (this.CopyTo(p))
                return p;
            else
                return null;
        }

        /**
          * 第一组寄存器  RedProperty.RegFirst,GreenProperty.RegFirst,BlueProperty.RegFirst  8byte
          */

        //First group register info
        [XmlIgnore]
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        [XmlIgnore]
        public int FirstRegisterAddr
        {
            get
            {
                // Offset 141 in the scan-board array, so the first group fills bytes 141 through
                // 148.
                return 141;
            }
        }

        /// <summary>
        /// Each of the first three little-endian pairs carries RedProperty.RegFirst, and the last
        /// two bytes are zero; for 0x7F00 the block is 00 7F 00 7F 00 7F 00 00.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] bytes = new byte[]
            {
                (byte)(RedProperty.RegFirst),
                (byte)(RedProperty.RegFirst>>8),
                (byte)(RedProperty.RegFirst),
                (byte)(RedProperty.RegFirst>>8),
                (byte)(RedProperty.RegFirst),
                (byte)(RedProperty.RegFirst>>8),
                0,
                0
            };
            return bytes;
        }

        /// <summary>
        /// Reads indexes 0 to 5 without a length check, so the array needs at least six bytes.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null)
                return false;

            RedProperty.RegFirst = (ushort)(data[0] + ((data[1] << 8)));
            GreenProperty.RegFirst = (ushort)(data[2] + ((data[3] << 8)));
            BlueProperty.RegFirst = (ushort)(data[4] + ((data[5] << 8)));
            // VRed has no slot in this block and takes red's value, so a later GetFirstGroupBytes
            // never sees a separate VRed first register.
            VRedProperty.RegFirst = RedProperty.RegFirst;
            return true;
        }

        //Second group register info
        [XmlIgnore]
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int SecondStartIndex
        {
            get { return 8; }
        }

        [XmlIgnore]
        public int SecondRegisterAddr
        {
            // Offset 234, so the second group fills bytes 234 through 241.
            get { return 234; }
        }

        /// <summary>
        /// Bytes 0 to 5 repeat red's second register; the initialiser puts VRed into bytes 6 and 7,
        /// and the lines below then overwrite them with MaxUnitChipPerScan.
        /// </summary>
        public byte[] GetSecondGroupBytes()
        {
            byte[] bytes = new byte[]
            {
                (byte)(RedProperty.RegSecond),
                (byte)(RedProperty.RegSecond>>8),
                (byte)(RedProperty.RegSecond),
                (byte)(RedProperty.RegSecond>>8),
                (byte)(RedProperty.RegSecond),
                (byte)(RedProperty.RegSecond>>8),
                (byte)(VRedProperty.RegSecond),
                (byte)(VRedProperty.RegSecond>>8)
            };
            bytes[6] = (byte)_maxUnitChipPerScan;
            bytes[7] = (byte)(_maxUnitChipPerScan >> 8);
            return bytes;
        }

        /// <summary>
        /// Needs at least six bytes; MaxUnitChipPerScan is taken only when bytes 6 and 7 exist, and
        /// otherwise keeps its value.
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null)
                return false;

            RedProperty.RegSecond = (ushort)(data[0] + ((data[1] << 8)));
            GreenProperty.RegSecond = (ushort)(data[2] + ((data[3] << 8)));
            BlueProperty.RegSecond = (ushort)(data[4] + ((data[5] << 8)));
            VRedProperty.RegSecond = RedProperty.RegSecond;
            if (data.Length >= 8)
            {
                _maxUnitChipPerScan = ((data[6]) | (data[7] << 8));
            }
            
            return true;
        }

        /** 
          * 第三组寄存器  RedProperty.RegThird,GreenProperty.RegThird,BlueProperty.RegThird  8byte
          */
        [XmlIgnore]
        public int ThirdDataLen => RegistorDataLen;

        [XmlIgnore]
        public int ThirdDataStartIndex
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int ThirdRegisterAddr
        {
            // 0x71 is offset 113, so the third group fills bytes 113 through 120; the gain send
            // command uses the same low address, 113.
            get { return 0x71; }
        }

        /// <summary>
        /// Red's third register appears three times, then VRed's, so GreenGain, BlueGain and
        /// IsAdvancedMode all reach the chip through this block.
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            byte[] bytes = new byte[]
            {
                (byte)(RedProperty.RegThird),
                (byte)(RedProperty.RegThird>>8),
                (byte)(RedProperty.RegThird),
                (byte)(RedProperty.RegThird>>8),
                (byte)(RedProperty.RegThird),
                (byte)(RedProperty.RegThird>>8),
                (byte)(VRedProperty.RegThird),
                (byte)(VRedProperty.RegThird>>8)
            };

            return bytes;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
                return false;

            RedProperty.RegThird = (ushort)((data[0] + (data[1] << 8)));
            GreenProperty.RegThird = (ushort)((data[2] + (data[3] << 8)));
            BlueProperty.RegThird = (ushort)((data[4] + (data[5] << 8)));
            // Shorter input leaves VRed's third register, and so IsAdvancedMode, unchanged.
            if (data.Length >= 8)
            {
                VRedProperty.RegThird = (ushort)((data[6] + (data[7] << 8)));
            }
            return true;
        }

        /// <summary>
        /// Reports the top 5-bit code 31 whatever is assigned; the setter stores nothing.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return 0x1f;
            }
            set
            {

            }
        }

        /// <summary>
        /// Five-bit field in red's third register, bits 14 down to 10; with the default 0x7FF0 all
        /// five bits are set.
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return RedProperty.RegThird.GetBitsValue(14, 10);
            }
            set
            {
                RedProperty.RegThird = RedProperty.RegThird.SetBitsValue(14, 10, (ushort)value);
            }
        }

        /// <summary>
        /// Bits 9 down to 5 of red's third register, which are also all set in the default 0x7FF0.
        /// Since GetThirdGroupBytes repeats red's register, the change reaches all three channel
        /// slots.
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return RedProperty.RegThird.GetBitsValue(9, 5);
            }
            set
            {
                RedProperty.RegThird = RedProperty.RegThird.SetBitsValue(9, 5, (ushort)value);
            }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get => 0x1f;
            set
            {
            }
        }

        /// <summary>
        /// Stored and returned by GainMappingScale but used by no calculation here.
        /// </summary>
        private int _gainMappingScale = 0;
        private CurrentGainStepInfo _currentGainStepInfo = null;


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

        /// <summary>
        /// 暂时使用芯片中的具体实现
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Builds a new default table on every get and ignores the stored field, while the
            // setter replaces the table that GetDefaultGain, GetStepCurrentGain and GetGainRange
            // use.
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }


       
        /// <summary>
        /// Maps codes 0 to 31 to gain i/31; for example code 15 gives about 0.484, code 0 gives 0
        /// and code 31 gives 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo chipCurrentGainInfo = new CurrentGainStepInfo();
            chipCurrentGainInfo.TotalStep = 32;
            for (int i = 0; i < chipCurrentGainInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = (byte)i;
                gainMapping.CurrentGain = i / 31.0f;
                chipCurrentGainInfo.GainStepMapping.Add(i, gainMapping);
            }
            return chipCurrentGainInfo;
        }
        /// <summary>
        /// 计算电流值和增益值之间的关系
        /// Current = 0.6*Gain*24*1000/Rext
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0.0f;

            // Simplifies to 14400 * gain / resistance; gain 1.0 with resistance 1000 gives 14.4.
            // Float division by a zero resistance yields infinity or NaN rather than throwing.
            current = 0.6f * currentGain * 24.0f * 1000.0f / resitanceValue;

            return current;
        }

        public float GetGainFromCurrent(float resitanceValue,float current)
        {
            float currentGain = 0.0f;
            // Inverse of GetCurrentFromGain: 14.4 * 1000 / 14400 returns 1.0, and the same float
            // rule applies to a zero divisor.
            currentGain = current * resitanceValue / (0.6f * 24.0f * 1000.0f);
            return currentGain;
        }

        /// <summary>
        /// 获取默认增益
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // The earlier zero assignments only satisfy the out-parameter rule; the default is
            // step 31, which in the default table gives code 31 and gain 1.0, so the table in use
            // must hold an entry keyed 31.
            defalutStep = 31;
            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Integer division: with 32 steps the scale is 1 and the step equals the register
            // value, and with 16 steps the scale is 2, so value 20 maps to step 10. A TotalStep
            // above 32 makes the scale 0 and throws DivideByZeroException.
            int  stepscale = 32 / _currentGainStepInfo.TotalStep;
            step = registorValue / stepscale;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain,out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table the range stays 0 to 0; otherwise the first and last entries give 0
            // and 1.0 for the default table.
            if (_currentGainStepInfo != null)
            {
                int totalSetp = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalSetp - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 注意该属性会在扫描板中调用
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Sends only the third group's bytes, tagged as the clock register group. Gain fields
            // live in the third register.
            List<RegisterCmdInfo> registorCMDs = new List<RegisterCmdInfo>
            {
                new RegisterCmdInfo
                {
                    // High address 512 and low address 113, the same offset as ThirdRegisterAddr
                    // (0x71), in the clock register group.
                    Address=new ChipCommonData.RegisterAddress
                    {
                        //第三组寄存器
                        HightAddress = 512,
                        LowAddress = 113
                    },
                    RegisterData = this.GetThirdGroupBytes(),
                    RegisterType = RegisterGroupType.eClockRegisterGroup
                },
            };
            return registorCMDs;
        }
        /// <summary>
        /// 注意该属性会在扫描板中调用
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list, so callers must test for null before
            // iterating; IsNeedReadRegistorBeforeSendGain also reports false.
            return null;
        }
        // The three groups go out in the register table (ToArray); no caller in the tree asks
        // for single-command infos, and like its siblings (e.g. SM16259) the chip gives none.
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

        #region 实现ScanBoard
        /// <summary>
        /// Writes only when the buffer is longer than 130 bytes; the group copies then touch bytes
        /// 113 to 120, 141 to 148 and 234 to 241, so the array needs at least 242 bytes for the
        /// last copy.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref Byte[] data)
        {
            if ((data != null) && (data.Length > 130))
            {
                data[35] = 15;
                data[130] = 2;
                // MaxGammaValue goes out little-endian: its low byte at index 93 and its high byte
                // at 94.
                data[93] = (byte)scanProperty.MaxGammaValue;
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
                

                // Each group block is a fresh eight-byte array, so the null and empty checks
                // always pass and all three copies run.
                var tmpConfig1 = GetFirstGroupBytes();
                if (tmpConfig1 != null && tmpConfig1.Length != 0)
                {
                    Array.Copy(tmpConfig1, 0, data, FirstRegisterAddr, tmpConfig1.Length);
                }
                var tmpStart2 = GetSecondGroupBytes();
                if (tmpStart2 != null && tmpStart2.Length != 0)
                {
                    Array.Copy(tmpStart2, 0, data, SecondRegisterAddr, tmpStart2.Length);
                }
                var tmpVSync3 = GetThirdGroupBytes();
                if (tmpVSync3 != null && tmpVSync3.Length != 0)
                {
                    Array.Copy(tmpVSync3, 0, data, ThirdRegisterAddr, tmpVSync3.Length);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool FromArray(Byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs at least 512 bytes, which covers every offset read below; once past this check
            // it returns true, and the From*GroupBytes results are not checked.
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // The first and second slices also reset VRed's first and second registers from red,
            // while the third slice sets VRed's third register directly.
            var tmpConfig1 = new Byte[FirstDataLen];
            Array.Copy(data, FirstRegisterAddr, tmpConfig1, 0, tmpConfig1.Length);
            FromFirstGroupBytes(tmpConfig1);

            var tmpStart2 = new Byte[SecondDataLen];
            Array.Copy(data, SecondRegisterAddr, tmpStart2, 0, tmpStart2.Length);
            FromSecondGroupBytes(tmpStart2);

            var tmpVSync3 = new Byte[ThirdDataLen];
            Array.Copy(data, ThirdRegisterAddr, tmpVSync3, 0, tmpVSync3.Length);
            FromThirdGroupBytes(tmpVSync3);
            return true;
        }

        /// <summary>
        /// Restores the same values as the field initialisers (0x7F00, 0x3922, 0x7FF0) on red,
        /// green and blue only; VRed and MaxUnitChipPerScan keep their current values.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            this.RedProperty.RegFirst = 32512;
            this.GreenProperty.RegFirst = 32512;
            this.BlueProperty.RegFirst = 32512;
            this.RedProperty.RegSecond = 14626;
            this.GreenProperty.RegSecond = 14626;
            this.BlueProperty.RegSecond = 14626;
            this.RedProperty.RegThird = 32752;
            this.GreenProperty.RegThird = 32752;
            this.BlueProperty.RegThird = 32752;
        }
        #endregion
    }
}
