/*
 * Keeps four sets of SM16369 chip registers, for red, green, blue and VRed, each with seven 16-bit
 * registers. Its properties read and write bit fields in those registers. It packs the registers
 * into byte blocks for the special-group and current-gain commands and loads them back from such
 * blocks. A 64-step table maps register values 0 to 63 to gain fractions, and the current formulas
 * turn a gain into a current and back. It also stores the advanced-mode flag and the current gain
 * grade, which ToArray and FromArray move through fixed bytes 147 and 148 of the parameter table.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF as a ChipBaseExtendPropey so the chip can be found by its base type; it
    /// also implements the special-group and current-gain interfaces.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipSM16369RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Number of registers per channel; every byte layout below is sized from it, so
        /// SpecialDataLen is 7 * 8 = 56.
        /// </summary>
        public static int REG_LENGTH = 7;

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }

        public byte ScanCount
        {
            // The (12, 7) field stores the count minus one, so a field value of 31 reads as a
            // ScanCount of 32; only the red set is read.
            get { return (byte)((RedExtendProperty.RegisterArray[0].GetBitsValue(12, 7)) + 1); }
            set
            {
                // The setter writes red, green and blue but not VRed.
                RedExtendProperty.RegisterArray[0] = RedExtendProperty.RegisterArray[0].SetBitsValue(12, 7, (ushort)(value - 1));
                GreenExtendProperty.RegisterArray[0] = GreenExtendProperty.RegisterArray[0].SetBitsValue(12, 7, (ushort)(value - 1));
                BlueExtendProperty.RegisterArray[0] = BlueExtendProperty.RegisterArray[0].SetBitsValue(12, 7, (ushort)(value - 1));
            }
        }


        public byte MutiRate
        {
            // Only red is read; see RegValueToMutiRate for how the two-bit code becomes a rate.
            get { return RegValueToMutiRate((byte)RedExtendProperty.RegisterArray[0].GetBitsValue(14, 13)); }
            set
            {
                RedExtendProperty.RegisterArray[0] = RedExtendProperty.RegisterArray[0].SetBitsValue(14, 13, MutiRateToRegValue(value));
                GreenExtendProperty.RegisterArray[0] = GreenExtendProperty.RegisterArray[0].SetBitsValue(14, 13, MutiRateToRegValue(value));
                BlueExtendProperty.RegisterArray[0] = BlueExtendProperty.RegisterArray[0].SetBitsValue(14, 13, MutiRateToRegValue(value));
            }
        }

        public bool FailureEliminationEn
        {
            // Single-bit field (11, 11) of register 1, read from red only and written to red,
            // green and blue.
            get { return RedExtendProperty.RegisterArray[1].GetBitsValue(11, 11) > 0 ? true : false; }
            set
            {
                RedExtendProperty.RegisterArray[1] = RedExtendProperty.RegisterArray[1].SetBitsValue(11, 11, (ushort)(value ? 1 : 0));
                GreenExtendProperty.RegisterArray[1] = GreenExtendProperty.RegisterArray[1].SetBitsValue(11, 11, (ushort)(value ? 1 : 0));
                BlueExtendProperty.RegisterArray[1] = BlueExtendProperty.RegisterArray[1].SetBitsValue(11, 11, (ushort)(value ? 1 : 0));
            }
        }

        public byte CurrentGainGrade
        {
            get { return _currentGainGrade; }
            set { _currentGainGrade = value; }
        }

        /// <summary>
        /// Rounds up to the next supported rate: 0 to 2 give code 1, 3 to 4 give 2, and 5 to 8 give
        /// 3. Anything above 8 gives code 0, which RegValueToMutiRate reads back as 16. So setting
        /// 6 stores 3 and reads back as 8.
        /// </summary>
        private byte MutiRateToRegValue(byte mutiRate)
        {
            if (mutiRate <= 2)
            {
                return 1;
            }
            else if (mutiRate <= 4)
            {
                return 2;
            }
            else if (mutiRate <= 8)
            {
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// Inverse of MutiRateToRegValue, with code 0 and any other value read as 16.
        /// </summary>
        private byte RegValueToMutiRate(byte regValue)
        {
            if (regValue == 3)
            {
                return 8;
            }
            else if (regValue == 2)
            {
                return 4;
            }
            else if (regValue == 1)
            {
                return 2;
            }

            return 16;
        }

        /// <summary>
        /// Each set holds at least REG_LENGTH registers; the byte packers index positions 0 to 6.
        /// </summary>
        public ChipSM16369ExtendProperty RedExtendProperty = new ChipSM16369ExtendProperty();
        public ChipSM16369ExtendProperty GreenExtendProperty = new ChipSM16369ExtendProperty();
        public ChipSM16369ExtendProperty BlueExtendProperty = new ChipSM16369ExtendProperty();
        public ChipSM16369ExtendProperty VRedExtendProperty = new ChipSM16369ExtendProperty();
        private bool _isAdvancedMode = true;
        /// <summary>
        /// Default grade 2; ToArray writes it unchanged to byte 148.
        /// </summary>
        private byte _currentGainGrade = 2;
        /// <summary>
        /// Only stored and returned through GainMappingScale; nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
        private CurrentGainStepInfo _currentGainStepInfo = null;

        public ChipSM16369RGBVExtendProperty()
        {
            ChipType = ChipType.ChipSM16369RGBV;
            // Builds the default 64-step table so that the gain methods have mappings from
            // construction on.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region 扩展属性的克隆

        /// <summary>
        /// Copies the mode, the grade and all four register sets. GainMappingScale and
        /// CurrentGainStepInfo are not copied, so the target keeps its own. The &amp;&amp; chain
        /// stops at the first set copy that fails, so the sets before it may already be overwritten
        /// when false is returned.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16369RGBVExtendProperty))
            {
                return false;
            }

            ChipSM16369RGBVExtendProperty extendProperty = (ChipSM16369RGBVExtendProperty)obj;
            extendProperty.IsAdvancedMode = IsAdvancedMode;
            extendProperty.CurrentGainGrade = CurrentGainGrade;

            if (RedExtendProperty.CopyTo(extendProperty.RedExtendProperty) &&
                GreenExtendProperty.CopyTo(extendProperty.GreenExtendProperty) &&
                BlueExtendProperty.CopyTo(extendProperty.BlueExtendProperty) &&
                VRedExtendProperty.CopyTo(extendProperty.VRedExtendProperty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {
            ChipSM16369RGBVExtendProperty extendProperty = new ChipSM16369RGBVExtendProperty();
            // A failed copy yields null instead of a partially filled object.
            if (CopyTo(extendProperty))
            {
                return extendProperty;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 特殊组配置处理

        public int SpecialDataLen
        {
            get
            {
                return REG_LENGTH * 8;
            }
        }

        public uint SpecialRegisterAddr
        {
            get
            {
                // 6912 << 16 is 0x1B000000: 6912 in the high 16 bits and 0 in the low 16, the same
                // address pair used by GetCurrentGainSendCmds.
                return 6912 << 16;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // The layout is eight bytes per register index, one low and high byte pair for each of
            // red, green, blue and VRed. For example, index 2 fills bytes 16 to 23.
            byte[] data = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 8] = (byte)RedExtendProperty.RegisterArray[i];
                data[i * 8 + 1] = (byte)(RedExtendProperty.RegisterArray[i] >> 8);

                data[i * 8 + 2] = (byte)GreenExtendProperty.RegisterArray[i];
                data[i * 8 + 3] = (byte)(GreenExtendProperty.RegisterArray[i] >> 8);

                data[i * 8 + 4] = (byte)BlueExtendProperty.RegisterArray[i];
                data[i * 8 + 5] = (byte)(BlueExtendProperty.RegisterArray[i] >> 8);

                data[i * 8 + 6] = (byte)VRedExtendProperty.RegisterArray[i];
                data[i * 8 + 7] = (byte)(VRedExtendProperty.RegisterArray[i] >> 8);
            }
            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A short or null buffer is rejected before any register is changed; bytes past 56 are
            // ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Each register is rebuilt little-endian: the low byte plus the high byte shifted
                // left by 8.
                RedExtendProperty.RegisterArray[i] = (ushort)(data[i * 8] + (data[i * 8 + 1] << 8));
                GreenExtendProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] + (data[i * 8 + 3] << 8));
                BlueExtendProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] + (data[i * 8 + 5] << 8));
                // The VRed slot bytes are loaded into the VRed registers.
                // Unlike FromOneGroupBytes, VRed is not copied from red here.
                VRedExtendProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] + (data[i * 8 + 7] << 8));
            }

            return true;
        }

        /// <summary>
        /// 红色通道电流增益通过d4寄存器备份
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // The gain code is the (5, 0) field of register 0. The 64 entries of the gain
                // table cover codes 0 to 63.
                return RedExtendProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                RedExtendProperty.RegisterArray[0] = RedExtendProperty.RegisterArray[0].SetBitsValue(5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 绿色通道电流增益通过d4寄存器备份
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenExtendProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                GreenExtendProperty.RegisterArray[0] = GreenExtendProperty.RegisterArray[0].SetBitsValue(5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 蓝色通道电流增益通过d4寄存器备份
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueExtendProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                BlueExtendProperty.RegisterArray[0] = BlueExtendProperty.RegisterArray[0].SetBitsValue(5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 垂白色通道电流增益通过d4寄存器备份
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedExtendProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                // Writes VRed register 0 only; it does not change red, even though
                // FromOneGroupBytes copies red into VRed.
                VRedExtendProperty.RegisterArray[0] = VRedExtendProperty.RegisterArray[0].SetBitsValue(5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 该芯片写C0进行电流增益前需要先读一遍7个寄存器
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get 
            {
                // Always true, so callers must read the seven registers before sending a gain. The
                // gain bits share register 0 with ScanCount and MutiRate.
                return true;
            }
        }

        /// <summary>
        /// 寄存器电流映射比例
        /// </summary> 
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// 电流增益和寄存器的映射关系
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// Gain grows linearly from 12.5% at code 0 to 193.75% at code 63, stored as a fraction.
        /// For example, code 0 gives 0.125, code 63 gives 1.9375, and code 27 gives (12.5 + 27 / 63
        /// * 181.25) / 100 ≈ 0.902. The register value equals the step index.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();
            gainStepInfo.TotalStep = 64;
            
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = (byte)i;
                mapping.CurrentGain = (12.5f + i / 63.0f * 181.25f) / 100;
                gainStepInfo.GainStepMapping.Add(i, mapping);
            }

            return gainStepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            //according to chip handbook,the format is base on next:
            //IOUT = 0.6* GIDAC  * 24 * 1000/ RIREF mA
            //GIDAC is the code-word value between 12.5% and 193.75% ; RIREF is the resistance value
            float outCurrent = 0;
 
            // Example: a gain of 1.0 with a resistance of 1440 gives 0.6 * 1.0 * 24000 / 1440 =
            // 10. A resistance of 0 gives a float infinity, not an exception.
            outCurrent = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return outCurrent;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {   
            float currentGain = 0;
            //according to chip handbook,the formula is based on next:
            //IOUT = 0.6* GIDAC  * 24 * 1000/ RIREF mA
            //GIDAC is the code-word value between 12.5% and 193.75% ; RIREF is the resistance value
            currentGain = (current * resitanceValue) / (0.6f * 24 * 1000);
            
            return currentGain;
        }

        /// <summary>
        /// 获取该芯片的默认增益对应的寄存器值
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">电流增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue,out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // Step 27 is fixed; with the default table it maps to register value 27 and a gain of
            // about 0.902. If CurrentGainStepInfo has been replaced by a table without key 27, the
            // lookup fails.
            defalutStep = 27; 
 
            RegistorGainMapping gainMapList = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapList.RegistorValue;
            currentGain = gainMapList.CurrentGain;
        }

        /// <summary>
        /// 获取分档后的寄存器值和增益
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {  
            // With the default 64 steps each step spans one register value, so the step equals the
            // register value. A TotalStep above 64 makes this integer division 0, and the next
            // line then divides by zero.
            int registorValueStep = 64 / _currentGainStepInfo.TotalStep;
            
            step = registorValue / registorValueStep;
            // Values above the last step are clamped: a register value of 70 gives step 63 and a
            // gain of 1.9375. Negative values are not clamped.
            if (step > (_currentGainStepInfo.TotalStep - 1))
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain; 

        }

        /// <summary>
        /// 获取增益范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain,out float minGain)
        {
             maxGain = 0;
             minGain = 0;

             // If the table has been set to null, both outputs stay 0. Otherwise the range comes
             // from the first and last entries, 0.125 to 1.9375 for the default table.
             if (_currentGainStepInfo != null)
             {
                 int count = _currentGainStepInfo.TotalStep;
                 minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                 maxGain = _currentGainStepInfo.GainStepMapping[count-1].CurrentGain;
             }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command writes the whole 56-byte four-channel block at high address 6912,
            // low 0, as a parameter-table group, so every register is resent along with the gain
            // bits.
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress() 
                    {
                        HightAddress = 6912,
                        LowAddress = 0
                    },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.ParamaterTable
                }
            };

            return cmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // No read commands are defined; callers get null, not an empty list.
            return null;
        }

        public byte[] GetOneGroupBytes(int regGroupIndex)
        {
            // Six bytes, red, green and blue little-endian, with no VRed. An index of 7 or more
            // returns all zeros instead of failing.
            byte[] data = new byte[6];

            if (regGroupIndex < REG_LENGTH)
            {
                data[0] = (byte)RedExtendProperty.RegisterArray[regGroupIndex];
                data[1] = (byte)(RedExtendProperty.RegisterArray[regGroupIndex] >> 8);

                data[2] = (byte)GreenExtendProperty.RegisterArray[regGroupIndex];
                data[3] = (byte)(GreenExtendProperty.RegisterArray[regGroupIndex] >> 8);

                data[4] = (byte)BlueExtendProperty.RegisterArray[regGroupIndex];
                data[5] = (byte)(BlueExtendProperty.RegisterArray[regGroupIndex] >> 8);
            }
            return data;
        }

        public bool FromOneGroupBytes(byte[] data, byte regGroupIndex)
        {
            // Needs at least six bytes and an index below 7; on failure no register is changed.
            if (data == null || data.Length < 6 || regGroupIndex >= REG_LENGTH)
            {
                return false;
            }

            RedExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[0] + (data[1] << 8));
            GreenExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[2] + (data[3] << 8));
            BlueExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[4] + (data[5] << 8));
            // VRed at this index takes red's value, because the six-byte group has no VRed slot.
            VRedExtendProperty.RegisterArray[regGroupIndex] = RedExtendProperty.RegisterArray[regGroupIndex];

            return true;
        }

        #endregion

        /// <summary>
        /// Maps grades 1, 2 and 3 to 0x30, 0x20 and 0x10; any other grade, including 0, gives 0.
        /// </summary>
        public byte GetGainFromCurrentGainGrade(byte grade)
        {
            if (grade == 1)
            {
                return 0x30;
            }
            else if (grade == 2)
            {
                return 0x20;
            }
            else if (grade == 3)
            {
                return 0x10;
            }
            return 0;
        }

        #region 芯片相关方法

        /// <summary>
        /// Loads fixed power-on values into the seven red, green and blue registers. Green and blue
        /// differ only in register 5. VRed is not touched and keeps its current values.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedExtendProperty.RegisterArray[0] = 0x9FB9; 
            RedExtendProperty.RegisterArray[1] = 0x0003; 
            RedExtendProperty.RegisterArray[2] = 0x5E83; 
            RedExtendProperty.RegisterArray[3] = 0x1400; 
            RedExtendProperty.RegisterArray[4] = 0xA270;
            RedExtendProperty.RegisterArray[5] = 0x003D;
            RedExtendProperty.RegisterArray[6] = 0x0000;

            GreenExtendProperty.RegisterArray[0] = 0x9FB9; 
            GreenExtendProperty.RegisterArray[1] = 0x1003; 
            GreenExtendProperty.RegisterArray[2] = 0x5173;
            GreenExtendProperty.RegisterArray[3] = 0x5400;
            GreenExtendProperty.RegisterArray[4] = 0xA240;
            GreenExtendProperty.RegisterArray[5] = 0x003E;
            GreenExtendProperty.RegisterArray[6] = 0x0000;

            BlueExtendProperty.RegisterArray[0] = 0x9FB9;
            BlueExtendProperty.RegisterArray[1] = 0x1003;
            BlueExtendProperty.RegisterArray[2] = 0x5173;
            BlueExtendProperty.RegisterArray[3] = 0x5400;
            BlueExtendProperty.RegisterArray[4] = 0xA240;
            BlueExtendProperty.RegisterArray[5] = 0x003F;
            BlueExtendProperty.RegisterArray[6] = 0x0000;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The buffer needs at least 149 bytes, since byte 148 is written. Only bytes 35, 147
            // and 148 are set and the rest are left as they are; scanProperty is not used.
            if (data != null && data.Length > 148)
            {
                //将辅助位间隔时间单位由GCLK转为ns
                data[35] = 0x03;

                // Stores advanced mode as 1 or 0, matching FromArray, which tests bit 0 of this
                // byte.
                data[147] = (byte)(_isAdvancedMode ? 1 : 0);
                data[148] = _currentGainGrade;

                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Requires the exact parameter-table length; on a mismatch neither field changes.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // Only bit 0 counts, so a byte value of 0x03 still reads as advanced mode.
            if ((data[147] & 0x01) == 0x01)
            {
                _isAdvancedMode = true;
            }
            else
            {
                _isAdvancedMode = false;
            }

            // The grade is taken raw with no range check, so values outside 1 to 3 pass through
            // and GetGainFromCurrentGainGrade maps them to 0.
            _currentGainGrade = data[148];

            return true;
        }

        #endregion
    }
}
