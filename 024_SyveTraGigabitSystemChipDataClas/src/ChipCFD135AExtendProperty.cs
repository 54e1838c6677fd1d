/*
 * Models one CFD135A channel register as a single 16-bit FirstRegValue, and each property reads or
 * writes its own bit field through UShortOperation. The fields sit at bits 5–0 (gain), 7–6, 9–8,
 * 11, 14–12 and 15; bit 10 has no accessor. CopyTo copies only FirstRegValue, which holds every
 * field, and Clone builds a new instance through CopyTo.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipCFD135AExtendProperty : ChipBaseExtendPropey
    {

        public override bool IsUseNewModule { get { return true; } }

        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// Common Copy To
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only another ChipCFD135AExtendProperty is accepted; null or any other object returns
            // false and nothing is written.
            if (!(obj is ChipCFD135AExtendProperty))
            {
                return false;
            }
            ChipCFD135AExtendProperty b = (ChipCFD135AExtendProperty)obj;
            b.FirstRegValue = this.FirstRegValue;
            return true;
        }

        public override object Clone()
        {
            ChipCFD135AExtendProperty b = new ChipCFD135AExtendProperty();

            // CopyTo into a fresh instance of this type returns true, so the clone gets the same
            // FirstRegValue.
            if (this.CopyTo(b))
            {
                return b;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 当前的驱动电流值，此值乘以采集电阻可得出输出的驱动电流值
        /// </summary>
        public ushort CurrentGain
        {
            // Six bits give gain codes 0–63, matching the 64-step gain table that
            // ChipCFD135ARGBVExtendProperty builds.
            get { return (byte)UShortOperation.GetBitsValue(FirstRegValue, 5, 0); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 5, 0, value); }
        }

        /// <summary>
        /// 恒流点控制寄存器
        /// </summary>
        public byte ConstantCurrentPointSetting
        {
            get { return (byte)UShortOperation.GetBitsValue(FirstRegValue, 7, 6); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 7, 6, value); }
        }

        /// <summary>
        /// 恒流时间调节寄存器
        /// </summary>
        public byte ConstantCurrentLevelSetting
        {
            get { return (byte)UShortOperation.GetBitsValue(FirstRegValue, 9, 8); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 9, 8, value); }
        }

        public bool ResponseSetting
        {
            // Single-bit fields read as true when the bit is set, and write 1 for true or 0 for
            // false.
            get { return (UShortOperation.GetBitsValue(FirstRegValue, 11, 11) > 0 ? 1 : 0) != 0; }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 11, 11, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 90%弹母缓坡强度控制
        /// </summary>
        public byte BlankLineStrength
        {
            get { return (byte)UShortOperation.GetBitsValue(FirstRegValue, 14, 12); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 14, 12, value); }
        }

        /// <summary>
        /// 退格模式输出控制位
        /// </summary>
        public bool DoutMode
        {
            get { return (UShortOperation.GetBitsValue(FirstRegValue, 15, 15) > 0 ? 1 : 0) != 0; }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 15, 15, (ushort)(value ? 1 : 0)); }
        }

        public ChipCFD135AExtendProperty()
            : base()
        {
            // Every instance reports ChipType.Chip_CFD135A, and FirstRegValue stays 0 until it is
            // set or copied.
            ChipType = ChipType.Chip_CFD135A;
        }
    }
}
