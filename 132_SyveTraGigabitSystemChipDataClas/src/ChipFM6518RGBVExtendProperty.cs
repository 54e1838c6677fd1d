using System;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6518的RGBV扩展属性：五组寄存器（红、绿、蓝、V）与电流增益
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no FM6518 RGBV class. Its groups, parameter-table offsets, bit
    /// fields, gain table and defaults follow the sibling FM6363 (ChipFM6363RGBVExtendProperty, 099),
    /// whose register class has the same five words (RegFirst..RegFifth) as ChipFM6518ExtendProperty.
    /// </remarks>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipFM6518RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, IFifthGroupRegistor,ICurrentGainChip
    {
        /// <summary>
        /// Every group is packed as four little-endian 16-bit registers (red, green, blue, fourth
        /// channel), so eight bytes per group.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 0x2000000;
        /// <summary>
        /// 扫描线
        /// </summary>
        public byte ScanCount
        {
            // The field holds scan lines minus one, so a stored 0 reads back as 1 and a stored 31
            // as 32.
            get{
                var group1RegisterRed0Bit15 = UShortOperation.GetBitsValue(RedProperty.RegFirst, 13, 8);
                return (byte)(group1RegisterRed0Bit15 + 1);
            }
            set{
                // Value is stored as value-1; a value of 0 wraps to 0xFFFF before the field mask
                // is applied, and only red, green and blue are written, never the fourth channel.
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst, 13, 8, (ushort)(value - 1));
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst, 13, 8, (ushort)(value - 1));
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst, 13, 8, (ushort)(value - 1));
            }
        }
        /// <summary>
        /// 暗态灰度增强控制（0:正常，1:增强）
        /// </summary>
        public byte LowAshPitsImprove
        {
            get
            {
                // Bits 6 to 7 are returned as a raw number, so it can be 0 to 3 even though only 0
                // and 1 are documented.
                var group1RegisterRed0Bit7 = UShortOperation.GetBitsValue(RedProperty.RegFirst, 7, 6);
                return (byte)group1RegisterRed0Bit7;
            }
            set
            {
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst, 7, 6, value);
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst, 7, 6, value);
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst, 7, 6, value);
            }
        }

        /// <summary>
        /// 像差优化
        /// </summary>
        public bool IsAberrationOptimize
        {
            get
            {
                // Reads a single bit (bit 3) of the red first register; green and blue are assumed
                // to match because the setter always writes all three.
                var group1RegisterRed1Bit27 = UShortOperation.GetBitsValue(RedProperty.RegFirst, 3, 3);
                return  group1RegisterRed1Bit27 == 1;
            }
            set
            {
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst, 3, 3, (ushort)(value ? 1 : 0));
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst, 3, 3, (ushort)(value ? 1 : 0));
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst, 3, 3, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化
        /// </summary>
        public bool IsCouplingOptimize
        {
            get
            {
                // This flag lives in the fourth group, unlike the other switches, which live in
                // the first group.
                var group4RegisterRed6Bit12 = UShortOperation.GetBitsValue(RedProperty.RegFourth, 12, 12);
                return group4RegisterRed6Bit12>0 ;
            }
            set{
                RedProperty.RegFourth = UShortOperation.SetBitsValue(RedProperty.RegFourth, 12, 12, (ushort)(value ? 1 : 0));
                GreenProperty.RegFourth = UShortOperation.SetBitsValue(GreenProperty.RegFourth, 12, 12, (ushort)(value ? 1 : 0));
                BlueProperty.RegFourth = UShortOperation.SetBitsValue(BlueProperty.RegFourth, 12, 12, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 拖星优化
        /// </summary>
        public bool IsStarSwipPoint
        {
            get{
                // Bit 15 of the first register is the top bit of the high byte.
                var group1RegisterRed0Bit28 = UShortOperation.GetBitsValue(RedProperty.RegFirst, 15, 15);
                return group1RegisterRed0Bit28 > 0;
            }
            set
            {
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst, 15, 15, (ushort)(value ? 1 : 0));
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst, 15, 15, (ushort)(value ? 1 : 0));
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst, 15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedModel
        {
            get
            {
                // Only this switch is kept in the fourth channel's register; the red, green and
                // blue registers are not touched.
                var vreg1RegisterBit0 = UShortOperation.GetBitsValue(VRedProperty.RegFirst, 0, 0);
                return vreg1RegisterBit0 == 1;
            }
            set
            {
                VRedProperty.RegFirst = UShortOperation.SetBitsValue(VRedProperty.RegFirst, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 红色属性
        /// </summary>
        public ChipFM6518ExtendProperty RedProperty = new ChipFM6518ExtendProperty();
        /// <summary>
        /// 绿色属性
        /// </summary>
        public ChipFM6518ExtendProperty GreenProperty = new ChipFM6518ExtendProperty();
        /// <summary>
        /// 蓝色属性
        /// </summary>
        public ChipFM6518ExtendProperty BlueProperty = new ChipFM6518ExtendProperty();
        /// <summary>
        /// 四色属性
        /// </summary>
        public ChipFM6518ExtendProperty VRedProperty = new ChipFM6518ExtendProperty();

        /// <summary>
        /// Stored and returned as given; nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
        private CurrentGainStepInfo _currentGainStepInfo =  null;
        public ChipFM6518RGBVExtendProperty()
        {
             ChipType = ChipType.Chip_FM6518;
            // Fills the table that GetDefaultGain, GetStepCurrentGain and GetGainRange index into.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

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

        #region ICurrentGainChip Members

        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.Gain; }
            set { RedProperty.Gain = (UInt16)value; ; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set { GreenProperty.Gain = (UInt16)value; ; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set { BlueProperty.Gain = (UInt16)value; ; }
        }
        
        [XmlIgnore]
        public int VRedGain { get; set; }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a fresh table on every call, so a value set here is kept privately
            // but is not what callers read back.
            get { return CreateDefineCurrentGainStepInfo(); }
            set{
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds 384 steps, with the step number used directly as the register value. Steps 0-191
        /// go up by 1/512 from 64/512 = 0.125 to 255/512 ≈ 0.498. Steps 192-383 go up by 1/128 from
        /// 64/128 = 0.5 to 255/128 ≈ 1.992, so the two ranges meet at 0.5.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 384;
            //192-383  0.0078125*(n-128)
            //0-191   0.001953125*(n+64)
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGain = new RegistorGainMapping();
                registorGain.RegistorValue = i;
                if (i < 192)
                {
                    registorGain.CurrentGain = 0.001953125f * (i + 64);
                }
                else
                {
                    registorGain.CurrentGain = 0.0078125f * (i - 128);
                }
                currentGainStepInfo.GainStepMapping.Add(i, registorGain);
            }
            return currentGainStepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // Current = 0.6 * gain * 24000 / resistance. For example, gain 1.0 with resistance
            // 1000 gives 14.4. GetGainFromCurrent is the exact inverse.
            current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            // A resistance of zero leaves the float result at 0 (or NaN if the current is also 0)
            // and does not throw.
            currentGain = current * resitanceValue / (0.6f * 24 * 1000);
            return currentGain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // 0x17F is 383, the last step, so the default is the maximum gain of about 1.992.
            defalutStep = 0x17F;
            var registorGain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGain.RegistorValue;
            currentGain = registorGain.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The step equals the register value; a value outside 0-383 throws
            // KeyNotFoundException from the dictionary lookup.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }
        /// <summary>
        /// 得到当前芯片设置的增益范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                var totalCount = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalCount - 1].CurrentGain;
            }
        }
        public System.Collections.Generic.List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            var ret = new System.Collections.Generic.List<RegisterCmdInfo>();

            // The gain lives in the second group, so sending gain writes those eight bytes at
            // address 0x200:0xEA. 0xEA is the same offset as SecondRegisterAddr.
            RegisterCmdInfo item = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.GROUP2,
                RegisterData = GetSecondGroupBytes(),
                Address = new RegisterAddress(){HightAddress = 0x200,LowAddress = 0xea }, 
            };
            ret.Add(item);
            return ret;
        }

        public System.Collections.Generic.List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list, so callers must handle null.
            return null;
        }

        #endregion

        #region IFirstGroupRegistor Members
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
        public  int FirstRegisterAddr
        {
            // This is the byte offset of the group inside the parameter table used by ToArray and
            // FromArray.
            get { return 0x8d; }
        }

        public byte[] GetFirstGroupBytes()
        {
            byte[] bytes = new byte[]
            {
                (byte)RedProperty.RegFirst,
                (byte)(RedProperty.RegFirst>>8),
                (byte)GreenProperty.RegFirst,
                (byte)(GreenProperty.RegFirst>>8),
                (byte)BlueProperty.RegFirst,
                (byte)(BlueProperty.RegFirst>>8),
                (byte)VRedProperty.RegFirst,
                (byte)(VRedProperty.RegFirst>>8)
            };
            return bytes;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Six bytes are enough for red, green and blue. The fourth-channel register is only
            // taken when exactly eight bytes are present and is otherwise left unchanged.
            if (data != null && data.Length >= 6)
            {
                RedProperty.RegFirst = (ushort)(data[0] + (data[1] << 8));
                GreenProperty.RegFirst = (ushort)(data[2] + (data[3] << 8));
                BlueProperty.RegFirst = (ushort)(data[4] + (data[5] << 8));
                if (data.Length == 8)
                {
                    VRedProperty.RegFirst = (ushort)(data[6] + (data[7] << 8));
                }
                return true;
            }
            return false;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        #endregion
        #region ISecondGroupRegistor Members
        [XmlIgnore]
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int SecondStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        [XmlIgnore]
        public int SecondRegisterAddr
        {
            get { return 0xea; }
        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] bytes = new byte[]
            {
                (byte)RedProperty.RegSecond,
                (byte)(RedProperty.RegSecond >> 8),
                (byte)GreenProperty.RegSecond,
                (byte)(GreenProperty.RegSecond>>8),
                (byte)BlueProperty.RegSecond,
                (byte)(BlueProperty.RegSecond>>8),
                 (byte)(VRedProperty.RegSecond),
                (byte)(VRedProperty.RegSecond>>8)
            };
            return bytes;
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            // No length check is made; an array shorter than 6 bytes throws
            // IndexOutOfRangeException. Bytes 6-7 are ignored and the fourth channel is copied
            // from red.
            if (data != null)
            {
                RedProperty.RegSecond = (ushort)(data[0] + (data[1] << 8));
                GreenProperty.RegSecond = (ushort)(data[2] + (data[3] << 8));
                BlueProperty.RegSecond = (ushort)(data[4] + (data[5] << 8));
                VRedProperty.RegSecond = RedProperty.RegSecond;
                return true;
            }
            return false;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Maps a 0-383 step to a 9-bit register value by skipping 256-319. For example, 191
        /// becomes 255 and 192 becomes 320. Anything above 383 clamps to 511.
        /// </summary>
        ushort ConvertGainToRegGain(ushort gain)
        {
            ushort regGain = 0;
            if (gain <= 191)
            { 
                regGain = (ushort)(gain + 64); 
            }
            else if (gain <= 383)
            {
                regGain = (ushort)(gain + 128);
            }
            else
            {
                regGain = 511;
            }
            return regGain;
        }
        /// <summary>
        /// The inverse of the above: below 64 gives 0, the skipped range 256-319 snaps to 192, and
        /// above 511 clamps to 383.
        /// </summary>
        ushort ConvertRegGainToGain(ushort regGain)
        {
            ushort gain = 0;
            if (regGain < 64)
            {
                gain = 0;
            }
            else if (regGain <= 255)
            {
                gain = (ushort)(regGain - 64);
            }
            else if (regGain < 320)
            {
                gain = 192;
            }
            else if (regGain <= 511)
            {
                gain = (ushort)(regGain - 128);
            }
            else
            {
                gain = 383;
            }
            return gain;
        }

        #region IThirdGroupRegistor Members

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public  int ThirdRegisterAddr
        {
            // Decimal 113 is 0x71; the offset is given in decimal here.
            get { return 113; }
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] bytes = new byte[]
            {
                (byte)RedProperty.RegThird,
                (byte)(RedProperty.RegThird>>8),
                (byte)GreenProperty.RegThird,
                (byte)(GreenProperty.RegThird>>8),
                (byte)BlueProperty.RegThird,
                (byte)(BlueProperty.RegThird>>8),
                (byte)VRedProperty.RegThird,
                (byte)(VRedProperty.RegThird>>8)

            };
            return bytes;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data != null && data.Length >= 6)
            {
                RedProperty.RegThird = (ushort)(data[0] + (data[1] << 8));
                GreenProperty.RegThird = (ushort)(data[2] + (data[3] << 8));
                BlueProperty.RegThird = (ushort)(data[4] + (data[5] << 8));
                // The fourth channel always mirrors red on read, whatever it was before.
                VRedProperty.RegThird = RedProperty.RegThird;
                return true;
            }
            return false;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IFourthGroupRegistor Members

        /// <summary>
        /// The fourth and fifth groups carry only red, green and blue, so they are six bytes and
        /// the fourth-channel register is never written to the table.
        /// </summary>
        public int FourthDataLen
        {
            get { return 6; }
        }

        public int FourthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FourthRegisterAddr
        {
            get { return 0xf5; }
        }

        public byte[] GetFourthGroupBytes()
        {
            byte[] bytes = new byte[]
            {
                (byte)RedProperty.RegFourth,
                (byte)(RedProperty.RegFourth>>8),
                (byte)GreenProperty.RegFourth,
                (byte)(GreenProperty.RegFourth>>8),
                (byte)BlueProperty.RegFourth,
                (byte)(BlueProperty.RegFourth>>8)
            };
            return bytes;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data != null && data.Length >= 6)
            {
                RedProperty.RegFourth = (ushort)(data[0] + (data[1] << 8));
                GreenProperty.RegFourth = (ushort)(data[2] + (data[3] << 8));
                BlueProperty.RegFourth = (ushort)(data[4] + (data[5] << 8));
                VRedProperty.RegFourth = RedProperty.RegFourth;
                return true;
            }
            return false;
        }

        public System.Collections.Generic.List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IFifthGroupRegistor Members

        public int FifthDataLen
        {
            get { return 6; }
        }

        public int FifthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FifthRegisterAddr
        {
            // Decimal 344 is 0x158. The last byte sits at 349, which is why ToArray requires a
            // length above 352.
            get { return 344; }
        }

        public byte[] GetFifthGroupBytes()
        {
            byte[] bytes = new byte[]
            {
                (byte)RedProperty.RegFifth,
                (byte)(RedProperty.RegFifth>>8),
                (byte)GreenProperty.RegFifth,
                (byte)(GreenProperty.RegFifth>>8),
                (byte)BlueProperty.RegFifth,
                (byte)(BlueProperty.RegFifth>>8)
            };
            return bytes;
        }

        public bool FromFifthGroupBytes(byte[] data)
        {
            if (data != null && data.Length >= 6)
            {
                RedProperty.RegFifth = (ushort)(data[0] + (data[1] << 8));
                GreenProperty.RegFifth = (ushort)(data[2] + (data[3] << 8));
                BlueProperty.RegFifth = (ushort)(data[4] + (data[5] << 8));
                VRedProperty.RegFifth = RedProperty.RegFifth;
                return true;
            }
            return false;
        }

        public RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        #endregion

        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ChipFM6518RGBVExtendProperty))
                return false;

            var dstObj = (ChipFM6518RGBVExtendProperty)obj;
            // Writing the flags through the setters before the per-channel CopyTo means the full
            // register copy that follows overwrites them, so the final state is the source's
            // registers.
            dstObj.IsAdvancedModel = IsAdvancedModel;
            dstObj.IsAberrationOptimize = IsAberrationOptimize;
            dstObj.IsCouplingOptimize = IsCouplingOptimize;
            dstObj.IsStarSwipPoint = IsStarSwipPoint;
            // A source ScanCount of 0 is impossible to read (the getter adds 1), so this
            // round-trips exactly.
            dstObj.ScanCount = ScanCount;

            dstObj.RedGain = this.RedGain;
            dstObj.BlueGain = this.BlueGain;
            dstObj.GreenGain = this.GreenGain;

            // Short-circuits, so if one channel copy fails the remaining channels are left
            // uncopied and false is returned.
            if (RedProperty.CopyTo(dstObj.RedProperty) &&
                GreenProperty.CopyTo(dstObj.GreenProperty) &&
                BlueProperty.CopyTo(dstObj.BlueProperty) &&
                VRedProperty.CopyTo(dstObj.VRedProperty))
                return true;
            return false;
        }

        public override Object Clone()
        {
            var dstObj = new ChipFM6518RGBVExtendProperty();
            if (this.CopyTo(dstObj))
                return dstObj;
            // Returns null instead of throwing when the copy fails.
            return null;
        }

        /// <summary>
        /// Only red, green and blue get defaults; the fourth-channel registers keep their current
        /// values. Green and blue differ from red only in the second and fourth groups.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //红色

            RedProperty.RegFirst = 0x1FB0;
            RedProperty.RegSecond = 0x739C;
            RedProperty.RegThird = 0x60B6;
            RedProperty.RegFourth = 0x1A00;
            RedProperty.RegFifth = 0x7E08;

            GreenProperty.RegFirst = 0x1FB0;
            GreenProperty.RegSecond = 0x679C;
            GreenProperty.RegThird = 0x60B6;
            GreenProperty.RegFourth = 0x1A70;
            GreenProperty.RegFifth = 0x7E08;

            BlueProperty.RegFirst = 0x1FB0;
            BlueProperty.RegSecond = 0x579C;
            BlueProperty.RegThird = 0x60B6;
            BlueProperty.RegFourth = 0x1A70;
            BlueProperty.RegFifth = 0x7E08;
        }

        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty == null || scanBoardProperty.ChipPropey == null)
                return false;
            // The scan type value is used directly as the number of scan lines, and the setter
            // stores it minus one.
            this.ScanCount = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
            return true;
        }
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The table must reach past offset 352; a shorter array is left untouched and false is
            // returned.
            if (data != null && data.Length > 352)
            {
                // Byte 35 is set to 35, and the maximum gamma value is written little-endian into
                // bytes 93-94.
                data[35] = 35;
                data[93] =
                    (byte) (scanProperty.MaxGammaValue & 0x00ff);
                data[94] =
                    (byte)((scanProperty.MaxGammaValue >> 8) & 0x00ff);
                // Each group is copied to the byte offset given by its RegisterAddr, so the order
                // of the copies does not matter as long as the offsets do not overlap.
                var dataArray = GetFirstGroupBytes();
                if (dataArray != null && dataArray.Length > 0)
                    Array.Copy(dataArray, 0, data, FirstRegisterAddr, dataArray.Length);
                dataArray = GetSecondGroupBytes();
                if (dataArray != null && dataArray.Length > 0)
                    Array.Copy(dataArray, 0, data, SecondRegisterAddr, dataArray.Length);
                dataArray = GetThirdGroupBytes();
                if (dataArray != null && dataArray.Length > 0)
                    Array.Copy(dataArray, 0, data, ThirdRegisterAddr, dataArray.Length);
                dataArray = GetFourthGroupBytes();
                if (dataArray != null && dataArray.Length > 0)
                    Array.Copy(dataArray, 0, data, FourthRegisterAddr, dataArray.Length);
                dataArray = GetFifthGroupBytes();
                if (dataArray != null && dataArray.Length > 0)
                    Array.Copy(dataArray, 0, data, FifthRegisterAddr, dataArray.Length);

                return true;
            }
            else
                return false;   
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly the standard length is accepted. A null array throws here
            // instead of returning false.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
                return false;
            byte[] buff = null;
            bool bRet = true;
            
            // One buffer is reused. For the six-byte groups, bytes 6-7 still hold the previous
            // group's data, but the six-byte readers ignore them.
            buff = new byte[8];
            Array.Copy(data, FirstRegisterAddr, buff, 0, 8);
            bRet = FromFirstGroupBytes(buff);

            Array.Copy(data, SecondRegisterAddr, buff, 0, 8);
            bRet |= FromSecondGroupBytes(buff);

            Array.Copy(data, ThirdRegisterAddr, buff, 0, 8);
            bRet |= FromThirdGroupBytes(buff);

            Array.Copy(data, FourthRegisterAddr, buff, 0, 6);
            bRet |= FromFourthGroupBytes(buff);

            Array.Copy(data, FifthRegisterAddr, buff, 0, 6);
            bRet |= FromFifthGroupBytes(buff);

            scanProperty.ChipPropey = this;

            // Always returns true whatever the group readers reported, and the read object
            // replaces scanProperty.ChipPropey.
            return true;
        }
    }
}
