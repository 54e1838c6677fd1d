/*
 * Holds LS9001H constants and loads the PM template. The template is a text file of
 * comma-separated hex values. The parsed bytes are cached in a static buffer, so the file is read
 * only on the first call to GetPMDataBytes.
 */
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;

// ReSharper disable once CheckNamespace

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class ChipLS9001HCore
    {
        private static string m_FirstPmOutPath = Constants.PMDataFolder + "pm_9001H.dat";
        private static byte[] pmBuffer = null;

        public const int GammaBufferLen = 256;
        public const ScanType DefaultScanType = ScanType.Scan_1;
        public const char GammaDivide = '*';
        public const char GammaRangeDivide = '#';
        public const char GammaTableDivide = ',';

        internal static byte[] GetPMDataBytes()
        {
            if (pmBuffer == null)
            {
                // Line breaks are removed so values split across lines still separate cleanly on
                // commas. The file must hold at least Constants.DataLength values, or indexing
                // past the array throws.
                string[] nums = File.ReadAllText(m_FirstPmOutPath).Trim().Replace("\r\n", "").Split(',');
                pmBuffer = new byte[Constants.DataLength * 2];
                int byteIndex = 0;
                for (int i = 0; i < Constants.DataLength; i++)
                {
                    // Each hex value is stored as two bytes, low byte first and then the next 8
                    // bits.
                    pmBuffer[byteIndex] = (byte)Convert.ToInt32(nums[i], 16);
                    byteIndex++;
                    pmBuffer[byteIndex] = (byte)(Convert.ToInt32(nums[i], 16) >> 8);
                    byteIndex++;
                }
            }
            return pmBuffer;
        }

        /// <summary>
        /// Returns the same path GetPMDataBytes reads, so the stream reader and the byte buffer use
        /// one template.
        /// </summary>
        internal static string SelectTemplate()
        {
            return m_FirstPmOutPath;
        }
    }
}
