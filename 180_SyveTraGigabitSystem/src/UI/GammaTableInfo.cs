/*
 * Builds, stores, loads and compares 256-entry gamma tables. CountGammaCourve derives a table from
 * the built-in base curve for a given gray-scale bit depth and brightness factor, and
 * GetGammaTableValue packs a table into 16-bit little-endian bytes. SaveGammaTable writes the text
 * format "header*xStart#xEnd#yStart#yEnd#v0,v1,...", and LoadGammaTableForFile reads the value
 * list back from the fifth '#' field. The two CompareGetSelectedType overloads test tables for
 * equality element by element.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class GammaTableInfo
    {
        #region  Member Variables

        /// <summary>
        /// Separators of the file format: '*' ends the header, '#' ends each of the four range
        /// fields, and ',' separates the table values.
        /// </summary>
        static char GAMMADIVIDE = '*';
        static char GAMMARANGEDIVIDE = '#';
        static char GAMMATABLEDIVIDE = ',';

        public static string AGAMMANAME = "AAAAA.gamdat";
        public static string BGAMMANAME = "BBBBB.gamdat";
        public static string CGAMMANAME = "CCCCC.gamdat";
        public static string DGAMMANAME = "DDDDD.gamdat";
        public static string DefaultGAMMANAME = "DefaultMW.gamdat";
        public static string CUSTOMGAMMANAME = "CustomGamma.gamdat";

        /// <summary>
        /// Header and range values written by SaveGammaTable; on load only the header is checked,
        /// and it must parse as a byte, while the range fields are skipped.
        /// </summary>
        private static string _gammaValue = "255";
        private static string _xStart = "0";
        private static string _xEnd = "255";
        private static string _yEnd = "0";
        private static string _yStart = "255";

        #endregion

        #region  Method

        /// <summary>
        /// For each of the 256 gray levels, scales the base curve by brightness (truncated to int)
        /// and divides by 2^(16-grayscale). It then keeps the low 3 bits as they are and multiplies
        /// the rest by 2^(19-grayscale). Example with grayscale 14, brightness 1, level 255:
        /// 65528/4 = 16382; 16382 % 8 = 6; 16382/8 = 2047; 2047*32+6 = 65510. At grayscale 16 the
        /// result equals the base curve.
        /// </summary>
        public static int[] CountGammaCourve(int grayscale, float brightness)
        {
            try
            {
                int maxGrayNum = 256;
                int[] gammaArray = new int[maxGrayNum];
                int pulseNum = 0;
                int drivePixel = 0;
                long curData = 0;
                int divideNum = 0;

                // For grayscale above 16, divideNum truncates to 0, the division throws and the
                // catch returns null.
                pulseNum = (int)Math.Pow(2, (19 - grayscale));
                divideNum = (int)Math.Pow(2, (16 - grayscale));

                for (int i = 0; i < maxGrayNum; i++)
                {
                    curData = (int)(orialGammaTable[i] * brightness) / divideNum;
                    drivePixel = (int)(curData % 8);
                    curData = (int)(curData / 8);
                    gammaArray[i] = (int)(curData * pulseNum + drivePixel);
                }
                return gammaArray;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// 读取文件中的伽玛表
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>伽玛表正确返回伽玛表数组，错误则返回空</returns>
        public static int[] LoadGammaTableForFile(string fileName)
        {
            // Reads the format written by SaveGammaTable, trimming NUL characters from the ends of
            // the text and of each piece it uses. Returns null when the file cannot be read, the
            // header is not a byte value 0 to 255, there are fewer than five '#' fields, or any
            // list entry is not an integer.
            try
            {
                //通过流文件访问，读取伽玛表文件
                string gammaStr = File.ReadAllText(fileName);
                string[] strs = gammaStr.Trim('\0').Split(GAMMADIVIDE);
                byte temp = 0;
                if (byte.TryParse(strs[0], out temp))
                {
                    string[] ranges = strs[1].Trim('\0').Split(GAMMARANGEDIVIDE);
                    string[] gammaTables = ranges[4].Trim('\0').Split(GAMMATABLEDIVIDE);
                    int[] gammaArray = new int[gammaTables.Length];
                    for (int i = 0; i < gammaTables.Length; i++)
                    {
                        if (!int.TryParse(gammaTables[i], out gammaArray[i]))
                        {
                            return null;
                        }
                    }
                    return gammaArray;
                }
            }
            catch
            { }
            return null;
        }

        /// <summary>
        /// 将伽玛表转换为字节形式
        /// </summary>
        /// <param name="gammaArray">伽玛表数组数据</param>
        /// <returns>伽玛表字节流</returns>
        public static byte[] GetGammaTableValue(int[] gammaArray)
        {
            // Writes two bytes per value, low byte first: 65510 (0xFFE6) becomes 0xE6, 0xFF, and
            // bits above 16 are dropped. i advances twice per pass and j once.
            byte[] bytes = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                bytes[i] = (byte)(gammaArray[j]);
                i++;
                bytes[i] = (byte)(gammaArray[j] >> 8);
            }
            return bytes;
        }

        /// <summary>
        /// 保存伽玛表到文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>true表示成功，false表示失败。</returns>
        public static bool SaveGammaTable(string fileName, int[] gammaTable)
        {
            // TextWriterTraceListener opens its file for appending, so deleting first makes the
            // output replace any earlier table. Exceptions from the delete or from opening the
            // listener are thrown before the try and reach the caller.
            File.Delete(fileName);
            TextWriterTraceListener twtl = new TextWriterTraceListener(fileName, "GammaValueFile");
            twtl.Flush();
            try
            {
                int[] gammaValue = gammaTable;
                twtl.Write(_gammaValue + GAMMADIVIDE);
                twtl.Write(_xStart + GAMMARANGEDIVIDE);
                twtl.Write(_xEnd + GAMMARANGEDIVIDE);
                twtl.Write(_yStart + GAMMARANGEDIVIDE);
                twtl.Write(_yEnd + GAMMARANGEDIVIDE);
                // A null table writes only the header and range fields; loading that file reads
                // one empty entry, which fails to parse, so LoadGammaTableForFile returns null. An
                // empty array throws at the last-entry index and returns false through the catch.
                if (gammaValue != null)
                {
                    for (int i = 0; i < gammaValue.Length - 1; i++)
                    {
                        twtl.Write(gammaValue[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    twtl.Write(gammaValue[gammaValue.Length - 1].ToString());
                }
                twtl.Flush();
                twtl.Close();
            }
            catch
            {
                twtl.Flush();
                twtl.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when both arrays have the same length and equal values at every index;
        /// a null argument throws.
        /// </summary>
        public static bool CompareGetSelectedType(int[] gammTableOne, int[] gammaTableTwo)
        {
            if (gammaTableTwo.Length != gammTableOne.Length)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < gammTableOne.Length; i++)
                {
                    if (gammTableOne[i] != gammaTableTwo[i])
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Has no length check: it compares the first gammaTableTwo.Length entries, so a longer
        /// gammTableOne still matches on that prefix, and a shorter one throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static bool CompareGetSelectedType(byte[] gammTableOne, byte[] gammaTableTwo)
        {
            for (int i = 0; i < gammaTableTwo.Length; i++)
            {
                if (gammaTableTwo[i] != gammTableOne[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Base curve indexed by gray level in CountGammaCourve; it must keep at least 256 entries,
        /// since that loop reads indexes 0 to 255.
        /// </summary>
        static int[] orialGammaTable = new int[]
            { 0,    8,   16,   24,   32,   40,   48,   56,   64,   72,   80,   88,   96,  104,  112,  120,  
             128,  136,  144,  152,  160,  168,  176,  184,  192,  200,  208,  216,  224,  232,  248,  256,  
             264,  280,  296,  312,  328,  344,  360,  376,  392,  416,  440,  464,  488,  520,  544,  576,  
             608,  648,  688,  720,  760,  808,  848,  896,  936,  984, 1040, 1088, 1144, 1192, 1248, 1304, 
            1368, 1424, 1488, 1552, 1616, 1688, 1752, 1824, 1896, 1976, 2048, 2128, 2208, 2296, 2376, 2464, 
            2552, 2640, 2736, 2832, 2928, 3024, 3120, 3224, 3328, 3440, 3552, 3656, 3776, 3888, 4008, 4128, 
            4248, 4376, 4504, 4632, 4768, 4904, 5040, 5176, 5320, 5464, 5608, 5760, 5912, 6064, 6224, 6384, 
            6544, 6712, 6880, 7048, 7224, 7400, 7576, 7760, 7944, 8128, 8320, 8512, 8704, 8904, 9104, 9304, 
            9512, 9720, 9936,10152,10368,10592,10816,11040,11272,11504,11744,11984,12224,12472,12720,12976, 
            13232,13488,13752,14016,14280,14552,14832,15112,15392,15680,15968,16256,16552,16848,17152,17456, 
            17768,18080,18400,18720,19040,19368,19696,20032,20368,20712,21056,21408,21760,22112,22472,22840, 
            23200,23576,23952,24328,24712,25096,25488,25880,26280,26680,27088,27496,27912,28328,28752,29176, 
            29608,30040,30480,30920,31360,31816,32272,32728,33192,33656,34128,34600,35080,35568,36056,36544, 
            37040,37544,38048,38560,39072,39592,40112,40640,41168,41704,42248,42792,43344,43896,44456,45016, 
            45584,46152,46736,47312,47896,48488,49088,49688,50288,50896,51512,52136,52752,53384,54016,54656, 
            55296,55944,56600,57256,57920,58584,59256,59936,60616,61304,61992,62688,63392,64096,64808,65528
        };
        #endregion
    }
}
