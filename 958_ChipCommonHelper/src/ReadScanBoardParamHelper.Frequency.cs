using System;
using System.Collections.Generic;
using ChipCommon.Model;
using Nova.DMLayer.Object;

namespace ChipCommon.Helper
{
    /// <summary>
    /// Parsing of the per-frequency blocks a fourth-generation card keeps (the blocks
    /// ChipAbstract.GetPackagesV2 / GetPackagesV2_1 / GetPackagesV3_1 write): header checks and
    /// register data. The layouts are the ones the writers in 158 use; where no writer stands in
    /// the tree (the V3 block of ParseFre3OneFrequencyData) the V3.1 layout is taken (a
    /// placeholder, see README).
    /// </summary>
    public static partial class ReadScanBoardParamHelper
    {
        /// <summary>Bytes of the cbb part and of the register part of a V2.1/V3 block.</summary>
        public const int ParamDataLength = 1024;

        /// <summary>
        /// V2 header (Chip_CapabilityBase.HeadToArray): integer rate low byte, two-decimal
        /// fraction ×100, 0x55, 0xAA, integer rate high byte.
        /// </summary>
        public static bool VertifyAutoFre2Head(byte[] head)
        {
            return head != null && head.Length >= 5 && head[2] == 0x55 && head[3] == 0xAA;
        }

        /// <summary>
        /// V2.1 header (Chip_CapabilityBase.CbbHeadToArray): 24-bit clock count (low byte first),
        /// 0x55, 0xAA.
        /// </summary>
        public static bool VertifyAutoFre2_1Head(byte[] head)
        {
            return head != null && head.Length >= 5 && head[3] == 0x55 && head[4] == 0xAA
                && ((head[2] << 16) | (head[1] << 8) | head[0]) != 0;
        }

        /// <summary>V3 header: the V2.1 header (the V3 writer is GetPackagesV2_1).</summary>
        public static bool VertifyAutoFre3Head(byte[] head)
        {
            return VertifyAutoFre2_1Head(head);
        }

        /// <summary>
        /// V3 header with the fixed rate it gives: 125000000 / clock count, so 2083333 clocks
        /// give 60.
        /// </summary>
        public static bool VertifyAutoFre3Head(byte[] head, out AddFrequencyModel frequency)
        {
            frequency = null;
            if (!VertifyAutoFre3Head(head))
                return false;
            int clocks = (head[2] << 16) | (head[1] << 8) | head[0];
            float rate = (float)Math.Round(125000000f / clocks, 2);
            frequency = new AddFrequencyModel
            {
                FrequencyType = FrequencyTypeEnum.Fixed,
                FixedValue = rate,
                RangeValueMin = rate,
                RangeValueMax = rate,
            };
            return true;
        }

        /// <summary>
        /// V3.1 header (Chip_CapabilityBase.CbbHeadToArrayOf3_1): 0x06, then the 24-bit line-time
        /// maximum and minimum (low byte first), neither zero.
        /// </summary>
        public static bool VertifyAutoFre3_1Head(byte[] head)
        {
            if (head == null || head.Length < 7 || head[0] != 0x06)
                return false;
            int max = (head[3] << 16) | (head[2] << 8) | head[1];
            int min = (head[6] << 16) | (head[5] << 8) | head[4];
            return max != 0 && min != 0;
        }

        /// <summary>
        /// Splits one V3 frequency block into: the 8-byte header, the cbb part (bytes 0-1023,
        /// header included), the register part (1024-2047), the frame-overflow data (2048-4095),
        /// the two coefficient tables (4096-6143, 6144-8191) and the 9 shift bytes at 513 of the
        /// cbb part. Null when the block is shorter than 8192 bytes. (PLACEHOLDER layout: the
        /// V3.1 block's, as no V3 writer stands in the tree.)
        /// </summary>
        public static Tuple<byte[], byte[], byte[], byte[], byte[], byte[], byte[]> ParseFre3OneFrequencyData(byte[] oneFrequencyData)
        {
            if (oneFrequencyData == null || oneFrequencyData.Length < 8192)
                return null;
            byte[] head = new byte[8];
            byte[] cbb = new byte[ParamDataLength];
            byte[] reg = new byte[ParamDataLength];
            byte[] overflow = new byte[2048];
            byte[] coef0 = new byte[2048];
            byte[] coef1 = new byte[2048];
            byte[] shift = new byte[9];
            Array.Copy(oneFrequencyData, 0, head, 0, head.Length);
            Array.Copy(oneFrequencyData, 0, cbb, 0, cbb.Length);
            Array.Copy(oneFrequencyData, ParamDataLength, reg, 0, reg.Length);
            Array.Copy(oneFrequencyData, 2048, overflow, 0, overflow.Length);
            Array.Copy(oneFrequencyData, 4096, coef0, 0, coef0.Length);
            Array.Copy(oneFrequencyData, 6144, coef1, 0, coef1.Length);
            Array.Copy(cbb, 513, shift, 0, shift.Length);
            return Tuple.Create(head, cbb, reg, overflow, coef0, coef1, shift);
        }

        /// <summary>
        /// Register data as Chip_CapabilityBase.ChipRegValuesToBytes writes it: 8 bytes per
        /// register, R, G, B and V as little-endian 16-bit words, into the existing registers
        /// in order (extra bytes or registers are left).
        /// </summary>
        public static void ConvertRegisterData(byte[] data, List<Register> registers)
        {
            if (data == null || registers == null)
                return;
            for (int i = 0; i < registers.Count && 8 * i + 7 < data.Length; i++)
            {
                Register r = registers[i];
                if (r == null)
                    continue;
                r.R = (uint)(data[8 * i] | (data[8 * i + 1] << 8));
                r.G = (uint)(data[8 * i + 2] | (data[8 * i + 3] << 8));
                r.B = (uint)(data[8 * i + 4] | (data[8 * i + 5] << 8));
                r.V = (uint)(data[8 * i + 6] | (data[8 * i + 7] << 8));
            }
        }

        /// <summary>
        /// Register data of the TBS5266B/TBS5267A chips. PLACEHOLDER: the tree gives no TBS
        /// layout, so the common 8-byte layout is read.
        /// </summary>
        public static void ConvertTBSChipRegisterData(byte[] data, List<Register> registers)
        {
            ConvertRegisterData(data, registers);
        }
    }
}
