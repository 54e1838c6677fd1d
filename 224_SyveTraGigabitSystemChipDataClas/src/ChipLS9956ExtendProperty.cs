/*
 * Holds LS9956 extension data and is exported through MEF as a ChipBaseExtendPropey. SetPMDMData
 * reads buffer lengths from the SDK, loads the PM block and three DM blocks from files under the
 * application's CommonData folder, and then builds the gamma table. GetStreamReader opens the PM
 * output file, and ToArray patches a few bytes into a configuration array.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.IO;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9956ExtendProperty : ChipLSExtendProperty
    {
        /// <summary>
        /// The paths are built once, on first use of the class, from the executable's folder.
        /// </summary>
        private static string PmPath = Application.StartupPath + @"\CommonData\pm9956.dat";
        private static string DmFirstPath = Application.StartupPath + @"\CommonData\dm09956.txt";
        private static string DmSecondPath = Application.StartupPath + @"\CommonData\dm19956.txt";
        private static string DmThirdPath = Application.StartupPath + @"\CommonData\dm29956.txt";
        private static string FirstPmOutPath = Application.StartupPath + @"\CommonData\pm_9956.dat";
        private static string Cathode9736PmOutPath = Application.StartupPath + @"\CommonData\pm_9936_973x.dat";

        /// <summary>
        /// 
        /// </summary>
        public ChipLS9956ExtendProperty()
        {
            this.ChipType = ChipType.ChipLS9956;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="decodeType"></param>
        /// <returns></returns>
        public override StreamReader GetStreamReader(DecodeType decodeType)
        {
            StreamReader sr = null;
            // Both branches open FirstPmOutPath, so every decode type gets the same file;
            // File.OpenText throws if the file is absent, and the caller must dispose the returned
            // reader.
            if (decodeType == DecodeType.DecodeType5574_16 ||
                decodeType == DecodeType.DecodeType5574_16_4410 ||
                decodeType == DecodeType.DecodeType5574_16_4204 ||
                decodeType == DecodeType.DecodeTypeLS8973_16)
            {
                sr = File.OpenText(FirstPmOutPath);
            }
            else
            {
                sr = File.OpenText(FirstPmOutPath);
            }
            return sr;
        }

        /// <summary>
        /// 生产9935芯片的PM DM配置数据
        /// </summary>
        public override unsafe void SetPMDMData()
        {
            int[] bufLen = new int[4];
            int argHand;
            // bufLen is pinned so the native call can write up to four lengths into it and the
            // count of filled entries into argHand.
            fixed (int* pTemp = &bufLen[0])
            {
                SDK.GetGenParamBufLen6619(4, pTemp, &argHand);
            }

            int total = 0;
            for (int i = 0; i < argHand; i++)
            {
                total += bufLen[i];
            }

            // When no data is reported, the method returns before touching the PM, DM or gamma
            // data.
            if (total == 0) return;

            // Each block's offset is the sum of the lengths before it: lengths 100, 50, 50, 50
            // give offsets 0, 100, 150 and 200.
            base.PmData = GetDataFrom9935IC(bufLen, total, 0, 0, PmPath);
            base.DmFirstData = GetDataFrom9935IC(bufLen, total, 1, bufLen[0], DmFirstPath);
            base.DmSecondData = GetDataFrom9935IC(bufLen, total, 2, bufLen[1] + bufLen[0], DmSecondPath);
            base.DmThridData = GetDataFrom9935IC(bufLen, total, 3, bufLen[2] + bufLen[1] + bufLen[0], DmThirdPath);
            // The gamma ceiling is GammaMaxValue scaled by MaxBrightness/100 and truncated: 4095
            // at 50 gives 2047.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)((GammaMaxValue * MaxBrightness) / 100f));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipLS9956ExtendProperty newObj = new ChipLS9956ExtendProperty();
            // Returns null rather than a partly copied object when CopyTo fails.
            if (!this.CopyTo(newObj)) return null;
            return newObj;
        }

        /// <summary>
        /// 对自定义数据进行赋值得到byte数组
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Arrays shorter than 256 are rejected with false; otherwise only bytes 35, 62 and 63
            // are written, and the rest of the array keeps its contents.
            if (data == null || data.Length < 256) { return false; }
            data[3 * 11 + 2] = 0b00001111;
            data[3 * 20 + 2] = 1;
            data[3 * 20 + 3] = 0b00010000;
            return true;
        }
    }
}
