/*
 * Static, stateless helpers for scan-board configuration data. They pad buffers to 16-byte blocks,
 * generate a gamma table through GammaOperate, patch cabinet parameters into a caller's byte
 * buffer, and turn hex strings into fixed-size byte arrays. ToArray relies on search to count how
 * many modules share the commonest data-group value.
 */
namespace ScanBoardAccessor
{
    using Nova.DMLayer.Object.ScanBoard;
    using Nova.DMLayer.Object.ChipManager;
    using Nova.DMLayer.Object.RegValue;
    using Nova.SampleFrameWork.Utilities;
    using ScanBoardAccessor.Opration;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Log;

    public class Helper
    {
        /// <summary>
        /// Whether the firmware of the selected receiving card supports the scan-board cbb
        /// (segment-value) table that the cabinet file's driver needs. PLACEHOLDER: the tree keeps
        /// no firmware capability of the selected card, so this is true whenever the program
        /// supports scan cbb at all.
        /// </summary>
        public static bool GetSelectEquipIsScanCbb()
        {
            return Common.Params.ConstFunctionList.Instance.IsSupportScanCbb;
        }

        /// <summary>
        /// Null or empty input returns null. A length that is already a multiple of 16 returns the
        /// same array. Otherwise zero bytes are appended: 20 bytes leaves remainder 4, so 12 zeros
        /// give 32.
        /// </summary>
        public static byte[] GetAppend16Data(byte[] data)
        {
            if ((data != null) && (data.Length != 0))
            {
                int num = data.Length % 16;
                if (num == 0)
                {
                    return data;
                }
                num = 0x10 - num;
                return ArrayUtils.Append<byte>(data, new byte[num]);
            }
            return null;
        }

        public static uint[] Get22BitGammaTable(bool isLowEffective, uint maxGammaValue, int grayDepth, float gammaValue = 2.8f, int driverChipType = 0x6b)
        {
            try
            {
                // The check truncates to one decimal place. Values whose tenfold integer part is
                // below 10 or above 40 revert to 2.8, so 0.95 (9) and 4.5 (45) are replaced while
                // 4.05 (40) is kept.
                if ((((int)(gammaValue * 10f)) < 10) || (((int)(gammaValue * 10f)) > 40))
                {
                    gammaValue = 2.8f;
                }
                GammaParameter item = new GammaParameter
                {
                    Bit = SourceBitDepth.bit_V5,
                    IsXBit = true,
                    LowEffect = isLowEffective,
                    MaxGammaValue = maxGammaValue,
                    GrayScale = grayDepth,
                    CellScale = 0x10,
                    LowGraySet = 0.0625,
                    Gamma = gammaValue
                };
                // Sixteen all-zero register groups, the same count as CellScale, are attached
                // before the table is generated.
                List<RegValueGroup> list = new List<RegValueGroup>();
                for (int i = 0; i < 0x10; i++)
                {
                    list.Add(new RegValueGroup
                    {
                        Blue = 0,
                        Red = 0,
                        Green = 0,
                        VRed = 0
                    });
                }
                item.ChipRegisterGroups = list.ToArray();
                var needRetValue = GammaOperate.GetGammaTable((Nova.DMLayer.Common.ModuleChipType)driverChipType, item);
                Console.WriteLine("获取Gamma表，Gamma值" + string.Join(" ", needRetValue));
                LogHelper.WriteLog(new MsgInfo()
                {
                     Content= "获取Gamma表，Gamma值" + string.Join(" ", needRetValue),
                     ErrLevel= ErrLevel.Debug
                });
                return needRetValue;
            }
            catch (Exception ex)
            {
                // Any exception during generation or logging ends here and becomes a null return,
                // so callers must check for null.
                LogHelper.WriteLog(new MsgInfo()
                {
                     Content= "获取Gamma表异常：" + ex.ToString(),
                     ErrLevel= ErrLevel.Debug
                });
                return null;
            }
        }

