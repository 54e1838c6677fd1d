/*
 * Holds the register settings for the TBS5266B chip as two arrays of 16-bit words: a 47-word
 * register array and a 6-word bad-point array. Each property reads or writes one bit field of a
 * RegValue word through UShortOperation, so several properties share a word. Each setter passes in
 * the current word and stores the word that comes back. Clone builds a new instance and fills it
 * through CopyTo, which gives the copy its own full-length arrays. No property touches
 * RemoveBadPointsRegValue, so its words are carried only by CopyTo and Clone.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipTBS5266BExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of 16-bit words in RegValue; the register indices used by the properties below
        /// run from 5 up to 0x1D (29), all within this length.
        /// </summary>
        public const int REGLENTH = 47; //寄存器长度
        /// <summary>
        /// Number of words in RemoveBadPointsRegValue, which CopyTo pads to this length.
        /// </summary>
        public const int REMOVEBADPOINTSREGLENGTH = 6; //移除坏点寄存器长度
        public ChipTBS5266BExtendProperty()
        {
            ChipType = ChipTBS5266BInfo.ConstChipType;
        }
        /// <summary>
        /// 是否使用新的模组计算复制消影，低灰补偿，带载能力等
        /// </summary> 
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }            
        }
        /// <summary>
        /// 芯片加密文件中的版本（0，1，其余的）后面再无其他格式
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }        
        /// <summary>
        /// 赋值到
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Any other type, including null, returns false and leaves both objects unchanged.
            if (!(obj is ChipTBS5266BExtendProperty))
                return false;
            ChipTBS5266BExtendProperty extend = (ChipTBS5266BExtendProperty)obj;            
            // Pads this instance's own register array up to REGLENTH, keeping existing words in
            // place: a 40-word array becomes 47 words with words 40 to 46 zero, so the target
            // always receives a full-length array.
            if (this.RegValue.Length < REGLENTH)
            {
                var oldRegValue = RegValue;
                this.RegValue = new ushort[REGLENTH];
                Array.Copy(oldRegValue, this.RegValue, oldRegValue.Length);
            }

            // This compares references, so the target gets a fresh array unless both objects
            // already share one; after the copy, edits to one instance's words do not show in the
            // other.
            if (extend.RegValue == null || extend.RegValue != this.RegValue)
            {
                extend.RegValue = new ushort[REGLENTH];
            }

            if (this.RegValue != null)
            {
                Array.Copy(this.RegValue, extend.RegValue, this.RegValue.Length);
            }

            // Same padding as for RegValue, applied to the bad-point array of this instance.
            if (this.RemoveBadPointsRegValue.Length < REMOVEBADPOINTSREGLENGTH)
            {
                var oldRegValue = RemoveBadPointsRegValue;
                this.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
                Array.Copy(oldRegValue, this.RemoveBadPointsRegValue, oldRegValue.Length);
            }

            // Same reference rule as for RegValue: a shared array is kept, any other gets replaced
            // by a new one.
            if (extend.RemoveBadPointsRegValue == null || extend.RemoveBadPointsRegValue != this.RemoveBadPointsRegValue)
            {
                extend.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
            }

            if (this.RemoveBadPointsRegValue != null)
            {
                Array.Copy(this.RemoveBadPointsRegValue, extend.RemoveBadPointsRegValue, this.RemoveBadPointsRegValue.Length);
            }
            return true;
        }
        
        public override object Clone()
        {
            // CopyTo's type check always passes for this fresh instance, so the result is a new
            // object holding its own copies of both arrays.
            ChipTBS5266BExtendProperty extend = new ChipTBS5266BExtendProperty();
            if (!this.CopyTo(extend))
                return null;
            return extend;

        }
        /// <summary>
        /// 寄存器数字暂存，
        /// </summary>
        public ushort[] RegValue { get; set; } = new ushort[REGLENTH];
        /// <summary>
        /// 坏点消除寄存器
        /// </summary>
        public ushort[] RemoveBadPointsRegValue { get; set; } = new ushort[REMOVEBADPOINTSREGLENGTH];

        /// <summary>
        /// 消拖影电流，单位uA
        /// </summary>
        public byte ShadowEliminationElectric
        {
            get
            {
                // Word 0x0A carries three fields: bits 10 to 7 here (a 4-bit value, 0 to 15), bits
                // 5 to 4 for IsShadowingEnhancement, and bits 2 to 0 for
                // GhostEliminationGearSetting.
                return  (byte)UShortOperation.GetBitsValue(RegValue[0X0A], 10, 7);
            }
            set
            {
                this.RegValue[0X0A] = UShortOperation.SetBitsValue(this.RegValue[0X0A], 10, 7, value);
            }
        }


        /// <summary>
        /// BLANK时间
        /// </summary>
        public byte BlankTime //S5	[7:0]	1-255	1us	Blank时间(us)
        {
            get
            {
                // Uses the whole low byte of word 9, so every byte value from 0 to 255 fits.
                return (byte)UShortOperation.GetBitsValue(RegValue[0X09], 7, 0);
            }
            set
            {
                RegValue[0X09] = UShortOperation.SetBitsValue(RegValue[0X09], 7, 0, value);
            }
        }
  
        /// <summary>
        /// 消除鬼影档位设定
        /// </summary>
        public byte GhostEliminationGearSetting
        {
            get
            {
                // Three-bit field, so only values 0 to 7 fit.
                return (byte)UShortOperation.GetBitsValue(RegValue[0X0A], 2, 0);
            }
            set
            {
                RegValue[0X0A] = UShortOperation.SetBitsValue(RegValue[0X0A], 2, 0, value);
            }
        }

        /// <summary>
        /// 是否消影强化 BitSetting_Db_XiaoyingQianghua
        /// </summary>
        public bool IsShadowingEnhancement
        {
            get
            {
                // Two-bit field with its own encoding: the setter writes 2 for true and 1 for
                // false, and the getter reads 2 or 3 as true and 0 or 1 as false. A zeroed word
                // therefore reads as off.
                return UShortOperation.GetBitsValue(RegValue[0X0A], 5, 4) > 1;
            }
            set
            {
                RegValue[0X0A] = UShortOperation.SetBitsValue(RegValue[0X0A], 5, 4, (ushort)(value? 2 :1));
            }
        }

        /// <summary>
        /// 消隐优化1/2: the names the TBS5266A page (288) uses for the ghost-elimination gear and the
        /// shadowing enhancement (a 0-7 setting and a switch, as its "消隐优化" controls are;
        /// PLACEHOLDER: the tree gives no TBS5266A register for them).
        /// </summary>
        public byte OcclusionOptimizationOne
        {
            // Alias of GhostEliminationGearSetting; writing either name changes the same bits of
            // word 0x0A.
            get { return GhostEliminationGearSetting; }
            set { GhostEliminationGearSetting = value; }
        }

        public bool OcclusionOptimizationTwo
        {
            // Alias of IsShadowingEnhancement, with the same 2/1 encoding in bits 5 to 4.
            get { return IsShadowingEnhancement; }
            set { IsShadowingEnhancement = value; }
        }
 
        public byte LowGrayCompsentionOne       
        {
            get
            {
                // Bits 6 to 5 of word 14, a two-bit field holding 0 to 3.
                return (byte)UShortOperation.GetBitsValue(RegValue[14], 6, 05);
            }
            set
            {
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 6, 5, value);
            }
        }
        public byte LowGrayCompsentionTwo       
        {
            get
            {
                // Bits 6 to 4 of word 22, holding 0 to 7; bit 7 and bits 2 to 0 of the same word
                // belong to the two gradual-transition properties.
                return (byte)UShortOperation.GetBitsValue(RegValue[22], 6, 4);
            }
            set
            {
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 6, 4, value);
            }
        }
        public byte LowAshColorCastCompensation3  //BitSetting_Db_XiaohuisewenCompensation
        {
            get
            {
                // Six-bit field in bits 5 to 0 of word 5, holding 0 to 63.
                return (byte)UShortOperation.GetBitsValue(RegValue[5], 0X5, 0);
            }
            set
            {
                RegValue[05] = UShortOperation.SetBitsValue(RegValue[5], 0x5, 0, value);
            }
        }
        /// <summary>
        /// 低灰变亮补偿时间 BitSetting_Db_LowGrayBrightCompensationTime
        /// </summary>
        public byte LowgrayBrightCompensationTime
        {
            get
            {
                // Word 12 (0x0C) carries the time in bits 7 to 0, its enable flag in bit 8 and
                // CouplingOptimizationEnModel in bit 9.
                return (byte)UShortOperation.GetBitsValue(RegValue[12], 7, 0);
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 0, value);
            }
        }
        /// <summary>
        /// 低灰变亮补偿时间使能
        /// </summary>
        public bool LowgrayBrightCompensationTimeEn
        {
            get
            {
                // The getter's index 12 and the setter's index 0x0C are the same word.
                return UShortOperation.GetBitsValue(this.RegValue[12], 8, 8) == 1;
            }
            set
            {
                this.RegValue[0x0C] = UShortOperation.SetBitsValue(this.RegValue[0x0C], 8, 8, (ushort)(value?1:0));
            }
        }


        /// <summary>
        /// 低灰变亮补偿1 Dbit_5_13  Dbit_01_04bit
        /// </summary>
        public byte  LowGrayBrightComps1
        {
            get
            {
                // A six-bit value split across two words: bit 5 goes to bit 12 of word 14 and bits
                // 4 to 0 go to bits 8 to 4 of word 13. For example, 35 (0b100011) stores 1 and 3,
                // and the getter rebuilds (1 << 5) + 3 = 35.
                return (byte)((UShortOperation.GetBitsValue(RegValue[14], 12, 12) << 5) + 
                UShortOperation.GetBitsValue(RegValue[13], 8, 4));
            }

            set
            {
                RegValue[14]=UShortOperation.SetBitsValue(RegValue[14], 12, 12, (ushort)((value & 0B100000) >> 5));
                RegValue[13] =UShortOperation.SetBitsValue(RegValue[13], 8, 4, (ushort)(value  & 0B011111));
            }
        }
        /// <summary>
        /// 耦合系数补偿1 BitSetting_Db_CouplingCompensationCoefficientOne
        /// </summary>
        public byte CouplingOptimization1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[0x12], 7, 0);
            }
            set
            {
                // The inner call writes the value into bits 7 to 0, and the outer call sets bit 8
                // as an enable flag. Setting 0 clears both, while setting 20 stores 20 and sets
                // bit 8. The getter returns only bits 7 to 0.
                RegValue[0x12] = UShortOperation.SetBitsValue(
                    UShortOperation.SetBitsValue(RegValue[0x12], 7, 0, value), 8, 8,  (ushort)(value>0?1:0));
            }
        }
        /// <summary>
        /// 启用耦合调节窗口2（Red） BitSetting_Db_EnableCouplingToAdjust2
        /// </summary>
        public byte  EnableCouplingToAdjust2
        {
            get
            {
                // Bits 6 to 4 of word 0x0B; bits 3 to 0 of the same word belong to
                // EnableCouplingToAdjust3.
                return (byte)UShortOperation.GetBitsValue(RegValue[0x0B], 6, 4);
            }
            set
            {
                RegValue[0x0B] = UShortOperation.SetBitsValue(RegValue[0x0B], 6, 4, value);
            }
        }

        /// <summary>
        /// 启用耦合调节窗口3（Blue） //BitSetting_Db_EnableCouplingToAdjust3
        /// </summary>
        public byte EnableCouplingToAdjust3
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[0x0B], 3, 0);
            }
            set
            {
                RegValue[0x0B] = UShortOperation.SetBitsValue(RegValue[0x0B], 3, 0, value);
            }
        }

        /// <summary>
        /// 启用耦合调节窗口1 BitSetting_Db_EnableCouplingToAdjust4
        /// </summary>
        public bool EnableCouplingToAdjust4
        {
            get
            {
                // Word 0x0E is word 14, shared with the low-gray, coupling and gradual-transition
                // fields; this flag is its top bit 15.
                return (UShortOperation.GetBitsValue(RegValue[0x0E], 15, 15)) == 1;
            }
            set
            {
                 RegValue[0x0E] = UShortOperation.SetBitsValue(RegValue[0x0E], 15, 15, (ushort)(value? 1:0) );
            }
        }

        /// <summary>
        /// 	GreyCompensationEliminates_Db_CouplingOptimization
        /// </summary>
        public bool CouplingOptimization5
        {
            get
            {
                // Bit 13 of word 14, directly above bit 12, which carries the high bit of
                // LowGrayBrightComps1.
                return UShortOperation.GetBitsValue(RegValue[14], 13, 13)==1;
            }
            set
            {
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 13, 13, (ushort)(value? 1:0));
            }
        }

        /// <summary>
        ///  膝点电压 BitSetting_Db_KneeVoltage
        /// </summary>
        public byte KneeVoltage
        {
            get
            {
                // The stored value is one less than the exposed one, so the 3-bit field 0 to 7
                // reads as 1 to 8. Setting 3 stores 2. The setter reads word 21 and writes 0x15,
                // which is the same word.
                return (byte)(UShortOperation.GetBitsValue(RegValue[21], 6, 4) + 1);
            }
            set
            {
                RegValue[0x15] = UShortOperation.SetBitsValue(RegValue[21], 6, 4, (ushort)(value - 1));
            }
        }
        /// <summary>
        ///耦合优化增益使能模式
        /// </summary>
        public byte CouplingOptimizationEnModel    //	1  2.0: GrayLuminanceCompensation_Gain 消影分段耦合
        {
            get
            {
                // Bit 9 of word 12 exposed as 1 or 2: setting 1 stores 0, setting 2 stores 1, and
                // the getter adds 1 back.
                return (byte)(UShortOperation.GetBitsValue(RegValue[12], 9, 9) + 1);
            }
            set 
            {
                RegValue[0x0C] = UShortOperation.SetBitsValue(RegValue[12], 9, 9, (ushort)(value-1));
            }
        }
        /// <summary>
        /// 渐变优化2;BitSetting_Db_GradualTransitionOptimization2
        /// </summary>
        public byte GradualTransitionOptimization2  //[g_bGradualTransitionOptimization_Gain2]
        {
            get
            {
                // A four-bit value split across two words: bit 3 sits in bit 7 of word 22 and bits
                // 2 to 0 in bits 3 to 1 of word 14. For example, 10 (0b1010) stores 1 and 2, and
                // the getter rebuilds 8 + 2 = 10.
                return (byte)(
                    (UShortOperation.GetBitsValue(RegValue[22], 7, 7) << 3)+
                    (UShortOperation.GetBitsValue(RegValue[14], 3, 1)));
            }
            set
            {
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 7, 7, (ushort)((value & 0B1000) >>3));
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 3, 1, (ushort)(value & 0B0111));
            }
        }
        /// <summary>
        ///  渐变优化3
        ///  从低灰到高灰的两种不同渐变进行优化拼接，渐变点的平滑拼接
        /// </summary>
        public byte GradualTransitionOptimization3  //	6	0.0: BitSetting_Db_GradualTransitionOptimization3	从低灰SCL延伸到高灰 的另一种渐变优化3
        {
            get
            {
                // Bits 2 to 0 of word 22, holding 0 to 7, next to the fields of
                // LowGrayCompsentionTwo and GradualTransitionOptimization2 in the same word.
                return (byte)(UShortOperation.GetBitsValue(RegValue[22], 2, 0));
            }
            set
            {
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 2, 0, value);
            }
        }        

        /// <summary>
        /// 开路检测电压 BitSetting_Db_OpenDetectionVoltage
        /// </summary>
        public byte OpenDetectionVoltage
        {
            get
            {
                // Word 0x1D (29) carries the open-detection field in bits 10 to 8 (0 to 7) and the
                // short-detection field in bits 5 to 0.
                return (byte)UShortOperation.GetBitsValue(RegValue[0x1D], 10, 8);
            }
            set
            {
                RegValue[0x1D] = UShortOperation.SetBitsValue(RegValue[0x1D],   10, 8, value);
            }
        }

        /// <summary>
        /// 短路检测电压 
        /// </summary>
        public byte ShortDetectionVoltage
        {
            get
            {
                // Six-bit field holding 0 to 63; the setter leaves bits 10 to 8 to
                // OpenDetectionVoltage.
                return (byte)UShortOperation.GetBitsValue(RegValue[0x1D]  , 05, 0);
            }
            set
            {
                RegValue[0x1D] = UShortOperation.SetBitsValue(RegValue[0x1D], 05, 0, value);
            }
        }
        /// <summary>
        /// 电流增益  BitSetting_Db_CurrentGain
        /// </summary>
        public byte CurrentGain{
            get
            {
                // Uses the whole low byte of word 0x14 (20), so every byte value from 0 to 255
                // fits.
                return (byte)UShortOperation.GetBitsValue(RegValue[0x14], 07, 00);
            }
            set
            {
                RegValue[0x14] = UShortOperation.SetBitsValue(RegValue[0x14], 07, 00, value);
            }
        }
    }
}
