/*
 * Holds this chip's extended settings as two 16-bit register words and exposes named bit fields
 * inside them through UShortOperation. Each property reads or rewrites only its own bit range, so
 * setting one field keeps the others in the same word. CopyTo and Clone duplicate the register
 * words, and the Serializable attribute lets the fields be serialized with the object.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipHX8932ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器列表
        /// </summary>
        public ushort[] RegisterArray { get => _registerArray; }
        /// <summary>
        /// Fixed at two words, both zero at start. Register 0 holds shadow level, current gain and
        /// output voltage; register 1 holds low-grey colour and the reserved bits.
        /// </summary>
        private ushort[] _registerArray = new ushort[2] { 0, 0 };

        public ChipHX8932ExtendProperty()
        {
            // Chip type 390, the same values ChipHX8932Info reports.
            ChipType = new ChipType(390, false);
        }

        /// <summary>
        /// 当前增益
        /// </summary>
        public byte CurrentGain
        {
            // Reads and writes the bit range bounded by 10 and 7 in register 0, leaving the word's
            // other fields as they are.
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 10, 7); }
            set { RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 10, 7, value); }
        }

        /// <summary>
        /// 调压电压
        /// </summary>
        public byte OutputVolt
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 6, 4); }
            set { RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 6, 4, value); }
        }

        /// <summary>
        /// 低灰时的颜色
        /// </summary>
        public byte LowGreyColor
        {
            // Register 1's low range, bounded by 1 and 0. Reserved covers the rest of that word.
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 1, 0); }
            set { RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 1, 0, value); }
        }

        /// <summary>
        /// 拓影等级
        /// </summary>
        public byte ShadowLevel
        {
            // Top range of register 0, bounded by 15 and 11, sharing the word with gain and
            // voltage.
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 15, 11); }
            set { RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 15, 11, value); }
        }

        /// <summary>
        /// 保留字节
        /// </summary>
        public byte Reserved
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 15, 2); }
            set { RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 15, 2, value); }
        }

        /// <summary>
        /// 是否使用新模组属性
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        /// <summary>
        /// Copies both register words element by element into the target's own array. FirstRegValue
        /// and SecondRegValue are not copied, and a null or other-typed target returns false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ChipHX8932ExtendProperty))
                return false;
            ChipHX8932ExtendProperty target = (ChipHX8932ExtendProperty)obj;
            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, target.RegisterArray, RegisterArray.Length);
            }
            return true;
        }

        public override object Clone()
        {
            // Starts from a fresh instance so its chip type comes from the constructor, then
            // copies the registers into it.
            ChipHX8932ExtendProperty chip = new ChipHX8932ExtendProperty();
            if (CopyTo(chip))
                return chip;
            else
                return null;
        }

        /// <summary>
        /// Plain stored values, independent of RegisterArray and not copied by CopyTo.
        /// </summary>
        public int FirstRegValue { set; get; }

        public int SecondRegValue { set; get; }
    }
}
