/*
 * Keeps one color channel's 34 sixteen-bit register images for the SM16169SH driver chip and
 * exposes fields of those registers as typed properties. Each property reads a bit field from one
 * RegValue element through UShortOperation, and writes by storing back the result of SetBitsValue
 * on that same element. CopyTo and Clone make a deep copy of the register array. The RGBV wrapper
 * holds four of these objects, one per channel, and serializes them together.
 */
using SyveTra.GigabitSystem.Common;
using System;
using SyveTra.GigabitSystem.HardwareFiles;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipSM16169SHExtendProperty: ChipBaseExtendPropey
    {
        /// <summary>
        /// Register count per channel; the RGBV wrapper serializes indices 2 through REG_LENGTH-1,
        /// so changing it changes that byte layout.
        /// </summary>
        public const int REG_LENGTH = 34;

        /// <summary>
        /// Public and replaceable, so its length is not guaranteed; CopyTo pads a shorter array
        /// back to REG_LENGTH before copying.
        /// </summary>
        public ushort[] RegValue = new ushort[REG_LENGTH];
        public override bool IsUseNewModule { get { return true; } }
        public ChipSM16169SHExtendProperty()
        {
            this.ChipType = new ChipType(DriverChip.SM16169_SH);
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns false for any other type. Otherwise it first grows this object's own array to
        /// REG_LENGTH if it is shorter, keeping the old values and zero-filling the rest. The
        /// target gets a fresh array unless it already holds this very array, then every element is
        /// copied, so afterwards the two objects do not share storage.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipSM16169SHExtendProperty))
                return false;
            ChipSM16169SHExtendProperty target = (ChipSM16169SHExtendProperty)obj;

            if (RegValue.Length < REG_LENGTH)
            {
                var temp = RegValue;
                RegValue = new ushort[REG_LENGTH];
                Array.Copy(temp, RegValue, temp.Length);
            }
            if ((target.RegValue == null) || (target.RegValue != this.RegValue))
                target.RegValue = new ushort[REG_LENGTH];
            if (this.RegValue != null)
                Array.Copy(this.RegValue, target.RegValue, this.RegValue.Length);

            return true;
        }
        /// <summary>
        /// Yields null only when CopyTo fails, and the target built here is always of the accepted
        /// type.
        /// </summary>
        public override object Clone()
        {
            var target = new ChipSM16169SHExtendProperty();
            if (!CopyTo(target))
                return null;
            else
                return target;
        }
        /// <summary>
        /// 消鬼影
        /// </summary>
        public byte EliminateGhostLevel
        {
            // Field 2..0 of register 25 (0..7); bit 0 is also GammaMinen, so writing either
            // property changes the other.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[25], 2, 0); }
            set { RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 2, 0, value); }
        }
        /// <summary>
        /// 伽玛用最小值
        /// </summary>
        public bool GammaMinen
        {
            get { return UShortOperation.GetBitsValue(RegValue[25], 0, 0) == 1; }
            set { RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 0, 0, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 消字符鬼影
        /// </summary>
        public byte EliminateCharactersGhostLevel
        {
            // Field 1..0 of register 24, giving 0..3.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[24], 1, 0); }
            set { RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 1, 0, value); }
        }
        /// <summary>
        /// 低灰均匀调节提升
        /// </summary>
        public byte LowGrayUniformity
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 3, 2); }
            set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 3, 2, value); }
        }
        /// <summary>
        /// 低灰补偿一
        /// </summary>
        public byte LowGrayCompensationOne
        {
            // Field 6..4 of register 20; bits 2..0 of the same register belong to
            // EliminateOpenCircuitCrossLevel.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[20], 6, 4); }
            set { RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 6, 4, value); }
        }
        /// <summary>
        /// 低灰数据调节
        /// </summary>
        public byte LowGrayTransverseStriationImprove
        {
            // A single bit, so only 0 or 1 despite the byte type.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[15], 7, 7); }
            set { RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 7, 7, value); }
        }
        /// <summary>
        /// 校正板优化
        /// </summary>
        public byte CrossBoardOptimization
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[12], 1, 0); }
            set { RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 1, 0, value); }
        }
        /// <summary>
        /// 伽玛用最小值量
        /// </summary>
        public byte GammaMinValue
        {
            // Field 6..0 of register 12 includes bits 1..0 read by CrossBoardOptimization, so the
            // two properties overlap. ToArray in the RGBV wrapper uses this value as a percentage
            // when GammaMinen is set.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[12], 6, 0); }
            set { RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 6, 0, value); }
        }

        /// <summary>
        /// 消开路避串
        /// </summary>
        public byte EliminateOpenCircuitCrossLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[20], 2, 0); }
            set { RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 2, 0, value); }
        }
        /// <summary>
        /// gain mapping
        /// </summary>
        public byte CurrentGain
        {
            // Six-bit field (0..63) holding the step index that the RGBV wrapper's gain table maps
            // to a gain; step 48 maps to 1.0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[22], 5, 0); }
            set { RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 5, 0, value); }
        }
        /// <summary>
        /// 消鬼影时间1
        /// </summary>
        public byte EliminateGhostTimeOne
        {
            get {
                // Read-only decode: bits 1..0 add units, bit 2 adds 10, plus a base of 12. With m1
                // = 3 and m2 = 1 the result is 3 + 10 + 12 = 25, so the possible results are
                // 12..15 and 22..25.
                var m1 = (byte)UShortOperation.GetBitsValue(RegValue[7], 1, 0);
                var m2 = (byte)UShortOperation.GetBitsValue(RegValue[7], 2, 2);
                return (byte)(m1 + m2*10 + 12);
            }
        }
    }
}
