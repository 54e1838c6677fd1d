/*
 * Gets and sets the inclusive bit range index1..index2 of a ulong, with indices 0 to 63. A
 * reversed or out-of-range pair throws a plain Exception. Getbits shifts the field against bit 63
 * and then down to bit 0.
 */
using System;

namespace Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation
{
    public static class UlongOperationUtils
    {
        public static ulong GetBitsValue(this ulong data, byte index1, byte index2)
        {
            if (((index1 < index2) || (index2 < 0)) || (index1 < 0) || (index2 > 63) ||
                (index1 > 63)) throw new Exception();
            return Getbits(data, index1, index2);
        }

        public static ulong SetBitsValue(this ulong data, byte index1, byte index2, ulong param)
        {
            if (((index1 < index2) || (index2 < 0)) || (index1 < 0) || (index2 > 63) ||
                (index1 > 63)) throw new Exception();
            var copy = Getbits(param, (byte)(index1 - index2), 0) << index2;
            // When index1 is 63 and index2 is 0 the mask is zero, so the whole value is replaced
            // by param.
            var mask = ~(Getbits(ulong.MaxValue, (byte)(index1 - index2), 0) << index2);
            return (data & mask) | copy;
        }

        private static ulong Getbits(ulong data, byte index1, byte index2)
        {
            var t = data << (63 - index1);
            return t >> ((63 - index1) + index2);
        }
    }
}
