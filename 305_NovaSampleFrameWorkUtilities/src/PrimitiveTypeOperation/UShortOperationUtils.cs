/*
 * Gets and sets the inclusive bit range index1..index2 of a ushort, with indices 0 to 15. A
 * reversed or out-of-range pair throws a plain Exception. Getbits isolates the field by shifting
 * it up against bit 15 and then down to bit 0.
 */
using System;

namespace Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation
{
    public static class UShortOperationUtils
    {
        public static ushort GetBitsValue(this ushort data, byte index1, byte index2)
        {
            if (((index1 < index2) || (index2 < 0)) || (index1 < 0) || (index2 > 15) ||
                (index1 > 15)) throw new Exception();
            return Getbits(data, index1, index2);
        }

        public static ushort SetBitsValue(this ushort data, byte index1, byte index2, ushort param)
        {
            if (((index1 < index2) || (index2 < 0)) || (index1 < 0) || (index2 > 15) ||
                (index1 > 15)) throw new Exception();
            var copy = (ushort)(Getbits(param, (byte)(index1 - index2), 0) << index2);
            var mask = (ushort)~(Getbits(ushort.MaxValue, (byte)(index1 - index2), 0) << index2);
            return (ushort)((data & mask) | copy);
        }

        private static ushort Getbits(ushort data, byte index1, byte index2)
        {
            // ushort shifts promote to int, so this cast is what discards the bits above index1.
            // For example, 0xABCD with index1 11 and index2 4 gives 0xBCD0 here, then 0xBC after
            // shifting right by 8.
            var t = (ushort)(data << (15 - index1));
            return (ushort)(t >> ((15 - index1) + index2));
        }
    }
}
