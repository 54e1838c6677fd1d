/*
 * Holds the extension settings for an MBI5864 chip as twelve 16-bit register values, and exposes
 * named settings as views onto bit ranges of those registers through UShortOperation. The register
 * array is the only storage, so every getter reads from it and every setter rewrites a single
 * register in place. Settings that share a register depend on each setter leaving the neighbouring
 * bits alone. CopyTo and Clone carry the whole register image, including bits that no property
 * names.
 */
using System;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 控制芯片MBI5864控制卡扩展参数对象类（12个寄存器的数据）
    /// </summary>
    [Serializable]
    public class ChipMBI5864ExtendProperty : ChipBaseExtendPropey
    {
        #region 字段

        /// <summary>
        /// 寄存器数组长度
        /// </summary>        
        public const int REG_LENGTH = 12;  // 数组长度

        /// <summary>
        /// 数组12维，保存12个寄存器值，大小为数组长度
        /// </summary>
        public UInt16[] RegisterArray = new UInt16[REG_LENGTH]; // 12个寄存器的数据

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5864ExtendProperty()
        {
            // The chip type is set here and not in CopyTo, so a clone gets its type from this
            // constructor.
            ChipType = new ChipType(ChipTypeEnum.MBI5864);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 复制到目标对象
        /// </summary>
        /// <returns>是否复制成功</returns>
        public override bool CopyTo(object obj)
        {
            // A null target is reported as failure instead of throwing.
            if (null == obj)
            {
                return false;
            }

            // Instances of derived classes pass this test and receive the copy.
            if (!(obj is ChipMBI5864ExtendProperty))
            {
                return false;
            }

            ChipMBI5864ExtendProperty temp = (ChipMBI5864ExtendProperty)obj;
            // These assignments go through the target's setters, so each one rewrites a bit range
            // in one of the target's registers.
            temp.DarkBlockCompensationOne = this.DarkBlockCompensationOne;
            temp.DarkBlockCompensationTwo = this.DarkBlockCompensationTwo;
            temp.DarkBlockCompensationThree = this.DarkBlockCompensationThree;
            temp.FirstSweepElimination = this.FirstSweepElimination;
            temp.UnderEliminateGhost = this.UnderEliminateGhost;
            temp.GrayHorizontalStripesEliminateEn = this.GrayHorizontalStripesEliminateEn;
            temp.LowAshColorCastCompensation = this.LowAshColorCastCompensation;
            temp.AdvancedRLowAshColorCastCompensation1 = this.AdvancedRLowAshColorCastCompensation1;
            temp.AdvancedRLowAshColorCastCompensation2 = this.AdvancedRLowAshColorCastCompensation2;
            temp.DislodgeBadPointsGrade = this.DislodgeBadPointsGrade;
            temp.CurrentGain = this.CurrentGain;
            // Because this array copy runs after the property assignments, it replaces all twelve
            // target registers, and the target ends up with the source's exact register image.
            // Bits that no property exposes are only carried over by this step.
            Array.Copy(this.RegisterArray, temp.RegisterArray, this.RegisterArray.Length);

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆的参数对象</returns>
        public override object Clone()
        {
            // A fresh instance passes both checks in CopyTo, so the copy succeeds unless it
            // throws.
            ChipMBI5864ExtendProperty temp = new ChipMBI5864ExtendProperty();

            if (this.CopyTo(temp))
            {
                return temp;
            }       

            // Callers that cast the result should still expect null if CopyTo reports failure.
            return null;
        }  
        #endregion

        #region 属性

        /// <summary>
        /// 第一阶段画面消隐3
        /// </summary>
        public byte DarkBlockCompensationOne                             
        {
            get
            {
                // Register 0 is split into three five-bit spans: 14–10 here, 9–5 and 4–0. Bit 15
                // is not used by any property.
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[0], 14, 10);
            }
            set
            {
                // The value passed in is a byte, while the span here is bits 14–10.
                this.RegisterArray[0] = UShortOperation.SetBitsValue(this.RegisterArray[0], 14, 10, value);
            }
        }
        /// <summary>
        /// 第二阶段画面消隐2
        /// </summary>
        public byte DarkBlockCompensationTwo
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[0], 9, 5);
            }
            set
            {
                this.RegisterArray[0] = UShortOperation.SetBitsValue(this.RegisterArray[0], 9, 5, value);
            }
        }
        /// <summary>
        /// 第二阶段画面消隐3
        /// </summary>
        public byte DarkBlockCompensationThree                             
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[0], 4, 0);
            }
            set
            {
                this.RegisterArray[0] = UShortOperation.SetBitsValue(this.RegisterArray[0], 4, 0, value);
            }
        }
        /// <summary>
        /// 扫描清鬼影
        /// </summary>
        public byte FirstSweepElimination                               
        {
            get
            {
                // Register 1 is also shared three ways: bits 14–10 here, 9–5 for
                // AdvancedRLowAshColorCastCompensation2 and 4–0 for UnderEliminateGhost.
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[1], 14, 10);
            }
            set
            {
                this.RegisterArray[1] = UShortOperation.SetBitsValue(this.RegisterArray[1], 14, 10, value);
            }
        }
        /// <summary>
        /// 扫描清鬼影
        /// </summary>
        public byte UnderEliminateGhost                                 
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[1], 4, 0);
            }
            set
            {
                this.RegisterArray[1] = UShortOperation.SetBitsValue(this.RegisterArray[1], 4, 0, value);
            }
        }
        /// <summary>
        /// 灰/白横杆黑线清除使能信号
        /// </summary>
        public bool GrayHorizontalStripesEliminateEn                      
        {
            get
            {
                // The flag is the single bit 15 of register 2, and it reads true only when that
                // bit equals 1.
                return (UShortOperation.GetBitsValue(this.RegisterArray[2], 15, 15) == 1);
            }
            set
            {
                // Setting true writes 1 and setting false writes 0 into bit 15, which leaves bits
                // 4–0 of the same register to AdvancedRLowAshColorCastCompensation1.
                this.RegisterArray[2] = UShortOperation.SetBitsValue(this.RegisterArray[2], 15, 15, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 低灰偏色补偿
        /// </summary>
        public byte LowAshColorCastCompensation                        
        {
            get
            {
                // The span covers bits 15–10 of register 5, which is six bit positions and the
                // only field in that register.
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[5], 15, 10);
            }
            set
            {
                this.RegisterArray[5] = UShortOperation.SetBitsValue(this.RegisterArray[5], 15, 10, value);
            }
        }
        /// <summary>
        /// 低灰偏色补偿
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation1               
        {
            get
            {
                // This field shares register 2 with GrayHorizontalStripesEliminateEn, so writing
                // it must not disturb bit 15.
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[2], 4, 0);
            }
            set
            {
                this.RegisterArray[2] = UShortOperation.SetBitsValue(this.RegisterArray[2], 4, 0, value);
            }
        }
        /// <summary>
        /// 低灰偏色补偿
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation2
        {
            get
            {
                // The field lives in register 1 between FirstSweepElimination and
                // UnderEliminateGhost, not in register 2 like its companion setting.
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[1], 9, 5);
            }
            set
            {
                this.RegisterArray[1] = UShortOperation.SetBitsValue(this.RegisterArray[1], 9, 5, value);
            }
        }
        /// <summary>
        /// 消除坏点程度
        /// </summary>
        public byte DislodgeBadPointsGrade                              
        {
            get
            {
                // This is a three-position span, bits 8–6, in register 6.
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[6], 8, 6);
            }
            set
            {
                this.RegisterArray[6] = UShortOperation.SetBitsValue(this.RegisterArray[6], 8, 6, value);
            }
        }

        /// <summary>
        /// IREF（电流增益）
        /// </summary>
        public byte CurrentGain                                         
        {
            get
            {
                // The span covers bits 5–0 of register 9, six positions, and the result is cast
                // down to a byte.
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[9], 5, 0);
            }
            set
            {
                // Only register 9 is rewritten here, and the other registers in the array keep
                // their values.
                this.RegisterArray[9] = UShortOperation.SetBitsValue(this.RegisterArray[9], 5, 0, value);
            }
        }

        #endregion
    }
}
