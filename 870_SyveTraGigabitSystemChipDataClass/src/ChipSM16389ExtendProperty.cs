using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// SM16389单色通道的寄存器属性：REG_LENGTH个16位寄存器，下面的显示属性读写其中一段位。
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER bit layout: the tree gives no SM16389 register map. The fields the SM16389SF
    /// (018) also has sit where that sibling chip keeps them; BlankingOpen3/BlankingGrade3
    /// (register 28), CouplingOptimize2 (register 30 bits 4-0) and EnergyPattern (register 11
    /// bits 5-4) are placed apart from those, not from the chip's data sheet.
    /// </remarks>
    [Serializable]
    public class ChipSM16389ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器个数（占位：取SM16389SF的34个）
        /// </summary>
        public const int REG_LENGTH = 34;

        /// <summary>
        /// 寄存器数组
        /// </summary>
        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        public ChipSM16389ExtendProperty()
        {
            ChipType = ChipType.Chip_SM16389;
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
        /// 消影1等级（寄存器25的bit4~bit0）
        /// </summary>
        public byte BlankingGrade1
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[25], 4, 0); }
            set { RegisterArray[25] = UShortOperation.SetBitsValue(RegisterArray[25], 4, 0, value); }
        }

        /// <summary>
        /// 消影1时间（寄存器13的bit4~bit0）
        /// </summary>
        public byte BlankingTime1
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[13], 4, 0); }
            set { RegisterArray[13] = UShortOperation.SetBitsValue(RegisterArray[13], 4, 0, value); }
        }

        /// <summary>
        /// 消影2使能（寄存器27的bit7~bit7）
        /// </summary>
        public bool BlankingOpen2
        {
            get { return UShortOperation.GetBitsValue(RegisterArray[27], 7, 7) == 1; }
            set { RegisterArray[27] = UShortOperation.SetBitsValue(RegisterArray[27], 7, 7, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 消影2等级（寄存器27的bit4~bit0）
        /// </summary>
        public byte BlankingGrade2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[27], 4, 0); }
            set { RegisterArray[27] = UShortOperation.SetBitsValue(RegisterArray[27], 4, 0, value); }
        }

        /// <summary>
        /// 消影3使能（寄存器28的bit7~bit7）
        /// </summary>
        public bool BlankingOpen3
        {
            get { return UShortOperation.GetBitsValue(RegisterArray[28], 7, 7) == 1; }
            set { RegisterArray[28] = UShortOperation.SetBitsValue(RegisterArray[28], 7, 7, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 消影3等级（寄存器28的bit4~bit0）
        /// </summary>
        public byte BlankingGrade3
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[28], 4, 0); }
            set { RegisterArray[28] = UShortOperation.SetBitsValue(RegisterArray[28], 4, 0, value); }
        }

        /// <summary>
        /// 第一扫偏暗补偿等级（寄存器26的bit4~bit0）
        /// </summary>
        public byte FirstLineDarkCompensationGrade
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[26], 4, 0); }
            set { RegisterArray[26] = UShortOperation.SetBitsValue(RegisterArray[26], 4, 0, value); }
        }

        /// <summary>
        /// 第一扫偏暗补偿时间（寄存器14的bit4~bit0）
        /// </summary>
        public byte FirstLineCompensation
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[14], 4, 0); }
            set { RegisterArray[14] = UShortOperation.SetBitsValue(RegisterArray[14], 4, 0, value); }
        }

        /// <summary>
        /// 低灰补偿1（寄存器21的bit6~bit4）
        /// </summary>
        public byte LowGrayOptimize1
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[21], 6, 4); }
            set { RegisterArray[21] = UShortOperation.SetBitsValue(RegisterArray[21], 6, 4, value); }
        }

        /// <summary>
        /// 低灰补偿2（寄存器20的bit6~bit4）
        /// </summary>
        public byte LowGrayOptimize2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[20], 6, 4); }
            set { RegisterArray[20] = UShortOperation.SetBitsValue(RegisterArray[20], 6, 4, value); }
        }

        /// <summary>
        /// 低灰横条改善（寄存器21的bit3~bit2）
        /// </summary>
        public byte LowGrayAcrossStripeOptimize
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[21], 3, 2); }
            set { RegisterArray[21] = UShortOperation.SetBitsValue(RegisterArray[21], 3, 2, value); }
        }

        /// <summary>
        /// 低灰等级（寄存器11的bit3~bit2）
        /// </summary>
        public byte LowGrayHomogeneity
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[11], 3, 2); }
            set { RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 3, 2, value); }
        }

        /// <summary>
        /// 耦合增强模式（寄存器21的bit7~bit7）
        /// </summary>
        public bool CouplingEnhancePattern
        {
            get { return UShortOperation.GetBitsValue(RegisterArray[21], 7, 7) == 1; }
            set { RegisterArray[21] = UShortOperation.SetBitsValue(RegisterArray[21], 7, 7, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合等级（寄存器21的bit1~bit0）
        /// </summary>
        public byte CouplingGrade
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[21], 1, 0); }
            set { RegisterArray[21] = UShortOperation.SetBitsValue(RegisterArray[21], 1, 0, value); }
        }

        /// <summary>
        /// 耦合优化1（寄存器29的bit4~bit0）
        /// </summary>
        public byte CouplingOptimize1
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[29], 4, 0); }
            set { RegisterArray[29] = UShortOperation.SetBitsValue(RegisterArray[29], 4, 0, value); }
        }

        /// <summary>
        /// 耦合优化2（寄存器30的bit4~bit0）
        /// </summary>
        public byte CouplingOptimize2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[30], 4, 0); }
            set { RegisterArray[30] = UShortOperation.SetBitsValue(RegisterArray[30], 4, 0, value); }
        }

        /// <summary>
        /// 节能模式（寄存器11的bit5~bit4）
        /// </summary>
        public byte EnergyPattern
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[11], 5, 4); }
            set { RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 5, 4, value); }
        }

        /// <summary>
        /// 消开路十字架等级（寄存器20的bit2~bit0）
        /// </summary>
        public byte EliminateOpenCrossGrade
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[20], 2, 0); }
            set { RegisterArray[20] = UShortOperation.SetBitsValue(RegisterArray[20], 2, 0, value); }
        }

        /// <summary>
        /// 去坏点使能（开路检测）（寄存器20的bit3~bit3）
        /// </summary>
        public bool OpenTest
        {
            get { return UShortOperation.GetBitsValue(RegisterArray[20], 3, 3) == 1; }
            set { RegisterArray[20] = UShortOperation.SetBitsValue(RegisterArray[20], 3, 3, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 电流增益（寄存器22的bit5~bit0）
        /// </summary>
        public int Gain
        {
            get { return UShortOperation.GetBitsValue(RegisterArray[22], 5, 0); }
            set { RegisterArray[22] = UShortOperation.SetBitsValue(RegisterArray[22], 5, 0, (ushort)value); }
        }

        public override bool CopyTo(object obj)
        {
            ChipSM16389ExtendProperty ext = obj as ChipSM16389ExtendProperty;
            if (ext == null)
            {
                return false;
            }
            Array.Copy(RegisterArray, ext.RegisterArray, REG_LENGTH);
            return true;
        }

        public override object Clone()
        {
            ChipSM16389ExtendProperty ext = new ChipSM16389ExtendProperty();
            if (CopyTo(ext))
            {
                return ext;
            }
            return null;
        }
    }
}
