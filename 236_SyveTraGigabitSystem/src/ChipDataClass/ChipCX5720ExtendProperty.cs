/*
 * Holds one colour channel's three 16-bit CX5720 register words and exposes named chip settings as
 * bit fields inside them. Each property getter extracts its bits from FirstRegValue,
 * SecondRegValue or ThirdRegValue through UShortOperation. Each setter writes the word back with
 * only those bits replaced, so the three words are the sole state and fields can be set in any
 * order. SecondRegValue's sixteen bits are fully split among the fields here; FirstRegValue
 * defines only bits 5..0. ThirdRegValue leaves bits 0, 1 and 6 unnamed, and
 * ChipCX5720RGBVExtendProperty drives bits 0 and 1 for all colour channels. CopyTo and Clone
 * duplicate a channel by copying the three words.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
   using System;
   using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// ChipCX5720扩展数据结构
    /// </summary>
    [Serializable]
    public class ChipCX5720ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Any argument that is not this type, including null, makes the copy fail without
            // changing anything.
            ChipCX5720ExtendProperty desExtendPro = obj as ChipCX5720ExtendProperty;
            if (null == desExtendPro)
            {
                return false;
            }

            // Copying the raw words carries every bit-field property along, since none has its own
            // backing field; ChipType is not copied here.
            desExtendPro.FirstRegValue = this.FirstRegValue;
            desExtendPro.SecondRegValue = this.SecondRegValue;
            desExtendPro.ThirdRegValue = this.ThirdRegValue;
            return true;
        }

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns> 克隆得到的对象，失败时返回null</returns>
        public override object Clone()
        {
            ChipCX5720ExtendProperty desExtendPro = new ChipCX5720ExtendProperty();
            // CopyTo fails only for a wrong-typed target, so with this freshly built instance the
            // copy is always returned.
            if (!CopyTo(desExtendPro))
            {
                return null;
            }

            return desExtendPro;
        }

        /// <summary>
        /// 寄存器0值
        /// </summary>
        public UInt16 FirstRegValue { get; set; }

        /// <summary>
        /// 寄存器1值
        /// </summary>
        public UInt16 SecondRegValue { get; set; }

        /// <summary>
        /// 寄存器2值
        /// </summary>
        public UInt16 ThirdRegValue { get; set; }


        public ChipCX5720ExtendProperty()
        {
            // Sets chip type 343, the value ChipCX5720Info also reports; the register words start
            // at 0.
            base.ChipType = new ChipType(343, false);
        }

        #region 芯片自有参数
        /// <summary>
        /// 重影消除等级
        /// </summary>
        public byte GhostShadowEliminationLevel
        {
            get
            {
                // Bits 3..1 give a level from 0 to 7; bit 0 below it belongs to
                // ShadowEhancedModeEn.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 3, 1);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 3, 1, value);
            }
        }

        /// <summary>
        /// 强化模式 1-开启强化  0-关闭强化
        /// </summary>
        public bool ShadowEhancedModeEn
        {
            get
            {
                // Reads only bit 0, and any nonzero result counts as enabled.
                return UShortOperation.GetBitsValue(SecondRegValue, 0, 0) > 0 ? true : false;
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合消除等级
        /// </summary>
        public byte CoupledEliminationLevel
        {
            get
            {
                // A three-bit level at the top of the word (bits 15..13), range 0 to 7.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 15, 13);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 15, 13, value);
            }
        }

        /// <summary>
        /// 耦合消除
        /// </summary>
        public bool CoupledElimination
        {
            get
            {
                // A single enable bit 12, directly below the coupling-elimination level.
                return UShortOperation.GetBitsValue(SecondRegValue, 12, 12) > 0 ? true : false;
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 12, 12, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 首行暗线消除等级
        /// </summary>
        public byte FirstLineDark
        {
            get
            {
                // Bits 11..9 hold a three-bit level from 0 to 7.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 11, 9);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 11, 9, value);
            }
        }

        /// <summary> 低段位灰阶补偿1：消除消隐不干净带来的低段位背景灰阶不一致
        /// 
        /// </summary>
        public byte LowAshCompensationOne
        {
            get
            {
                // Only two bits (8..7), so this level runs 0 to 3, unlike the three-bit fields
                // around it.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 8, 7);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 8, 7, value);
            }
        }

        /// <summary>
        /// 低段位灰阶补偿2：消除不同模组ABC选择信号的毛刺带来的低段位背景灰阶不一致
        /// </summary>
        public byte LowAshCompensationTwo
        {
            get
            {
                // Bits 6..4, level 0 to 7; together with the fields above, this fills the rest of
                // SecondRegValue.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 6, 4);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 6, 4, value);
            }
        }

        /// <summary>
        /// 慢动作效应消除
        /// </summary>
        public bool SlowMotionEffect
        {
            get
            {
                // The detection and slow-motion fields live in ThirdRegValue, not in
                // SecondRegValue with the shadow settings.
                return UShortOperation.GetBitsValue(ThirdRegValue, 9, 9) > 0 ? true : false;
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 9, 9, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开路检出是否生效。1：生效，0：不生效。
        /// </summary>
        public bool OpenCircuitDetectionResult
        {
            get
            {
                // The open-circuit enable is bit 2, directly below its two-bit level in bits 4..3.
                return UShortOperation.GetBitsValue(ThirdRegValue, 2, 2) > 0 ? true : false;
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 2, 2, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 线路短路检出是否生效。1：生效，0：不生效。
        /// </summary>
        public bool ShortCircuitDetectionResult
        {
            get
            {
                return UShortOperation.GetBitsValue(ThirdRegValue, 5, 5) > 0 ? true : false;
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开路检测等级
        /// </summary>
        public int OpenCircuitDetectionLevel
        {
            get
            {
                // Returns the raw two-bit level, 0 to 3; the setter masks the value to eight bits
                // before passing it to SetBitsValue.
                return UShortOperation.GetBitsValue(ThirdRegValue, 4, 3);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 4, 3, (UInt16)(value & 0xFF));
            }
        }

        /// <summary>
        /// 短路检测等级
        /// </summary>
        public byte ShortCircuitDetectionLevel
        {
            get
            {
                // The short-circuit level sits in bits 8..7, range 0 to 3. Its enable flag is bit
                // 5, and bit 6 between them is not used by this class.
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 8, 7);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 8, 7, (UInt16)(value & 0xFF));
            }
        }

        /// <summary>
        /// 驱动电流
        /// </summary>
        public byte ChipCurrentGain1
        {
            get
            {
                // Bits 5..0 hold the channel's current register value, 0 to 63. The RGBV class's
                // RedGain, GreenGain, BlueGain and VRedGain read and write this field.
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 5, 0);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 5, 0, value);
            }
        }

        #endregion
    }
}
