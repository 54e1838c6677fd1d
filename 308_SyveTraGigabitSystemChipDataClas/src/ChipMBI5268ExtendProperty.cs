/*
 * Extended register model for the MBI5268 driver chip, kept as a 16-word RegisterArray. Each
 * public property is a view onto a bit field inside one or two of those words: getters extract the
 * bits with GetBitsValue and setters write them back with SetBitsValue. Because the properties
 * share words, setting one never disturbs its neighbours' bits. Copying an instance therefore
 * comes down to copying the array, which is what CopyTo finishes with and what Clone relies on.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipMBI5268ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器长度
        /// </summary>
        public const int REG_LENGTH = 16;

        /// <summary>
        /// Returns false and writes nothing unless the target is a ChipMBI5268ExtendProperty.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5268ExtendProperty))
            {
                return false;
            }
            ChipMBI5268ExtendProperty ccep = (ChipMBI5268ExtendProperty)obj;

            // Each of these properties lives inside RegisterArray, so the Array.Copy below
            // overwrites them again. The target ends with all of the source's register words,
            // including fields such as VrextVoltageEnable that this list leaves out.
            ccep.AdvancedRLowAshColorCastCompensation1 = AdvancedRLowAshColorCastCompensation1;
            ccep.AdvancedRLowAshColorCastCompensation2 = AdvancedRLowAshColorCastCompensation2;
            ccep.AdvancedRLowAshColorCastCompensation3 = AdvancedRLowAshColorCastCompensation3;
            ccep.DarkBlockCompensationOneEn = DarkBlockCompensationOneEn;
            ccep.DarkBlockCompensationOne = DarkBlockCompensationOne;
            ccep.DarkBlockCompensationTwo = DarkBlockCompensationTwo;
            ccep.DarkBlockCompensationThree = DarkBlockCompensationThree;
            ccep.FirstSweepEliminationEn = FirstSweepEliminationEn;
            ccep.FirstSweepElimination = FirstSweepElimination;
            ccep.GradientCompensationEnable = GradientCompensationEnable;
            ccep.GrayHorizontalStripesEliminateEn = GrayHorizontalStripesEliminateEn;
            ccep.LowAshColorCastCompensation = LowAshColorCastCompensation;
            ccep.UnderEliminateGhost = UnderEliminateGhost;
            ccep.LowAshUniformityImproved1 = LowAshUniformityImproved1;
            ccep.LowAshUniformityImproved2 = LowAshUniformityImproved2;
            ccep.DislodgeBadPointsGrade = DislodgeBadPointsGrade;
            ccep.CurrentGain = CurrentGain;
            ccep.G = G;

            // The target's array must hold at least as many words as the source's; with the
            // default arrays both hold REG_LENGTH (16).
            Array.Copy(RegisterArray, ccep.RegisterArray, RegisterArray.Length);
            return true;
        }

        /// <summary>
        /// Copies into a fresh instance with its own register array, so edits on the clone do not
        /// reach this object. Null is returned only if CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5268ExtendProperty ccep = new ChipMBI5268ExtendProperty();
            if (CopyTo(ccep))
            {
                return ccep;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ChipMBI5268ExtendProperty构造函数
        /// </summary>
        public ChipMBI5268ExtendProperty()
        {
            ChipType = ChipType.Chip_MBI5268;
        }

        /// <summary>
        /// Word layout used below: word 0 bits 15, 14 and 5..0; word 1 bits 15 and 13..11; word 2
        /// bits 15, 14..10, 9..5 and 4..0; word 3 bits 15, 14..10, 9..5 and 4..0; word 4 bits
        /// 13..12, 7..5 and 4..0; word 7 bits 12 and 10..8; word 8 bit 2.
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];

        /// <summary>
        /// G
        /// </summary>
        public byte G
        {
            get
            {
                // Word 7 bits 10..8 hold G minus one, so the 3-bit field covers G from 1 to 8. For
                // example, stored 0 reads as 1, and setting 8 stores 7.
                byte g = (byte)RegisterArray[7].GetBitsValue(10, 8);
                return (byte)(g + 1);
            }
            set { RegisterArray[7] = RegisterArray[7].SetBitsValue(10, 8, (ushort)(value - 1)); }
        }

        /// <summary>
        /// 第一块误差补偿使能
        /// </summary>
        public bool DarkBlockCompensationOneEn
        {
            get
            {
                // Bit 15 of word 2 is the enable; the three 5-bit compensation fields below fill
                // the rest of the word, so each takes 0 to 31.
                bool blockCompensationOneEn = (RegisterArray[2].GetBitsValue(15, 15) > 0) ? true : false;
                return blockCompensationOneEn;
            }
            set
            {
                RegisterArray[2] = RegisterArray[2].SetBitsValue(15, 15, (UInt16)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 第一块误差补偿
        /// </summary>
        public byte DarkBlockCompensationOne
        {
            get
            {
                byte blockCompensationOne = (byte)RegisterArray[2].GetBitsValue(14, 10);
                return blockCompensationOne;
            }
            set
            {
                RegisterArray[2] = RegisterArray[2].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// 第二块误差补偿
        /// </summary>
        public byte DarkBlockCompensationTwo
        {
            get
            {
                byte blockCompensationTwo = (byte)RegisterArray[2].GetBitsValue(9, 5);
                return blockCompensationTwo;
            }
            set
            {
                RegisterArray[2] = RegisterArray[2].SetBitsValue(9, 5, value);
            }
        }

        /// <summary>
        /// 第三块误差补偿
        /// </summary>
        public byte DarkBlockCompensationThree
        {
            get
            {
                byte blockCompensationThree = (byte)RegisterArray[2].GetBitsValue(4, 0);
                return blockCompensationThree;
            }
            set
            {
                RegisterArray[2] = RegisterArray[2].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 第一扫点消除使能
        /// </summary>
        public bool FirstSweepEliminationEn
        {
            get
            {
                // Word 3 is shared by this enable, FirstSweepElimination (bits 14..10) and two of
                // the advanced R compensation fields (bits 9..5 and 4..0).
                bool eliminationEn = (RegisterArray[3].GetBitsValue(15,15) > 0) ? true : false;
                return eliminationEn;
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(15, 15, (UInt16)(value?1:0));
            }
        }

        /// <summary>
        /// 第一扫点消除
        /// </summary>
        public byte FirstSweepElimination
        {
            get
            {
                byte elimination = (byte)RegisterArray[3].GetBitsValue(14, 10);
                return elimination;
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// 消除改善
        /// </summary>
        public byte UnderEliminateGhost
        {
            get
            {
                // Low five bits of word 4; the other fields of word 4 sit at bits 7..5 and 13..12.
                byte eliminateGhost = (byte)RegisterArray[4].GetBitsValue(4, 0);
                return eliminateGhost;
            }
            set
            {
                RegisterArray[4] = RegisterArray[4].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 灰度横纹消除使能
        /// </summary>
        public bool GrayHorizontalStripesEliminateEn
        {
            get
            {
                // Bit 14 of word 0; bit 15 belongs to LowAshUniformityImproved1 and bits 5..0 to
                // CurrentGain.
                bool horizontalStripesEliminateEn =  (RegisterArray[0].GetBitsValue(14, 14) == 1) ? true : false;
                return horizontalStripesEliminateEn;
            }
            set
            {
                RegisterArray[0] = RegisterArray[0].SetBitsValue(14, 14, (UInt16)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰偏色补偿
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            get
            {
                // A 6-bit field at the top of word 11, so values run from 0 to 63.
                byte castCompensation = (byte)RegisterArray[11].GetBitsValue(15, 10);
                return castCompensation;
            }
            set
            {
                RegisterArray[11] = RegisterArray[11].SetBitsValue(15, 10, value);
            }
        }

        /// <summary>
        /// R低灰偏色补偿(扩展1)
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation1
        {
            get
            {
                byte compensation1 = (byte)RegisterArray[3].GetBitsValue(9, 5);
                return compensation1;
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(9, 5, value);
            }
        }

        /// <summary>
        /// R低灰偏色补偿(扩展2)
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation2
        {
            get
            {
                // A 3-bit field in word 1 below bit 15, which LowAshUniformityImproved1 uses, so
                // values run from 0 to 7.
                byte compensation2 = (byte)RegisterArray[1].GetBitsValue(13, 11);
                return compensation2;
            }
            set
            {
                RegisterArray[1] = RegisterArray[1].SetBitsValue(13, 11, value);
            }
        }

        /// <summary>
        /// R低灰偏色补偿(扩展3)
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation3
        {
            get
            {
                byte compensation3 = (byte)RegisterArray[3].GetBitsValue(4, 0);
                return compensation3;
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 梯度使能位
        /// </summary>
        public bool GradientCompensationEnable
        {
            get
            {
                // Bit 12 of word 7, next to the G field in bits 10..8.
                bool enable = (RegisterArray[7].GetBitsValue(12, 12) == 1) ? true : false;
                return enable;
            }
            set
            {
                RegisterArray[7] = RegisterArray[7].SetBitsValue(12, 12, (byte)((value) ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰均匀性改善1
        /// </summary>
        public byte LowAshUniformityImproved1
        {
            get
            {
                // This 2-bit value is split across two words: bit 1 comes from word 1 bit 15 and
                // bit 0 from word 0 bit 15. For example, setting 2 writes 1 to word 1 and 0 to
                // word 0, and the getter rebuilds (1 << 1) | 0 = 2. The setter keeps only the two
                // low bits, so bits above those are lost.
                byte improved1 = (byte)((RegisterArray[1].GetBitsValue(15, 15)<<1)|RegisterArray[0].GetBitsValue(15, 15));
                return improved1;
            }
            set
            {
                RegisterArray[1] = RegisterArray[1].SetBitsValue(15, 15, (UInt16)((value & 0x02) >> 1));
                RegisterArray[0] = RegisterArray[0].SetBitsValue(15, 15, (UInt16)(value & 0x01));
            }
        }

        /// <summary>
        /// 低灰均匀性改善2
        /// </summary>
        public byte LowAshUniformityImproved2
        {
            get
            {
                byte improved2 = (byte)RegisterArray[4].GetBitsValue(13, 12);
                return improved2;
            }
            set
            {
                RegisterArray[4] = RegisterArray[4].SetBitsValue(13, 12, value);
            }
        }

        /// <summary>
        /// 去除坏点等级
        /// </summary>
        public byte DislodgeBadPointsGrade
        {
            get
            {
                // A 3-bit field in word 4 between UnderEliminateGhost (4..0) and
                // LowAshUniformityImproved2 (13..12).
                byte badPoints = (byte)RegisterArray[4].GetBitsValue(7, 5);
                return badPoints;
            }
            set
            {
                RegisterArray[4] = RegisterArray[4].SetBitsValue(7, 5, value);
            }
        }

        /// <summary>
        /// 芯片电流增益
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                // The low six bits of word 0, so the gain ranges from 0 to 63.
                byte gain = (byte)RegisterArray[0].GetBitsValue(5, 0);
                return gain;
            }
            set
            {
                RegisterArray[0] = RegisterArray[0].SetBitsValue(5, 0, value);
            }
        }

        /// <summary>
        /// Vrext电压使能
        /// </summary>
        public bool VrextVoltageEnable
        {
            get
            {
                // Bit 2 of word 8. CopyTo does not set this property by name; it reaches the
                // target only through the register array copy.
                bool enable = (RegisterArray[8].GetBitsValue(2, 2) == 1) ? true : false;
                return enable;
            }
            set
            {
                RegisterArray[8] = RegisterArray[8].SetBitsValue(2, 2, (byte)((value) ? 1 : 0));
            }
        }
    }
}
