/*
 * Holds the DP3369S chip's extended settings as twenty 16-bit register values and exposes each
 * setting as a property that reads or writes a bit range of one array element through
 * UShortOperation. Several properties share the same element and range (RegValue[5], [6], [7] and
 * [18] are each reached by more than one property), so a write through one changes what the others
 * read. CopyTo and Clone give the target its own new register array, padding a short source array
 * to twenty entries first, and carry over the cached coupling coefficient. The constructor fixes
 * ChipType to DP3369S.
 */
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3369S扩展属性
    /// </summary>
    [Serializable]
    public class ChipDP3369SExtendProperty : SyveTra.GigabitSystem.Common.ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器的长度
        /// </summary>
        public static readonly int REGLENTH = 20;

        /// <summary>
        /// Sets ChipType at construction, so every instance, including those made by Clone, reports
        /// DP3369S without the caller setting it.
        /// </summary>
        public ChipDP3369SExtendProperty()
        {
            this.ChipType = SyveTra.GigabitSystem.Common.ChipType.ChipDP3369S;
        }

        /// <summary>
        /// 用于屏控发送是否要使用新的模组
        /// </summary>
        public override bool IsUseNewModule
        {
            // Fixed true for this chip; there is no setter, so the value cannot vary per instance.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片库的版本，用于处理老版本芯片库转为新的芯片库
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // Fixed at 0 for this chip library and not stored in RegValue.
                return 0;
            }
        }

        /// <summary>
        /// 芯片特殊属性
        /// </summary>
        public ushort[] RegValue
        {
            // The initializer gives each new instance its own zero-filled 20-element array; the
            // setter accepts an array of any length, and CopyTo is the only place here that pads a
            // shorter one back to REGLENTH.
            get;
            set;
        }
            = new ushort[REGLENTH];

        /// <summary>
        /// 对象拷贝
        /// </summary>
        /// <param name="obj"></param>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or any other type and leaves obj untouched; Clone relies on
            // this result to choose between the copy and null.
            if (!(obj is ChipDP3369SExtendProperty))
            {
                return false;
            }

            ChipDP3369SExtendProperty cp = (ChipDP3369SExtendProperty)obj;

            //芯片自有属性

            //开发软件每屏芯片芯片寄存器
            if (this.RegValue.Length < REGLENTH)
            {
                // A source array shorter than REGLENTH is replaced by a zero-filled 20-element
                // array holding the old values at the start, e.g. 16 entries become indexes 0..15
                // with 16..19 set to 0, so properties that read up to RegValue[19] stay in range.
                // This changes the source object, not only the target.
                ushort[] tmp = this.RegValue;
                this.RegValue = new ushort[REGLENTH];
                Array.Copy(tmp, this.RegValue, tmp.Length);
            }

            //保存每屏芯片芯片寄存器
            if (cp.RegValue == null
                || !(cp.RegValue == RegValue))
            {//用于 兼容 老版本
                // Runs when the target has no array or holds a different array instance (the
                // comparison is by reference, not by content); the target then gets its own new
                // array, so later register writes on either object do not show in the other. If
                // both already share one instance, nothing is copied.
                cp.RegValue = new ushort[REGLENTH];
                Array.Copy(this.RegValue, cp.RegValue, this.RegValue.Length);
            }
            // The cached decimal is copied separately because the register keeps only its
            // truncated integer part; without it the copy's CouplingOptimizationCoefficient would
            // lose its fraction.
            cp._couplingOptimizationCoefficient = _couplingOptimizationCoefficient;
            return true;
        }

        /// <summary>
        /// 拷贝对象
        /// </summary>
        /// <returns>拷贝后的扩展类对象</returns>
        public override object Clone()
        {
            // A fresh ChipDP3369SExtendProperty passes CopyTo's type check, so for this class the
            // new instance rather than null is returned.
            ChipDP3369SExtendProperty clone = new ChipDP3369SExtendProperty();
            return this.CopyTo(clone) ? clone : null;
        }

        #region 属性

        /// <summary>
        /// 消影2的时刻，数值越小消影触发越早。
        /// </summary>
        public byte EliminateShadowMoment
        {
            get
            {
                // Reads the 7..4 range of RegValue[3]; EliminateShadowTime uses the 3..0 range of
                // the same element, so together they fill the low byte.
                return (byte)UShortOperation.GetBitsValue(RegValue[3], 7, 4);
            }
            set
            {
                // Only the low four bits of value are kept, e.g. 18 (0x12) is stored as 2.
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 4, (ushort)(value & 0x0F));
            }
        }

        /// <summary>
        /// 是否开启加速
        /// </summary>
        public bool OpenAdd
        {
            get
            {
                // Reads bit 3 of RegValue[10]; OpenFaster's high part and RemoveBadPoints use bits
                // 2 and 1 of the same element.
                return (UShortOperation.GetBitsValue(RegValue[10], 3, 3)==1);
            }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 3, 3, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开启速度
        /// </summary>
        public byte OpenFaster
        {
            get
            {
                // The value is split across two registers: bit 2 of RegValue[10] supplies the 4s
                // place and the 6..5 range of RegValue[7] the low two bits, giving 0..7. Example:
                // bit 1 and field 2 read as 1*4+2 = 6.
                return (byte)(UShortOperation.GetBitsValue(RegValue[10], 2, 2) * 4 + UShortOperation.GetBitsValue(RegValue[7],6,5));
            }
            set
            {
                // Writes the inverse split, e.g. 6 stores 6>>2 = 1 in RegValue[10] and 6&3 = 2 in
                // RegValue[7]. GammaSmoothB writes the whole 7..0 range of RegValue[7], so a later
                // GammaSmoothB write replaces these two bits.
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 2, 2, (ushort)(value >> 2));
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 6, 5, (ushort)(value & 0x03));
            }
        }
        /// <summary>
        /// 驱动1的最大导通时间
        /// </summary>
        public byte EliminateShadowTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[3],3, 0);
            }
            set
            {
                // Shares RegValue[3] with EliminateShadowMoment; masking to 0x0F keeps larger
                // values within the 3..0 range.
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 3, 0, (ushort)(value & 0x0F));
            }
        }

        /// <summary>
        /// Caches the last decimal given to CouplingOptimizationCoefficient, since the register
        /// field can hold only a whole number.
        /// </summary>
        private decimal _couplingOptimizationCoefficient;
        /// <summary>
        /// R1耦合系数
        /// </summary>
        public decimal CouplingOptimizationCoefficient
        {
            get
            {
                // Returns the cached decimal while the register's 7..3 field still equals its
                // truncated value, and otherwise the raw field. Example: setting 2.5 stores 2;
                // reading compares 2 with (byte)2.5 = 2 and returns 2.5; if RegValue[4] is later
                // changed so the field reads 3, the getter returns 3.
                return (byte)UShortOperation.GetBitsValue(RegValue[4], 7, 3) == (byte)_couplingOptimizationCoefficient ?
                    _couplingOptimizationCoefficient :
                    RegValue[4].GetBitsValue(7, 3);
            }
            set
            {
                _couplingOptimizationCoefficient = value;
                // The cast to ushort drops the fraction, so 2.5 goes into the register as 2; the
                // value is passed to SetBitsValue without masking.
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 7, 3, (ushort)value);
            }
        }

        /// <summary>
        /// PWM平滑等级
        /// </summary>
        public byte GammaSmooth
        {
            get
            {
                // Reads the same RegValue[5] range as GammaSmoothR and has no setter;
                // GammaTwoEnable uses it as the value to keep when enabling.
                return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0);
            }
        }
        /// <summary>
        ///  PWM平滑等级R  
        /// </summary>
        public byte GammaSmoothR
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0);
            }
            set
            {
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value);
            }
        }

        /// <summary>
        ///  PWM平滑等级G  
        /// </summary>
        public byte GammaSmoothG
        {
            get
            {
                // The 7..0 range of RegValue[6] is also read and written by CurrentGain and
                // CurrentGainNo, so setting any of the three changes the other two.
                return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value);
            }
        }

        /// <summary>
        ///  PWM平滑等级B  
        /// </summary>
        public byte GammaSmoothB
        {
            get
            {
                // This 7..0 range of RegValue[7] covers the ranges used by CouplingOptimizationOne
                // and the low part of OpenFaster, so writing here overwrites them.
                return (byte)UShortOperation.GetBitsValue(RegValue[7], 7, 0);
            }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 7, 0, value);
            }
        }

        /// <summary>
        ///  PWM平滑等级-低灰  
        /// </summary>
        public byte GammaSmoothLow
        {
            get
            {
                // Reads the whole 7..0 range of RegValue[18], the same range as GammaSmoothLowG,
                // not only the two ranges the setter writes.
                return (byte)UShortOperation.GetBitsValue(RegValue[18], 7, 0);
            }

            set
            {
                // Splits value into value % 4 for the 7..5 range and value / 4 for the 4..2 range,
                // e.g. 9 stores 1 and 2; values below 4 store 0 in the second range. Bits 1..0 are
                // not written by this setter.
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 5, (ushort)(value % 4));
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 4, 2, (ushort)((value >= 4) ? (value / 4) : 0));
            }
        }
        /// <summary>
        ///  PWM平滑等级R-低灰  
        /// </summary>
        public byte GammaSmoothLowR
        {
            get
            {
                // Uses RegValue[17], which no other property here touches.
                return (byte)UShortOperation.GetBitsValue(RegValue[17], 7, 0);
            }
            set
            {
                RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 7, 0, value);
            }
        }

        /// <summary>
        ///  PWM平滑等级G-低灰  
        /// </summary>
        public byte GammaSmoothLowG
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[18], 7, 0);
            }
            set
            {
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 0, value);
            }
        }

        /// <summary>
        ///  PWM平滑等级B-低灰  
        /// </summary>
        public byte GammaSmoothLowB
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[19], 7, 0);
            }
            set
            {
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 0, value);
            }
        }

        /// <summary>
        /// 驱动器4的增益
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // Returns the full ushort from the shared RegValue[6] range without a byte cast,
                // unlike GammaSmoothG, which reads the same bits.
                return UShortOperation.GetBitsValue(RegValue[6], 7, 0);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value);
            }
        }

        /// <summary>
        /// 驱动器第4路增益
        /// </summary>
        public ushort CurrentGainNo
        {
            get
            {
                // Same register and range as CurrentGain, so the two always read alike.
                return UShortOperation.GetBitsValue(RegValue[6], 7, 0);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0,  value );
            }
        }

        /// <summary>
        /// R1耦合
        /// </summary>
        public byte CouplingOptimizationOne
        {
            get
            {
                // The 4..0 range of RegValue[7] lies inside the range GammaSmoothB writes; bits
                // 6..5 of the same element belong to OpenFaster.
                return (byte)UShortOperation.GetBitsValue(RegValue[7],4, 0);
            }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7],4, 0, value);
            }
        }
        /// <summary>
        /// 开启消影训练电阻
        /// </summary>
        public bool CouplingOptimizationOneEnable
        {
            get
            {
                // Bit 7 of RegValue[14]; no other property here uses that element.
                return (UShortOperation.GetBitsValue(RegValue[14], 7, 7) == 1);
            }
            set
            {
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 消影电流LevelQ
        /// </summary>
        public bool CouplingOptimizationLevelEn
        {
            get
            {
                // Bit 5 of RegValue[11], above the 4..0 range that CouplingOptimizationLevel uses.
                return (UShortOperation.GetBitsValue(RegValue[11], 5, 5) == 1);                
            }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 消影增强
        /// </summary>
        public bool CouplingOptimizationEnhance
        {
            get
            {
                // RegValue[8] carries several settings: bit 6 here, bit 4
                // EliminateShadowLevelEnable, bit 3 CouplingOptimizationEnable, range 2..1
                // LowGrayPittingOptimization and bit 0 LowGrayDisplayEffectEnhance; each setter
                // passes only its own range to SetBitsValue.
                return UShortOperation.GetBitsValue(RegValue[8], 6, 6) == 1;
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 6, 6, (ushort)(value ? 1 : 0));
            }
        }

        public bool CouplingOptimizationTwoEnable
        {
            get
            {
                // Enable flag at bit 5 of RegValue[12], paired with CouplingOptimizationTwo in the
                // 4..0 range of the same element.
                return (UShortOperation.GetBitsValue(RegValue[12], 5, 5) == 1);                
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        public byte CouplingOptimizationTwo
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RegValue[12], 4, 0));
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 4, 0, value);
            }
        }

        /// <summary>
        /// 开启消影Level消影
        /// </summary>
        public bool EliminateShadowLevelEnable
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegValue[8], 4, 4) == 1);
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 4, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开启消影
        /// </summary>
        public bool CouplingOptimizationEnable
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegValue[8], 3, 3) == 1);
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 3, 3, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 低灰提高清显寄存器
        /// </summary>
        public byte LowGrayPittingOptimization
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RegValue[8], 2, 1));
            }
            set
            {
                // The full byte goes to SetBitsValue without masking, unlike EliminateShadowMoment
                // and EliminateShadowTime, which mask to four bits first.
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 2, 1, value);
            }
        }
        /// <summary>
        /// 关灰提高显示增强
        /// </summary>
        public bool LowGrayDisplayEffectEnhance
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegValue[8], 0, 0) == 1);
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 关灰阈值
        /// </summary>
        public byte LowGray
        {
            get
            {
                // Range 5..0 of RegValue[16], the only use of that element here.
                return (byte)(UShortOperation.GetBitsValue(RegValue[16],5, 0));
            }
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 5, 0, value);
            }
        }
        /// <summary>
        /// 恒流功能拐点位置
        /// </summary>
        public byte ConstantCurrentOutputInflectPointLevel
        {
            get
            {
                // RegValue[9] is split between this 7..5 range and EliminateShadowLevel's 4..0
                // range.
                return (byte)(UShortOperation.GetBitsValue(RegValue[9], 7, 5));
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 7, 5, value);
            }
        }

        /// <summary>
        /// 消影力度
        /// </summary>
        public byte EliminateShadowLevel
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RegValue[9], 4, 0));
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 4, 0, value);
            }
        }
        /// <summary>
        /// 剔除不良点
        /// </summary>
        public bool RemoveBadPoints
        {
            get
            {
                // Bit 1 of RegValue[10], next to OpenFaster's bit 2 and OpenAdd's bit 3.
                return UShortOperation.GetBitsValue(RegValue[10], 1, 1)==1;
            }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化训练
        /// </summary>
        public byte CouplingOptimizationLevel
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RegValue[11],4, 0));
            }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11],4, 0, value);
            }
        }

        /// <summary>
        /// 开启驱动器第2路
        /// </summary>
        public bool GammaTwoEnable
        {
            get
            {
                // True whenever the RegValue[5] field, shared with GammaSmooth and GammaSmoothR,
                // is nonzero.
                return UShortOperation.GetBitsValue(RegValue[5], 7, 0) != 0;
            }
            set
            {
                // Enabling writes back the current GammaSmooth value, so the field is unchanged
                // and a level that is already zero stays zero and still reads false; disabling
                // writes 0, which also clears GammaSmoothR.
                RegValue[5] = UShortOperation.SetBitsValue(
                    RegValue[5], 7, 0, (ushort)((value) ? GammaSmooth : 0));//平滑等级设置为0时，关闭第二驱动器
            }
        }
        /// <summary>
        /// 驱动第二路断线时的增益
        /// </summary>
        public byte CurrentGainTwo
        {
            get
            {
                // Range 6..0 of RegValue[13]; no other property here uses that element.
                return (byte)UShortOperation.GetBitsValue(RegValue[13], 6, 0);
            }
            set
            {
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 6, 0, value);
            }
        }
        #endregion
    }
}