        public static void ToArray(ReceiverCard scan, ref byte[] data)
        {
            // Only driver chip types 0xc2, 0xf7 and 300 on the first module trigger the patch; any
            // other type leaves the buffer unchanged. The buffer must reach offset 0x8e.
            if ((scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == 0xc2) || ((scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == 0xf7) || (scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == 300)))
            {
                int length = scan.ConstData.CabinetConstructionInfo.ModuleInfos.Length;
                int[] arr = new int[length];

                for (int k = 0; k < length; k++)
                {
                    arr[k] = scan.ConstData.CabinetConstructionInfo.ModuleInfos[k].ModuleGroupInfoArr[0].DataGroupInCabinet;
                }

                // Three values per driver point, stored little-endian in bytes 50 and 51. For
                // example, 16 points gives 48, so byte 50 is 48 and byte 51 is 0.
                int num = scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].OneChipDriverPointNum * 3;
                data[50] = (byte)num;
                data[51] = (byte)(num >> 8);
                data[0x5d] = (byte)scan.ConstData.CapabilityParam.MaxGamma;
                data[0x5e] = (byte)(scan.ConstData.CapabilityParam.MaxGamma >> 8);
                data[130] = 0;
                data[0x8e] = 0xff;
                // The count of modules sharing the commonest data-group value is multiplied by the
                // first module's first driver-chip count and truncated to a byte. For example, 4
                // modules × 6 chips gives 24.
                data[60] = (byte)(search(arr) * scan.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupDriverChipNumPairArray[0].DriverChipNum);
            }
        }
        /// <summary>
        /// Returns the occurrence count of the most frequent value, so {2, 5, 2} gives 2 and an
        /// empty array gives 0. The list skips values already counted.
        /// </summary>
        public static int search(int[] arr)
        {
            int length = arr.Length;
            int maxCount = 0;
            int mostFrequentValue = 0;
            List<int> list = new List<int>();

            for (int i = 0; i < length; i++)
            {
                if (!list.Contains(arr[i]))
                {
                    int count = 0;
                    for (int j = 0; j < length; j++)
                    {
                        if (arr[i] == arr[j])
                        {
                            count++;
                        }
                    }
                    if (count > maxCount)
                    {
                        maxCount = count;
                        mostFrequentValue = arr[i];
                    }
                    list.Add(arr[i]);
                }
            }
            return maxCount;
        }

        public static byte[] GetBytesFromString(string IcRamString)
        {
            byte[] dst = new byte[0x200];
            // Each pair of hex characters becomes one byte; a trailing odd character is ignored
            // because the length is halved.
            byte[] bytes = new byte[IcRamString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(IcRamString.Substring(i * 2, 2), 0x10);
            }
            // Reverses the order within each four-byte group, so "01020304" becomes 04 03 02 01.
            // The byte count must be a multiple of four.
            for (int j = 0; j < bytes.Length; j += 4)
            {
                byte temp = bytes[j];
                bytes[j] = bytes[j + 3];
                bytes[j + 3] = temp;
                temp = bytes[j + 1];
                bytes[j + 1] = bytes[j + 2];
                bytes[j + 2] = temp;
            }
            // Converted bytes fill the front of the 512-byte result; the rest stays zero.
            for (int k = 0; k < (IcRamString.Length / 2); k++)
            {
                dst[k] = bytes[k];
            }
            return dst;
        }

        /// <summary>
        /// Same conversion as GetBytesFromString, but into a 256-byte result; the break below drops
        /// bytes past the first 256.
        /// </summary>
        public static byte[] GetBytesFromStringLen100(string IcRamString)
        {
            byte[] dst = new byte[0x100];
            byte[] bytes = new byte[IcRamString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(IcRamString.Substring(i * 2, 2), 0x10);
            }
            for (int j = 0; j < bytes.Length; j += 4)
            {
                byte temp = bytes[j];
                bytes[j] = bytes[j + 3];
                bytes[j + 3] = temp;
                temp = bytes[j + 1];
                bytes[j + 1] = bytes[j + 2];
                bytes[j + 2] = temp;
            }
            for (int k = 0; k < (IcRamString.Length / 2); k++)
            {
                if (k == 0x100)
                {
                    break;
                }
                dst[k] = bytes[k];
            }
            return dst;
        }
    }
}
