/*
 * Holds three 16-bit chip registers and exposes named bit fields inside them as typed properties.
 * Each property reads or writes only its own bit range through UShortOperation, so the registers
 * are the real stored state. Cloning and copying therefore move just the three register values.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动芯片额外属性
    /// </summary>
    public class ChipRT5965ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 启动点亮电流增益
        /// </summary>
        public ushort FirstReg
        {
            get;
            set;
        }

        /// <summary>
        /// Every bit of SecondReg is mapped by the properties below: 15-13, 12, 11-9, 8-7, 6-4, 3-1
        /// and 0.
        /// </summary>
        public ushort SecondReg
        {
            get;
            set;
        }

        /// <summary>
        /// Only bits 9, 4-3, 1 and 0 of ThirdReg have properties. The other bits are still kept by
        /// CopyTo, because it copies the whole register.
        /// </summary>
        public ushort ThirdReg
        {
            get;
            set;
        }

        #region CurrentFormula
        /// <summary>
        /// 灰阶电流增益
        /// </summary>
        public byte CurrentGain
        {
            // UShortOperation takes the high bit first and then the low bit. Bits 5 to 0 form a
            // six-bit field, so CurrentGain ranges from 0 to 63.
            get { return (byte)UShortOperation.GetBitsValue(FirstReg, 5, 0); }
            set { FirstReg = UShortOperation.SetBitsValue(FirstReg, 5, 0, value); }
        }

        /// <summary>
        /// 耦合消除等级
        /// </summary>
        public byte CouplingEliminationLevel
        {
            // This is a three-bit field, so its values run from 0 to 7.
            get { return (byte)UShortOperation.GetBitsValue(SecondReg, 15, 13); }
            set { SecondReg = UShortOperation.SetBitsValue(SecondReg, 15, 13, value); }
        }

        /// <summary>
        /// 耦合消除开启
        /// </summary>
        public bool CouplingEliminationEn
        {
            get { return UShortOperation.GetBitsValue(SecondReg, 12, 12) > 0; }
            // A flag is written as 1 or 0 into a single-bit field and read back as true when that
            // bit is non-zero.
            set { SecondReg = UShortOperation.SetBitsValue(SecondReg, 12, 12, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 首行消隐消除等级
        /// </summary>
        public byte FirstScanDarkEliminationLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondReg, 11, 9); }
            set { SecondReg = UShortOperation.SetBitsValue(SecondReg, 11, 9, value); }
        }

        /// <summary>
        /// 补偿1
        /// </summary>
        public byte LowCompsentionOne
        {
            // Bits 8 to 7 form only a two-bit field, so values 0 to 3 fit.
            get { return (byte)UShortOperation.GetBitsValue(SecondReg, 8, 7); }
            set { SecondReg = UShortOperation.SetBitsValue(SecondReg, 8, 7, value); }
        }

        /// <summary>
        /// 补偿2
        /// </summary>
        public byte LowCompsentionTwo
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondReg, 6, 4); }
            set { SecondReg = UShortOperation.SetBitsValue(SecondReg, 6, 4, value); }
        }

        /// <summary>
        /// 重影消除等级
        /// </summary>
        public byte GhostEliminationLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondReg, 3, 1); }
            set { SecondReg = UShortOperation.SetBitsValue(SecondReg, 3, 1, value); }
        }

        /// <summary>
        /// 增强模式开启
        /// </summary>
        public bool ShadowEhancedModeEn
        {
            get { return UShortOperation.GetBitsValue(SecondReg, 0, 0) > 0; }
            set { SecondReg = UShortOperation.SetBitsValue(SecondReg, 0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 开机缓开
        /// </summary>
        public bool SlowOpen
        {
            get { return UShortOperation.GetBitsValue(ThirdReg, 9, 9) > 0; }
            set { ThirdReg = UShortOperation.SetBitsValue(ThirdReg, 9, 9, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 坏点检测等级
        /// </summary>
        public byte OpenCircuitDetectionLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(ThirdReg, 4, 3); }
            set { ThirdReg = UShortOperation.SetBitsValue(ThirdReg, 4, 3, value); }
        }

        /// <summary>
        /// 屏幕亮度待机
        /// </summary>
        public bool PowerSavingModeEn
        {
            get { return UShortOperation.GetBitsValue(ThirdReg, 1, 1) > 0; }
            set { ThirdReg = UShortOperation.SetBitsValue(ThirdReg, 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 通道节能待机
        /// </summary>
        public bool ChannelPowerSavingModeEn
        {
            get { return UShortOperation.GetBitsValue(ThirdReg, 0, 0) > 0; }
            set { ThirdReg = UShortOperation.SetBitsValue(ThirdReg, 0, 0, (ushort)(value ? 1 : 0)); }
        }
        #endregion CurrentFormula

        #region clone
        /// <summary>
        /// Sets ChipType so the base class reports this as an RT5965 property set.
        /// </summary>
        public ChipRT5965ExtendProperty()
        {
            ChipType = ChipType.ChipRT5965;
        }

        /// <summary>
        /// Returns null only if CopyTo fails, which a fresh instance of this exact type does not
        /// trigger.
        /// </summary>
        public override object Clone()
        {
            ChipRT5965ExtendProperty copy = new ChipRT5965ExtendProperty();
            if (false == this.CopyTo(copy))
            {
                return null;
            }

            return copy;
        }

        /// <summary>
        /// Returns false and leaves the target untouched when it is null or another type. Only the
        /// three registers are copied, not anything held in ChipBaseExtendPropey.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipRT5965ExtendProperty))
            {
                return false;
            }

            ChipRT5965ExtendProperty copy = obj as ChipRT5965ExtendProperty;

            copy.FirstReg = this.FirstReg;
            copy.SecondReg = this.SecondReg;
            copy.ThirdReg = this.ThirdReg;
            return true;
        }
        #endregion clone
    }
}
