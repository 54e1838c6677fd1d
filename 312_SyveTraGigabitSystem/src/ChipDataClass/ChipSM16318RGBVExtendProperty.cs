/*
 * Models SM16318 register state as four seven-word sets (red, green, blue and VRed) and exposes
 * their bit fields as panel settings and current gains. Setters write the same field into the red,
 * green and blue words at one index, but getters read only the red words, so the three match only
 * while every change goes through these setters. GetSpecialGroupBytes and FromSpecialGroupBytes
 * turn all 28 words into, and back from, a 56-byte low-byte-first block, which the gain send
 * command targets at 0x1B00:0. ToArray and FromArray move the IC count through fixed
 * parameter-table offsets, and a 256-step table built in the constructor maps register values to
 * gain factors.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipSM16318RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor,ICurrentGainChip
    {
        #region 通用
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
        public bool IsAdvancedMode
        {
            get
            {
                // This is bit 0 of the VRed set's word 0; unlike the panel settings, it lives only
                // in the VRed words.
                return VRedProperty.RegisterArray[0].GetBitsValue(0, 0) > 0 ? true : false;
            }
            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }

        private byte m_SMICNumber = 0;

        /// <summary>
        /// The value is kept outside the register words; ToArray writes it to offsets 148 and 261,
        /// and FromArray reads 148 back.
        /// </summary>
        public byte SMICNumber
        {
            get { return m_SMICNumber; }
            set { m_SMICNumber = value; }
        }

        /// <summary>
        /// 电流增益步长
        /// </summary>
        public byte GainStep
        {
            get
            {
                // Bits 3..1 of VRed word 0; raw 0 and 1 both read as 1, so GainStep never reports
                // below 1.
                byte tmpValue = (byte)VRedProperty.RegisterArray[0].GetBitsValue(3, 1);
                return tmpValue <= 1 ? (byte)1 : tmpValue;
            }
            set { VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(3, 1, value); }
        }

        /// <summary>
        /// Equals ChipSM16318ExtendProperty.REG_LENGTH; each register index takes eight bytes in
        /// the blocks below, so 7 × 8 = 56.
        /// </summary>
        public readonly int REG_LENGTH = 7;
        #endregion 通用

        /// <summary>
        /// Every accessor indexes these public fields directly, so they must stay non-null, each
        /// owning its own seven-word array.
        /// </summary>
        public ChipSM16318ExtendProperty RedProperty = new ChipSM16318ExtendProperty();
        public ChipSM16318ExtendProperty GreenProperty = new ChipSM16318ExtendProperty();
        public ChipSM16318ExtendProperty BlueProperty = new ChipSM16318ExtendProperty();
        /// <summary>
        /// In this class, VRed is changed only by IsAdvancedMode, GainStep, FromSpecialGroupBytes
        /// and CopyTo; the panel and gain setters never touch it.
        /// </summary>
        public ChipSM16318ExtendProperty VRedProperty = new ChipSM16318ExtendProperty();

        #region ICloneable<IChipExtendProperty<ChipBaseInfo>> 成员

        public ChipSM16318RGBVExtendProperty()
        {
            ChipType = new ChipType(279);
            // The gain table must exist before any ICurrentGainChip method below indexes into it.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }
        public override bool CopyTo(Object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipSM16318RGBVExtendProperty)) return false;

            ChipSM16318RGBVExtendProperty expObj = (ChipSM16318RGBVExtendProperty)obj;

            // These assignments write into the target's register words, but the four register
            // copies below run last and overwrite all 28 words with this object's. Only SMICNumber
            // depends on its assignment here.
            expObj.IsAdvancedMode = this.IsAdvancedMode;
            expObj.SMICNumber = this.SMICNumber;
            expObj.GainStep = this.GainStep;

            //通用
            expObj.ScanType                      = this.ScanType;
            expObj.GrayDepthEn                   = this.GrayDepthEn;
            expObj.SubFields                     = this.SubFields;
            expObj.ShadowEliminationLevelR       = this.ShadowEliminationLevelR;
            expObj.ShadowEliminationLevelG       = this.ShadowEliminationLevelG;
            expObj.ShadowEliminationLevelB       = this.ShadowEliminationLevelB;
            expObj.ShadowEhancedModeEnR          = this.ShadowEhancedModeEnR;
            expObj.ShadowEhancedModeEnG          = this.ShadowEhancedModeEnG;
            expObj.ShadowEhancedModeEnB          = this.ShadowEhancedModeEnB;
            expObj.FirstLineDarkCompensationLevelR= this.FirstLineDarkCompensationLevelR;
            expObj.FirstLineDarkCompensationLevelG= this.FirstLineDarkCompensationLevelG;
            expObj.FirstLineDarkCompensationLevelB= this.FirstLineDarkCompensationLevelB;
            expObj.LowGrayscaleCompensationR     = this.LowGrayscaleCompensationR;
            expObj.LowGrayscaleCompensationG     = this.LowGrayscaleCompensationG;
            expObj.LowGrayscaleCompensationB     = this.LowGrayscaleCompensationB;
            expObj.EliminateOpenCrossGradeR      = this.EliminateOpenCrossGradeR;
            expObj.EliminateOpenCrossGradeG      = this.EliminateOpenCrossGradeG;
            expObj.EliminateOpenCrossGradeB      = this.EliminateOpenCrossGradeB;
            expObj.GrayHomogeneity               = this.GrayHomogeneity;
            expObj.SetBadPointEn                 = this.SetBadPointEn;
            expObj.EnergySaving                  = this.EnergySaving;


            // A channel copy fails, and stops the chain, only when a target field is null; a false
            // result makes Clone return null.
            if (this.RedProperty.CopyTo(expObj.RedProperty) &&
                this.GreenProperty.CopyTo(expObj.GreenProperty) &&
                this.BlueProperty.CopyTo(expObj.BlueProperty) &&
                this.VRedProperty.CopyTo(expObj.VRedProperty) )
            {
                return true;
            }

            return false;
        }

        public override Object Clone()
        {
            ChipSM16318RGBVExtendProperty expObj = new ChipSM16318RGBVExtendProperty();
            if (CopyTo(expObj)) return expObj;
            else return null;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Clocks per scan times references per frame is stored as a 16-bit low-byte-first
            // value: 131 × 8 = 1048 (0x0418) writes 0x18 at 93 and 0x04 at 94, and higher bits are
            // dropped.
            int GclkNumberPerScan = scanProperty.GclkNumPerScan * scanProperty.RefNumPerVs;    //时钟行数

            // ICNumber is replaced by SMICNumber before the table is filled, so offsets 148 and
            // 261 receive the same value.
            scanProperty.ICNumber = SMICNumber;

            // Null or 130-byte-or-shorter tables are left untouched and false is returned, but
            // ICNumber has already been overwritten by then.
            if (data != null && data.Length > 130)
            {
                data[35] = 7;
                data[93] = (byte)GclkNumberPerScan; //GclkNumberPerScan
                data[94] = (byte)(GclkNumberPerScan >> 8);  //GclkNumberPerScan
                data[148] = SMICNumber;
                data[261] = scanProperty.ICNumber;
                return true;
            }

            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MAX_PARAMETER_TABLE_LEN bytes is read; any other length
            // leaves SMICNumber and the property unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN) return false; //参数表长度
            SMICNumber = data[148];
            scanProperty.ICNumber = data[261];

            return true;
        }

        /// <summary>
        /// 扩展属性数据长度
        /// </summary>
        public int SpecialDataLen
        {
            // Seven register indexes times eight bytes (two per channel set) gives 56.
            get { return REG_LENGTH * 8; }
        }

        /// <summary>
        /// 扩展属性寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // This is the same address the gain commands below give as high 0x1B00, low 0.
            get { return 0x1b000000; }
        }

        /// <summary>
        /// 获取所有寄存器组的字节集合
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // For register index i, bytes 8i to 8i+7 hold red, green, blue and VRed in that order,
            // each low byte first. Red word 0 of 0x580F becomes 0x0F, then 0x58.
            byte[] specialGroup = new byte[REG_LENGTH * 8];
            int index = 0;
            for (int i = 0; i < REG_LENGTH; i++)
            {
                specialGroup[index++] = (byte)RedProperty.RegisterArray[i];
                specialGroup[index++] = (byte)(RedProperty.RegisterArray[i] >> 8);
                specialGroup[index++] = (byte)GreenProperty.RegisterArray[i];
                specialGroup[index++] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                specialGroup[index++] = (byte)BlueProperty.RegisterArray[i];
                specialGroup[index++] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                specialGroup[index++] = (byte)VRedProperty.RegisterArray[i];
                specialGroup[index++] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return specialGroup;
        }

        /// <summary>
        /// 将指定的字节集合转化为特殊寄存器组
        /// </summary>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null or shorter input is rejected with nothing changed; bytes past 56 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Rebuilds each word low byte first, the inverse of GetSpecialGroupBytes, and
                // fills all four sets including VRed.
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }



        public byte[] GetGroupBytes(int index)
        {
            // This is the same eight-byte slice GetSpecialGroupBytes places at offset 8 × index;
            // index must be 0 to 6.
            byte[] result = new byte[8];

            result[0] = (byte)RedProperty.RegisterArray[index];
            result[1] = (byte)(RedProperty.RegisterArray[index] >> 8);
            result[2] = (byte)GreenProperty.RegisterArray[index];
            result[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
            result[4] = (byte)BlueProperty.RegisterArray[index];
            result[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
            result[6] = (byte)VRedProperty.RegisterArray[index];
            result[7] = (byte)(VRedProperty.RegisterArray[index] >> 8);

            return result;
        }
        /// <summary>
        /// 获取寄存器组
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public byte[] GetGroupBitValue(int index, byte value)
        {
            byte[] result = new byte[8];

            byte bitValue = value;


            // Each step from 1 to 4 sets one more bit upward from bit 3 (0x08, 0x18, 0x38, 0x78);
            // any other value, including 0, gives 0x08.
            if (value == 0x01)
            {
                bitValue = 0x08;
            }
            else if (value == 0x02)
            {
                bitValue = 0x18;
            }
            else if (value == 0x03)
            {
                bitValue = 0x38;
            }
            else if (value == 0x04)
            {
                bitValue = 0x78;
            }
            else
            {
                bitValue = 0x08;
            }

            // The mapped byte replaces only the low byte of the red, green and blue words. Their
            // high bytes and both VRed bytes come from the current registers, and nothing is
            // written back.
            result[0] = bitValue;
            result[1] = (byte)(RedProperty.RegisterArray[index] >> 8);
            result[2] = bitValue;
            result[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
            result[4] = bitValue;
            result[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
            result[6] = (byte)VRedProperty.RegisterArray[index];
            result[7] = (byte)(VRedProperty.RegisterArray[index] >> 8);

            return result;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Through the accessors below, word 0 (0x580F) reads as ScanType 16, SubFields 1 and
            // GrayHomogeneity 3. The low byte 0x38 of words 1 to 3 gives each gain 56, the step
            // GetDefaultGain returns, and the VRed set is not touched.
            RedProperty.RegisterArray[0] = 0x580F;
            RedProperty.RegisterArray[1] = 0x5438;
            RedProperty.RegisterArray[2] = 0x4C38;
            RedProperty.RegisterArray[3] = 0x4C38;
            RedProperty.RegisterArray[4] = 0x0000;
            RedProperty.RegisterArray[5] = 0x0000;
            RedProperty.RegisterArray[6] = 0x0000;

            GreenProperty.RegisterArray[0] = 0x580F;
            GreenProperty.RegisterArray[1] = 0x5438;
            GreenProperty.RegisterArray[2] = 0x4C38;
            GreenProperty.RegisterArray[3] = 0x4C38;
            GreenProperty.RegisterArray[4] = 0x0000;
            GreenProperty.RegisterArray[5] = 0x0000;
            GreenProperty.RegisterArray[6] = 0x0000;

            BlueProperty.RegisterArray[0] = 0x580F;
            BlueProperty.RegisterArray[1] = 0x5438;
            BlueProperty.RegisterArray[2] = 0x4C38;
            BlueProperty.RegisterArray[3] = 0x4C38;
            BlueProperty.RegisterArray[4] = 0x0000;
            BlueProperty.RegisterArray[5] = 0x0000;
            BlueProperty.RegisterArray[6] = 0x0000;
        }

        #endregion

        #region 面板数据

        /// <summary>
        /// Word 0 holds the shared settings: bits 3..0 scan type, 12..11 gray homogeneity, 14..13
        /// subfields and 15 gray-depth enable.
        /// </summary>
        public byte ScanType
        {
            // The scan type is stored as value minus 1, so ScanType 16 is raw 15 and the getter
            // adds 1 back.
            get { return (byte)(GetRegisterArrayValue(0, 3, 0) + 1); }
            set { SetRegisterArrayValue(0, 3, 0, (UInt16)(value - 1)); }
        }

        public bool GrayDepthEn
        {
            get { return GetBoolRegisterArrayValue(0, 15); }
            set { SetBoolRegisterArrayValue(0, 15, value); }
        }

        public byte SubFields
        {
            // The two-bit field stores 0, 1 and 2 as 1, 2 and 3, and stores 3 as 0; getter and
            // setter are inverse maps, so SubFields 1 is raw 2.
            get { return GetRegisterArrayValue(0, 14, 13, (x) => (byte)(x == 0 ? 3 : x - 1)); }
            set
            {
                if (value == 3)
                {
                    value = 0;
                }
                else
                {
                    value++;
                }
                SetRegisterArrayValue(0, 14, 13, value);
            }
        }
        /// <summary>
        /// Words 1, 2 and 3 carry per-color settings at the same positions: bit 15 enhanced mode,
        /// 14..13 shadow level, 12..10 first-line compensation, 9..8 low-gray compensation and 7..0
        /// gain.
        /// </summary>
        public byte ShadowEliminationLevelR
        {
            get { return GetRegisterArrayValue(1, 14, 13); }
            set { SetRegisterArrayValue(1, 14, 13, value); }
        }

        public byte ShadowEliminationLevelG
        {
            get { return GetRegisterArrayValue(2, 14, 13); }
            set { SetRegisterArrayValue(2, 14, 13, value); }
        }

        public byte ShadowEliminationLevelB
        {
            get { return GetRegisterArrayValue(3, 14, 13); }
            set { SetRegisterArrayValue(3, 14, 13, value); }
        }

        public bool ShadowEhancedModeEnR
        {
            get { return GetBoolRegisterArrayValue(1, 15); }
            set { SetBoolRegisterArrayValue(1, 15, value); }
        }

        public bool ShadowEhancedModeEnG
        {
            get { return GetBoolRegisterArrayValue(2, 15); }
            set { SetBoolRegisterArrayValue(2, 15, value); }
        }

        public bool ShadowEhancedModeEnB
        {
            get { return GetBoolRegisterArrayValue(3, 15); }
            set { SetBoolRegisterArrayValue(3, 15, value); }
        }

        public byte FirstLineDarkCompensationLevelR
        {
            get { return GetRegisterArrayValue(1, 12, 10); }
            set { SetRegisterArrayValue(1, 12, 10, value); }
        }
        public byte FirstLineDarkCompensationLevelG
        {
            get { return GetRegisterArrayValue(2, 12, 10); }
            set { SetRegisterArrayValue(2, 12, 10, value); }
        }
        public byte FirstLineDarkCompensationLevelB
        {
            get { return GetRegisterArrayValue(3, 12, 10); }
            set { SetRegisterArrayValue(3, 12, 10, value); }
        }

        public byte LowGrayscaleCompensationR
        {
            get { return GetRegisterArrayValue(1, 9, 8); }
            set { SetRegisterArrayValue(1, 9, 8, value); }
        }
        public byte LowGrayscaleCompensationG
        {
            get { return GetRegisterArrayValue(2, 9, 8); }
            set { SetRegisterArrayValue(2, 9, 8, value); }
        }
        public byte LowGrayscaleCompensationB
        {
            get { return GetRegisterArrayValue(3, 9, 8); }
            set { SetRegisterArrayValue(3, 9, 8, value); }
        }

        public byte GrayHomogeneity
        {
            get { return GetRegisterArrayValue(0, 12, 11); }
            set { SetRegisterArrayValue(0, 12, 11, value); }
        }

        /// <summary>
        /// Word 5 packs three 3-bit fields (red 8..6, green 5..3, blue 2..0), yet each setter still
        /// writes its field into all three channel sets.
        /// </summary>
        public byte EliminateOpenCrossGradeR
        {
            get { return GetRegisterArrayValue(5, 8, 6); }
            set { SetRegisterArrayValue(5, 8, 6, value); }
        }

        public byte EliminateOpenCrossGradeG
        {
            get { return GetRegisterArrayValue(5, 5, 3); }
            set { SetRegisterArrayValue(5, 5, 3, value); }
        }

        public byte EliminateOpenCrossGradeB
        {
            get { return GetRegisterArrayValue(5, 2, 0); }
            set { SetRegisterArrayValue(5, 2, 0, value); }
        }

        public bool SetBadPointEn
        {
            get { return GetBoolRegisterArrayValue(5, 9); }
            set { SetBoolRegisterArrayValue(5, 9, value); }
        }

        /// <summary>
        /// EnergySaving is the only setting placed in word 4.
        /// </summary>
        public bool EnergySaving
        {
            get { return GetBoolRegisterArrayValue(4, 9); }
            set { SetBoolRegisterArrayValue(4, 9, value); }
        }
        #endregion

        #region Private
        /// <summary>
        /// 获取寄存器组值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="maxvalue"></param>
        /// <param name="minvalue"></param>
        /// <returns></returns>
        private byte GetRegisterArrayValue(int index, byte maxvalue, byte minvalue, Func<byte, byte> convFunc = null)
        {
            // Reads only the red word; the optional converter remaps the raw field, as SubFields
            // does.
            byte value = (byte)RedProperty.RegisterArray[index].GetBitsValue(maxvalue, minvalue);
            return convFunc != null ? convFunc(value) : value;
        }
        /// <summary>
        /// 设置寄存器组值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="maxvalue"></param>
        /// <param name="minvalue"></param>
        /// <param name="value"></param>
        private void SetRegisterArrayValue(int index, byte maxvalue, byte minvalue, ushort value)
        {
            // A top bit above 15 turns the write into a silent no-op and leaves all three words
            // unchanged.
            if (index > REG_LENGTH || maxvalue > 15 || minvalue < 0)
            {
                return;
            }
            //红绿蓝参数联动
            RedProperty.RegisterArray[index] = RedProperty.RegisterArray[index].SetBitsValue(maxvalue, minvalue, value);
            GreenProperty.RegisterArray[index] = GreenProperty.RegisterArray[index].SetBitsValue(maxvalue, minvalue, value);
            BlueProperty.RegisterArray[index] = BlueProperty.RegisterArray[index].SetBitsValue(maxvalue, minvalue, value);
        }
        /// <summary>
        /// 获取布尔型属性值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool GetBoolRegisterArrayValue(int index, byte value)
        {
            // Reads the single bit from the red word only.
            return (RedProperty.RegisterArray[index].GetBitsValue(value, value) > 0 ? true : false);
        }
        /// <summary>
        /// 设置布尔型属性值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="maxvalue"></param>
        /// <param name="value"></param>
        private void SetBoolRegisterArrayValue(int index, byte maxvalue, bool value)
        {
            // Writes the one bit to red, green and blue alike; a bit position above 15 is ignored.
            if (index > REG_LENGTH || maxvalue > 15)
            {
                return;
            }
            //红绿蓝参数联动
            RedProperty.RegisterArray[index] = RedProperty.RegisterArray[index].SetBitsValue(maxvalue, maxvalue, (ushort)(value ? 1 : 0));
            GreenProperty.RegisterArray[index] = GreenProperty.RegisterArray[index].SetBitsValue(maxvalue, maxvalue, (ushort)(value ? 1 : 0));
            BlueProperty.RegisterArray[index] = BlueProperty.RegisterArray[index].SetBitsValue(maxvalue, maxvalue, (ushort)(value ? 1 : 0));

        }
        #endregion Private

        #region ICurrentGainChip
        /// <summary>
        /// 电流红色增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // RedGain, GreenGain and BlueGain are the low bytes of register indexes 1, 2 and 3.
            // Because the setter writes every channel set, setting RedGain changes index 1 in the
            // red, green and blue words alike.
            get { return GetRegisterArrayValue(1, 7, 0); }
            set { SetRegisterArrayValue(1, 7, 0, (ushort)value); }
        }
        /// <summary>
        /// 电流绿色增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return GetRegisterArrayValue(2, 7, 0); }
            set { SetRegisterArrayValue(2, 7, 0, (ushort)value); }
        }
        /// <summary>
        /// 电流蓝色增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return GetRegisterArrayValue(3, 7, 0); }
            set { SetRegisterArrayValue(3, 7, 0, (ushort)value); }
        }

        /// <summary>
        /// 亮灭增益值
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get { return GetRegisterArrayValue(1, 7, 0); }
            set { SetRegisterArrayValue(1, 7, 0, (ushort)value); }
        }
        /// <summary>
        /// 发送增益前是否需要先读取寄存器
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // The send command carries the whole 56-byte block, non-gain bits included, not just
            // the gain bytes.
            get { return true; }
        }

        private int _gainMappingScale = 0;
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

        private CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the table used by the other gain methods, the built-in 256-step table
                // unless one was assigned through the setter.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();
            // Step i maps to register value i and gain (6.25 + 0.78 i) / 100: step 0 gives 0.0625,
            // step 56 about 0.4993 and step 255 about 2.0515.
            gainStepInfo.TotalStep = 256;
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping value = new RegistorGainMapping();
                value.CurrentGain = (6.25f + i * 0.78f) / 100f;
                value.RegistorValue = i;
                gainStepInfo.GainStepMapping.Add(i, value);
            }
            return gainStepInfo;
        }
        /// <summary>
        /// 获取电流
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // Equals 14400 × gain / resistance, so gain 0.5 at 1000 gives 7.2; a resistance of 0
            // yields an infinite or NaN float rather than an exception.
            current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return current;
        }
        /// <summary>
        /// 由电流获取增益
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;
            // Inverse of GetCurrentFromGain up to the divisor 14400.001, so 7.2 at 1000 gives
            // about 0.5.
            gain = current * resitanceValue / 14400.001f;
            return gain;
        }
        /// <summary>
        /// 获取默认电流增益值
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // With the built-in table, step 56 yields register value 56 and a gain of about
            // 0.4993.
            defalutStep = 56;
            RegistorGainMapping value = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = value.RegistorValue;
            currentGain = value.CurrentGain;
        }
        /// <summary>
        /// 获取当前的增益步长
        /// </summary>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            // Values above the last step are clamped, so 300 becomes 255 with the built-in table.
            // The search then replaces step and gain with any entry whose register value equals
            // the input; in the built-in table that is the same entry.
            if (step > (_currentGainStepInfo.TotalStep - 1))
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            foreach (KeyValuePair<int, RegistorGainMapping> item in _currentGainStepInfo.GainStepMapping)
            {
                if (item.Value.RegistorValue == registorValue)
                {
                    step = item.Key;
                    currentGain = item.Value.CurrentGain;
                    break;
                }
            }
        }
        /// <summary>
        /// 获取电流范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay 0; otherwise they are the first and last steps,
            // 0.0625 and about 2.0515 for the built-in table.
            if (_currentGainStepInfo != null)
            {
                int stepCount = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[stepCount - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取增益发送命令集
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registCmds = new List<RegisterCmdInfo>();
            // One command sends all 56 register bytes as an RGBV group to 0x1B00:0.
            RegisterCmdInfo gainRegisterCmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.RGBV,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 },
            };
            registCmds.Add(gainRegisterCmd);
            return registCmds;
        }

        /// <summary>
        /// 获取增益读取命令集
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readCmds = new List<ScanParamRegisterReadCmd>();
            // The read is sized by SpecialDataLen, covering the same 56 bytes the send command
            // writes.
            ScanParamRegisterReadCmd gainRegisterCmd = new ScanParamRegisterReadCmd()
            {
                ReadParamDataLength = SpecialDataLen,  //指定需要读取的扩展属性长度
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 },
            };
            readCmds.Add(gainRegisterCmd);

            return null;
        }
        #endregion ICurrentGainChip
    }
}
