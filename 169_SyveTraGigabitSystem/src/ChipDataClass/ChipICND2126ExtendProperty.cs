using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片ICND2126单色通道的寄存器属性：第一组、第二组各一个16位寄存器，
    /// 电流增益和短路检测读写其中一段位。
    /// </summary>
    /// <remarks>
    /// The tree gives the two registers, their defaults (first 0xC02B, second 0x410C/0x410A/0x4108),
    /// the 64-step gain table and the 8 short-detection threshold grades (ChipICND2126RGBVExtendProperty).
    /// PLACEHOLDER bit layout, not from the chip's data sheet: first register bits 5-0 = current gain
    /// (0-63); second register bits 3-0 = shadow elimination current (0-15, the per-colour defaults
    /// 12/10/8), bits 5-4 = inflection point (0-3), bits 7-6 = power-saving mode (0-2), bit 8 =
    /// shadow elimination enable, bits 14-12 = short-detection threshold grade (0-7).
    /// </remarks>
    [Serializable]
    public class ChipICND2126ExtendProperty : ChipBaseExtendPropey
    {
        public ChipICND2126ExtendProperty()
        {
            this.ChipType = ChipType.Chip_ICND2126;
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 第一组寄存器值
        /// [5:0]:电流增益（占位）
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// 第二组寄存器值
        /// [14:12]:短路检测阈值档位（占位）
        /// [8]:消影使能（占位）
        /// [7:6]:省电模式（占位）
        /// [5:4]:拐点（占位）
        /// [3:0]:消影电流（占位）
        /// </summary>
        public ushort SecondRegValue { get; set; }

        /// <summary>
        /// 电流增益
        /// </summary>
        /// <remarks>范围:0-63（占位）</remarks>
        public ushort CurrentGain
        {
            get { return UShortOperation.GetBitsValue(FirstRegValue, 5, 0); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 5, 0, value); }
        }

        /// <summary>
        /// 短路检测阈值档位
        /// </summary>
        /// <remarks>范围:0-7（占位）</remarks>
        public byte ShortDetection
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 14, 12); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 14, 12, value); }
        }

        /// <summary>
        /// 消影使能
        /// </summary>
        public bool ShadowEliminationEn
        {
            get { return UShortOperation.GetBitsValue(SecondRegValue, 8, 8) == 1; }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 8, 8, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 消影电流
        /// </summary>
        /// <remarks>范围:0-15（占位）</remarks>
        public byte ShadowEliminationElectric
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 3, 0); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 3, 0, value); }
        }

        /// <summary>
        /// 拐点
        /// </summary>
        /// <remarks>范围:0-3（占位）</remarks>
        public byte InflectionPiont
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 5, 4); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 5, 4, value); }
        }

        /// <summary>
        /// 省电模式
        /// </summary>
        /// <remarks>范围:0-2（占位）</remarks>
        public byte SavingPowerMode
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 7, 6); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 7, 6, value); }
        }

        public override bool CopyTo(object obj)
        {
            ChipICND2126ExtendProperty property = obj as ChipICND2126ExtendProperty;
            if (property == null)
            {
                return false;
            }
            property.FirstRegValue = this.FirstRegValue;
            property.SecondRegValue = this.SecondRegValue;
            return true;
        }

        public override object Clone()
        {
            ChipICND2126ExtendProperty property = new ChipICND2126ExtendProperty();
            this.CopyTo(property);
            return property;
        }
    }
}
