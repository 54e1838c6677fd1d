/*
 * Gets and sets the inclusive bit range index1..index2 of a uint, working the same way as the byte
 * version with indices 0 to 31. A reversed or out-of-range pair throws a plain Exception. Getbits
 * shifts the field against bit 31 and then down to bit 0.
 */
using System;

namespace Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation
{
    public static class UIntOperationUtils
    {
        public static uint GetBitsValue(this uint data, byte index1, byte index2)
        {
            if (((index1 < index2) || (index2 < 0)) || (index1 < 0) || (index2 > 31) ||
                (index1 > 31)) throw new Exception();
            return Getbits(data, index1, index2);
        }

        public static uint SetBitsValue(this uint data, byte index1, byte index2, uint param)
        {
            if (((index1 < index2) || (index2 < 0)) || (index1 < 0) || (index2 > 31) ||
                (index1 > 31)) throw new Exception();
            var copy = Getbits(param, (byte)(index1 - index2), 0) << index2;
            var mask = ~(Getbits(uint.MaxValue, (byte)(index1 - index2), 0) << index2);
            return (data & mask) | copy;
        }

        private static uint Getbits(uint data, byte index1, byte index2)
        {
            // No cast is needed because uint shifts stay 32 bits wide and the high bits simply
            // fall off. For example, 0x12345678 with index1 15 and index2 8 gives 0x56780000 here,
            // then 0x56 after shifting right by 24.
            uint t = data << (31 - index1);
            return t >> ((31 - index1) + index2);
        }
    }
}
