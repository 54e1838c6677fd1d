/*
 * Holds the SM16289 chip's extended settings as two ushort register arrays, 35 general registers
 * and 6 for bad-point removal. Named settings are exposed as properties that read and write bit
 * ranges of RegValue through GetBitsValue and SetBitsValue. Several properties share one register,
 * and two of them split a value across two registers as a high and a low part. CopyTo copies only
 * the two arrays into another instance of this class, and Clone builds a new instance and fills it
 * through CopyTo.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Collections.Generic;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataClass;

    /// <summary>
    /// ChipSM16289的扩展属性
    /// </summary>
    [Serializable]
    public class ChipSM16289ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器的长度
        /// </summary>
        public const int REGLENTH = 35;

        /// <summary>
        /// 移除坏点专用寄存器长度
        /// </summary>
        public const int REMOVEBADPOINTSREGLENGTH = 6;

        /// <summary>
        /// ChipSM16289构造函数
        /// </summary>
        public ChipSM16289ExtendProperty()
        {
            // Each new instance gets its ChipType here, including the one Clone creates, because
            // CopyTo does not copy ChipType.
            this.ChipType = new ChipType(configIndex: 320, bIsShowWarn: false);
        }
        
        /// <summary>
        /// 是否使用改造后的模组
        /// </summary>
        public override bool IsUseNewModule
        {
            // There is no setter, so every instance of this class reports true.
            get { return true; }
        }

        /// <summary>
        /// chip的版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // Fixed at 0 for every instance; there is no setter.
            get { return 0; }
        }

        /// <summary>ChipSM16289芯片的寄存器值</summary>
        public ushort[] RegValue = new ushort[REGLENTH];
        /// <summary>ChipSM16289芯片的移除坏点寄存器值</summary>
        public ushort[] RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="Obj">目标对象</param>
        /// <returns>是否拷贝成功</returns>
        public override bool CopyTo(object Obj)
        {
            #region 错误检查

            // Only an instance of this class or a subclass is accepted; anything else, including
            // null, returns false and leaves both objects unchanged.
            if (!(Obj is ChipSM16289ExtendProperty))
            {
                return false;
            }

            #endregion

            ChipSM16289ExtendProperty tmpObj = (ChipSM16289ExtendProperty)Obj;
            // The field is public and can be replaced with a shorter array, so it is grown first.
            // For example, a 30-element array becomes a 35-element one with entries 0–29 kept and
            // 30–34 zero. This changes the source object as well as the target.
            if (this.RegValue.Length < REGLENTH)
            {
                ushort[] OldValue = this.RegValue;
                this.RegValue = new ushort[REGLENTH];
                Array.Copy(OldValue, this.RegValue, OldValue.Length);
            }
            // != compares references, so the target receives a fresh 35-element array unless it
            // already holds this very array. After the copy the two objects do not share a
            // RegValue array, so later edits to one do not show in the other.
            if (tmpObj.RegValue == null || tmpObj.RegValue != this.RegValue)
            {
                tmpObj.RegValue = new ushort[REGLENTH];
            }
            if (this.RegValue != null)
            {
                Array.Copy(this.RegValue, tmpObj.RegValue, this.RegValue.Length);
            }

            // The same growth step is applied to the 6-element bad-point array, keeping existing
            // entries and zero-filling the rest.
            if (this.RemoveBadPointsRegValue.Length < REMOVEBADPOINTSREGLENGTH)
            {
                ushort[] OldValue = this.RemoveBadPointsRegValue;
                this.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
                Array.Copy(OldValue, this.RemoveBadPointsRegValue, OldValue.Length);
            }
            // As with RegValue, the target gets its own array unless it already references this
            // one.
            if (tmpObj.RemoveBadPointsRegValue == null || tmpObj.RemoveBadPointsRegValue != this.RemoveBadPointsRegValue)
            {
                tmpObj.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
            }
            if (this.RemoveBadPointsRegValue != null)
            {
                Array.Copy(this.RemoveBadPointsRegValue, tmpObj.RemoveBadPointsRegValue, this.RemoveBadPointsRegValue.Length);
            }

            return true;
        }

        /// <summary>
        /// 复制一个对象
        /// </summary>
        /// <returns>复制的对象</returns>
        public override object Clone()
        {
            // The constructor sets ChipType; CopyTo then supplies both register arrays.
            ChipSM16289ExtendProperty tmpObj = new ChipSM16289ExtendProperty();
            if (!this.CopyTo(tmpObj))
            {
                return null;
            }

            return tmpObj;
        }

        /// <summary>
        /// 消隐阶段1电流
        /// </summary>
        public byte BlankingOneLevel
        {
            get
            {
                // Reads the (3, 0) field of register 25 and narrows it to byte. The setter here,
                // like every setter below, assigns SetBitsValue's result back into the array,
                // because ushort is a value type and an extension call cannot change the element
                // in place.
                return (byte)this.RegValue[25].GetBitsValue(3, 0);
            }
            set
            {
                this.RegValue[25] = this.RegValue[25].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 消隐阶段2电流使能
        /// </summary>
        public bool BlankingTwoLevelEnable
        {
            get
            {
                // Register 27 also holds BlankingTwoLevel in its (3, 0) field. The getter is true
                // only when the (7, 7) field reads 1, and the setter writes 1 or 0.
                return 1 == this.RegValue[27].GetBitsValue(7, 7);
            }
            set
            {
                this.RegValue[27] = this.RegValue[27].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>消隐阶段2电流</summary>
        public byte BlankingTwoLevel
        {
            get
            {
                // Shares register 27 with the enable bit above, so the setter builds the new value
                // from the register's current contents.
                return (byte)this.RegValue[27].GetBitsValue(3, 0);
            }
            set
            {
                this.RegValue[27] = this.RegValue[27].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 消隐阶段2时间
        /// </summary>
        public byte BlankingTwoTime
        {
            get
            {
                // A five-bit field, given as (4, 0), of register 30.
                return (byte)this.RegValue[30].GetBitsValue(4, 0);
            }
            set
            {
                this.RegValue[30] = this.RegValue[30].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 第一列扫描暗场补偿电流
        /// </summary>
        public byte TheFistScanDarkCompensationLevel
        {
            get
            {
                // Register 26 also carries ShortCircuitColorDeviationEn at (5, 5).
                return (byte)this.RegValue[26].GetBitsValue(4, 0);
            }
            set
            {
                this.RegValue[26] = this.RegValue[26].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 第一列扫描暗场补偿时间
        /// </summary>
        public byte TheFistScanDarkCompensationTime
        {
            get
            {
                // Register 14, field (4, 0); no other property here touches this register.
                return (byte)this.RegValue[14].GetBitsValue(4, 0);
            }
            set
            {
                this.RegValue[14] = this.RegValue[14].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 改善低灰竖纹补偿量1
        /// </summary>
        public byte LowGrayCompensationOne
        {
            get
            {
                // Register 21 also holds CouplingLevel at (1, 0), so writing one of these settings
                // goes through the register's current value.
                return (byte)this.RegValue[21].GetBitsValue(6, 4);
            }
            set
            {
                this.RegValue[21] = this.RegValue[21].SetBitsValue(6, 4, value);
            }
        }

        /// <summary>
        /// 改善低灰竖纹补偿量2
        /// </summary>
        public byte LowGrayCompensationTwo
        {
            get
            {
                // Register 20 also holds EliminateOpenCircuitCrossLevel at (2, 0).
                return (byte)this.RegValue[20].GetBitsValue(7, 4);
            }
            set
            {
                this.RegValue[20] = this.RegValue[20].SetBitsValue(7, 4, value);
            }
        }

        /// <summary>
        /// 低灰横纹改善
        /// </summary>
        public byte LowGrayTransverseStriationImprove
        {
            get
            {
                // A two-bit field at the top of register 15.
                return (byte)this.RegValue[15].GetBitsValue(7, 6);
            }
            set
            {
                this.RegValue[15] = this.RegValue[15].SetBitsValue(7, 6, value);
            }
        }

        /// <summary>
        /// 耦合电压补偿电平
        /// </summary>
        public byte CouplingLevel
        {
            get
            {
                // Shares register 21 with LowGrayCompensationOne at (6, 4).
                return (byte)this.RegValue[21].GetBitsValue(1, 0);
            }
            set
            {
                this.RegValue[21] = this.RegValue[21].SetBitsValue(1, 0, value);
            }
        }

        /// <summary>
        /// 优化直流时间
        /// </summary>
        public byte CouplingOptimizationTime
        {
            get
            {
                // A six-bit field, (7, 2), of register 24.
                return (byte)this.RegValue[24].GetBitsValue(7, 2);
            }
            set
            {
                this.RegValue[24] = this.RegValue[24].SetBitsValue(7, 2, value);
            }
        }

        /// <summary>
        /// 短路线色差补偿使能
        /// </summary>
        public bool ShortCircuitColorDeviationEn
        {
            get
            {
                // Same register as TheFistScanDarkCompensationLevel; true only when the (5, 5)
                // field reads 1.
                return 1 == this.RegValue[26].GetBitsValue(5, 5);
            }
            set
            {
                this.RegValue[26] = this.RegValue[26].SetBitsValue(5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 短路线色差补偿
        /// </summary>
        public byte ShortCircuitColorDeviation
        {
            get
            {
                // Register 9, field (5, 2).
                return (byte)this.RegValue[9].GetBitsValue(5, 2);
            }
            set
            {
                this.RegValue[9] = this.RegValue[9].SetBitsValue(5, 2, value);
            }
        }

        /// <summary>
        /// 耦合优化1使能
        /// </summary>
        public bool CouplingOptimizationOneEnable
        {
            get
            {
                // Register 11 also holds the high part of CrossBoardOptimizationOne at (1, 0).
                return 1 == this.RegValue[11].GetBitsValue(7, 7);
            }
            set
            {
                this.RegValue[11] = this.RegValue[11].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化1
        /// </summary>
        public byte CouplingOptimizationOne
        {
            get
            {
                // Register 10, field (1, 0).
                return (byte)this.RegValue[10].GetBitsValue(1, 0);
            }
            set
            {
                this.RegValue[10] = this.RegValue[10].SetBitsValue(1, 0, value);
            }
        }

        /// <summary>
        /// 优化方式
        /// </summary>
        public byte CouplingOptimizationWay
        {
            get
            {
                // The range is a single bit but the type is byte; the getter yields 0 or 1, and
                // the setter passes the byte straight to SetBitsValue.
                return (byte)this.RegValue[16].GetBitsValue(7, 7);
            }
            set
            {
                this.RegValue[16] = this.RegValue[16].SetBitsValue(7, 7, value);
            }
        }

        /// <summary>
        /// 跨板优化1
        /// </summary>
        public ushort CrossBoardOptimizationOne
        {
            get
            {
                // The value spans two registers: the (1, 0) field of register 11 is the high part
                // and all of register 12 is the low part. For example, if register 11 reads 2 and
                // register 12 reads 165, the result is 2 * 256 + 165 = 677.
                return (ushort)(this.RegValue[11].GetBitsValue(1, 0) * 256 + this.RegValue[12].GetBitsValue(7, 0));
            }
            set
            {
                // Writing 677 (0x2A5) puts 677 >> 8 = 2 into register 11 and 677 & 0xff = 165 into
                // register 12, which reverses the getter.
                this.RegValue[11] = this.RegValue[11].SetBitsValue(1, 0, (ushort)(value >> 8));
                this.RegValue[12] = this.RegValue[12].SetBitsValue(7, 0, (ushort)(value & 0xff));
            }
        }

        /// <summary>
        /// 跨板优化2使能
        /// </summary>
        public bool CrossBoardOptimizationTwoEnable
        {
            get
            {
                // Register 6, single bit (7, 7); true only when it reads 1.
                return 1 == this.RegValue[6].GetBitsValue(7, 7);
            }
            set
            {
                this.RegValue[6] = this.RegValue[6].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 跨板优化2
        /// </summary>
        public ushort CrossBoardOptimizationTwo
        {
            get
            {
                // The high part is register 19's (5, 4) field and the low part is register 17's
                // (7, 0) field. For example, 1 and 255 give 1 * 256 + 255 = 511.
                return (ushort)(this.RegValue[19].GetBitsValue(5, 4) * 256 + this.RegValue[17].GetBitsValue(7, 0));
            }
            set
            {
                // For 511, 511 >> 8 = 1 goes to register 19 and 511 & 0xff = 255 goes to register
                // 17.
                this.RegValue[19] = this.RegValue[19].SetBitsValue(5, 4, (ushort)(value >> 8));
                this.RegValue[17] = this.RegValue[17].SetBitsValue(7, 0, (ushort)(value & 0xff));
            }
        }

        /// <summary>
        /// 跨板优化3使能
        /// </summary>
        public bool CrossBoardOptimizationThreeEnable
        {
            get
            {
                // Register 28 also holds CrossBoardOptimizationThree at (3, 0).
                return 1 == this.RegValue[28].GetBitsValue(7, 7);
            }
            set
            {
                this.RegValue[28] = this.RegValue[28].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 跨板优化3
        /// </summary>
        public byte CrossBoardOptimizationThree
        {
            get
            {
                // Shares register 28 with the enable bit above.
                return (byte)this.RegValue[28].GetBitsValue(3, 0);
            }
            set
            {
                this.RegValue[28] = this.RegValue[28].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 消除开短路横纹电平
        /// </summary>
        public byte EliminateOpenCircuitCrossLevel
        {
            get
            {
                // Register 20's (2, 0) field, alongside LowGrayCompensationTwo at (7, 4).
                return (byte)this.RegValue[20].GetBitsValue(2, 0);
            }
            set
            {
                this.RegValue[20] = this.RegValue[20].SetBitsValue(2, 0, value);
            }
        }

        /// <summary>
        /// 电流增益
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                // A six-bit field, (5, 0), of register 22.
                return (byte)this.RegValue[22].GetBitsValue(5, 0);
            }
            set
            {
                this.RegValue[22] = this.RegValue[22].SetBitsValue(5, 0, value);
            }
        }
    }
}
