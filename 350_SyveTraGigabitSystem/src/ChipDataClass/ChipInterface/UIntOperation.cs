using System;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// uint 连续位操作：芯片寄存器字的位段读写。index1 是高位，index2 是低位（0~31，含两端）。
    /// </summary>
    public static class UIntOperation
    {
        public static uint GetBitsValue(this uint data, byte index1, byte index2)
        {
            if (index1 < index2 || index1 > 31)
            {
                throw new ArgumentOutOfRangeException(nameof(index1));
            }
            return Getbits(data, index1, index2);
        }

        public static uint SetBitsValue(this uint data, byte index1, byte index2, uint param)
        {
            if (index1 < index2 || index1 > 31)
            {
                throw new ArgumentOutOfRangeException(nameof(index1));
            }
            //参数param只取位段宽度内的数值
            uint paramValue = Getbits(param, (byte)(index1 - index2), 0) << index2;
            //位段之外的位保持不变
            uint mask = ~(Getbits(uint.MaxValue, (byte)(index1 - index2), 0) << index2);
            return (data & mask) | paramValue;
        }

        private static uint Getbits(uint data, byte index1, byte index2)
        {
            uint r = data << (31 - index1);
            return r >> (31 - index1 + index2);
        }
    }
}
