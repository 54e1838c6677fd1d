using Nova.DMLayer.Object.ScanBoard;

namespace ChipCommon.Helper
{
    /// <summary>
    /// Register-group bytes of the chips whose groups the scan-board accessor hands off.
    /// </summary>
    public static class ChipRegisterHelper
    {
        /// <summary>
        /// MY9758A register groups. PLACEHOLDER layout: the tree gives none for this chip; this is
        /// the default layout (R, G, B, VRed, 16-bit little-endian, 8 bytes a group).
        /// </summary>
        public static byte[] GetMY9758ACroupsBytes(ReceiverCard scanboard)
        {
            return GetDefaultGroupsBytes(scanboard);
        }

        /// <summary>
        /// ICND2076 register groups. PLACEHOLDER layout, as GetMY9758ACroupsBytes.
        /// </summary>
        public static byte[] GetICND2076CroupsBytes(ReceiverCard scanboard)
        {
            return GetDefaultGroupsBytes(scanboard);
        }

        /// <summary>
        /// MBI5864 register groups. PLACEHOLDER layout, as GetMY9758ACroupsBytes.
        /// </summary>
        public static byte[] GetMBI5864CroupsBytes(ReceiverCard scanboard)
        {
            return GetDefaultGroupsBytes(scanboard);
        }

        /// <summary>
        /// The page's registers as a frequency block stores them (the register part of a V2.1
        /// block, as ChipAbstract writes it): 8 bytes a register, R, G, B and V as 16-bit
        /// little-endian words. Empty for null.
        /// </summary>
        public static byte[] GetSpecialGroupBytes(System.Collections.Generic.List<ChipCommon.Model.Register> registers)
        {
            if (registers == null)
            {
                return new byte[0];
            }
            byte[] bytes = new byte[registers.Count * 8];
            for (int i = 0; i < registers.Count; i++)
            {
                var r = registers[i];
                if (r == null)
                {
                    continue;
                }
                bytes[8 * i] = (byte)r.R;
                bytes[8 * i + 1] = (byte)(r.R >> 8);
                bytes[8 * i + 2] = (byte)r.G;
                bytes[8 * i + 3] = (byte)(r.G >> 8);
                bytes[8 * i + 4] = (byte)r.B;
                bytes[8 * i + 5] = (byte)(r.B >> 8);
                bytes[8 * i + 6] = (byte)r.V;
                bytes[8 * i + 7] = (byte)(r.V >> 8);
            }
            return bytes;
        }

        private static byte[] GetDefaultGroupsBytes(ReceiverCard scanboard)
        {
            var groups = scanboard?.ConstData?.ChipRegisterGroups;
            if (groups == null)
            {
                return new byte[0];
            }
            byte[] data = new byte[groups.Length * 8];
            for (int i = 0; i < groups.Length; i++)
            {
                uint[] words = { groups[i].Red, groups[i].Green, groups[i].Blue, groups[i].VRed };
                for (int j = 0; j < 4; j++)
                {
                    data[i * 8 + j * 2] = (byte)words[j];
                    data[i * 8 + j * 2 + 1] = (byte)(words[j] >> 8);
                }
            }
            return data;
        }
    }
}
