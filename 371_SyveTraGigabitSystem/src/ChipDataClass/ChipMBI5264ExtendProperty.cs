using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Chip register settings for the MBI5264. Each property reads or writes a bit field of one
    /// RegisterArray entry, so RegisterArray is the single store of all values.
    /// </summary>
    [Serializable]
    public class ChipMBI5264ExtendProperty : Common.ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of 16-bit registers for this chip; RegisterArray holds one entry per register.
        /// </summary>
        public const int REG_LENGTH = 16;

        /// <summary>
        /// 寄存器列表
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[]
            {
                0x03FF, 0x0000, 0xFFFF, 0xFFFF,
                0x001F, 0x4000, 0x0000, 0x0000,
                0x0021, 0x0000, 0x0403, 0x0003,
                0x301B, 0x0049, 0x0000, 0x0000
            };

        public ChipMBI5264ExtendProperty()
        {
            ChipType = ChipType.MBI5264;
        }

        /// <summary>
        /// 暗块补偿分量1
        /// </summary>
        public byte DarkBlockCompensationOne
        {
            // Bits 14..10 form a 5-bit field (0..31). With the default 0xFFFF this reads 0x1F.
            get => (byte)RegisterArray[2].GetBitsValue(14, 10);
            set => RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 14, 10, value);
        }

        /// <summary>
        /// 暗块补偿开关1
        /// </summary>
        public bool DarkBlockCompensationOneEn
        {
            // 0x0F is 15, so this is the single top bit of register 2.
            get => RegisterArray[2].GetBitsValue(0x0F, 15) > 0;
            set => RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 0x0F, 15, (ushort)(value ? 1 : 0));
        }

        /// <summary>
        /// 暗块补偿分量2(0x03E0)
        /// </summary>
        public byte DarkBlockCompensationTwo
        {
            get => (byte)RegisterArray[2].GetBitsValue(9, 5);
            set => RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 9, 5, value);
        }

        /// <summary>
        /// 暗块补偿分量3(0x001F)
        /// </summary>
        public byte DarkBlockCompensationThree
        {
            get => (byte)RegisterArray[2].GetBitsValue(4, 0);
            set => RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 4, 0, value);
        }

        /// <summary>
        /// 首次扫描消除分量
        /// </summary>
        public byte FirstSweepElimination
        {
            get => (byte)RegisterArray[3].GetBitsValue(14, 10);
            set => RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 14, 10, value);
        }

        /// <summary>
        /// 首次补偿开关(0x8000)
        /// </summary>
        public bool FirstSweepEliminationEn
        {
            get => RegisterArray[3].GetBitsValue(15, 15) > 0;
            set => RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 15, 15, (ushort)(value ? 1 : 0));
        }

        /// <summary>
        /// 下黑鬼影补偿(0x001F)
        /// </summary>
        public byte UnderEliminateGhost
        {
            get => (byte)RegisterArray[4].GetBitsValue(4, 0);
            set => RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 4, 0, value);
        }

        /// <summary>
        /// 灰色横条纹消除(0x4000)
        /// </summary>
        public bool GrayHorizontalStripesEliminateEn
        {
             get => RegisterArray[0].GetBitsValue(14, 14) == 1;
             set => RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 14, 14, (ushort)(value ? 1 : 0));
        }

        /// <summary>
        /// 低灰偏色补偿一 RG
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            get => (byte)RegisterArray[11].GetBitsValue(15, 10);
            set => RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 15, 10, value);
        }

        /// <summary>
        /// 高灰偏色补偿 B (0x3E0)
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation1
        {
            get => (byte)RegisterArray[3].GetBitsValue(9, 5);
            set => RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 9, 5, value);
        }
        
        /// <summary>
        /// 高/低灰偏色补偿 (0x3800)
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation2
        {
            get => (byte)RegisterArray[1].GetBitsValue(13, 11);
            set => RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 13, 11, value);
        }
        
        /// <summary>
        /// 高R灰偏色补偿 (0x1F)
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation3
        {
            get => (byte)RegisterArray[3].GetBitsValue(4, 0);
            set => RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 4, 0, value);
        }

        /// <summary>
        /// 渐变补偿
        /// </summary>
        public bool GradientCompensationEnable
        {
            get => RegisterArray[7].GetBitsValue(12, 12) == 1;
            set => RegisterArray[7] = UShortOperation.SetBitsValue(RegisterArray[7], 12, 12, (byte)(value ? 1 : 0));
        }

        /// <summary>
        /// 低灰均匀性改善1 RG
        /// </summary>
        public byte LowAshUniformityImproved1
        {
            // A 2-bit value split across two registers. Bit 1 lives in bit 15 of register 1, and
            // bit 0 in bit 15 of register 0. For example, 2 sets register 1's bit and clears
            // register 0's.
            get => (byte)((RegisterArray[1].GetBitsValue(15, 15) << 1) | RegisterArray[0].GetBitsValue(15, 15));
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 15, 15, (ushort)((value >> 1) & 1));
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 15, 15, (ushort)(value & 1));
            }
        }

        /// <summary>
        /// 低灰均匀性改善2 RG
        /// </summary>
        public byte LowAshUniformityImproved2
        {
            get => (byte)RegisterArray[4].GetBitsValue(13, 12);
            set => RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 13, 12, value);
        }

        /// <summary>
        /// 剔除坏点分量
        /// </summary>
        public byte DislodgeBadPointsGrade
        {
            get => (byte)RegisterArray[4].GetBitsValue(7, 5);
            set => RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 7, 5, value);
        }

        /// <summary>
        /// 当前增益
        /// </summary>
        public byte CurrentGain
        {
            get => (byte)RegisterArray[0].GetBitsValue(5, 0);
            set => RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 5, 0, value);
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;

            // Only the same chip type is accepted. Any other object leaves the target untouched
            // and returns false.
            if (!((obj is ChipMBI5264ExtendProperty))) return false;

            ChipMBI5264ExtendProperty ep = (ChipMBI5264ExtendProperty)obj;
            ep.AdvancedRLowAshColorCastCompensation1 = AdvancedRLowAshColorCastCompensation1;
            ep.AdvancedRLowAshColorCastCompensation2 = AdvancedRLowAshColorCastCompensation2;
            ep.AdvancedRLowAshColorCastCompensation3 = AdvancedRLowAshColorCastCompensation3;
            ep.DarkBlockCompensationOne = DarkBlockCompensationOne;
            ep.DarkBlockCompensationTwo = DarkBlockCompensationTwo;
            ep.DarkBlockCompensationThree = DarkBlockCompensationThree;
            ep.FirstSweepElimination = FirstSweepElimination;
            ep.GradientCompensationEnable = GradientCompensationEnable;
            ep.GrayHorizontalStripesEliminateEn = GrayHorizontalStripesEliminateEn;
            ep.LowAshColorCastCompensation = LowAshColorCastCompensation;
            ep.UnderEliminateGhost = UnderEliminateGhost;
            ep.DislodgeBadPointsGrade = DislodgeBadPointsGrade;
            ep.CurrentGain = CurrentGain;

            // This runs after the property copies and overwrites every register, so the whole
            // array, including bits that no property exposes, ends up identical. The target array
            // must hold at least as many entries as this one.
            Array.Copy(RegisterArray, ep.RegisterArray, RegisterArray.Length);

            return true;
        }

        public override object Clone()
        {
            // A fresh instance starts from the default register table, but CopyTo then replaces
            // all of it.
            ChipMBI5264ExtendProperty extProperty = new ChipMBI5264ExtendProperty();

            if (CopyTo(extProperty))
            {
                return extProperty;
            }

            return null;
        }
    }

