/*
 * Supplies the LS9937D's extended property data through MEF as a ChipBaseExtendPropey. It fixes
 * the chip type and names PM and DM data files under the application's CommonData folder. It loads
 * those files using lengths reported by the SDK, rebuilds the gamma table, and writes a few
 * chip-specific bytes into a scan-board byte array.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof (Common.ChipBaseExtendPropey))]
    public class ChipLS9937DExtendProperty : ChipLSExtendProperty
    {
        /// <summary>
        /// These paths are built once per process from Application.StartupPath, so they follow the
        /// executable's folder rather than the working directory.
        /// </summary>
        static string PmPath = Application.StartupPath + @"\CommonData\pm9937d.dat"; //PM路径
        static string DmFirstPath = Application.StartupPath + @"\CommonData\dm09937d.txt"; //DM字段路径
        static string DmSecondPath = Application.StartupPath + @"\CommonData\dm19937d.txt"; //DM字段路径
        static string DmThirdPath = Application.StartupPath + @"\CommonData\dm29937d.txt"; //DM字段路径
        static string FirstPmOutPath = Application.StartupPath + @"\CommonData\pm_9937d.dat"; //PM路径


        public ChipLS9937DExtendProperty()
        {
            ChipType = ChipType.Ls9937D;
        }

        /// <summary>
        /// //获取PM数据
        /// </summary>
        /// <param name="decodeType"></param>
        /// <returns></returns>
        public override StreamReader GetStreamReader(Common.DecodeType decodeType)
        {
            // Opens pm_9937d.dat whatever decodeType is passed. File.OpenText throws if the file
            // is missing, and the caller must dispose the returned reader.
            return File.OpenText(FirstPmOutPath);
        }

        /// <summary>
        /// 设置PM/DM数据
        /// </summary>
        public override unsafe void SetPMDMData()
        {
            int[] fileLengthArray = new int[4];
            int layersCount;
            // The array is pinned so the SDK can write up to four layer lengths through a raw
            // pointer, and write the layer count into layersCount.
            fixed (int* pFileLength = &fileLengthArray[0])
            {
                SDK.GetGenParamBufLen6619(4, pFileLength, &layersCount);
            }
            int allSize = 0;
            for (int i = 0; i < layersCount; i++)
            {
                allSize += fileLengthArray[i];
            }

            // When the reported layers total zero length, nothing is loaded and the gamma table is
            // not rebuilt.
            if (allSize == 0)
            {
                return;
            }
            // Each block is read at an offset equal to the sum of the lengths before it: lengths
            // 100, 200, 300, 400 give offsets 0, 100, 300 and 600.
            PmData = GetDataFrom9935IC(fileLengthArray, allSize, 0, 0, PmPath);
            DmFirstData = GetDataFrom9935IC(fileLengthArray, allSize, 1, fileLengthArray[0], DmFirstPath);
            DmSecondData = GetDataFrom9935IC(fileLengthArray, allSize, 2, fileLengthArray[1] + fileLengthArray[0],
                                         DmSecondPath);
            DmThridData = GetDataFrom9935IC(fileLengthArray, allSize, 3, fileLengthArray[2] + fileLengthArray[1] + fileLengthArray[0],
                                         DmThirdPath);

            // The gamma ceiling is scaled by MaxBrightness as a percentage and then truncated: a
            // GammaMaxValue of 4095 at 50 gives 2047.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift,
                         (int)(GammaMaxValue * MaxBrightness / 100f));
        }

        /// <summary>
        /// 内存拷贝
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipLS9937DExtendProperty cloneObject = new ChipLS9937DExtendProperty();
            // A failed copy returns null instead of a partly filled clone.
            if (!CopyTo(cloneObject))
            {
                return null;
            }

            return cloneObject;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Arrays shorter than 256 bytes are rejected and left untouched. Otherwise only bytes
            // 35, 62 and 63 are written.
            if (data == null || data.Length < 256)
            {
                return false;
            }
            data[35] = 0x0F;
            data[62] = 1;
            data[63] = 16;
            return true;
        }
    }
}
