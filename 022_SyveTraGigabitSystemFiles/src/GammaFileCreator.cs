using System;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// Builds gamma tables and writes them to the gamma table files that are sent to the
    /// receiving card. The file holds the table bytes as they are: 256 entries of 16 bits, low
    /// byte first (512 bytes), the same layout the card's read-back fills RedGammaTable with.
    /// </summary>
    public class GammaFileCreator
    {
        /// <summary>
        /// 标准伽玛值
        /// </summary>
        private const double DEFAULT_GAMMA = 2.8;

        /// <summary>
        /// 默认灰度位数
        /// </summary>
        private const int DEFAULT_GRAYSCALE = 16;

        /// <summary>
        /// 伽玛表点数
        /// </summary>
        private const int GAMMA_POINT_COUNT = 256;

        /// <summary>
        /// 把伽玛表写入文件（新建文件）
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="gammaTable">伽玛表</param>
        public static void WriteGammaTable(string fileName, byte[] gammaTable)
        {
            WriteGammaTable(fileName, gammaTable, true);
        }

        /// <summary>
        /// 把伽玛表写入文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="gammaTable">伽玛表</param>
        /// <param name="createNew">true: 新建或覆盖文件；false: 追加到已有文件</param>
        public static void WriteGammaTable(string fileName, byte[] gammaTable, bool createNew)
        {
            FileStream fs = null;
            try
            {
                if (createNew)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    }
                    fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.None);
                }
                fs.Write(gammaTable, 0, gammaTable.Length);
            }
            catch (Exception)
            {
                // A failed write leaves the file missing or partial; the caller is not told,
                // as with the chip calculators' own WriteGammaTable.
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 按伽玛值生成16位灰度的伽玛表并写入文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="gamma">伽玛值（如2.8）</param>
        /// <param name="createNew">是否新建文件</param>
        /// <param name="gammaTable">生成的伽玛表</param>
        public static void WriteGammaTable(string fileName, double gamma, bool createNew, out byte[] gammaTable)
        {
            int[] gammaArray;
            CountGammaCurve(out gammaArray, gamma);
            gammaTable = GammaInts2Bytes(gammaArray);
            WriteGammaTable(fileName, gammaTable, createNew);
        }

        /// <summary>
        /// 按伽玛参数计算伽玛曲线，写入文件并返回伽玛表
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="gamma">伽玛值</param>
        /// <param name="grayscale">灰度位数</param>
        /// <param name="lumratio">线性调光比</param>
        /// <param name="bContrastStrength">增强反差</param>
        /// <param name="isModeB">提高亮度灰阶模式B</param>
        /// <param name="queryMode">低灰查询模式</param>
        /// <param name="grayRealize">灰度实现方式</param>
        /// <returns>伽玛表</returns>
        public static byte[] WriteGammaTable(string fileName, double gamma, int grayscale, double lumratio, bool bContrastStrength,
            bool isModeB, LowGrayQueryMode queryMode, GrayRealizeType grayRealize)
        {
            int[] gammaArray;
            GammaTableInfo.CountGammaCurve(out gammaArray, gamma, grayscale, lumratio, bContrastStrength, isModeB, queryMode, grayRealize);
            byte[] gammaTable = GammaInts2Bytes(gammaArray);
            WriteGammaTable(fileName, gammaTable, true);
            return gammaTable;
        }

        /// <summary>
        /// 按伽玛值或指定的指数（10倍值，如28即2.8）生成伽玛表，写入文件并返回伽玛表
        /// (the form the MBI6033 chip part (087) calls with the exponent that
        /// CustomTransform.RealGammaToLogicalGamma gives).
        /// </summary>
        public static byte[] WriteGammaTable(string fileName, double gamma, int grayscale, double lumratio, bool isSetExp,
            byte exponent, LowGrayQueryMode queryMode, GrayRealizeType grayRealize)
        {
            return WriteGammaTable(fileName, isSetExp ? exponent / 10.0 : gamma, grayscale, lumratio, false, false, queryMode, grayRealize);
        }

        /// <summary>
        /// 把16位伽玛曲线截到指定灰度位数后写入文件并返回伽玛表
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="gammaArray">16位伽玛曲线</param>
        /// <param name="grayscale">灰度位数</param>
        /// <returns>伽玛表</returns>
        public static byte[] WriteGammaTable(string fileName, int[] gammaArray, int grayscale)
        {
            int[] depthArray = new int[gammaArray.Length];
            int shift = (grayscale > 0 && grayscale < DEFAULT_GRAYSCALE) ? DEFAULT_GRAYSCALE - grayscale : 0;
            for (int i = 0; i < gammaArray.Length; i++)
            {
                depthArray[i] = (gammaArray[i] >> shift) << shift;
            }
            byte[] gammaTable = GammaInts2Bytes(depthArray);
            WriteGammaTable(fileName, gammaTable, true);
            return gammaTable;
        }

        /// <summary>
        /// 计算标准伽玛（2.8）的16位伽玛曲线
        /// </summary>
        public static void CountGammaCurve(out int[] gammaArray)
        {
            CountGammaCurve(out gammaArray, DEFAULT_GAMMA);
        }

        /// <summary>
        /// 计算指定伽玛值的16位伽玛曲线（256点）
        /// </summary>
        public static void CountGammaCurve(out int[] gammaArray, double gamma)
        {
            GammaTableInfo.CountGammaCurve(out gammaArray, gamma, DEFAULT_GRAYSCALE, 1, false, false, 0, GAMMA_POINT_COUNT);
        }

        /// <summary>
        /// 计算伽玛曲线
        /// </summary>
        public static void CountGammaCurve(out int[] gammaArray, double gamma, int grayscale, double lumratio, bool bContrastStrength, bool isModeB,
            LowGrayQueryMode queryMode, GrayRealizeType grayRealize, int maxGammaY, int DVI_All)
        {
            GammaTableInfo.CountGammaCurve(out gammaArray, gamma, grayscale, lumratio, bContrastStrength, isModeB, queryMode, grayRealize, maxGammaY, DVI_All);
        }

        /// <summary>
        /// 按伽玛值计算从(xStart, yStart)到(xEnd, yEnd)的伽玛曲线，每个x一个值
        /// </summary>
        /// <param name="xStart">起始灰阶</param>
        /// <param name="xEnd">结束灰阶</param>
        /// <param name="yStart">起始输出</param>
        /// <param name="yEnd">结束输出</param>
        /// <param name="gamma">伽玛值</param>
        /// <returns>伽玛曲线</returns>
        public static int[] GetGammaValue(int xStart, int xEnd, int yStart, int yEnd, double gamma)
        {
            int count = xEnd - xStart + 1;
            int[] gammaArray = new int[count];
            for (int i = 0; i < count; i++)
            {
                double x = (count == 1) ? 1.0 : (double)i / (count - 1);
                gammaArray[i] = (int)(yStart + Math.Pow(x, gamma) * (yEnd - yStart) + 0.5);
            }
            return gammaArray;
        }

        /// <summary>
        /// 16位伽玛曲线转伽玛表（每点两字节，低字节在前）
        /// </summary>
        public static byte[] GammaInts2Bytes(int[] gammaArray)
        {
            return GammaTableInfo.GetGammaTableValue(gammaArray);
        }

        /// <summary>
        /// 伽玛表转16位伽玛曲线
        /// </summary>
        public static int[] GetGammaArray(byte[] gammaTable)
        {
            return GammaTableInfo.GetGammaIntArray(gammaTable);
        }

        /// <summary>
        /// 伽玛表中的最大值
        /// </summary>
        public static int GetMaxGammaValue(byte[] gammaTable)
        {
            int maxValue = 0;
            foreach (int value in GetGammaArray(gammaTable))
            {
                if (value > maxValue)
                {
                    maxValue = value;
                }
            }
            return maxValue;
        }

        /// <summary>
        /// 伽玛表是否有效：存在且不全为0
        /// </summary>
        public static bool CheckGammaTableIsValid(byte[] gammaTable)
        {
            if (gammaTable == null)
            {
                return false;
            }
            foreach (byte value in gammaTable)
            {
                if (value != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 18位驱动芯片（ICN2053、ICND2055/2076）伽玛曲线的最大值
        /// </summary>
        private const int MAX_GAMMA_18BIT = 0x3FFFF;

        /// <summary>
        /// 22位伽玛曲线的最大值
        /// </summary>
        private const int MAX_GAMMA_22BIT = 0x3FFFFF;

        /// <summary>
        /// ICN2053 的伽玛曲线：扫描板属性的伽玛值（十倍存储）下的 18 位曲线（256点）；没有属性时
        /// 返回 false。
        /// </summary>
        public static bool Generate2053GammaTable(ScanBoardProperty scanBdProp, out int[] gammaArray)
        {
            return GenerateChipGammaTable(scanBdProp, 18, MAX_GAMMA_18BIT, out gammaArray);
        }

        /// <summary>
        /// ICND2055 的伽玛曲线，与 ICN2053 相同的 18 位曲线。
        /// </summary>
        public static bool Generate2055GammaTable(ScanBoardProperty scanBdProp, out int[] gammaArray)
        {
            return GenerateChipGammaTable(scanBdProp, 18, MAX_GAMMA_18BIT, out gammaArray);
        }

        /// <summary>
        /// ICN2053 的伽玛曲线，按模式：22 位模式时为 22 位曲线，否则为 18 位曲线（同 ICND2163）。
        /// </summary>
        public static bool Generate2053GammaTable(ScanBoardProperty scanBdProp, out int[] gammaArray, bool is22BitMode, HDEnableMode hdMode)
        {
            return Generate2163GammaTable(scanBdProp, out gammaArray, is22BitMode, hdMode);
        }

        /// <summary>
        /// ICND2055 的伽玛曲线，按模式：22 位模式时为 22 位曲线，否则为 18 位曲线（同 ICND2163）。
        /// </summary>
        public static bool Generate2055GammaTable(ScanBoardProperty scanBdProp, out int[] gammaArray, bool is22BitMode, HDEnableMode hdMode)
        {
            return Generate2163GammaTable(scanBdProp, out gammaArray, is22BitMode, hdMode);
        }

        /// <summary>
        /// ICND2163 的伽玛曲线：22 位模式时为 22 位曲线，否则为 18 位曲线。
        /// </summary>
        public static bool Generate2163GammaTable(ScanBoardProperty scanBdProp, out int[] gammaArray, bool is22BitMode, HDEnableMode hdMode)
        {
            return is22BitMode
                ? GenerateChipGammaTable(scanBdProp, 22, MAX_GAMMA_22BIT, out gammaArray)
                : GenerateChipGammaTable(scanBdProp, 18, MAX_GAMMA_18BIT, out gammaArray);
        }

        private static bool GenerateChipGammaTable(ScanBoardProperty scanBdProp, int grayscale, int maxGammaY, out int[] gammaArray)
        {
            gammaArray = null;
            if (scanBdProp == null || scanBdProp.GammaValue == 0)
            {
                return false;
            }
            CountGammaCurve(out gammaArray, scanBdProp.GammaValue / 10.0, grayscale, 1, false, false, scanBdProp.LowGrayQuery, scanBdProp.GrayRealize, maxGammaY, GAMMA_POINT_COUNT);
            return gammaArray != null;
        }

        /// <summary>
        /// ICND2055 的伽玛曲线，按给定伽玛值（十倍存储）而非扫描板属性的伽玛值：22 位模式时为 22 位曲线，否则为 18 位曲线。
        /// </summary>
        public static bool Generate2055GammaTable(ScanBoardProperty scanBdProp, byte gammaValue, out int[] gammaArray, bool is22BitMode, HDEnableMode hdMode)
        {
            gammaArray = null;
            if (scanBdProp == null || gammaValue == 0)
            {
                return false;
            }
            CountGammaCurve(out gammaArray, gammaValue / 10.0, is22BitMode ? 22 : 18, 1, false, false, scanBdProp.LowGrayQuery, scanBdProp.GrayRealize,
                is22BitMode ? MAX_GAMMA_22BIT : MAX_GAMMA_18BIT, GAMMA_POINT_COUNT);
            return gammaArray != null;
        }
    }
}