#if USHORT_OPERATION_371
    // Left out: a repeat of 350's UShortOperation (the same GetBitsValue extension, whose
    // two copies would make every call ambiguous), which this file's setters call.
    /// <summary>
    /// Bit-field helpers on 16-bit register words. Index1 is the high bit and index2 the low bit,
    /// inclusive, and both must lie in 0..15.
    /// </summary>
    public static class UshortOperation
    {
        public static ushort GetBitsValue(this ushort data, byte index1, byte index2)
        {
            // A reversed or out-of-range bit range throws rather than masking silently.
            if (index1 < index2 || index2 < 0 || index1 < 0 || index2 > 15 || index1 > 15)
                throw new Exception();
            return Getbits(data, index1, index2);
        }
        public static ushort SetBitsValue(this UInt64 data, byte index1, byte index2, UInt16 param)
        {
            if (index1 < index2 || index2 < 0 || index1 < 0 || index2 > 15 || index1 > 15)
                throw new Exception();
            // The value is truncated to the field width before shifting. For example, writing 0x3F
            // to bits 9..5 keeps 0x1F and gives 0x03E0.
            ushort needpara = (ushort)(Getbits((ushort)param, (byte)(index1 - index2), 0) << index2);
            // The mask clears only the target field. For bits 9..5 it is ~0x03E0 = 0xFC1F, so the
            // other bits of data survive.
            ushort filter = (ushort)~(Getbits((ushort)0xffff, (byte)(index1 - index2), 0) << index2);
            // Data is cast down to 16 bits first, so anything above bit 15 of the UInt64 input is
            // discarded.
            return (ushort)(((ushort)data & filter) | needpara);
        }

        private static ushort Getbits(ushort data, byte index1, byte index2)
        {
            // The left shift moves bit index1 to bit 15, and the ushort cast drops everything
            // above it.
            ulong p = (ushort)(data << (byte)(15 - index1));
            // Shifting back right by (15 - index1 + index2) drops the bits below index2. For
            // example, 0x4000 with bits 14..14 becomes 0x8000, then >>15 gives 1.
            return (ushort)(p >> (15 - index1 + index2));
        }
    }
#endif
}
