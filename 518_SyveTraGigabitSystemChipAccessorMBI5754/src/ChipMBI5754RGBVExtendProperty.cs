using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipAccessor.MBI5754
{
    /// <summary>
    /// MBI5754的组合参数：通道寄存器与MBI5754B相同（ChipMBI5754BRGBVExtendProperty），
    /// 另有扩展界面（UC_MBI5754Extend）读写的芯片级参数与第一、三、四组寄存器。
    /// Chip-level getters read the red channel; setters write red, green and blue, as the
    /// MBI5253NewB sibling does. The groups are register 0 and 2 of the four channels and
    /// register 3 of red, green and blue, as in that sibling.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5754RGBVExtendProperty : ChipMBI5754BRGBVExtendProperty
    {
        public ChipMBI5754RGBVExtendProperty() : base()
        {
            ChipType = ChipType.Chip_MBI5754;
        }

        public override object Clone()
        {
            ChipMBI5754RGBVExtendProperty o = new ChipMBI5754RGBVExtendProperty();

            if (this.CopyTo(o))
            {
                return o;
            }

            return null;
        }

        /// <summary>
        /// 失效LED消除（寄存器0 bit13）
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return RedProperty.FailureLEDElimination; }
            set
            {
                RedProperty.FailureLEDElimination = value;
                GreenProperty.FailureLEDElimination = value;
                BlueProperty.FailureLEDElimination = value;
            }
        }

        /// <summary>
        /// GCLK倍频（寄存器0 bit6）
        /// </summary>
        public bool EnGCLKMutiRate
        {
            get { return RedProperty.GclkDouble; }
            set
            {
                RedProperty.GclkDouble = value;
                GreenProperty.GclkDouble = value;
                BlueProperty.GclkDouble = value;
            }
        }

        /// <summary>
        /// 额外GCLK个数（寄存器7 bit4~0）
        /// </summary>
        public byte GclkAddedNumer
        {
            get { return (byte)RedProperty.GclkNumberAdd; }
            set
            {
                RedProperty.GclkNumberAdd = value;
                GreenProperty.GclkNumberAdd = value;
                BlueProperty.GclkNumberAdd = value;
            }
        }

        /// <summary>
        /// 子场数 1或2（寄存器1 bit10）
        /// </summary>
        public byte SubField
        {
            get { return RedProperty.RefrashDouble; }
            set
            {
                RedProperty.RefrashDouble = value;
                GreenProperty.RefrashDouble = value;
                BlueProperty.RefrashDouble = value;
            }
        }

        /// <summary>
        /// 灰度深度（寄存器1 bit14、寄存器0 bit7）
        /// </summary>
        public byte GrayDepth
        {
            get { return RedProperty.GrayDepth; }
            set
            {
                RedProperty.GrayDepth = value;
                GreenProperty.GrayDepth = value;
                BlueProperty.GrayDepth = value;
            }
        }

        /// <summary>
        /// 扫描数（寄存器0 bit12~8、寄存器6 bit2）
        /// </summary>
        public byte ScanCount
        {
            get { return (byte)RedProperty.ScanType; }
            set
            {
                RedProperty.ScanType = value;
                GreenProperty.ScanType = value;
                BlueProperty.ScanType = value;
            }
        }

        /// <summary>
        /// 第一组寄存器值：四个通道的寄存器0
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            return GetGroupBytes(0);
        }

        /// <summary>
        /// 第三组寄存器值：四个通道的寄存器2
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            return GetGroupBytes(2);
        }

        /// <summary>
        /// 第四组寄存器值：红、绿、蓝通道的寄存器3（6字节）
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            byte[] fourthGroupBytes = new byte[3 * 2];
            System.Array.Copy(GetGroupBytes(3), fourthGroupBytes, fourthGroupBytes.Length);
            return fourthGroupBytes;
        }
    }
}
