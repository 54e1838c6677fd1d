/*
 * Reorders RGB channel values in a register buffer when the serial RGB code is not in the 0xE4
 * order. The buffer is read as 8-byte words, each holding four little-endian 16-bit channels. For
 * the three-word groups starting at word 14, 17 and 21, each channel's three values are permuted
 * using the inverse of the serial code's first three slots. The buffer is changed in place and the
 * same array is returned.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.ChipToolCore
{
    /// <summary>观察/寄存器 频控 E0/E4：RGB 块次序坏时，对 ushort 通道做线-槽重排（无 SendSetParam、无日志弹窗）。</summary>
    internal static class RegisterDisplayswap
    {
        /// <summary>
        /// Byte offsets of the four 16-bit channels inside each 8-byte word.
        /// </summary>
        private static readonly int[] UshortChannelByteOffsets = { 0, 2, 4, 6 };

        public static byte[] ReorderTripletBlocksToE4IfNeeded(ScanBoardProperty scanBdProp, byte[] buffer)
        {
            if (buffer == null)
            {
                return null;
            }

            byte[] serialRgbCode = scanBdProp.StandardLedModuleProp.SerialRGBCode;

            // The buffer is returned unchanged unless it is a whole number of words and the first
            // three code slots hold 0, 1 and 2 exactly once.
            if (buffer.Length % 8 != 0 || serialRgbCode == null || serialRgbCode.Length < 4 || !IsValidSerialRgbTriplet(serialRgbCode))
            {
                return buffer;
            }

            // 0xE4 packs the code {0,1,2,3}, the order in which no reordering is needed.
            if (PackSerialRgbCode4(serialRgbCode) == 0xE4)
            {
                return buffer;
            }

            // For the code {2,0,1,…}: wire 0 sits in slot 1, wire 1 in slot 2 and wire 2 in slot
            // 0, so inv = {1,2,0}.
            int[] inv = BuildWireIndexToLogicalSlotInverse(serialRgbCode);
            int wordCount = buffer.Length / 8;
            int[] tripletStarts = { 14, 17, 21 };
            foreach (int tripletStart in tripletStarts)
            {
                // A group is skipped unless all three words fit; for a 160-byte buffer (20 words),
                // the groups at 14 and 17 are changed and the group at 21 is skipped.
                if (tripletStart < 0 || tripletStart + 2 >= wordCount)
                {
                    continue;
                }

                PermuteQuadUshortTriplet(buffer, tripletStart, inv);
            }

            return buffer;
        }

        private static void PermuteQuadUshortTriplet(byte[] buffer, int tripletStart, int[] inv)
        {
            foreach (int offset in UshortChannelByteOffsets)
            {
                // All three values are read before any is written, so no value is overwritten
                // before it is used.
                ushort[] w = new ushort[3];

                for (int i = 0; i < 3; i++)
                {
                    int idx = (tripletStart + i) * 8 + offset;
                    w[i] = (ushort)(buffer[idx] | (buffer[idx + 1] << 8));
                }

                for (int i = 0; i < 3; i++)
                {
                    int idx = (tripletStart + i) * 8 + offset;
                    // With inv = {1,2,0}, word 0 takes the old word 1, word 1 takes the old word
                    // 2, and word 2 takes the old word 0.
                    int cSrc = inv[i];
                    ushort v = w[cSrc];
                    buffer[idx] = (byte)(v & 0xFF);
                    buffer[idx + 1] = (byte)((v >> 8) & 0xFF);
                }
            }
        }

        private static byte PackSerialRgbCode4(byte[] serialRgbCode)
        {
            return (byte)(serialRgbCode[0] | (serialRgbCode[1] << 2) | (serialRgbCode[2] << 4) | (serialRgbCode[3] << 6));
        }

        private static int[] BuildWireIndexToLogicalSlotInverse(byte[] serialRgbCode)
        {
            int[] inv = new int[3];
            for (int wireIndex = 0; wireIndex < 3; wireIndex++)
            {
                for (int slot = 0; slot < 3; slot++)
                {
                    if (serialRgbCode[slot] == wireIndex)
                    {
                        inv[wireIndex] = slot;
                        break;
                    }
                }
            }

            return inv;
        }

        private static bool IsValidSerialRgbTriplet(byte[] rgbCode)
        {
            if (rgbCode == null || rgbCode.Length < 3)
            {
                return false;
            }

            bool[] seen = new bool[3];
            for (int i = 0; i < 3; i++)
            {
                byte v = rgbCode[i];
                // v is range-checked before it indexes seen, and any repeated value is rejected.
                if (v > 2 || seen[v])
                {
                    return false;
                }

                seen[v] = true;
            }

            return true;
        }
    }
}
