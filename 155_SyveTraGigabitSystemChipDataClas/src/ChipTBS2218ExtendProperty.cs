/*
 * Holds a chip's register image as two ushort arrays: 49 words of main registers and 6 words for
 * bad-point removal. It exposes named settings as properties that read and write bit ranges inside
 * those words. Each getter extracts a bit range with GetBitsValue, and each setter writes it back
 * with SetBitsValue, so settings sharing a word (registers 16, 23 and 24) sit in separate bit
 * ranges. Clone builds a fresh instance and fills it through CopyTo, which first pads this
 * object's own arrays up to the fixed lengths.
 */
using System;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS2218芯片扩展属性
    /// </summary>
    [Serializable]
    public class ChipTBS2218ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器的长度
        /// </summary>
        public const int REGLENTH = 49;
        /// <summary>
        /// 寄存器的长度
        /// </summary>
        public const int REMOVEBADPOINTSREGLENGTH = 6;
        #region 属性
        /// <summary>
        /// 寄存器值
        /// </summary>
        public ushort[] RegValue { get; set; } = new ushort[49];
        /// <summary>
        /// Second register block, kept apart from RegValue; CopyTo pads it to
        /// REMOVEBADPOINTSREGLENGTH words and copies it on its own.
        /// </summary>
        public ushort[] RemoveBadPointsRegValue { get; set; } = new ushort[6];
        /// <summary>
        /// 构造函数初始化芯片类型
        /// </summary>
        public ChipTBS2218ExtendProperty()
        {
            // Sets the chip type held by the base class at construction, so every instance,
            // including those made by Clone, reports the same type.
            this.ChipType = new ChipType(304, false);
        }
        public override bool IsUseNewModule => true;
        public override byte ChipLibVersion =>0;
        #endregion
        /// <summary>
        /// 复制到某一对象
        /// </summary>
        /// <param name="obj"></param>
        public override bool CopyTo(object obj)
        {
            // Only another instance of this class is accepted; any other object, or null, returns
            // false without touching either side.
            if (!(obj is ChipTBS2218ExtendProperty))
                return false;

            // copy RegValue
            ChipTBS2218ExtendProperty ext = (ChipTBS2218ExtendProperty)obj;
            // A shorter source array is first grown to 49 words on this object itself, keeping its
            // values at the front and zeros after, e.g. 40 words become the 40 copied values plus
            // 9 zeros.
            if (this.RegValue.Length < REGLENTH)
            {
                ushort[] tmp = RegValue;
                RegValue = new ushort[REGLENTH];
                Array.Copy(tmp, RegValue, tmp.Length);
            }
            // A fresh array is allocated unless copying onto itself, so after copying the two
            // objects never share register storage.
            if (ext != this)
                ext.RegValue = new ushort[REGLENTH];
            if (this.RegValue != null)
                Array.Copy(this.RegValue, ext.RegValue, this.RegValue.Length);          
            // copy RemoveBadPointsRegValue
            if (this.RemoveBadPointsRegValue.Length < REMOVEBADPOINTSREGLENGTH)
            {
                ushort[] tmp = RemoveBadPointsRegValue;
                RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
                Array.Copy(tmp, RemoveBadPointsRegValue, tmp.Length);
            }
            // Reallocates whenever the target array is a different reference from the source, so
            // only a self-copy reuses the array; otherwise the target gets its own 6-word buffer.
            if (ext.RemoveBadPointsRegValue == null || ext.RemoveBadPointsRegValue != this.RemoveBadPointsRegValue)
                ext.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
            if (this.RemoveBadPointsRegValue != null)
                Array.Copy(this.RemoveBadPointsRegValue, ext.RemoveBadPointsRegValue, this.RemoveBadPointsRegValue.Length);
            return true;
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipTBS2218ExtendProperty ext = new ChipTBS2218ExtendProperty();
            // The new instance receives its own copies of both register arrays, so later edits to
            // either object do not affect the other.
            if (!this.CopyTo(ext)) return null;
            else return ext;
        }
        public byte BlankingOneLevel
        {
            get
            {
                // Low four bits of register 15.
                return (byte)(RegValue[15].GetBitsValue(3, 0));
            }
            set
            {
                // Values of 16 or more are masked to their low four bits before writing, e.g. 18
                // becomes 2, so they fit the 4-bit field.
                RegValue[15] = RegValue[15].SetBitsValue(3, 0, (value >= 16) ? (ushort)(value & 0x0F) : value);
            }
        }
        public byte BlankingTwoTime
        {
            get
            {
                // Takes the whole low byte of register 13.
                return (byte)(RegValue[13].GetBitsValue(7, 0));
            }
            set
            {
                RegValue[13] = RegValue[13].SetBitsValue(7, 0, value);
            }
        }
        public byte LowGrayCompensationOne
        {
            get
            {
                return (byte)(RegValue[24].GetBitsValue(5, 4));
            }
            set
            {
                // Register 24 is shared with KneeVoltage and the two GradualTransitionOptimization
                // settings; this one occupies bits 5 to 4 only.
                RegValue[24] = RegValue[24].SetBitsValue(5, 4, value);
            }
        }
        public byte LowGrayCompensationTwo
        {
            get
            {
                return (byte)(RegValue[14].GetBitsValue(15, 12));
            }
            set
            {
                RegValue[14] = RegValue[14].SetBitsValue(15, 12, value);
            }
        }
        public byte LowGrayTransverseStriationImprove
        {
            get
            {
                return (byte)(RegValue[1].GetBitsValue(2, 0));
            }
            set
            {
                RegValue[1] = RegValue[1].SetBitsValue(2, 0, value);
                // Bit 3 acts as a companion flag: it is set to 1 for any nonzero value and to 0
                // for zero, e.g. writing 5 stores 5 in bits 2 to 0 and 1 in bit 3.
                RegValue[1] = RegValue[1].SetBitsValue(3, 3, (ushort)(value < 1 ? 0 : 1));
            }
        }
        public byte CouplingOptimizationOne
        {
            get
            {
                return (byte)(RegValue[20].GetBitsValue(7, 0));
            }
            set
            {
                RegValue[20] = RegValue[20].SetBitsValue(7, 0, value);
            }
        }
        public byte CurrentGain
        {
            get
            {
                return (byte)(RegValue[23].GetBitsValue(5, 0));
            }
            set
            {
                // Register 23 also carries CurrentGear in bits 7 to 6; this gain uses bits 5 to 0,
                // so it holds values up to 63.
                RegValue[23] = RegValue[23].SetBitsValue(5, 0, value);
            }
        }
        public byte LowgrayDeviationCompensation3
        {
            get
            {
                return (byte)(RegValue[9].GetBitsValue(5, 0));
            }
            set
            {
                RegValue[9] = RegValue[9].SetBitsValue(5, 0, value);
            }
        }
        public byte LowgrayBrightCompensationTime
        {
            get
            {
                return (byte)(RegValue[16].GetBitsValue(7, 0));
            }
            set
            {
                RegValue[16] = RegValue[16].SetBitsValue(7, 0, value);
            }
        }
        public bool LowgrayBrightCompensationTimeEn
        {
            get
            {
                return 1 == (RegValue[16].GetBitsValue(8, 8));
            }
            set
            {
                // Bit 8 of register 16, beside the 8-bit time in bits 7 to 0 and
                // CouplingOptimizationMode in bit 9.
                RegValue[16] = RegValue[16].SetBitsValue(8, 8, (ushort)(value ? 1 : 0));
            }
        }
        public byte LowgrayBrightCompensation1
        {
            get
            {
                return (byte)(RegValue[17].GetBitsValue(9, 4));
            }
            set
            {
                RegValue[17] = RegValue[17].SetBitsValue(9, 4, value);
            }
        }
        public byte KneeVoltage
        {
            get
            {
                // Stored zero-based: the 3-bit field 0 to 7 reads back as 1 to 8, and the setter
                // subtracts 1, so writing 3 stores 2.
                return (byte)(1 + RegValue[24].GetBitsValue(10, 8));
            }
            set
            {
                RegValue[24] = RegValue[24].SetBitsValue(10, 8, (ushort)(value - 1));
            }
        }
        public byte CurrentGear
        {
            get
            {
                // Same one-based mapping over two bits: stored 0 to 3 reads back as gear 1 to 4.
                return (byte)(1 + RegValue[23].GetBitsValue(7, 6));
            }
            set
            {
                RegValue[23] = RegValue[23].SetBitsValue(7, 6, (ushort)(value - 1));
            }
        }
        public byte CouplingOptimizationMode
        {
            get
            {
                // One-bit field read as mode 1 or 2; the setter stores the value minus one.
                return (byte)(1 + RegValue[16].GetBitsValue(9, 9));
            }
            set
            {
                RegValue[16] = RegValue[16].SetBitsValue(9, 9, (ushort)(value - 1));
            }
        }
        public byte GradualTransitionOptimization2
        {
            get
            {
                return (byte)(RegValue[24].GetBitsValue(14, 12));
            }
            set
            {
                RegValue[24] = RegValue[24].SetBitsValue(14, 12, value);
                // Bit 15 is the flag for this 3-bit field and is set whenever the value is
                // nonzero, in the same way bit 3 serves GradualTransitionOptimization3.
                RegValue[24] = RegValue[24].SetBitsValue(15, 15, (ushort)(value < 1 ? 0 : 1));
            }
        }
        public byte GradualTransitionOptimization3
        {
            get
            {
                return (byte)(RegValue[24].GetBitsValue(2, 0));
            }
            set
            {
                RegValue[24] = RegValue[24].SetBitsValue(2, 0, value);
                RegValue[24] = RegValue[24].SetBitsValue(3, 3, (ushort)(value < 1 ? 0 : 1));
            }
        }
        public byte OpenDetectionVoltage
        {
            get
            {
                // Bits 8 to 6 of register 32, a 3-bit field.
                return (byte)(RegValue[32].GetBitsValue(8, 6));
            }
            set
            {
                RegValue[32] = RegValue[32].SetBitsValue(8, 6, value);
            }
        }
    }
}
