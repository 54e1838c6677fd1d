/*
 * Builds, stores and compares 256-entry gamma tables. CountGammaCourve scales a fixed base curve
 * by brightness and packs each entry for a given grayscale level. GetGammaTableValue turns a table
 * into two bytes per entry for sending. SaveGammaTable writes a text file made of a '*'-ended
 * value, four '#'-ended range fields and the comma-joined table. LoadGammaTableForFile reads the
 * table back from the fifth '#' field, and the two CompareGetSelectedType overloads check whether
 * two tables, as ints or as bytes, hold the same values.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 伽玛表数据
    /// </summary>
    public class GammaTableInfo
    {
        /// <summary>
        /// Separators of the saved file: '*' ends the leading value, '#' ends each of the four
        /// range fields and ',' separates table entries. Loading splits on the same characters, so
        /// changing one stops existing files from being read.
        /// </summary>
        private static char GAMMADIVIDE = '*';
        private static char GAMMARANGEDIVIDE = '#';
        private static char GAMMATABLEDIVIDE = ',';
        public static string AGAMMANAME = "AAAAA.gamdat";
        public static string BGAMMANAME = "BBBBB.gamdat";
        public static string CGAMMANAME = "CCCCC.gamdat";
        public static string DGAMMANAME = "DDDDD.gamdat";
        public static string DefaultGAMMANAME = "DefaultMW.gamdat";   
        /// <summary>
        /// 自定义Gamma文件名称
        /// </summary>
        public static string CUSTOMGAMMANAME = "CustomGamma.gamdat";

        /// <summary>
        /// 伽玛值
        /// </summary>
        static string _gammaValue = "255";
        /// <summary>
        /// 起点X坐标 橙色
        /// </summary>
        static string _xStart = "0";
        /// <summary>
        /// 终点X坐标 橙色
        /// </summary>
        static string _xEnd = "255";
        /// <summary>
        /// 终点Y坐标 绿色
        /// </summary>
        static string _yEnd = "0";
        /// <summary>
        /// 起点Y坐标 绿色
        /// </summary>
        static string _yStart = "255";

        /// <summary>
        /// Base curve of 256 ascending entries from 0 to 65528. CountGammaCourve reads entry i for
        /// output entry i, so this table must keep 256 entries.
        /// </summary>
        static int[] orialGammaTable =new int[]{
                0,   8,  16,  24,  32,  40,  48,  56, 
		  64,  72,  80,  88,  96, 104, 112, 120, 
		 128, 136, 144, 152, 160, 168, 176, 184, 
		 192, 200, 208, 216, 224, 232, 248, 256, 
		 264, 280, 296, 312, 328, 344, 360, 376, 
		 392, 416, 440, 464, 488, 520, 544, 576, 
		 608, 648, 688, 720, 760, 808, 848, 896, 
		 936, 984,1040,1088,1144,1192,1248,1304,
		1368,1424,1488,1552,1616,1688,1752,1824,
		1896,1976,2048,2128,2208,2296,2376,2464, 
		2552,2640,2736,2832,2928,3024,3120,3224, 
		3328,3440,3552,3656,3776,3888,4008,4128, 
		4248,4376,4504,4632,4768,4904,5040,5176, 
		5320,5464,5608,5760,5912,6064,6224,6384, 
		6544,6712,6880,7048,7224,7400,7576,7760, 
		7944,8128,8320,8512,8704,8904,9104,9304, 
		9512,9720,9936,10152,10368,10592,10816,11040,
		11272,11504,11744,11984,12224,12472,12720,12976,
		13232,13488,13752,14016,14280,14552,14832,15112,
		15392,15680,15968,16256,16552,16848,17152,17456,
		17768,18080,18400,18720,19040,19368,19696,20032, 
		20368,20712,21056,21408,21760,22112,22472,22840, 
		23200,23576,23952,24328,24712,25096,25488,25880, 
		26280,26680,27088,27496,27912,28328,28752,29176, 
		29608,30040,30480,30920,31360,31816,32272,32728, 
		33192,33656,34128,34600,35080,35568,36056,36544, 
		37040,37544,38048,38560,39072,39592,40112,40640, 
		41168,41704,42248,42792,43344,43896,44456,45016, 
		45584,46152,46736,47312,47896,48488,49088,49688, 
		50288,50896,51512,52136,52752,53384,54016,54656,
		55296,55944,56600,57256,57920,58584,59256,59936,
		60616,61304,61992,62688,63392,64096,64808,65528,
		};

        /// <summary>
        /// 获取一个红色或绿色通道对应的gamma曲线数据
        /// </summary>
        /// <param name="grayscale">当前桢率对应的灰度级(GrayScaleVlaue-8)。比如桢率60Hz、grayscale为11，实际灰度参数为3</param>
        /// <param name="brightness">屏体亮度，取值为0~255</param>
        /// <returns>原始gamma表数据</returns>
        public static int[] CountGammaCourve(int grayscale, float brightness)
        {
            int[] tempgammaLeve = null;

            try
            {
                int i = 0;

                int gammaArrayLength = 256;

                tempgammaLeve = new int[gammaArrayLength]; //定义
                int valueHighLowByte = 0;
                int valueLowByte = 0;
                int valueHighByte = 0;
                int valuePowGrayScale = 0;
                int valuePowBrightness = 0;

                // Example with grayscale 3: valuePowGrayScale = 2^16 = 65536 and
                // valuePowBrightness = 2^13 = 8192. A grayscale above 16 makes the divisor 0
                // through the int cast, so the division throws and the method returns null.
                valuePowGrayScale = (int)System.Math.Pow(2, 19 - grayscale);
                valuePowBrightness = (int)System.Math.Pow(2, 16 - grayscale);

                for (i = 0; i < gammaArrayLength; i++)
                {
                    // The float product is truncated to int before the integer division. Tracing
                    // entry 255 with grayscale 3 and brightness 255: 65528 * 255 = 16709640, and
                    // 16709640 / 8192 = 2039.
                    valueHighLowByte = (int)(orialGammaTable[i] * brightness) / valuePowBrightness;// 为了在grayscale具体值下的灰度级

                    // The low three bits stay as the low part, and the rest is multiplied by
                    // valuePowGrayScale. So 2039 gives low 7 and high 254, and the entry becomes
                    // 254 * 65536 + 7 = 16646151.
                    valueLowByte = valueHighLowByte % 8;

                    valueHighByte = valueHighLowByte / 8;

                    tempgammaLeve[i] = valueHighByte * valuePowGrayScale + valueLowByte;//OE宽度和数据高位


                }

                return tempgammaLeve;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 从文件中加载GAMMA表数据
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <returns></returns>
        public static int[] LoadGammaTableForFile(string fileName)
        {
            try
            {
                // Any exception, such as a missing file or too few '*' or '#' fields, falls to the
                // catch and yields null. Trailing '\0' characters are trimmed before each split.
                string[] lines = File.ReadAllText(fileName).Trim(new char[] { '\0' }).Split(GAMMADIVIDE);  //读数据
                byte result = 0;
                // The leading value only has to parse as a byte (0..255); it is not returned.
                if (byte.TryParse(lines[0], out result))
                {
                    string[] parameter = lines[1].Trim(new char[] { '\0' }).Split(GAMMARANGEDIVIDE);

                    // Index 4 is the fifth '#' field, where SaveGammaTable writes the table after
                    // its four range fields. A file saved with a null table leaves this field
                    // empty, which fails int.TryParse, so the load returns null.
                    string[] orginalLogArray = parameter[4].Trim(new char[] { '\0' }).Split(GAMMATABLEDIVIDE);
                    int[] table = new int[orginalLogArray.Length];
                    bool Success = true;
                    for (int i = 0; i < orginalLogArray.Length; i++)
                    {
                        // One unparsable entry rejects the whole table. The table length follows
                        // the file rather than a fixed 256.
                        if (!int.TryParse(orginalLogArray[i], out table[i]))
                        {
                            Success = false;
                            break;
                        }
                    }

                    if (Success)
                        return table;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 获取伽玛值用于下发
        /// </summary>
        /// <param name="gammaArray">The gamma array.</param>
        /// <returns></returns>
        public static byte[] GetGammaTableValue(int[] gammaArray)
        {
            // Each entry gives two bytes, low byte first, and only its low 16 bits are kept. For
            // example, 600 (0x0258) becomes 0x58 followed by 0x02.
            byte[] curveData = new byte[gammaArray.Length * 2];
            int ii = 0;
            for (int i = 0; i < gammaArray.Length; i++)
            {
                curveData[ii] = (byte)gammaArray[i];
                ii++;
                curveData[ii] = (byte)(gammaArray[i] >> 8);
                ii++;
            }
            return curveData; 
        }


        /// <summary>
        /// 保存gamma表数据至文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="gammaTable">gamma表数据</param>
        /// <returns></returns>
        public static bool SaveGammaTable(string fileName, int[] gammaTable)
        {
            // The old file is removed first so the listener writes a fresh file. The listener is
            // created outside the try, so a failure opening the file propagates instead of
            // returning false.
            File.Delete(fileName);
            TextWriterTraceListener writer = new TextWriterTraceListener(fileName, "GammaValueFile");
            writer.Flush();
            try
            {
                int[] gammaArray = gammaTable;

                // The header values come from the class's static defaults, not from the table.
                writer.Write(_gammaValue + GAMMADIVIDE); //保存伽玛的变量So值
                writer.Write(_xStart + GAMMARANGEDIVIDE);//橙色Level0曲线的区间
                writer.Write(_xEnd + GAMMARANGEDIVIDE);//橙色Level2047曲线的区间
                writer.Write(_yStart + GAMMARANGEDIVIDE);//绿色Level0曲线的区间
                writer.Write(_yEnd + GAMMARANGEDIVIDE);//绿色Level2047曲线的区间

                if (gammaArray != null)
                {
                    // Every entry but the last is followed by a comma, so the table has no
                    // trailing separator. An empty array makes the last index -1; that throws
                    // after the header is written, and the method returns false.
                    for (int i = 0; i < gammaArray.Length - 1; i++)//保存伽玛值
                    {
                        writer.Write(gammaArray[i].ToString() + GAMMATABLEDIVIDE);
                    }

                    writer.Write(gammaArray[gammaArray.Length - 1].ToString());
                }
                writer.Flush();
                writer.Close();
            }
            catch
            {
                writer.Flush();
                writer.Close();
                return false;
            }
            return true;
        }



        /// <summary>
        /// Tables of different length are unequal; otherwise every position must match.
        /// </summary>
        public static bool CompareGetSelectedType(int[] gammTableOne, int[] gammaTableTwo)
        {
            if (gammaTableTwo.Length != gammTableOne.Length)
            {
                return false;
            }
            for (int i = 0; i < gammTableOne.Length; i++)
            {
                if (gammTableOne[i] != gammaTableTwo[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断获取到的Gamma表数据是否和当前选中项一致
        /// </summary>
        /// <param name="gammTableOne"></param>
        /// <param name="gammaTableTwo"></param>
        /// <returns></returns>
        public static bool CompareGetSelectedType(byte[] gammTableOne, byte[] gammaTableTwo)
        {
            // Only the second array's length drives the loop. The first array must be at least
            // that long, and any extra trailing bytes in it are not compared.
            for (int i = 0; i < gammaTableTwo.Length; i++)
            {
                if (gammaTableTwo[i] != gammTableOne[i])
                {
                    return false;
                }
            }
            return true;
        }

    }
}
