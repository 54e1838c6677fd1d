/*
 * Loads LS9917 PM configuration into the native SDK, splits SDK-generated parameters into one PM
 * and three DM buffers, and builds a gamma table. ReadParamaters starts the SDK library and loads
 * one of two sources: the cached PmData when it passes PmDataIsValid, or otherwise a
 * comma-separated hex file that GetStreamReader picks by decode type. Initailize runs after either
 * path. SetPMDMData asks the SDK for four segment lengths and slices the segments, at running
 * offsets, into PmData and the three DM fields. Clone copies state through CopyTo.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9917ExtendProperty : ChipLSExtendProperty
    {
        private static string PmPath = Constants.PMDataFolder + "pm9917.dat";
        private static string DmFirstPath = Constants.PMDataFolder + "dm09917.txt";
        private static string DmSecondPath = Constants.PMDataFolder + "dm19917.txt";
        private static string DmThirdPath = Constants.PMDataFolder + "dm29917.txt";

        /// <summary>
        /// 追焦点lib的PM输出路径
        /// </summary>
        private static string FirstPmOutPath = Constants.PMDataFolder + "pm_9917.dat";

        /// <summary>
        /// 阴极lib需要几张不同的PM
        /// </summary>
        private static string Cathode9736PmOutPath = Constants.PMDataFolder + "pm_9917_973x.dat";

        public ChipLS9917ExtendProperty()
            : base()
        {
            ChipType = ChipType.Chip_LS9917;
        }


        public override StreamReader GetStreamReader(DecodeType decodeType)
        {
            StreamReader pmReader = null;
            // The four listed decode types share the file at Cathode9736PmOutPath, and every other
            // decode type reads FirstPmOutPath. Opening throws if the file is absent, and the
            // caller disposes the returned reader.
            if (decodeType == DecodeType.Decode_PCB_1 || decodeType == DecodeType.Decode_Conver
                || decodeType == DecodeType.Decode_Cathode9734 || decodeType == DecodeType.Decode_Cathode9736)
            {
                pmReader = File.OpenText(Cathode9736PmOutPath);
            }
            else
            {
                pmReader = File.OpenText(FirstPmOutPath);
            }
            return pmReader;
        }

        public override unsafe void SetPMDMData()
        {
            int[] genParam6629 = new int[4];
            int bufLen6629 = 0;
            fixed (int* param = &genParam6629[0])
            {
                // The SDK fills in up to four segment byte counts and reports in bufLen6629 how
                // many it wrote; the array is pinned so the native side can write through the
                // pointer.
                SDK.GetGenParamBufLen6619(4, param, &bufLen6629);
            }

            int allTotalIcInfoByte = 0;
            for (int i = 0; i < bufLen6629; i++)
            {
                allTotalIcInfoByte += genParam6629[i];
            }

            // A zero total means no parameters were generated, so the PM, DM and gamma data are
            // left unchanged.
            if (allTotalIcInfoByte == 0)
            {
                return;
            }

            // Each segment starts where the earlier ones end: with lengths 100, 40, 40 and 40 the
            // offsets are 0, 100, 140 and 180.
            PmData = GetDataFrom9935IC(genParam6629, allTotalIcInfoByte, 0, 0, PmPath);
            DmFirstData = GetDataFrom9935IC(genParam6629, allTotalIcInfoByte, 1, genParam6629[0], DmFirstPath);
            DmSecondData = GetDataFrom9935IC(genParam6629, allTotalIcInfoByte, 2, genParam6629[1] + genParam6629[0], DmSecondPath);
            DmThridData = GetDataFrom9935IC(genParam6629, allTotalIcInfoByte, 3, genParam6629[2] + genParam6629[1] + genParam6629[0], DmThirdPath);

            // The gamma ceiling is scaled by MaxBrightness as a percentage and truncated, so a
            // maximum of 4095 at 50 gives 2047.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)(GammaMaxValue * MaxBrightness / 100f));
        }

        public override bool PmDataIsValid(byte[] pmData)
        {
            // A buffer is valid only if it is at least Constants.DataLength long and holds at
            // least one non-zero byte; the scan stops at the first non-zero byte.
            if ((pmData == null)
                || (pmData.Length < Constants.DataLength))
            {
                return false;
            }
            else
            {
                int totalNumZero = 0;
                for (int i = 0; i < pmData.Length; i++)
                {
                    if (pmData[i] != 0)
                    {
                        return true;
                    }
                    else
                    {
                        totalNumZero++;
                    }
                }

                if (totalNumZero == pmData.Length)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public override unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            SDK.iniDLL6619(9);
            // The file is read on first load, or when the cached PmData is null, too short or all
            // zero; otherwise the cached bytes go straight to the SDK.
            if (isFirstLoad || !PmDataIsValid(PmData))
            {
                string strPMData;
                using (StreamReader pmReader = GetStreamReader(decodeType))
                {
                    strPMData = pmReader.ReadToEnd();
                }
                strPMData = strPMData.Trim();
                strPMData = strPMData.Replace("\r\n", "");
                string[] pmData = strPMData.Split(',');
                byte[] pmDataArray = new byte[Constants.DataLength];
                int pmIndex = 0;
                // Each of the first DataLength/2 comma-separated tokens is parsed as hex and
                // stored as two bytes, low byte first, so the token 1A2B becomes 0x2B then 0x1A.
                // Fewer tokens throw IndexOutOfRangeException, and non-hex text throws
                // FormatException.
                for (int i = 0; i < Constants.DataLength / 2; i++)
                {
                    pmDataArray[pmIndex] = (byte)Convert.ToInt32(pmData[i], 16);
                    pmIndex++;
                    pmDataArray[pmIndex] = (byte)(Convert.ToInt32(pmData[i], 16) >> 8);
                    pmIndex++;
                }

                fixed (byte* pmDataBuf = &pmDataArray[0])
                {
                    SDK.loadConfigBuffer6619(pmDataBuf, Constants.DataLength);
                }
            }
            else
            {
                fixed (byte* pmDataBuf = &PmData[0])
                {
                    SDK.loadConfigBuffer6619(pmDataBuf, Constants.DataLength);
                }
            }

            // Runs after either load path, so later setup works from the configuration the SDK now
            // holds.
            Initailize(true);
        }

        public override unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType, int chipIP)
        {
            SDK.iniDLL6619(9);
            if (isFirstLoad || !PmDataIsValid(PmData))
            {
                int iiRet = 0;
                // This overload differs from the other only here: the chip IP version goes to the
                // SDK before the file is read, and only on the file path.
                SDK.SetIPVersion(chipIP, &iiRet);
                string strPMData;
                using (StreamReader pmReader = GetStreamReader(decodeType))
                {
                    strPMData = pmReader.ReadToEnd();
                }
                strPMData = strPMData.Trim();
                strPMData = strPMData.Replace("\r\n", "");
                string[] pmData = strPMData.Split(',');
                byte[] pmDataArray = new byte[Constants.DataLength];
                int pmIndex = 0;
                for (int i = 0; i < Constants.DataLength / 2; i++)
                {
                    pmDataArray[pmIndex] = (byte)Convert.ToInt32(pmData[i], 16);
                    pmIndex++;
                    pmDataArray[pmIndex] = (byte)(Convert.ToInt32(pmData[i], 16) >> 8);
                    pmIndex++;
                }

                fixed (byte* pmDataBuf = &pmDataArray[0])
                {
                    SDK.loadConfigBuffer6619(pmDataBuf, Constants.DataLength);
                }
            }
            else
            {
                fixed (byte* pmDataBuf = &PmData[0])
                {
                    SDK.loadConfigBuffer6619(pmDataBuf, Constants.DataLength);
                }
            }

            Initailize(true);
        }

        public override object Clone()
        {
            ChipLS9917ExtendProperty clone = new ChipLS9917ExtendProperty();
            // A failed CopyTo returns null rather than a partly copied instance.
            if (CopyTo(clone))
            {
                return clone;
            }
            else
            {
                return null;
            }
        }

    }
}
