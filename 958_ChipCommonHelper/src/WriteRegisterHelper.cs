using System;
using System.Collections.Generic;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;

namespace ChipCommon.Helper
{
    /// <summary>
    /// Writes a bit field into a chip register, both in the page's register list (List of
    /// Register, one per register index with R/G/B/V words) and in the receiving card's register
    /// groups (ConstData.ChipRegisterGroups, Red/Green/Blue/VRed). A field is given by its
    /// highest and lowest bit (inclusive): (index 5, 7, 0) is the low byte of register 5. The
    /// value is masked to the field's width.
    /// The tree gives no body of these helpers; written from the callers (158, 003, 005).
    /// RGBType.NONE (a register that is not per colour) is written to the V word, as the chips
    /// write the same fields with REDV (a placeholder); RGBType.Scan (the scan-count field) and
    /// All are written to R, G and B (Scan: a placeholder).
    /// </summary>
    public static class WriteRegisterHelper
    {
        private static uint SetBits(uint word, int highBit, int lowBit, uint value)
        {
            if (highBit < lowBit)
            {
                int t = highBit; highBit = lowBit; lowBit = t;
            }
            int width = highBit - lowBit + 1;
            uint mask = width >= 32 ? uint.MaxValue : ((1u << width) - 1u);
            return (word & ~(mask << lowBit)) | ((value & mask) << lowBit);
        }

        private static void ForChannels(RGBType type, Action<RGBType> write)
        {
            switch (type)
            {
                case RGBType.R:
                case RGBType.G:
                case RGBType.B:
                case RGBType.Misc:
                    write(type);
                    break;
                case RGBType.NONE:
                    write(RGBType.Misc);
                    break;
                default:
                    write(RGBType.R);
                    write(RGBType.G);
                    write(RGBType.B);
                    break;
            }
        }

        /// <summary>Writes the field into the page's register list.</summary>
        public static void WriteRegister(List<Register> registers, RGBType type, int index, int highBit, int lowBit, uint value)
        {
            if (registers == null || index < 0 || index >= registers.Count || registers[index] == null)
                return;
            Register reg = registers[index];
            ForChannels(type, c =>
            {
                switch (c)
                {
                    case RGBType.R: reg.R = SetBits(reg.R, highBit, lowBit, value); break;
                    case RGBType.G: reg.G = SetBits(reg.G, highBit, lowBit, value); break;
                    case RGBType.B: reg.B = SetBits(reg.B, highBit, lowBit, value); break;
                    default: reg.V = SetBits(reg.V, highBit, lowBit, value); break;
                }
            });
        }

        public static void WriteRegister(List<Register> registers, RGBType type, int index, int highBit, int lowBit, long value)
        {
            WriteRegister(registers, type, index, highBit, lowBit, unchecked((uint)value));
        }

        /// <summary>Writes the field into the receiving card's register groups.</summary>
        public static void WriteReceiverRegister(ReceiverCard receiverCard, RGBType type, int index, int highBit, int lowBit, uint value)
        {
            RegValueGroup[] groups = receiverCard?.ConstData?.ChipRegisterGroups;
            if (groups == null || index < 0 || index >= groups.Length || groups[index] == null)
                return;
            RegValueGroup reg = groups[index];
            ForChannels(type, c =>
            {
                switch (c)
                {
                    case RGBType.R: reg.Red = SetBits(reg.Red, highBit, lowBit, value); break;
                    case RGBType.G: reg.Green = SetBits(reg.Green, highBit, lowBit, value); break;
                    case RGBType.B: reg.Blue = SetBits(reg.Blue, highBit, lowBit, value); break;
                    default: reg.VRed = SetBits(reg.VRed, highBit, lowBit, value); break;
                }
            });
        }

        public static void WriteReceiverRegister(ReceiverCard receiverCard, RGBType type, int index, int highBit, int lowBit, long value)
        {
            WriteReceiverRegister(receiverCard, type, index, highBit, lowBit, unchecked((uint)value));
        }

        /// <summary>Writes the field into both the page's register list and the card.</summary>
        public static void SaveRegister(ReceiverCard receiverCard, List<Register> registers, RGBType type, int index, int highBit, int lowBit, uint value)
        {
            WriteRegister(registers, type, index, highBit, lowBit, value);
            WriteReceiverRegister(receiverCard, type, index, highBit, lowBit, value);
        }

        public static void SaveRegister(ReceiverCard receiverCard, List<Register> registers, RGBType type, int index, int highBit, int lowBit, long value)
        {
            SaveRegister(receiverCard, registers, type, index, highBit, lowBit, unchecked((uint)value));
        }

        /// <summary>
        /// Fills register groups from 8-byte entries: Red, Green, Blue and VRed as little-endian
        /// 16-bit words. Entries beyond the target array are ignored; a missing group is created.
        /// </summary>
        public static void ConvertByteArraysToRegValueGroups(RegValueGroup[] target, List<byte[]> entries)
        {
            if (target == null || entries == null)
                return;
            for (int i = 0; i < entries.Count && i < target.Length; i++)
            {
                byte[] e = entries[i];
                if (e == null)
                    continue;
                if (target[i] == null)
                    target[i] = new RegValueGroup();
                target[i].Red = Word(e, 0);
                target[i].Green = Word(e, 2);
                target[i].Blue = Word(e, 4);
                target[i].VRed = Word(e, 6);
            }
        }

        private static uint Word(byte[] data, int offset)
        {
            if (offset + 1 >= data.Length)
                return offset < data.Length ? data[offset] : 0u;
            return (uint)(data[offset] | (data[offset + 1] << 8));
        }

        /// <summary>A deep copy of the first length groups (missing groups stay null).</summary>
        public static RegValueGroup[] CopyRegValueGroup(RegValueGroup[] source, int length)
        {
            if (source == null)
                return null;
            var copy = new RegValueGroup[Math.Max(0, length)];
            for (int i = 0; i < copy.Length && i < source.Length; i++)
                copy[i] = source[i]?.Clone();
            return copy;
        }
    }
}
