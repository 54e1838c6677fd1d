using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片HX5011单色通道的寄存器属性：第一组、第二组各一个16位寄存器，
    /// 下面的显示属性读写其中一段位。
    /// </summary>
    /// <remarks>
    /// The tree gives only the group addresses (0x0200008D and 0x020000EA, from the extend page)
    /// and the advanced-mode flag (bit 0 of the V-red first register, forced through byte 6 of the
    /// first group). PLACEHOLDER bit layout, not from the chip's data sheet:
    /// first register bits 5-0 = current gain; second register bits 1-0 = refresh-rate index
    /// (0/1/2 for 2000/4000/8000 Hz), bit 2 = work pattern.
    /// </remarks>
    [Serializable]
    public class ChipHX5011ExtendProperty : ChipBaseExtendPropey
    {
        public ChipHX5011ExtendProperty()
        {
            this.ChipType = ChipType.Chip_HX5011;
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
        /// 第一组寄存器值（0x8D起）
        /// [5:0]:电流增益（占位）
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// 第二组寄存器值（0xEA起）
        /// [2]:工作模式（占位）
        /// [1:0]:刷新率档位（占位）
        /// </summary>
        public ushort SecondRegValue { get; set; }

        /// <summary>
        /// 电流增益
        /// </summary>
        /// <remarks>范围:0-63（占位）</remarks>
        public byte Gain
        {
            get { return (byte)UShortOperation.GetBitsValue(FirstRegValue, 5, 0); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 5, 0, value); }
        }

        /// <summary>
        /// 刷新率档位：0为2000，1为4000，2为8000
        /// </summary>
        /// <remarks>范围:0-2（占位）</remarks>
        public byte RefreshRate
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 1, 0); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 1, 0, value); }
        }

        /// <summary>
        /// 工作模式
        /// </summary>
        /// <remarks>范围:0-1（占位）</remarks>
        public bool WorkPattern
        {
            get { return UShortOperation.GetBitsValue(SecondRegValue, 2, 2) == 1; }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 2, 2, (ushort)(value ? 1 : 0)); }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipHX5011ExtendProperty))
            {
                return false;
            }
            ChipHX5011ExtendProperty hx5011ExtPro = (ChipHX5011ExtendProperty)obj;
            hx5011ExtPro.FirstRegValue = this.FirstRegValue;
            hx5011ExtPro.SecondRegValue = this.SecondRegValue;
            return true;
        }

        public override object Clone()
        {
            ChipHX5011ExtendProperty hx5011ExtPro = new ChipHX5011ExtendProperty();
            if (this.CopyTo(hx5011ExtPro))
            {
                return hx5011ExtPro;
            }
            return null;
        }
    }
}
