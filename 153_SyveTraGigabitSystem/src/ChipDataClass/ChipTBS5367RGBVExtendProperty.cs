/*
 * Holds one LED driver chip's settings as 40 ulong register words, and each property reads or
 * writes a bit range in them through GetBitsValue and SetBitsValue; the R, G and B variants use
 * registers 7/8, 9/10 and 11/12. GetSpecialGroupBytes turns the words into a 320-byte block of
 * eight little-endian bytes per register, and FromSpecialGroupBytes loads it back.
 * GetCurrentGainSendCmds and the Get0x18/Get0x19 helpers send or slice that block. A 256-step gain
 * table built in the constructor serves the current-gain lookups. ToArray and FromArray carry only
 * IsAdvancedMode, TestGrade and a pixel byte count through a separate parameter table, and the
 * Get0x18/Get0x19 helpers change registers 24 and 25 before reading them.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported to MEF under the base type ChipBaseExtendPropey, so a composition container
    /// importing that type can obtain this chip's instance.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipTBS5367RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        #region 属性

        /// <summary>
        /// Index i is serialized at bytes i*8 to i*8+7 of the special group block. Properties use
        /// bits up to 47, and the byte conversion copies all 64 bits, so those upper fields survive
        /// a round trip. REG_LENGTH is static readonly and is set before any instance initializer
        /// runs, so this array starts with 40 zeroed entries.
        /// </summary>
        public ulong[] FourtyBitProperty { get; set; } = new ulong[REG_LENGTH]; //用40位有效数据挨个来存储寄存器参数
        public static readonly int REG_LENGTH = 40;

        /// <summary>
        /// Backing value for GainMappingScale; it starts at 0 and is only stored and returned, not
        /// used by the gain lookups here.
        /// </summary>
        private int _gainMappingScale { get; set; } = 0; //缩小scale倍

        /// <summary>
        /// Step table for the current-gain lookups, built in the constructor and replaceable
        /// through CurrentGainStepInfo. GetDefaultGain and GetStepCurrentGain read it without a
        /// null check, while GetGainRange returns zeros when it is null.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// Not part of the register words. It travels through ToArray and FromArray as bit 0 of
        /// parameter byte 147, and CopyTo copies it explicitly.
        /// </summary>
        public bool IsAdvancedMode { get;  set; } = true;

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// Every register word stays zero here; SetChipRegisterDefaultValue or
        /// FromSpecialGroupBytes must run before the bit properties return meaningful values.
        /// </summary>
        public ChipTBS5367RGBVExtendProperty()
        {
            ChipType = ChipType.Chip_TBS5367;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }


        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion { get { return 0; } }

        #endregion 构造函数

        #region ISpecailGroupRegistor

        /// <summary>
        /// 特殊组参数的总字节长度
        /// </summary>
        public int SpecialDataLen { get { return REG_LENGTH * 8; } }

        /// <summary>
        /// Base address of the block; GetCurrentGainSendCmds splits the same value into high word
        /// 0x1B00 and low word 0x0000.
        /// </summary>
        public uint SpecialRegisterAddr { get { return 0x1B000000; } }


        /// <summary>
        /// The per-colour properties below use the same bit ranges in each channel's registers: R
        /// in 7 and 8, G in 9 and 10, B in 11 and 12. A change to one range must be repeated for
        /// all three channels.
        /// </summary>
        public byte BlankingOneLevelR { get { return (byte)FourtyBitProperty[7].GetBitsValue(28, 24); } set { FourtyBitProperty[7] = FourtyBitProperty[7].SetBitsValue(28, 24, value); } }

        public byte BlankingOneLevelG { get { return (byte)FourtyBitProperty[9].GetBitsValue(28, 24); } set { FourtyBitProperty[9] = FourtyBitProperty[9].SetBitsValue(28, 24, value); } }

        public byte BlankingOneLevelB { get { return (byte)FourtyBitProperty[11].GetBitsValue(28, 24); } set { FourtyBitProperty[11] = FourtyBitProperty[11].SetBitsValue(28, 24, value); } }

        /// <summary>
        /// Bits 31..24 of register 4, the same bits RegFourThirtyOneToTwentyFour exposes, so
        /// writing either changes the other.
        /// </summary>
        public byte BlankingTwoTime { get { return (byte)FourtyBitProperty[4].GetBitsValue(31, 24); } set { FourtyBitProperty[4] = FourtyBitProperty[4].SetBitsValue(31, 24, value); } }




        public byte HiddenOptimizationOneR { get { return (byte)FourtyBitProperty[7].GetBitsValue(34, 32); } set { FourtyBitProperty[7] = FourtyBitProperty[7].SetBitsValue(34, 32, value); } }

        public byte HiddenOptimizationOneG { get { return (byte)FourtyBitProperty[9].GetBitsValue(34, 32); } set { FourtyBitProperty[9] = FourtyBitProperty[9].SetBitsValue(34, 32, value); } }

        public byte HiddenOptimizationOneB { get { return (byte)FourtyBitProperty[11].GetBitsValue(34, 32); } set { FourtyBitProperty[11] = FourtyBitProperty[11].SetBitsValue(34, 32, value); } }



        /// <summary>
        /// The two-bit field 36..35 reads true when it holds 2 or 3 and false for 0 or 1. Writing
        /// true stores 2 and false stores 1, so a zero field reads false but is never written back
        /// as zero.
        /// </summary>
        public bool HiddenOptimizationTwoR
        {
            get { return FourtyBitProperty[7].GetBitsValue(36, 35) > 1 ? true : false; }
            set { FourtyBitProperty[7] = FourtyBitProperty[7].SetBitsValue(36, 35, (ushort)(value == true ? 2 : 1)); }
        }

        public bool HiddenOptimizationTwoG
        {
            get { return FourtyBitProperty[9].GetBitsValue(36, 35) > 1 ? true : false; }
            set { FourtyBitProperty[9] = FourtyBitProperty[9].SetBitsValue(36, 35, (ushort)(value == true ? 2 : 1)); }
        }

        public bool HiddenOptimizationTwoB
        {
            get { return FourtyBitProperty[11].GetBitsValue(36, 35) > 1 ? true : false; }
            set { FourtyBitProperty[11] = FourtyBitProperty[11].SetBitsValue(36, 35, (ushort)(value == true ? 2 : 1)); }
        }




        public byte LowGrayCompensationOneR { get { return (byte)FourtyBitProperty[8].GetBitsValue(19, 18); } set { FourtyBitProperty[8] = FourtyBitProperty[8].SetBitsValue(19, 18, value); } }

        public byte LowGrayCompensationOneG { get { return (byte)FourtyBitProperty[10].GetBitsValue(19, 18); } set { FourtyBitProperty[10] = FourtyBitProperty[10].SetBitsValue(19, 18, value); } }

        public byte LowGrayCompensationOneB { get { return (byte)FourtyBitProperty[12].GetBitsValue(19, 18); } set { FourtyBitProperty[12] = FourtyBitProperty[12].SetBitsValue(19, 18, value); } }



        /// <summary>
        /// Four bits 39..36, so values 0 to 15 fit.
        /// </summary>
        public byte LowGrayCompensationTwoR { get { return (byte)FourtyBitProperty[8].GetBitsValue(39, 36); } set { FourtyBitProperty[8] = FourtyBitProperty[8].SetBitsValue(39, 36, value); } }

        public byte LowGrayCompensationTwoG { get { return (byte)FourtyBitProperty[10].GetBitsValue(39, 36); } set { FourtyBitProperty[10] = FourtyBitProperty[10].SetBitsValue(39, 36, value); } }

        public byte LowGrayCompensationTwoB { get { return (byte)FourtyBitProperty[12].GetBitsValue(39, 36); } set { FourtyBitProperty[12] = FourtyBitProperty[12].SetBitsValue(39, 36, value); } }




        public byte LowgrayDeviationCompensation3R { get { return (byte)FourtyBitProperty[8].GetBitsValue(3, 0); } set { FourtyBitProperty[8] = FourtyBitProperty[8].SetBitsValue(3, 0, value); } }

        public byte LowgrayDeviationCompensation3G { get { return (byte)FourtyBitProperty[10].GetBitsValue(3, 0); } set { FourtyBitProperty[10] = FourtyBitProperty[10].SetBitsValue(3, 0, value); } }

        public byte LowgrayDeviationCompensation3B { get { return (byte)FourtyBitProperty[12].GetBitsValue(3, 0); } set { FourtyBitProperty[12] = FourtyBitProperty[12].SetBitsValue(3, 0, value); } }



        /// <summary>
        /// Same bits as RegFourFourtyOneToThirtyFour, bits 41..34 of register 4.
        /// </summary>
        public byte LowgrayBrightCompensationTime { get { return (byte)FourtyBitProperty[4].GetBitsValue(41, 34); } set { FourtyBitProperty[4] = FourtyBitProperty[4].SetBitsValue(41, 34, value); } }


        public byte LowgrayBrightCompensation1R { get { return (byte)FourtyBitProperty[7].GetBitsValue(13, 8); } set { FourtyBitProperty[7] = FourtyBitProperty[7].SetBitsValue(13, 8, value); } }

        public byte LowgrayBrightCompensation1G { get { return (byte)FourtyBitProperty[9].GetBitsValue(13, 8); } set { FourtyBitProperty[9] = FourtyBitProperty[9].SetBitsValue(13, 8, value); } }

        public byte LowgrayBrightCompensation1B { get { return (byte)FourtyBitProperty[11].GetBitsValue(13, 8); } set { FourtyBitProperty[11] = FourtyBitProperty[11].SetBitsValue(13, 8, value); } }



        /// <summary>
        /// Bits 46..44 hold the value, and bit 47 is set with it whenever the value is 1 or more
        /// and cleared for 0. The getter returns only 46..44, so writing 3 stores 3 there and 1 in
        /// bit 47.
        /// </summary>
        public byte GradualTransitionOptimization1 { get { return (byte)FourtyBitProperty[0].GetBitsValue(46, 44); } set { FourtyBitProperty[0] = FourtyBitProperty[0].SetBitsValue(46, 44, value).SetBitsValue(47, 47, (ushort)(value < 1 ? 0 : 1)); } }


        public byte GradualTransitionOptimization2R { get { return (byte)FourtyBitProperty[8].GetBitsValue(17, 14); } set { FourtyBitProperty[8] = FourtyBitProperty[8].SetBitsValue(17, 14, value); } }

        public byte GradualTransitionOptimization2G { get { return (byte)FourtyBitProperty[10].GetBitsValue(17, 14); } set { FourtyBitProperty[10] = FourtyBitProperty[10].SetBitsValue(17, 14, value); } }

        public byte GradualTransitionOptimization2B { get { return (byte)FourtyBitProperty[12].GetBitsValue(17, 14); } set { FourtyBitProperty[12] = FourtyBitProperty[12].SetBitsValue(17, 14, value); } }



        /// <summary>
        /// A four-bit value split in two: its bit 3 goes to register bit 40 and its bits 2..0 to
        /// bits 26..24. For 11 (binary 1011) the setter stores 1 at bit 40 and 3 at 26..24, and the
        /// getter rebuilds 3 + (1 &lt;&lt; 3) = 11.
        /// </summary>
        public byte GradualTransitionOptimization3R {
            get { return (byte) (FourtyBitProperty[8].GetBitsValue(26, 24)+ (FourtyBitProperty[8].GetBitsValue(40, 40) << 3)); }
            set { FourtyBitProperty[8] = (FourtyBitProperty[8].SetBitsValue(40, 40,(UInt16)((value & 0x8)>>3)).SetBitsValue(26, 24, (UInt16)(value & 0x7))); }
            }

        public byte GradualTransitionOptimization3G {
            get { return (byte)(FourtyBitProperty[10].GetBitsValue(26, 24) + (FourtyBitProperty[10].GetBitsValue(40, 40) << 3)); }
            set { FourtyBitProperty[10] = (FourtyBitProperty[10].SetBitsValue(40, 40, (UInt16)((value & 0x8) >> 3)).SetBitsValue(26, 24, (UInt16)(value & 0x7))); }
        }

        public byte GradualTransitionOptimization3B {
            get { return (byte)(FourtyBitProperty[12].GetBitsValue(26, 24) + (FourtyBitProperty[12].GetBitsValue(40, 40) << 3)); }
            set { FourtyBitProperty[12] = (FourtyBitProperty[12].SetBitsValue(40, 40, (UInt16)((value & 0x8) >> 3)).SetBitsValue(26, 24, (UInt16)(value & 0x7))); }
        }


        /// <summary>
        /// Eight bits 35..28 straddle serialized bytes 3 and 4 of the register, so both bytes
        /// change when this is written.
        /// </summary>
        public byte CouplingOptimizationOneR { get { return (byte)FourtyBitProperty[8].GetBitsValue(35, 28); } set { FourtyBitProperty[8] = FourtyBitProperty[8].SetBitsValue(35, 28, value); } }

        public byte CouplingOptimizationOneG { get { return (byte)FourtyBitProperty[10].GetBitsValue(35, 28); } set { FourtyBitProperty[10] = FourtyBitProperty[10].SetBitsValue(35, 28, value); } }

        public byte CouplingOptimizationOneB { get { return (byte)FourtyBitProperty[12].GetBitsValue(35, 28); } set { FourtyBitProperty[12] = FourtyBitProperty[12].SetBitsValue(35, 28, value); } }


        /// <summary>
        /// Five-bit value in 44..40, with bit 45 set whenever the value is non-zero and cleared for
        /// zero; the getter returns only the five-bit part.
        /// </summary>
        public byte CouplingOptimizationTwoR { get { return (byte)FourtyBitProperty[7].GetBitsValue(44, 40); } set { FourtyBitProperty[7] = FourtyBitProperty[7].SetBitsValue(44, 40, value).SetBitsValue(45, 45, (ushort)(value > 0 ? 1 : 0)); } }

        public byte CouplingOptimizationTwoG { get { return (byte)FourtyBitProperty[9].GetBitsValue(44, 40); } set { FourtyBitProperty[9] = FourtyBitProperty[9].SetBitsValue(44, 40, value).SetBitsValue(45, 45, (ushort)(value > 0 ? 1 : 0)); } }

        public byte CouplingOptimizationTwoB { get { return (byte)FourtyBitProperty[11].GetBitsValue(44, 40); } set { FourtyBitProperty[11] = FourtyBitProperty[11].SetBitsValue(44, 40, value).SetBitsValue(45, 45, (ushort)(value > 0 ? 1 : 0)); } }


        /// <summary>
        /// One-based view of a single bit: stored 0 reads as 1 and stored 1 as 2, and the setter
        /// subtracts 1, so 1 and 2 are the values that map onto the bit.
        /// </summary>
        public byte CouplingOptimizationModeR { get { return (byte)(FourtyBitProperty[7].GetBitsValue(14, 14)+1); } set { FourtyBitProperty[7] = FourtyBitProperty[7].SetBitsValue(14, 14, (UInt16)(value-1)); } }

        public byte CouplingOptimizationModeG { get { return (byte)(FourtyBitProperty[9].GetBitsValue(14, 14)+1); } set { FourtyBitProperty[9] = FourtyBitProperty[9].SetBitsValue(14, 14, (UInt16)(value-1)); } }

        public byte CouplingOptimizationModeB { get { return (byte)(FourtyBitProperty[11].GetBitsValue(14, 14)+1); } set { FourtyBitProperty[11] = FourtyBitProperty[11].SetBitsValue(14, 14, (UInt16)(value-1)); } }




        /// <summary>
        /// Stored minus one in three bits, so readings run from 1 (stored 0) to 8 (stored 7);
        /// writing 5 stores 4.
        /// </summary>
        public byte KneeVoltageR { get { return (byte)(FourtyBitProperty[8].GetBitsValue(6, 4) + 1); } set { FourtyBitProperty[8] = FourtyBitProperty[8].SetBitsValue(6, 4, (UInt16)(value-1)); } }

        public byte KneeVoltageG { get { return (byte)(FourtyBitProperty[10].GetBitsValue(6, 4) + 1); } set { FourtyBitProperty[10] = FourtyBitProperty[10].SetBitsValue(6, 4, (UInt16)(value-1)); } }

        public byte KneeVoltageB { get { return (byte)(FourtyBitProperty[12].GetBitsValue(6, 4) + 1); } set { FourtyBitProperty[12] = FourtyBitProperty[12].SetBitsValue(6, 4, (UInt16)(value-1)); } }




        /// <summary>
        /// Same one-based scheme over bits 10..9: stored 0 to 3 read as 1 to 4.
        /// </summary>
        public byte CurrentGearR { get { return (byte)(FourtyBitProperty[8].GetBitsValue(10, 9) + 1); } set { FourtyBitProperty[8] = FourtyBitProperty[8].SetBitsValue(10, 9, (UInt16)(value-1)); } }

        public byte CurrentGearG { get { return (byte)(FourtyBitProperty[10].GetBitsValue(10, 9) + 1); } set { FourtyBitProperty[10] = FourtyBitProperty[10].SetBitsValue(10, 9, (UInt16)(value-1)); } }

        public byte CurrentGearB { get { return (byte)(FourtyBitProperty[12].GetBitsValue(10, 9) + 1); } set { FourtyBitProperty[12] = FourtyBitProperty[12].SetBitsValue(10, 9, (UInt16)(value-1)); } }



        /// <summary>
        /// Raw eight-bit gain register. Its value is also the step index into the default gain
        /// table, where 0 maps to about 0.0039 and 255 to about 1.0.
        /// </summary>
        public byte CurrentGainR { get { return (byte)FourtyBitProperty[7].GetBitsValue(7, 0); } set { FourtyBitProperty[7] = FourtyBitProperty[7].SetBitsValue(7, 0, value); } }

        public byte CurrentGainG { get { return (byte)FourtyBitProperty[9].GetBitsValue(7, 0); } set { FourtyBitProperty[9] = FourtyBitProperty[9].SetBitsValue(7, 0, value); } }

        public byte CurrentGainB { get { return (byte)FourtyBitProperty[11].GetBitsValue(7, 0); } set { FourtyBitProperty[11] = FourtyBitProperty[11].SetBitsValue(7, 0, value); } }


        /// <summary>
        /// 实际电流增益值
        /// </summary>
        [XmlIgnore()]
        public int RedGain
        {
            // RedGain, GreenGain and BlueGain give int access to the same bytes as
            // CurrentGainR/G/B. The cast keeps only the low eight bits, so 300 is stored as 44.
            get { return CurrentGainR; }
            set { CurrentGainR = (Byte)value; }
        }

        /// <summary>
        /// 实际电流增益值
        /// </summary>
        [XmlIgnore()]
        public int GreenGain
        {
            get { return CurrentGainG; }
            set { CurrentGainG = (Byte)value; }
        }


        /// <summary>
        /// 实际电流增益值
        /// </summary>
        [XmlIgnore()]
        public int BlueGain
        {
            get { return CurrentGainB; }
            set { CurrentGainB = (Byte)value; }
        }

        /// <summary>
        /// 虚拟电流增益值,返回实际电流增益值
        /// </summary>
        [XmlIgnore()]
        public int VRedGain
        {
            // Same byte as RedGain; no separate virtual value is kept behind it.
            get { return CurrentGainR; }
            set { CurrentGainR = (byte)value; }
        }

        /// <summary>
        /// 记录下降比例
        /// </summary>
        [XmlIgnore()]
        public int GainMappingScale

        {
            get { return _gainMappingScale; }
            set { this._gainMappingScale = value; }
        }

        [XmlIgnore()]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returns the table kept in _currentGainStepInfo, which the lookups below use. A table
            // assigned through the setter is what this getter returns.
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
        /// 创建定义电流增益步长信息
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Builds 256 steps whose register value equals the step number and whose gain is (0.39
            // + i / 255 × 99.61) / 100. Step 0 gives 0.0039, step 56 about 0.2227, and step 255
            // about 1.0 once rounded to float.
            CurrentGainStepInfo newStepInfo = new CurrentGainStepInfo();
            newStepInfo.TotalStep = 256;
            for (int i = 0; i < newStepInfo.TotalStep; i++)
            {
                RegistorGainMapping map = new RegistorGainMapping();
                map.CurrentGain = (float)(0.39F + (float)i / 255 * (100 - 0.39)) / 100;
                map.RegistorValue = i;
                // Keyed by step. GetStepCurrentGain also scans entries by RegistorValue, which in
                // this table equals the key.
                newStepInfo.GainStepMapping.Add(i, map);
            }
            return newStepInfo;
        }


        /// <summary>
        /// 通过阻值和电流增益获取预设定的电流值.
        /// </summary>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float ledCurrent = 0F;
            // Reduces to 14400 × gain / resistance; resistance 1000 and gain 0.5 return 7.2. A
            // zero resistance gives float infinity, or NaN when the gain is also zero.
            ledCurrent = 0.6F * currentGain * 24 * 1000 / (float)resitanceValue;
            return ledCurrent;
        }

        /// <summary>
        /// 通过阻值和预设定的电流值获取电流增益.
        /// </summary>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0F;
            // Near inverse of GetCurrentFromGain: 7.2 × 1000 / 14400.001 gives about 0.49999997,
            // so a round trip lands just below the starting gain.
            currentGain = current * resitanceValue / 14400.001F;
            return currentGain;
        }

        /// <summary>
        /// 获取默认电流增益.
        /// </summary>
        /// <returns></returns>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Fixed default step 56. With the constructor's table this yields register value 56
            // and gain about 0.2227, but a table assigned through CurrentGainStepInfo is used
            // instead and must contain key 56.
            defalutStep = 56;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        /// <summary>
        /// 通过当前的电流增益寄存器值获取当前的步长和电流增益.
        /// </summary>
        /// <returns></returns>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Uses the register value as the step and clamps only the upper end to TotalStep - 1,
            // so with 256 steps an input of 300 becomes step 255 with gain about 1.0.
            step = registorValue;
            if (step > (_currentGainStepInfo.TotalStep - 1))
            {
                step = (_currentGainStepInfo.TotalStep - 1);
            }
            // This clamped entry's gain is the fallback. The loop below replaces step and gain
            // with the first entry whose RegistorValue equals the input exactly, which matters
            // only for tables whose register values differ from their keys.
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            //修改根据寄存器值得到对应的步长
            foreach (var mapping in _currentGainStepInfo.GainStepMapping)
            {
                if (mapping.Value.RegistorValue == registorValue)
                {
                    step = mapping.Key;
                    currentGain = mapping.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取最大,最小增益范围
        /// </summary>
        /// <returns></returns>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Zeros are returned when no table is set; otherwise the first and last steps give the
            // range, about 0.0039 and 1.0 for the default table.
            maxGain = 0F;
            minGain = 0F;

            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Sends the whole 320-byte special group in one command, so every other bit change
            // pending in FourtyBitProperty goes out with the gain. The address words match
            // SpecialRegisterAddr.
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();
            RegisterCmdInfo cmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.GroupPublic,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0000,
                },
            };
            cmdList.Add(cmd);
            return cmdList;
        }

        #endregion

        #region Properties



        /// <summary>
        /// Register 25 packs three three-bit fields: R at 2..0, G at 5..3 and B at 8..6. The
        /// Get0x19 helpers below overwrite the R and G fields with zero.
        /// </summary>
        public byte OpenDetectionVoltageR { get { return (byte)FourtyBitProperty[25].GetBitsValue(2, 0); } set { FourtyBitProperty[25] = FourtyBitProperty[25].SetBitsValue(2, 0, value); } }

        public byte OpenDetectionVoltageG { get { return (byte)FourtyBitProperty[25].GetBitsValue(5, 3); } set { FourtyBitProperty[25] = FourtyBitProperty[25].SetBitsValue(5, 3, value); } }

        public byte OpenDetectionVoltageB { get { return (byte)FourtyBitProperty[25].GetBitsValue(8, 6); } set { FourtyBitProperty[25] = FourtyBitProperty[25].SetBitsValue(8, 6, value); } }


        /// <summary>
        /// Bits 37..32 of register 24. The Get0x18 helpers write other bits of the same register
        /// (8..31 and 40), not these.
        /// </summary>
        public byte ShutdownDetectionVoltage { get { return (byte)FourtyBitProperty[24].GetBitsValue(37, 32); } set { FourtyBitProperty[24] = FourtyBitProperty[24].SetBitsValue(37,32, value); } }

        /// <summary>
        /// Bit 5 of register 1, directly above the five-bit ScanType field at 4..0.
        /// </summary>
        public byte ScanMode { get { return (byte)FourtyBitProperty[1].GetBitsValue(5, 5); } set { FourtyBitProperty[1] = FourtyBitProperty[1].SetBitsValue(5, 5, value); } }

        /// <summary>
        /// Single-bit flags like this read true only when the bit is 1, and the setter writes 1 or
        /// 0.
        /// </summary>
        public bool RowBlankingEnhancement { get { return FourtyBitProperty[3].GetBitsValue(28, 28) == 1 ? true : false; } set { FourtyBitProperty[3] = FourtyBitProperty[3].SetBitsValue(28, 28, (UInt16)(value == true ? 1 : 0)); } }


        public bool CompensationEnabled { get { return FourtyBitProperty[1].GetBitsValue(24, 24) == 1 ? true : false; } set { FourtyBitProperty[1] = FourtyBitProperty[1].SetBitsValue(24, 24, (UInt16)(value == true ? 1 : 0)); } }


        public byte RowBlankingVolToThirtyOne { get { return (byte)FourtyBitProperty[1].GetBitsValue(44, 40); } set { FourtyBitProperty[1] = FourtyBitProperty[1].SetBitsValue(44, 40, value); } }


        public byte RowBlankingVolToFifteen { get { return (byte)FourtyBitProperty[3].GetBitsValue(27, 24); } set { FourtyBitProperty[3] = FourtyBitProperty[3].SetBitsValue(27, 24, value); } }


        public byte RowBlankingTime { get { return (byte)FourtyBitProperty[1].GetBitsValue(39, 32); } set { FourtyBitProperty[1] = FourtyBitProperty[1].SetBitsValue(39, 32, value); } }


        /// <summary>
        /// Same bits as RegFourTwentyThreeToSixteen.
        /// </summary>
        public byte ScanGapTime { get { return (byte)FourtyBitProperty[4].GetBitsValue(23, 16); } set { FourtyBitProperty[4] = FourtyBitProperty[4].SetBitsValue(23, 16, value); } }

        /// <summary>
        /// Exposed as a byte, but only bit 0 of register 22 is stored.
        /// </summary>
        public byte IsGrayClockCalcByDclk
        {
            get { return (byte)FourtyBitProperty[22].GetBitsValue(0, 0); }
            set { FourtyBitProperty[22] = FourtyBitProperty[22].SetBitsValue(0, 0, value); }
        }

        /// <summary>
        /// Kept outside the register words. It selects which constant the Get0x18 test helpers
        /// write into bits 23..8 of register 24, and FromArray restores only its low three bits.
        /// </summary>
        public ushort TestGrade { get; set; }


        /// <summary>
        /// Three modes are spread over six register places. The setter writes a combination that
        /// the getter decodes back to the same number, 0, 1 or 2, and any value above 2 behaves as
        /// 2.
        /// </summary>
        public byte ScreenEnergySaving
        {
            get
            {
                byte value = 0;
                // A = 1位
                int A = (int)FourtyBitProperty[1].GetBitsValue(27, 27);
                // B = 两位
                int B = (int)FourtyBitProperty[5].GetBitsValue(1, 0);
                int C = (int)FourtyBitProperty[7].GetBitsValue(31, 31);
                int D = (int)FourtyBitProperty[9].GetBitsValue(31, 31);
                int E = (int)FourtyBitProperty[11].GetBitsValue(31, 31);
                // 功能模式设置,寄存器值0x1B17,的B47位
                int F = (int)FourtyBitProperty[23].GetBitsValue(47, 47);

                // For mode 0 the setter writes A = 0, B = 3 and C = D = E = 1, giving 6. Modes 1
                // and 2 both write 0 to all five, so only F tells them apart.
                int result = A + B + C + D + E;
                if (result == 6)
                {
                    value = 0;
                }
                else
                {
                    value = (byte)(F == 1 ? 2 : 1);
                }

                return value;
            }
            set
            {
                // Names differ from the getter's: valA goes to A, valD to B in register 5, valB to
                // C, D and E, and valC to F in register 23. All six places are written after every
                // branch, so no bit from an earlier mode remains.
                byte valA = 0;
                byte valB = 0;
                byte valC = 0; //功能模式 0对应普通模式，1对应低功耗模式
                byte valD = 0;
                if (value == 0)
                {
                    valA = 0;
                    valB = 1;
                    valD = 3;
                }
                else if (value == 1)
                {
                    valA = 1;
                    valB = 0;
                    valD = 0;
                }
                else
                {
                    valC = 1;
                }
                SetRegValue(1, valA, 27, 27);
                SetRegValue(5, valD, 0, 1);
                SetRegValue(7, valB, 31, 31);
                SetRegValue(9, valB, 31, 31);
                SetRegValue(11, valB, 31, 31);
                SetRegValue(23, valC, 47, 47);
            }
        }



        public bool EnableOpenCircuitProtection
        {
            // Bit 10 of register 25, next to bit 9, which the Get0x19 helpers force.
            get { return FourtyBitProperty[25].GetBitsValue(10, 10) == 1; }
            set
            {
                SetRegValue(25, (UInt16)(value == true ? 1 : 0), 10, 10);
            }
        }

        public bool EnableShutdownCircuitProtection
        {
            // Bit 41 of register 24, next to bit 40, which the shutdown test helpers set or clear.
            get { return FourtyBitProperty[24].GetBitsValue(41, 41) == 1; }
            set
            {

                SetRegValue(24, (UInt16)(value == true ? 1 : 0), 41, 41);
            }
        }

        //0x19,每九位等于1
        public byte[] Get0x19RegValueNineBitEqualOne()
        {
            // Clears the R and G open-detection fields and sets bit 9 of register 25 before
            // serializing; these changes stay in the object. It returns bytes 200..207, which hold
            // register 25 (25 × 8 = 200, and 0x19 is 25). The B field at 8..6 keeps its value.
            byte[] temp = new byte[8];
            SetRegValue(25, 0, 0, 2);
            SetRegValue(25, 0, 3, 5);
            SetRegValue(25, 1, 9, 9);
            byte[] data = GetSpecialGroupBytes();
            Array.Copy(data, 200, temp, 0, 8);
            return temp;
        }
        //0x19,每九位等于0
        public byte[] Get0x19RegValueNineBitEqualZero()
        {
            // Same as the previous helper except that bit 9 is cleared.
            byte[] temp = new byte[8];
            SetRegValue(25, 0, 0, 2);
            SetRegValue(25, 0, 3, 5);
            SetRegValue(25, 0, 9, 9);
            byte[] data = GetSpecialGroupBytes();
            Array.Copy(data, 200, temp, 0, 8);
            return temp;
        }
        //0x18
        public byte[] Get0x18RegValue()
        {
            // Writes 0x20 into bits 30..24 and clears bit 31 of register 24, and both changes
            // remain. It returns bytes 192..199, which hold register 24 (24 × 8 = 192, and 0x18 is
            // 24).
            byte[] temp = new byte[8];
            SetRegValue(24, 0x20, 24, 30);
            SetRegValue(24,0, 31, 31);
            byte[] data = GetSpecialGroupBytes();
            Array.Copy(data, 192, temp, 0, 8);
            return temp;
        }

        public byte[] Get0x18RegValueTest()
        {
            byte[] temp = new byte[8];
            // Grades 0 to 3 write a 16-bit constant into bits 23..8 of register 24, each constant
            // half the one before. Any other grade leaves those bits unchanged.
            if (TestGrade == 0)
            {
                SetRegValue(24,49160, 8, 23);
            }
            else if (TestGrade == 1)
            {
                SetRegValue(24,24580, 8, 23);
            }
            else if (TestGrade == 2)
            {
                SetRegValue(24,12290, 8, 23);
            }
            else if (TestGrade == 3)
            {
                SetRegValue(24,6145, 8, 23);
            }
            // Called for its writes to bits 31..24 of register 24. Its returned array is
            // discarded, and the group is serialized again below.
            Get0x18RegValue();
            byte[] data = GetSpecialGroupBytes();
            Array.Copy(data, 192, temp, 0, 8);
            return temp;
        }


        //0x18
        public byte[] GetShutdown0x18RegValueTestFortyBitEqualOne()
        {
            // Applies the edits of Get0x18RegValue and Get0x18RegValueTest, then sets bit 40 of
            // register 24. All of these writes stay in the object after the call.
            byte[] temp = new byte[8];
            SetRegValue(24, 0x20, 24, 30);
            SetRegValue(24, 0, 31, 31);
            if (TestGrade == 0)
            {
                SetRegValue(24, 49160, 8, 23);
            }
            else if (TestGrade == 1)
            {
                SetRegValue(24, 24580, 8, 23);
            }
            else if (TestGrade == 2)
            {
                SetRegValue(24, 12290, 8, 23);
            }
            else if (TestGrade == 3)
            {
                SetRegValue(24, 6145, 8, 23);
            }
            SetRegValue(24,1, 40, 40);
            byte[] data = GetSpecialGroupBytes();
            Array.Copy(data, 192, temp, 0, 8);
            return temp;
        }

        //0x18
        public byte[] Get0x18ShutdownRegValueTestFortyBitEqualZero()
        {
            // Identical to the previous helper except that bit 40 is cleared.
            byte[] temp = new byte[8];
            SetRegValue(24, 0x20, 24, 30);
            SetRegValue(24, 0, 31, 31);
            if (TestGrade == 0)
            {
                SetRegValue(24,49160, 8, 23);
            }
            else if (TestGrade == 1)
            {
                SetRegValue(24,24580, 8, 23);
            }
            else if (TestGrade == 2)
            {
                SetRegValue(24,12290, 8, 23);
            }
            else if (TestGrade == 3)
            {
                SetRegValue(24,6145, 8, 23);
            }
            SetRegValue(24,0, 40, 40);
            byte[] data = GetSpecialGroupBytes();
            Array.Copy(data, 192, temp, 0, 8);
            return temp;
        }

        /// <summary>
        /// Takes the low bit before the high bit, the reverse of the (high, low) order used with
        /// SetBitsValue in this class, and swaps them on the call. For example, (24, 0x20, 24, 30)
        /// writes bits 30..24.
        /// </summary>
        private void SetRegValue(int index, UInt16 value, byte low, byte high)
        {
            FourtyBitProperty[index] = FourtyBitProperty[index].SetBitsValue(high, low, value);
        }
        #endregion

        #region 重写成基类的属性（在基类里没有用过的属性在此处重写）
        [XmlIgnore()]
        public byte ScanType
        {
            get
            {
                // Returns the raw five-bit field, which holds the per-input scan count minus one,
                // not the value last given to the setter: setting 32 stores 15 and reads back 15.
                return (byte)FourtyBitProperty[1].GetBitsValue(4, 0);
            }
            set
            {
                byte scanType = value;
                // Up to 20 scans use one row input and store n - 1, so 16 stores 15. From 21 to 40
                // the count is halved with rounding up and row sharing is set for two ICs, so 25
                // becomes 13 and stores 12. Above 40 it is divided by three the same way with
                // three ICs, so 60 becomes 20 and stores 19.
                if (scanType <= 20)
                {
                    //扫描数小于等于20为单行输入
                    RowSharingLinkICNum = 0;
                    RowSharingMode = 0;
                }
                else if (scanType > 20 && scanType <= 40)
                {
                    //扫描数20到40为x2行输入
                    RowSharingMode = 1;
                    RowSharingLinkICNum = 2;
                    scanType = (byte)Math.Ceiling(scanType / 2d);
                }
                else
                {
                    //扫描数40到60为x3行输入
                    RowSharingMode = 1;
                    RowSharingLinkICNum = 3;
                    scanType = (byte)Math.Ceiling(scanType / 3d);
                }
                scanType -= 1;
                FourtyBitProperty[1] = FourtyBitProperty[1].SetBitsValue(4, 0, scanType);

            }

        }

        [XmlIgnore()]
        public byte RowSharingMode
        {
            // Bit 21 of register 1; ScanType's setter writes it together with RowSharingLinkICNum.
            get { return (byte)FourtyBitProperty[1].GetBitsValue(21, 21); }
            set { FourtyBitProperty[1] = FourtyBitProperty[1].SetBitsValue(21, 21, value); }
        }

        [XmlIgnore()]
        public byte RowSharingLinkICNum
        {
            // Bits 23..22 of register 1, the same bits as RegOneTwentyThreeToTwentyTwo. ScanType's
            // setter writes 0, 2 or 3 here.
            get { return (byte)FourtyBitProperty[1].GetBitsValue(23, 22); }
            set { FourtyBitProperty[1] = FourtyBitProperty[1].SetBitsValue(23, 22, value); }
        }

        #endregion 重写成基类的属性（在基类里没有用过的属性在此处重写）

        #region 二级参数

        public byte PartNumPerRef { get { return (byte)FourtyBitProperty[0].GetBitsValue(41, 40); } set { FourtyBitProperty[0] = FourtyBitProperty[0].SetBitsValue(41, 40, value); } }
        public byte RefNumPerVs { get { return (byte)FourtyBitProperty[0].GetBitsValue(27, 24); } set { FourtyBitProperty[0] = FourtyBitProperty[0].SetBitsValue(27, 24, value); } }
        /// <summary>
        /// Stored as 16 minus the depth in three bits, so stored 0 to 7 read as 16 down to 9;
        /// writing 14 stores 2.
        /// </summary>
        public byte GrayDepth { get { return (byte)(16 - FourtyBitProperty[0].GetBitsValue(38, 36)); } set { FourtyBitProperty[0] = FourtyBitProperty[0].SetBitsValue(38, 36, (UInt16)(16 - value)); } }

        /// <summary>
        /// N, M and P are each stored minus one: N and P in four bits (1 to 16) and M in seven bits
        /// (1 to 128). Writing N = 3 stores 2.
        /// </summary>
        public byte GclkFreqN { get { return (byte)(FourtyBitProperty[22].GetBitsValue(27, 24) + 1); } set { FourtyBitProperty[22] = FourtyBitProperty[22].SetBitsValue(27, 24, (UInt16)(value - 1)); } }
        public byte GclkFreqM { get { return (byte)(FourtyBitProperty[22].GetBitsValue(22, 16) + 1); } set { FourtyBitProperty[22] = FourtyBitProperty[22].SetBitsValue(22, 16, (UInt16)(value - 1)); } }
        public byte GclkFreqP { get { return (byte)(FourtyBitProperty[22].GetBitsValue(31, 28) + 1); } set { FourtyBitProperty[22] = FourtyBitProperty[22].SetBitsValue(31, 28, (UInt16)(value - 1)); } }


        /// <summary>
        /// Raw bit-range views named after register and bit numbers. Several share bits with named
        /// properties above, such as register 4 bits 23..16 with ScanGapTime and bits 31..24 with
        /// BlankingTwoTime.
        /// </summary>
        public byte RegThreeFifteenToEight { get { return (byte)FourtyBitProperty[3].GetBitsValue(15, 8); } set { FourtyBitProperty[3] = FourtyBitProperty[3].SetBitsValue(15, 8, value); } }
        public byte RegFourTwentyThreeToSixteen { get { return (byte)FourtyBitProperty[4].GetBitsValue(23, 16); } set { FourtyBitProperty[4] = FourtyBitProperty[4].SetBitsValue(23, 16, value); } }
        public byte RegFourThirtyOneToTwentyFour { get { return (byte)FourtyBitProperty[4].GetBitsValue(31, 24); } set { FourtyBitProperty[4] = FourtyBitProperty[4].SetBitsValue(31, 24, value); } }
        public byte RegFourFourtyOneToThirtyFour { get { return (byte)FourtyBitProperty[4].GetBitsValue(41, 34); } set { FourtyBitProperty[4] = FourtyBitProperty[4].SetBitsValue(41, 34, value); } }
        public UInt16 RegTwoTwentySixToSixteen { get { return (UInt16)FourtyBitProperty[2].GetBitsValue(26, 16); } set { FourtyBitProperty[2] = FourtyBitProperty[2].SetBitsValue(26, 16, value); } }
        public byte RegOneTwentyThreeToTwentyTwo { get { return (byte)FourtyBitProperty[1].GetBitsValue(23, 22); } set { FourtyBitProperty[1] = FourtyBitProperty[1].SetBitsValue(23, 22, value); } }
        /// <summary>
        /// Overlaps the top four bits of RegTwoTwentySixToSixteen (register 2, bits 26..16), so a
        /// write here changes that value too.
        /// </summary>
        public byte RegTwoTwentySixToTwentyThree { get { return (byte)FourtyBitProperty[2].GetBitsValue(26, 23); } set { FourtyBitProperty[2] = FourtyBitProperty[2].SetBitsValue(26, 23, value); } }
        public byte GrayClockActualWithDivFreq { get { return (byte)FourtyBitProperty[22].GetBitsValue(6, 5); } set { FourtyBitProperty[22] = FourtyBitProperty[22].SetBitsValue(6, 5, value); } }

        #region IChipExtendProperty成员

        public override bool CopyTo(object obj)
        {
            // Null or any other type returns false and leaves the target untouched.
            if (obj == null)
                return false;

            if (!(obj is ChipTBS5367RGBVExtendProperty))
                return false;

            ChipTBS5367RGBVExtendProperty dstdata = (ChipTBS5367RGBVExtendProperty)obj;

            // The target gets its own array, so later edits to either object do not reach the
            // other.
            dstdata.FourtyBitProperty = new ulong[this.FourtyBitProperty.Length];
            // These setters run before the array copy below, which overwrites every register bit
            // they touch. Only IsAdvancedMode and TestGrade, held outside the array, are actually
            // carried by these assignments.
            dstdata.PartNumPerRef = this.PartNumPerRef;
            dstdata.IsAdvancedMode = this.IsAdvancedMode;
            dstdata.TestGrade = this.TestGrade;
            dstdata.IsGrayClockCalcByDclk = this.IsGrayClockCalcByDclk;
            dstdata.ScanType = this.ScanType;
            Array.Copy(this.FourtyBitProperty, dstdata.FourtyBitProperty, this.FourtyBitProperty.Length);
            return true;

        }

        public override object Clone()
        {
            // The clone gets the copied registers and the two extra settings. Its gain table and
            // GainMappingScale are not copied, so it has the default 256-step table and a scale of
            // 0.
            ChipTBS5367RGBVExtendProperty data = new ChipTBS5367RGBVExtendProperty();
            return CopyTo(data) ? data : null;

        }
        #endregion
        /// <summary>
        /// 将包含4bit无效数据寄存器值转换为可写入的byte数组值00~07位代表r1,08~15位代表r2以此类推
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Little-endian per register: bits 7..0 of register i go to byte i*8 and bits 63..56
            // to byte i*8+7, so register 24 fills bytes 192..199. The result is always 320 bytes.
            byte[] data = new byte[SpecialDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i*8] = (byte)FourtyBitProperty[i].GetBitsValue(7, 0);
                data[i * 8 + 1] = (byte)FourtyBitProperty[i].GetBitsValue(15, 8);
                data[i * 8 + 2] = (byte)FourtyBitProperty[i].GetBitsValue(23, 16);
                data[i * 8 + 3] = (byte)FourtyBitProperty[i].GetBitsValue(31, 24);
                data[i * 8 + 4] = (byte)FourtyBitProperty[i].GetBitsValue(39, 32);
                data[i * 8 + 5] = (byte)FourtyBitProperty[i].GetBitsValue(47, 40);
                data[i * 8 + 6] = (byte)FourtyBitProperty[i].GetBitsValue(55, 48);
                data[i * 8 + 7] = (byte)FourtyBitProperty[i].GetBitsValue(63, 56);
            }
            return data;
        }

        /// <summary>
        /// 将包含4bit无效数据寄存器字符串值转换为参数数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null or fewer than 320 bytes returns false without changing any register; bytes
            // beyond 320 are ignored.
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Inverse of GetSpecialGroupBytes: byte i*8 becomes the lowest eight bits of
                // register i.
                FourtyBitProperty[i] = ((ulong)data[i * 8 + 7] <<56) | ((ulong)data[i * 8 + 6] << 48) | ((ulong)data[i * 8 + 5] << 40) | ((ulong)data[i * 8 + 4]<<32) | ((ulong)data[i * 8 + 3]<<24) | ((ulong)data[i * 8 + 2]<<16) | ((ulong)data[i * 8 + 1]<<8) | data[i * 8];
            }
            return true;
        }

        /// <summary>
        /// 将某一组8byte数据的40位有效数据装换为bytes[]的方式
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public byte[] GetOneRegGroupByte(int index)
        {
            // Same byte order for one register; an index outside 0..39 throws
            // IndexOutOfRangeException from the array access.
            byte[] data = new byte[8];
            data[0] = (byte)FourtyBitProperty[index].GetBitsValue(7, 0);
            data[1] = (byte)FourtyBitProperty[index].GetBitsValue(15, 8);
            data[2] = (byte)FourtyBitProperty[index].GetBitsValue(23, 16);
            data[3] = (byte)FourtyBitProperty[index].GetBitsValue(31, 24);
            data[4] = (byte)FourtyBitProperty[index].GetBitsValue(39, 32);
            data[5] = (byte)FourtyBitProperty[index].GetBitsValue(47, 40);
            data[6] = (byte)FourtyBitProperty[index].GetBitsValue(55, 48);
            data[7] = (byte)FourtyBitProperty[index].GetBitsValue(63, 56);
            return data;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length <= 130) return false;

            // Pixel byte count is columns × rows × 3, stored low byte first at 50 and 51, and only
            // 16 bits are kept. A 64 × 32 module gives 6144, so byte 50 is 0x00 and byte 51 is
            // 0x18.
            int data_len = scanProperty.StandardLedModuleProp.ModulePixelCols *
                scanProperty.StandardLedModuleProp.ModulePixelRows * 3;
            data[50] = (byte)(data_len & 0xFF);
            data[51] = (byte)(data_len >> 8);

            // Bytes 130 and 380 are cleared on every call. Bytes 147 and 234 carry IsAdvancedMode
            // and the low byte of TestGrade, which FromArray reads back.
            data[130] = 0;
            data[380] = 0;

            data[147] = (byte)(this.IsAdvancedMode ? 1 : 0);

            data[234] = (byte)(this.TestGrade & 0xFF);

            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Accepts only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes and never
            // changes scanProperty.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // Only the low three bits of byte 234 are kept, so a grade of 9 written by ToArray
            // reads back as 1.
            this.TestGrade = (byte)(data[234] & 7);
            this.IsAdvancedMode = ((data[147] & 1) > 0);
            
            return true;
        }


        public override void SetChipRegisterDefaultValue()
        {
            // Each row lists a register's eight bytes lowest first, as BytesToULong expects, and
            // the top two bytes are zero in every row. All 40 registers are overwritten, so
            // earlier edits are lost. Registers 7, 9 and 11 share one row and 8, 10 and 12
            // another, so the three colour channels start alike.
            FourtyBitProperty[0] = BytesToULong(new byte[8]{0,0x00,0x80,0x00,0x30,0xb3,0,0});
            FourtyBitProperty[1] = BytesToULong(new byte[8]{0x13,0x00,0xe0,0x01,0x80,0x00,0,0});
            FourtyBitProperty[2] = BytesToULong(new byte[8]{0,0x20,0x80,0x00,0,0,0,0});
            FourtyBitProperty[3] = BytesToULong(new byte[8]{0,0xa,0,0x76,0,0,0,0});
            FourtyBitProperty[4] = BytesToULong(new byte[8]{0x80,0,0x0f,0x00,0xa0,0,0,0});
            FourtyBitProperty[5] = BytesToULong(new byte[8]{0x13,0,0x40,0,0,0,0,0});
            FourtyBitProperty[6] = BytesToULong(new byte[8]{0x01,0x58,0x40,0,0,0xf0,0,0});
            FourtyBitProperty[7] = BytesToULong(new byte[8]{0xcf,0x9c,0x20,0,0x44,0x60,0,0});
            FourtyBitProperty[8] = BytesToULong(new byte[8]{0x31,0xe6,0x7f,0x40,0xf0,0,0,0});
            FourtyBitProperty[9] = BytesToULong(new byte[8]{0xcf,0x9c,0x20,0,0x44,0x60,0,0});
            FourtyBitProperty[10] = BytesToULong(new byte[8]{0x31,0xe6,0x7f,0x40,0xf0,0,0,0});
            FourtyBitProperty[11] = BytesToULong(new byte[8]{0xcf,0x9c,0x20,0,0x44,0x60,0,0});
            FourtyBitProperty[12] = BytesToULong(new byte[8]{0x31,0xe6,0x7f,0x40,0xf0,0,0,0});
            FourtyBitProperty[13] = BytesToULong(new byte[8]{0x01,0x71,0x28,0x0d,0x34,0x59,0,0});
            FourtyBitProperty[14] = BytesToULong(new byte[8]{0x19,0xf7,0x89,0x25,0xba,0xba,0,0});
            FourtyBitProperty[15] = BytesToULong(new byte[8]{0x31,0x7d,0xeb,0,0,0,0,0});
            FourtyBitProperty[16] = BytesToULong(new byte[8]{0x42,0x81,0x2c,0x4e,0x44,0x5d,0,0});
            FourtyBitProperty[17] = BytesToULong(new byte[8]{0x5a,0x07,0x8e,0x66,0xca,0xbe,0,0});
            FourtyBitProperty[18] = BytesToULong(new byte[8]{0x72,0x8d,0xef,0,0,0,0,0});
            FourtyBitProperty[19] = BytesToULong(new byte[8]{0x83,0x91,0x30,0x8f,0x54,0x61,0,0});
            FourtyBitProperty[20] = BytesToULong(new byte[8]{0x9b,0x17,0x92,0xa7,0xda,0xc2,0,0});
            FourtyBitProperty[21] = BytesToULong(new byte[8]{0xb3,0x9d,0xf3,0,0,0,0,0});
            FourtyBitProperty[22] = BytesToULong(new byte[8]{0x20,0x00,0x22,0x11,0x05,0x40,0,0});
            FourtyBitProperty[23] = BytesToULong(new byte[8]{0x36,0,0,0,0,0,0,0});
            FourtyBitProperty[24] = BytesToULong(new byte[8]{0x20,0,0,0x10,0,0,0,0});
            FourtyBitProperty[25] = BytesToULong(new byte[8]);
            FourtyBitProperty[26] = BytesToULong(new byte[8]{0x1,0,0,0,0,0,0,0});
            FourtyBitProperty[27] = BytesToULong(new byte[8]);
            FourtyBitProperty[28] = BytesToULong(new byte[8]);
            FourtyBitProperty[29] = BytesToULong(new byte[8]{0x40,0,0,0x08,0xc0,0xff,0,0});
            FourtyBitProperty[30] = BytesToULong(new byte[8]);
            FourtyBitProperty[31] = BytesToULong(new byte[8]);
            FourtyBitProperty[32] = BytesToULong(new byte[8]);
            FourtyBitProperty[33] = BytesToULong(new byte[8]{0x1F, 0x04, 0x00, 0x00, 0, 0, 0, 0});
            FourtyBitProperty[34] = BytesToULong(new byte[8]{0x04, 0x00, 0x00, 0, 0, 0, 0, 0});
            FourtyBitProperty[35] = BytesToULong(new byte[8]);
            FourtyBitProperty[36] = BytesToULong(new byte[8]);
            FourtyBitProperty[37] = BytesToULong(new byte[8]);
            FourtyBitProperty[38] = BytesToULong(new byte[8]);
            FourtyBitProperty[39] = BytesToULong(new byte[8]);
        }
        #endregion

        #region byte和ulong转换

        public ulong BytesToULong(byte[] data)
        {
            // data[0] becomes the lowest byte. An array shorter than eight throws, and extra bytes
            // are ignored.
            return ((ulong)data[7] << 56) | ((ulong)data[6] << 48) | ((ulong)data[5] << 40) | ((ulong)data[4] << 32) | ((ulong)data[3] << 24) | ((ulong)data[2] << 16) | ((ulong)data[1] << 8) | data[0];
        }

        public byte[] ULongToBytes(ulong data)
        {
            // Inverse of BytesToULong, using the same byte order as GetOneRegGroupByte.
            byte[] AT = new byte[8];
            AT[0] = (byte)data.GetBitsValue(7, 0);
            AT[1] = (byte)data.GetBitsValue(15, 8);
            AT[2] = (byte)data.GetBitsValue(23, 16);
            AT[3] = (byte)data.GetBitsValue(31, 24);
            AT[4] = (byte)data.GetBitsValue(39, 32);
            AT[5] = (byte)data.GetBitsValue(47, 40);
            AT[6] = (byte)data.GetBitsValue(55, 48);
            AT[7] = (byte)data.GetBitsValue(63, 56);
            return AT;
        }


        #endregion
    }
}
