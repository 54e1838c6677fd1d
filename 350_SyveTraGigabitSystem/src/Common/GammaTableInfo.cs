/*
 * Builds, converts, stores and compares gamma lookup tables of integer output levels, most of them
 * on a 16-bit scale from 0 to 65535. A curve comes either from the fixed orialGammaTable, with a
 * row picked by grayscale and scaled by brightness, or from CountGammaCurve. CountGammaCurve
 * computes a power curve, can reshape its top and its low end, and quantises it to the grayscale
 * bit depth; the overload taking a query mode then lifts the first low entries by an offset from
 * GetGammaBaseParameters. SaveGammaTable writes a table as text of the form
 * 255*0#255#255#0#v0,v1,... and LoadGammaTableForFile reads it back. Alternatively,
 * GetGammaTableValue packs two bytes per entry, low byte first, for SaveGammaTableToFile, and
 * GetGammaIntArray or GetGammaValueFromGammaTable unpack them. All members are static, and the
 * only shared state is the separators, file names, header strings and fixed table held in static
 * fields.
 */
using System;
using System.Text;
using System.IO;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 伽玛表信息类
    /// </summary>
    public class GammaTableInfo
    {
        /// <summary>
        /// 分隔符
        /// </summary>
        static char GAMMADIVIDE = '*';
        /// <summary>
        /// 分割符
        /// </summary>
        static char GAMMARANGEDIVIDE = '#';
        /// <summary>
        /// 分割符
        /// </summary>
        static char GAMMATABLEDIVIDE = ',';
        /// <summary>
        /// Public file names, all with the .gamdat extension. They are non-readonly statics, so an
        /// assignment anywhere changes them for the whole process.
        /// </summary>
        public static string AGAMMANAME = "AAAAA.gamdat";
        public static string BGAMMANAME = "BBBBB.gamdat";
        public static string CGAMMANAME = "CCCCC.gamdat";
        public static string DGAMMANAME = "DDDDD.gamdat";
        public static string DefaultGAMMANAME = "DefaultMW.gamdat";
        public static string CUSTOMGAMMANAME = "CustomGamma.gamdat";
        public static string ICND2163GAMMANAME = "ICND2163Gamma.gamdat";

        public static string AGAMMANAME_XMCHIP = "AAAAA_XMCHIP.gamdat";
        public static string BGAMMANAME_XMCHIP = "BBBBB_XMCHIP.gamdat";
        public static string CGAMMANAME_XMCHIP = "CCCCC_XMCHIP.gamdat";
        public static string DGAMMANAME_XMCHIP = "DDDDD_XMCHIP.gamdat";

        public static string Gamma1 = "2SubFieldD-3840Hz.gamdat";
        public static string Gamma2 = "4SubFieldD-2940Hz.gamdat";
        public static string Gamma3 = "4SubFieldD-3840Hz.gamdat";
        public static string Gamma4 = "8SubFieldC-3840Hz.gamdat";
        public static string Gamma5 = "8SubFieldD-1920Hz.gamdat";
        public static string Gamma6 = "8SubFieldD-2460Hz.gamdat";
        public static string Gamma7 = "8SubFieldD-2880Hz.gamdat";
        public static string Gamma8 = "8SubFieldD-3180Hz.gamdat";
        public static string Gamma9 = "8SubFieldD-3840Hz.gamdat";
        public static string GAMMA_2_3840 = "2-3840Hz.gamdat";
        public static string GAMMA_4_2940 = "4-2940Hz.gamdat";
        public static string GAMMA_4_3840 = "4-3840Hz.gamdat";
        public static string GAMMA_8_1920 = "8-1920Hz.gamdat";
        public static string GAMMA_8_2460 = "8-2460Hz.gamdat";
        public static string GAMMA_8_2880 = "8-2880Hz.gamdat";
        public static string GAMMA_8_3180 = "8-3180Hz.gamdat";
        public static string GAMMA_8_3840 = "8-3840Hz.gamdat";
        public static string GAMMA_16_1920 = "16-1920Hz.gamdat";
        public static string GAMMA_16_3180 = "16-3180Hz.gamdat";
        public static string GAMMA_16_3840 = "16-3840Hz.gamdat";
        /// <summary>
        /// Header values that SaveGammaTable writes before the table, in the order value, x start,
        /// x end, y start, y end (yStart is written before yEnd). LoadGammaTableForFile only
        /// requires the first to parse as a byte and ignores the other four.
        /// </summary>
        private static string _gammaValue = "255";
        private static string _xStart = "0";
        private static string _xEnd = "255";
        private static string _yEnd = "0";
        private static string _yStart = "255";

        /// <summary>
        /// Returns row grayscale-8 of orialGammaTable scaled by brightness/255. Brightness 255
        /// keeps the row, and 128 roughly halves it: entry 65472 becomes (int)(65472 * 0.50196) =
        /// 32864. The nine rows cover grayscale 8 to 16, and grayscale below 8 is raised to 8. A
        /// larger grayscale indexes past the last row, which the empty catch turns into a null
        /// result.
        /// </summary>
        public static int[] CountGammaCourve(int grayscale , float brightness) 
        {
            try
            {
                int[] oriaGammaArray; 
                int intLength = 256;
                oriaGammaArray = new int[intLength];
                if (grayscale < 8)
                {
                    grayscale = 8;
                }
                for (int i = 0; i < intLength; i++)
                {
                    // The cast truncates toward zero after the float product, so a brightness
                    // below 255 can turn small nonzero entries into 0: entry 1 with brightness 200
                    // gives (int)0.78 = 0.
                    oriaGammaArray[i] = (int)(orialGammaTable[grayscale - 8, i] * (brightness / 255.0f));

                }
                return oriaGammaArray;
            }
            catch
            { }
            // Reached only when the try block threw; callers must expect null here, for example
            // for grayscale 17 or more.
            return null;
        }

        /// <summary>
        /// 1.3.9.11
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        public static int[] LoadGammaTableForFile(string fileName) 
        {
            // Parses the text layout written by SaveGammaTable. Only two parts are used: the
            // header must parse as a byte (0 to 255), and the fifth '#' field holds the table; the
            // four range fields are ignored. Returns null when the header is not a byte, when any
            // entry is not an int (including the header-only file a null table saves as), or when
            // an exception is thrown and logged.
            try
            {
                // Trim('\0') strips NUL characters from both ends before splitting on '*'. A file
                // with no '*' either fails the byte check or throws at strArray[1], which the
                // catch logs.
                string[] strArray = File.ReadAllText(fileName).Trim('\0').Split(GAMMADIVIDE);
                byte byteTest = 0;
                if (byte.TryParse(strArray[0], out byteTest))
                {
                    // For the saved text 0#255#255#0#v0,... the split gives five fields, and index
                    // 4 holds the comma list. Fewer than five fields throws
                    // IndexOutOfRangeException into the catch.
                    string[] _strArray = (strArray[1]).Trim('\0').Split(GAMMARANGEDIVIDE);
                    string[] _strRegionParameterArray = _strArray[4].Trim('\0').Split(GAMMATABLEDIVIDE);
                    // The result length is the number of comma fields, not a fixed 256, so tables
                    // of 1024 or 4096 entries load the same way.
                    int[] gammaTable = new int[_strRegionParameterArray.Length];
                    for (int i = 0; i < _strRegionParameterArray.Length; i++)
                    {
                        // TryParse writes straight into the result array. One bad field, such as
                        // text with letters or the empty field left by a trailing comma, discards
                        // the whole table.
                        if (!int.TryParse(_strRegionParameterArray[i], out gammaTable[i]))
                        {
                            return null; 
                        }
                    }
                    // Entries are returned as parsed, with no check against the 0 to 65535 range.
                    return gammaTable; 
                    
                }
            }
            catch (Exception error)
            {
                // Logs the full exception text through SystemLogCtrl and falls through to return
                // null instead of rethrowing.
                SystemLogCtrl.Error(error.ToString());
                
            }
            return null; 
        }
        /// <summary>
        /// Gamma转化值
        /// </summary>
        /// <param name="gammaArray">伽玛数组</param>
        /// <returns></returns>
        public static byte[] GetGammaTableValue(int[] gammaArray)
        {
            // Packs each entry into two bytes, low byte first, so the output is twice the input
            // length. The byte casts drop any bits above 16: 65472 (0xFFC0) becomes 192, 255.
            // GetGammaIntArray reverses this, and a null array throws.
            byte[] _byteArray = new byte[gammaArray.Length * 2]; 
            int j = 0; 
            for (int i = 0; i < gammaArray.Length; i++)
            {
                _byteArray[j] = (byte)(gammaArray[i]);
                j++; 
                // The shift by 8 takes the high byte. A negative entry yields 255 here because >>
                // on int keeps the sign: -1 >> 8 is still -1.
                _byteArray[j] = (byte)(gammaArray[i] >> 8); 
                j++; 
            }
            return _byteArray; 
        }
        /// <summary>
        /// 1.3.9.18 Int数组转换BYTE数组
        /// </summary>
        /// <param name="intArray">Int数组</param>
        /// <returns>BYTE数组</returns>
        public static byte[] IntArrayToByteArray(int[] intArray)
        {
            // Writes four bytes per entry, each entry first shifted left by 14: 1 becomes 16384
            // and 65535 becomes 1073725440 (0x3FFFC000). Entries of 131072 or more push bits past
            // bit 30, so the sign changes or high bits are lost.
            byte[] bytes = new byte[intArray.Length * 4]; 
            for (int i = 0; i < intArray.Length; i++)
            {
                // BitConverter.GetBytes follows the machine's byte order, so on little-endian
                // hardware 16384 is stored as 0, 64, 0, 0. BlockCopy places those four bytes at
                // offset i*4.
                Buffer.BlockCopy(BitConverter.GetBytes(intArray[i] << 14), 0, bytes, i * 4, 4); 
            }
            return bytes; 
        }

        /// <summary>
        /// Gamma8(int)转化值
        /// </summary>
        /// <param name="gammaTable">伽玛数组</param>
        /// <returns></returns>
        public static int[] GetGammaIntArray(byte[] gammaTable)
        {
            // Length/2 rounds down, so a trailing odd byte is ignored. Each (low, high) pair is
            // rebuilt as low | high << 8, so bytes 192, 255 give 65472. Results always lie in 0 to
            // 65535, so a negative int packed by GetGammaTableValue comes back positive.
            int[] _intArray = new int[gammaTable.Length / 2];
            int j = 0; 
            for (int i = 0; i < _intArray.Length; i++)
            {
                _intArray[i] = (gammaTable[j]) | (gammaTable[j + 1] << 8);
                j = j + 2;
            }
            return _intArray; 
        }
        /// <summary>
        /// 在伽玛表中获得伽玛值
        /// </summary>
        /// <param name="gammaArray">伽玛表</param>
        /// <returns></returns>
        public static int[] GetGammaValueFromGammaTable(byte[] gammaArray)
        {
            // Decodes exactly as GetGammaIntArray does: pairs are read low byte first, an odd
            // trailing byte is ignored, and bytes 0, 1 give 256.
            int[] _intArray = new int[gammaArray.Length / 2]; 
            int j = 0; 
            for (int i = 0; i < gammaArray.Length/2; i++)
            {
                _intArray[i] = (gammaArray[j] | (gammaArray[j + 1] << 8));
                j++; 
                j++; 
            }
            return _intArray; 
        }
        /// <summary>
        /// 1.2.6.5把当前的伽玛信息保存到当前位置
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="gammaTable">伽玛表</param>
        /// <returns></returns>
        public static bool SaveGammaTable(string fileName , int[] gammaTable)
        {
            // Deletes any existing file first, because the trace listener opens the file for
            // appending and would otherwise add to the old content.
            File.Delete(fileName);
            System.Diagnostics.TextWriterTraceListener textWriter = new System.Diagnostics.TextWriterTraceListener(fileName, "GammaValueFile");
            textWriter.Flush();
            try
            {
                int[] _intArray = gammaTable;
                // Writes the header from the static fields; with the defaults the text starts
                // 255*0#255#255#0#. A table {0, 64, 128} completes it as 255*0#255#255#0#0,64,128.
                // Adding a char to a string concatenates, so each separator appears as its
                // character rather than its code number.
                textWriter.Write(_gammaValue + GAMMADIVIDE);
                textWriter.Write(_xStart + GAMMARANGEDIVIDE);
                textWriter.Write(_xEnd + GAMMARANGEDIVIDE);
                textWriter.Write(_yStart + GAMMARANGEDIVIDE);
                textWriter.Write(_yEnd + GAMMARANGEDIVIDE);
                // A null table leaves only the header, which LoadGammaTableForFile later rejects.
                // An empty non-null table reaches index -1 below, and the catch returns false.
                if (_intArray != null)
                {
                    // Every entry except the last gets a trailing comma, so the list never ends in
                    // an empty field that the loader would refuse.
                    for (int j = 0; j < _intArray.Length - 1; j++)
                    {
                        textWriter.Write(_intArray[j].ToString() + GAMMATABLEDIVIDE);
                    }
                    textWriter.Write(_intArray[_intArray.Length - 1].ToString());
                }
                textWriter.Flush();
                textWriter.Close(); 
            }
            catch
            {
                // Closes the listener so the file handle is released even when writing failed; the
                // partly written file is left on disk.
                textWriter.Flush();
                textWriter.Close();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 比较两个Int数组是否相同
        /// </summary>
        /// <param name="gammTableOne">Int数组</param>
        /// <param name="gammaTableTwo">Int数组</param>
        /// <returns></returns>
        public static bool CompareGetSelectedType(int[] gammTableOne, int[] gammaTableTwo)
        {
            // Arrays count as equal only when their lengths match and every index holds the same
            // value; the check stops at the first difference. A null argument throws
            // NullReferenceException when its Length is read.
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
        /// 比较两个Byte数组是否相同
        /// </summary>
        /// <param name="gammTableOne">Byte数组</param>
        /// <param name="gammaTableTwo">Byte数组</param>
        /// <returns>相同返回TRUE</returns>
        public static bool CompareGetSelectedType(byte[] gammTableOne, byte[] gammaTableTwo)
        {
            // Arrays of different length are reported as different. A null argument throws here.
            if (gammaTableTwo.Length != gammTableOne.Length)
            {
                return false;
            }
            // Returns at the first differing index, and two empty arrays compare as equal.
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
        /// 把转换过的伽玛表保存 到文件中
        /// </summary>
        /// <param name="gammaTable">转换过的伽玛表</param>
        /// <param name="fileName">文件名称</param>
        /// <returns></returns>
        public static bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table returns false before any directory or file is touched.
            if (null == gammaTable)
            {
                return false; 
            }
            FileStream fileStream = null; 
            try
            {
                // Creates the whole missing folder chain, so the file can be written to a path
                // that does not exist yet.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file, so the file ends up holding exactly
                // these bytes. FileShare.None keeps other openers out until Close.
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None); 
                fileStream.Write(gammaTable, 0, gammaTable.Length);
                fileStream.Close(); 
                return true; 
            }
            catch(Exception error)
            {
                error.ToString();
                // Any failure from the directory or file calls lands here; the stream is closed
                // only if it was opened, and the method returns false.
                if (null != fileStream)
                {
                    fileStream.Close(); 
                }
            }
            return false; 
        }

        
        /// <summary>
        /// 1.2.8.38.1.8 计算伽玛曲线
        /// </summary>
        /// <param name="gammaArray">Gamma数据</param>
        /// <param name="gamma">Gamma数值</param>
        /// <param name="grayscale">灰度</param>
        /// <param name="lumratio">线性调光比</param>
        /// <param name="bContrastStrength">增强反差</param>
        /// <param name="isModeB">提高亮度灰阶模式B</param>
        /// <param name="maxGammaY">最大Gamma数值</param>
        /// <param name="DVI_All">数据位宽(256,1024,4096)</param>
        public static void CountGammaCurve(out int[] gammaArray, double gamma, int grayscale, double lumratio, bool bContrastStrength, bool isModeB, int maxGammaY, int DVI_All)
        {
            // Replaces out-of-range inputs instead of failing. Gamma outside 1 to 4 becomes 2.8,
            // grayscale above 20 becomes 16 (17 to 20 are kept), and lumratio outside 0 to 1
            // becomes 1. DVI_All is not checked and sets the table length.
            if (gamma < 1 || gamma > 4)
            {
                gamma = 2.8;
            }
            if (grayscale > 20)
            {
                grayscale = 16;
            }
            if (lumratio < 0 || lumratio > 1)
            {
                lumratio = 1;	// 按1计算
            }
            // gammaArray is allocated before any work, so the out parameter is assigned on every
            // normal return. pGammaF holds the unrounded curve on the 0 to vMax scale until the
            // final scaling.
            gammaArray = new int[DVI_All];
            double[] pGammaF = new double[DVI_All];
            // 映射gamma
            double vMax = (2 << (grayscale-1)) * lumratio - 1;
            // vMax, computed just above, is 2^grayscale * lumratio - 1: grayscale 16 with lumratio
            // 1 gives 65535, and grayscale 8 gives 255. For the three known widths it is then
            // raised to at least 1023, 4095 or 16383, so grayscale 8 on a 256-entry table works
            // with 1023.
            if (DVI_All == 256 && vMax < 1023)
            {
                vMax = 1023;	// 最大使用10位
            }
            if (DVI_All == 1024 && vMax < 4095)
            {
                vMax = 4095;	// 最大使用12位
            }
            if (DVI_All == 4096 && vMax < 16383)
            {
                vMax = 16383;	// 最大使用14位
            }
            // Plain power curve: entry i is (i/(DVI_All-1))^gamma * vMax, so entry 0 is 0 and the
            // last entry is vMax. With 256 entries, gamma 2.8 and vMax 65535, entry 128 is about
            // 0.1452 * 65535, roughly 9514.
            for (int i = 0; i < DVI_All; i++)
            {
                pGammaF[i] = Math.Pow((double)i / (DVI_All - 1), gamma) * vMax;
            }
            // 面板增强反差, 牺牲低灰阶保高灰阶
            if (bContrastStrength && gamma > 1)
            {
                // The contrast boost splits the curve at Start and needs DVI_All of 256, 1024 or
                // 4096. Any other width keeps Start at 0, and the read of index -1 just below
                // throws.
                int Start = 0;
                if (DVI_All == 256)
                {
                    Start = 235; 
                }
                if (DVI_All == 1024)
                {
                    Start = 960; 
                }
                if (DVI_All == 4096)
                {
                    Start = 4020; 
                }
                // The lower segment is redrawn with exponent gamma+0.2 so that it ends at H =
                // (YNormFirst + 2*vMax)/3. H lies two thirds of the way from the old value at
                // Start-1 up to vMax.
                double YNormFirst = pGammaF[Start - 1]; // 第一段最后一个值
                for (int i = 0; i < Start; i++)
                {
                    pGammaF[i] = Math.Pow((double)i / (Start - 1), gamma + 0.2) * (YNormFirst + 2 * vMax) / 3;
                }
                // 计算二次函数增加后段曲线, 从小于前段的起点开始增加
                double a;									//y=a*x*x + b*x + c
                // The upper segment is a parabola a*x*x + b*x + c. b and c make it pass through
                // (Start-1, H) and (DVI_All-1, vMax). a is negative because Start-1 < DVI_All-1,
                // so the parabola bends downward, and values above vMax are clipped.
                double _dblLen = Start - 1;
                double _dblHeight = (YNormFirst + 2 * vMax) / 3;

                a = ((gamma - 0.2) * _dblHeight) / (2 * _dblLen * (_dblLen - (DVI_All - 1)));
                double b = (vMax - _dblHeight) / (DVI_All - Start) - a * (Start + DVI_All - 2);
                double c = vMax - a * (DVI_All - 1) * (DVI_All - 1) - b * (DVI_All - 1);
                for (int i = Start; i < DVI_All; i++)
                {
                    pGammaF[i] = a * i * i + b * i + c;
                    if (pGammaF[i] > vMax)
                    {
                        pGammaF[i] = vMax;
                    }
                }
            }
            // 提高亮度灰阶
            if (gamma > 1)
            {
                // Scans the leading run of entries from index 1 whose value is below their own
                // index, keeping the value of the last one in maxAppear. If entry 1 is already at
                // least 1, the run is empty and maxAppear stays 0.
                int k = 1;
                double maxAppear = 0;	// 超出k的最大值
                for (; k < DVI_All; k++)	// 从0-10, 有些值亮度小于灰阶
                {
                    if (pGammaF[k] < k)
                    {
                        maxAppear = pGammaF[k];
                    }
                    else
                    {
                        break;
                    }
                }
                // minOffset starts at 3 and, for vMax below 65535, is divided by
                // (log2(65535/vMax))^0.4. For vMax 1023, log2 is about 6.0, the divisor about
                // 2.05, and minOffset about 1.46. maxAppear is then raised to at least minOffset,
                // which keeps the division for offsetRate away from zero.
                double minOffset = 3;		// maxGammaLow与vMax差距越大回勾越多
                if (vMax < 65535)
                {
                    minOffset /= Math.Pow(Math.Log(65535 / (double)vMax, 2), 0.4);
                }
                if (maxAppear < minOffset)
                {
                    maxAppear = minOffset;
                }
                // Outside mode B the offset is dropped, which makes offsetRate exactly 1. In mode
                // B, offsetRate is (maxAppear - minOffset)/maxAppear, which is 0 when maxAppear
                // was raised to minOffset.
                if (!isModeB)
                {
                    minOffset = 0;
                }
                double offsetRate = (maxAppear - minOffset) / maxAppear;
                if (isModeB)
                {
                    // Mode B blends three quarters of the old value with one quarter of the line
                    // offsetRate*i + minOffset. This applies to every entry below its index
                    // anywhere in the table, not only the leading run.
                    for (int i = 1; i < DVI_All; i++)
                    {
                        if (pGammaF[i] < i)
                        {
                            pGammaF[i] = (3 * pGammaF[i] + offsetRate * i + minOffset) / 4;
                        }
                    }
                }
                else
                {
                    // The default mode sets every entry below its index to exactly i (offsetRate
                    // 1, offset 0). endCloud records the last such index and is then clamped to 5
                    // to 100.
                    int endCloud = 1;
                    for (int i = 1; i < DVI_All; i++)
                    {
                        if (pGammaF[i] < i)
                        {
                            pGammaF[i] = (0 * pGammaF[i] + offsetRate * i + minOffset) / 1;
                            endCloud = i;
                        }
                    }
                    if (endCloud < 5)
                    {
                        endCloud = 5;
                    }
                    if (endCloud > 100)
                    {
                        endCloud = 100;
                    }
                    // Smooths the band from 2*step to 4*step, where step is endCloud/3 rounded
                    // down, using a five-point average whose reach grows in the first half and
                    // shrinks in the second. With endCloud 5 and step 1, entry 2 averages p1, p2,
                    // p2, p2, p3 (move 2), and entry 3 averages p2, p2, p3, p4, p4 (move 3).
                    // Results go to pGammaF2 first, so every average reads unsmoothed neighbours.
                    int step = endCloud / 3;
                    int move = 2;
                    double[] pGammaF2 = new double[pGammaF.Length];
                    for (int i = 2 * step; i < 3 * step; i++)
                    {
                        pGammaF2[i] = 0.2 * (pGammaF[i - move / 2] + pGammaF[i - move / 3] + pGammaF[i] + pGammaF[i + move / 3] + pGammaF[i + move / 2]);
                        move++;
                    }
                    for (int i = 3 * step; i < 4 * step; i++)
                    {
                        pGammaF2[i] = 0.2 * (pGammaF[i - move / 2] + pGammaF[i - move / 3] + pGammaF[i] + pGammaF[i + move / 3] + pGammaF[i + move / 2]);
                        move--;
                    }
                    for (int i = 2 * step; i < 4 * step; i++)
                    {
                        pGammaF[i] = pGammaF2[i];
                    }
                }
            }
            // 调节亮度
            //倍数放大
            if (grayscale <= 16)
            {
                //为mDVI_ALL=256和mDVI_ALL=1024的显示屏设计
                for (int i = 0; i < DVI_All; i++)
                {
                    // For grayscale up to 16, the curve is rescaled with rounding so that vMax
                    // maps to 65535. Because this divides by vMax, vMax affects the output only
                    // through the low-gray comparisons with i above, not through the final scale.
                    gammaArray[i] = (int)(pGammaF[i] * (65535.0 / vMax) + 0.5);
                }
                for (int j = 0; j < DVI_All; j++)
                {
                    // Then lumratio is applied and the low 16-grayscale bits are cleared.
                    // Grayscale 12 leaves multiples of 16, so 9514 with lumratio 1 becomes 9504;
                    // grayscale 16 shifts by 0 and keeps every value.
                    gammaArray[j] = ((int)(gammaArray[j] * lumratio) >> (16 - grayscale)) << (16 - grayscale);
                }
            }
            else
            {
                // Grayscale 17 to 20 skips the 16-bit rescale: values stay on the 0 to vMax scale
                // times lumratio, reaching 262143 for grayscale 18 with lumratio 1.
                for (int i = 0; i < DVI_All; i++)
                {
                    gammaArray[i] = (int)(pGammaF[i] * lumratio);
                }
            }
            // maxGammaY 0 means no cap. Any other value clips entries from above, after
            // quantisation, so a capped entry need not be a multiple of the grayscale step.
            if (maxGammaY != 0)
            {
                for (int i = 0; i < gammaArray.Length; i++)
                {
                    if (gammaArray[i] > maxGammaY)
                    {
                        gammaArray[i] = maxGammaY;
                    }
                }
            }
        }

        /// <summary>
        /// 1.2.8.38.1.8 计算伽玛曲线
        /// </summary>
        /// <param name="gammaArray">Gamma数据</param>
        /// <param name="gamma">Gamma数值</param>
        /// <param name="grayscale">灰度</param>
        /// <param name="lumratio">线性调光比</param>
        /// <param name="bContrastStrength">增强反差</param>
        /// <param name="isModeB">提高亮度灰阶模式B</param>
        /// <param name="queryMode">低灰查询模式</param>
        /// <param name="grayRealize">低灰实现方式</param>
        /// <param name="maxGammaY">最大Gamma数值</param>
        /// <param name="DVI_All">数据位宽(256,1024,4096)</param>
        public static void CountGammaCurve(out int[] gammaArray ,double gamma, int grayscale, double lumratio, bool bContrastStrength, bool isModeB, LowGrayQueryMode queryMode,
            GrayRealizeType grayRealize, int maxGammaY, int DVI_All)
        {
            // Builds the base curve first. Only in frame-repeat, low-gray frame-repeat or
            // delayed-display mode is the low end then lifted. Zero entries are left alone and the
            // first nonzero entry is replaced by the offset. Later entries get the offset added
            // until one is at least 512 and above its already corrected predecessor.
            CountGammaCurve(out gammaArray, gamma, grayscale, lumratio, bContrastStrength, isModeB, maxGammaY, DVI_All);

            if ((queryMode == LowGrayQueryMode.mode_FrameRepeat) || (queryMode == LowGrayQueryMode.mode_LowGrayFrameRepeat) || (grayRealize == GrayRealizeType.Mode_DelayDispaly))
            {
                if (gammaArray != null)
                {
                    // 获取伽玛曲线计算的起始值
                    int baseParameter = GetGammaBaseParameters(grayscale, queryMode, grayRealize);
                    // Example with offset 64 and entries 0, 0, 16, 32: the 16 becomes 64, and the
                    // 32 becomes 96 because 32 is not above the corrected 64. Since each
                    // predecessor already carries the offset, the loop ends only at an entry of at
                    // least 512 whose raw step over its neighbour exceeds the offset.
                    bool isFrist = true;
                    for (int i = 0; i < gammaArray.Length; i++)
                    {
                        if (gammaArray[i] != 0)
                        {
                            // 当前值修正
                            if (isFrist)
                            {
                                // When the offset is 0 (grayscale outside 1 to 16), the first
                                // nonzero entry becomes 0.
                                gammaArray[i] = baseParameter;
                            }
                            else
                            {
                                // 非起始位置的点要做修正
                                if (gammaArray[i] > gammaArray[i-1] && gammaArray[i] >= 512)
                                {
                                    // 当前位置值大于前一个值, 并且大于等于小灰度显示点时, 后续值的的修正退出
                                    break;
                                }
                                else
                                {
                                    gammaArray[i] = gammaArray[i] + baseParameter;
                                }
                            }
                            // 防止修正值过大
                            if (gammaArray[i] > 65535)
                            {
                                // The clip keeps corrected entries within the 16-bit range and
                                // also covers the first entry.
                                gammaArray[i] = 65535;
                            }
                            isFrist = false;
                        }                       
                    }
                }
            }
        }

        /// <summary>
        /// 1.2.8.38.1.8 计算伽玛曲线
        /// </summary>
        /// <param name="gammaArray">Gamma数据</param>
        /// <param name="gamma">Gamma数值</param>
        /// <param name="grayscale">灰度</param>
        /// <param name="lumratio">线性调光比</param>
        /// <param name="bContrastStrength">增强反差</param>
        /// <param name="isModeB">提高亮度灰阶模式B</param>
        /// <param name="queryMode">低灰查询模式</param>
        /// <param name="grayRealize">低灰实现方式</param>
        public static void CountGammaCurve(out int[] gammaArray, double gamma, int grayscale, double lumratio, bool bContrastStrength, bool isModeB, LowGrayQueryMode queryMode, GrayRealizeType grayRealize)
        {
            // Shortcut for 256-entry tables with no maxGammaY cap (0).
            CountGammaCurve(out gammaArray, gamma, grayscale, lumratio, bContrastStrength, isModeB, queryMode, grayRealize, 0, 256);
        }

        /// <summary>
        /// 获取伽玛曲线计算基础参数
        /// </summary>
        /// <param name="grayscale">灰度</param>
        /// <param name="queryMode">低灰查询模式</param>
        /// <param name="grayRealize">低灰实现方式</param>
        /// <returns>基础参数</returns>
        private static int GetGammaBaseParameters(int grayscale, LowGrayQueryMode queryMode, GrayRealizeType grayRealize)
        {
            // 基础修正参数
            int baseParameters = 0;
            // 灰度这块值容错处理, 主要是用于避免0做分母的异常
            if (grayscale <= 0 || grayscale > 16)
            {
                // Grayscale outside 1 to 16 gives offset 0. This method receives the caller's
                // grayscale, not the value clamped inside CountGammaCurve, so grayscale 25 also
                // gives 0 here.
                return baseParameters;
            }   
            // 逐帧后422SG芯片, 第一个开始灰度前插帧( mode_FrameRepeat ：表示逐帧模式)
            if ((LowGrayQueryMode.mode_FrameRepeat == queryMode) || (grayRealize == GrayRealizeType.Mode_DelayDispaly))
            {
                // Frame-repeat or delayed display takes precedence over low-gray frame-repeat,
                // with offset 2^(18-grayscale): 4 for grayscale 16 and 64 for grayscale 12.
                baseParameters = (int) Math.Pow(2, 16 - grayscale + 2);
            }
            else if (queryMode == LowGrayQueryMode.mode_LowGrayFrameRepeat) // 只有低灰逐帧
            {                
                // Low-gray frame-repeat alone doubles that to 2^(19-grayscale), which is 8 for
                // grayscale 16. Any other combination of modes returns 0.
                baseParameters = (int) Math.Pow(2, 16 - grayscale + 3);
            }
            return baseParameters;
        }

        /// <summary>
        /// 1.2.8.38.1.8 16位gamma值为基本参数,按灰度计算出各自位置点的gamma值
        /// </summary>
        private static int[,] orialGammaTable = new int[,]{
						{0,0,0,0,256,256,256,256,512,512,512,512,768,768,768,768,1024,1024,1024,1024,1280,1280,1280,1280,1536,
						1536,1536,1536,1792,1792,1792,1792,2048,2048,2048,2048,2304,2304,2304,2304,2560,2560,2560,2560,2816,
						2816,2816,2816,3072,3072,3072,3072,3328,3328,3328,3328,3584,3584,3584,3584,3840,3840,3840,3840,4096,
						4096,4096,4096,4352,4352,4352,4352,4608,4608,4608,4608,4864,4864,4864,4864,5120,5120,5120,5120,5376,
						5376,5376,5376,5632,5632,5632,5632,5888,5888,5888,5888,6144,6144,6144,6144,6400,6400,6400,6400,6656,
						6656,6656,6656,6912,6912,6912,7168,7168,7168,7424,7424,7680,7680,7680,7936,7936,8192,8192,8448,8704,
						8704,8960,9216,9472,9472,9728,9984,10240,10496,10752,11008,11264,11264,11520,11776,12032,12288,12544,
						12800,13056,13312,13568,13824,14080,14336,14592,15104,15360,15616,15872,16128,16384,16640,17152,17408,
						17664,17920,18176,18688,18944,19200,19456,19968,20224,20480,20992,21248,21504,22016,22272,22784,23040,
						23552,23808,24320,24576,25088,25344,25856,26112,26624,26880,27392,27904,28160,28672,28928,29440,29952,
						30464,30720,31232,31744,32256,32512,33024,33536,34048,34560,35072,35328,35840,36352,36864,37376,37888,
						38400,38912,39424,39936,40448,40960,41472,42240,42752,43264,43776,44288,44800,45568,46080,46592,47104,
						47872,48384,48896,49664,50176,50688,51456,51968,52736,53248,54016,54528,55296,55808,56576,57088,57856,
						58368,59136,59904,60416,61184,61952,62464,63232,64000,64768,65280},
						{0,0,128,128,256,256,384,384,512,512,640,640,768,768,896,896,1024,1024,1152,1152,1280,1280,1408,1408,
						1536,1536,1664,1664,1792,1792,1920,1920,2048,2048,2176,2176,2304,2304,2432,2432,2560,2560,2688,2688,
						2816,2816,2944,2944,3072,3072,3200,3200,3328,3328,3456,3456,3584,3584,3712,3712,3840,3840,3968,3968,
						4096,4096,4224,4224,4352,4352,4480,4480,4608,4608,4736,4736,4864,4864,4992,4992,5120,5120,5248,5248,
						5376,5376,5504,5504,5632,5632,5760,5760,5888,5888,6016,6016,6144,6144,6272,6272,6400,6400,6528,6528,
						6656,6656,6784,6784,6912,7040,7040,7168,7296,7296,7424,7552,7680,7680,7808,7936,8064,8192,8320,8448,
						8704,8832,9088,9216,9472,9600,9856,10112,10368,10496,10752,11008,11264,11392,11648,11904,12160,12416,
						12672,12928,13184,13440,13696,13952,14208,14464,14720,15104,15360,15616,15872,16256,16512,16768,17152,
						17408,17664,18048,18304,18688,18944,19328,19584,19968,20352,20608,20992,21376,21632,22016,22400,22784,
						23168,23552,23936,24320,24704,25088,25472,25856,26240,26624,27008,27392,27904,28288,28672,29056,29568,
						29952,30464,30848,31360,31744,32256,32640,33152,33536,34048,34560,35072,35456,35968,36480,36992,37504,
						38016,38528,39040,39552,40064,40576,41088,41600,42240,42752,43264,43776,44416,44928,45568,46080,46720,
						47232,47872,48384,49024,49664,50176,50816,51456,52096,52736,53376,54016,54656,55296,55936,56576,57216,
						57856,58496,59136,59904,60544,61184,61952,62592,63360,64000,64768,65408},
						{0,64,128,192,256,320,384,448,512,576,640,704,768,832,896,960,1024,1088,1152,1216,1280,1344,1408,1472,
						1536,1600,1664,1728,1792,1856,1920,1984,2048,2112,2176,2240,2304,2368,2432,2496,2560,2624,2688,2752,
						2816,2880,2944,3008,3072,3136,3200,3264,3328,3392,3456,3520,3584,3648,3712,3776,3840,3904,3968,4032,
						4096,4160,4224,4288,4352,4416,4480,4544,4608,4672,4736,4800,4864,4928,4992,5056,5120,5184,5248,5312,
						5376,5440,5504,5568,5632,5696,5760,5824,5888,5952,6016,6080,6144,6208,6272,6336,6400,6464,6528,6592,
						6656,6720,6784,6848,6976,7040,7104,7168,7296,7360,7488,7552,7680,7744,7872,8000,8064,8192,8384,8512,
						8704,8896,9088,9280,9472,9664,9920,10112,10368,10560,10816,11008,11264,11456,11712,11968,12224,12416,
						12672,12928,13184,13440,13696,14016,14272,14528,14784,15104,15360,15616,15936,16256,16512,16832,17152,
						17408,17728,18048,18368,18688,19008,19328,19648,20032,20352,20672,21056,21376,21696,22080,22464,22784,
						23168,23552,23936,24320,24704,25088,25472,25856,26240,26624,27072,27456,27904,28288,28736,29120,29568,
						30016,30464,30912,31360,31808,32256,32704,33152,33600,34112,34560,35072,35520,36032,36544,36992,37504,
						38016,38528,39040,39552,40064,40640,41152,41664,42240,42752,43328,43840,44416,44992,45568,46144,46720,
						47296,47872,48448,49088,49664,50240,50880,51456,52096,52736,53376,54016,54656,55296,55936,56576,57216,
						57920,58560,59200,59904,60608,61248,61952,62656,63360,64064,64768,65472},
						{0,32,64,96,128,160,192,224,256,288,320,352,384,416,448,480,512,544,576,608,640,672,704,736,768,800,832,
						864,896,928,960,992,1024,1056,1088,1120,1152,1184,1216,1248,1280,1312,1344,1376,1408,1440,1472,1504,
						1536,1568,1600,1632,1664,1696,1728,1760,1792,1824,1856,1888,1920,1952,1984,2016,2048,2080,2112,2144,
						2176,2208,2240,2272,2336,2368,2464,2496,2592,2656,2720,2784,2816,2880,2976,3008,3072,3136,3200,3296,
						3392,3456,3584,3680,3776,3904,4032,4128,4256,4384,4512,4640,4768,4896,5024,5152,5312,5440,5600,5760,
						5888,6048,6208,6368,6528,6688,6848,7040,7200,7392,7552,7744,7936,8128,8288,8480,8704,8896,9088,9280,
						9504,9696,9920,10144,10368,10560,10816,11040,11264,11488,11744,11968,12224,12448,12704,12960,13216,13472,
						13728,14016,14272,14528,14816,15104,15392,15648,15936,16256,16544,16832,17152,17440,17760,18080,18368,
						18688,19040,19360,19680,20032,20352,20704,21056,21376,21728,22112,22464,22816,23200,23552,23936,24320,
						24704,25088,25472,25856,26272,26656,27072,27488,27904,28320,28736,29152,29600,30016,30464,30912,31360,
						31808,32256,32704,33184,33632,34112,34592,35072,35552,36032,36544,37024,37536,38048,38560,39072,39584,
						40096,40640,41152,41696,42240,42784,43328,43872,44448,44992,45568,46144,46720,47296,47904,48480,49088,
						49664,50272,50880,51488,52128,52736,53376,54016,54656,55296,55936,56576,57248,57920,58560,59232,59936,
						60608,61280,61984,62688,63392,64096,64800,65504},
						{0,16,32,48,64,80,96,112,128,144,160,176,192,208,224,240,256,272,288,304,320,336,352,368,384,400,416,432,
						448,464,480,496,512,528,544,560,576,592,608,624,640,656,672,688,704,720,736,752,768,784,816,848,896,
						928,960,992,1024,1056,1088,1120,1168,1200,1264,1312,1376,1424,1488,1552,1616,1680,1744,1824,1888,1968,
						2048,2128,2208,2288,2368,2448,2544,2640,2720,2816,2912,3024,3120,3216,3328,3424,3536,3648,3760,3888,
						4000,4128,4240,4368,4496,4624,4752,4896,5024,5168,5312,5456,5600,5760,5904,6064,6224,6384,6544,6704,
						6864,7040,7216,7392,7568,7744,7936,8128,8304,8496,8704,8896,9088,9296,9504,9712,9936,10144,10368,10576,
						10816,11040,11264,11504,11744,11984,12224,12464,12720,12960,13216,13488,13744,14016,14272,14544,14832,
						15104,15392,15664,15952,16256,16544,16848,17152,17456,17760,18080,18384,18704,19040,19360,19696,20032,
						20368,20704,21056,21392,21744,22112,22464,22832,23200,23568,23952,24320,24704,25088,25488,25872,26272,
						26672,27088,27488,27904,28320,28752,29168,29600,30032,30464,30912,31360,31808,32272,32720,33184,33648,
						34128,34592,35072,35568,36048,36544,37040,37536,38048,38560,39072,39584,40112,40640,41168,41696,42240,
						42784,43344,43888,44448,45008,45584,46160,46736,47312,47904,48480,49088,49680,50288,50896,51504,52128,
						52752,53376,54016,54656,55296,55936,56592,57248,57920,58576,59248,59936,60608,61296,62000,62688,63392,
						64096,64816,65520},
						{0,8,16,24,32,40,48,56,64,72,80,88,96,104,112,120,128,136,144,152,160,168,176,184,192,200,208,216,224,232,
						240,248,256,264,280,296,312,328,344,360,376,392,424,448,480,504,536,576,608,640,680,720,760,800,848,
						888,936,984,1032,1088,1136,1192,1248,1304,1360,1424,1488,1552,1616,1680,1752,1824,1896,1968,2048,2128,
						2208,2288,2376,2456,2552,2640,2728,2824,2920,3024,3120,3224,3328,3432,3544,3656,3768,3888,4008,4128,
						4248,4376,4504,4632,4760,4896,5032,5176,5312,5464,5608,5760,5912,6064,6224,6384,6544,6704,6872,7048,
						7216,7392,7576,7752,7936,8128,8312,8504,8704,8896,9096,9304,9512,9720,9936,10144,10368,10584,10816,11040,
						11272,11504,11744,11984,12224,12472,12720,12968,13224,13488,13744,14016,14280,14552,14832,15104,15392,
						15672,15960,16256,16552,16848,17152,17456,17768,18080,18392,18712,19040,19368,19696,20032,20368,20712,
						21056,21400,21752,22112,22472,22832,23200,23576,23952,24328,24712,25096,25488,25880,26280,26680,27088,
						27496,27912,28328,28752,29176,29608,30040,30472,30920,31360,31816,32272,32728,33192,33656,34128,34600,
						35080,35568,36056,36544,37040,37544,38048,38560,39072,39592,40112,40640,41168,41704,42248,42792,43344,
						43896,44456,45016,45584,46160,46736,47312,47904,48488,49088,49688,50288,50904,51512,52136,52760,53384,
						54016,54656,55296,55944,56600,57256,57920,58584,59256,59936,60616,61304,62000,62696,63392,64104,64816,
						65528},
						{0,4,8,12,16,20,24,28,32,36,40,44,48,52,56,60,64,68,72,76,80,84,88,96,104,108,116,124,136,148,164,180,196,
						212,232,252,272,292,316,340,364,392,420,448,476,508,540,572,608,644,684,720,764,804,848,892,940,988,
						1036,1088,1140,1192,1248,1304,1364,1424,1488,1552,1616,1684,1756,1824,1900,1972,2048,2128,2208,2292,
						2376,2460,2552,2640,2732,2828,2924,3024,3124,3224,3332,3436,3548,3660,3772,3888,4008,4128,4248,4376,
						4504,4632,4764,4900,5036,5176,5316,5464,5608,5760,5912,6064,6224,6384,6544,6708,6876,7048,7220,7396,
						7576,7756,7940,8128,8316,8508,8704,8900,9100,9304,9512,9720,9936,10148,10368,10588,10816,11040,11272,
						11504,11744,11984,12224,12472,12720,12972,13228,13488,13748,14016,14284,14556,14832,15108,15392,15676,
						15964,16256,16552,16852,17152,17460,17768,18080,18396,18716,19040,19368,19700,20032,20372,20712,21056,
						21404,21756,22112,22472,22836,23204,23576,23952,24328,24712,25096,25488,25884,26280,26680,27088,27496,
						27912,28328,28752,29176,29608,30040,30476,30920,31364,31816,32272,32728,33192,33660,34128,34604,35084,
						35568,36056,36548,37044,37544,38052,38560,39072,39592,40116,40640,41172,41708,42248,42796,43344,43896,
						44456,45020,45588,46160,46736,47316,47904,48492,49088,49688,50292,50904,51516,52136,52760,53388,54020,
						54660,55300,55948,56604,57260,57920,58588,59260,59936,60620,61308,62000,62696,63396,64104,64816,65532},
						{0,2,4,6,8,10,12,14,16,18,20,22,24,26,28,30,34,36,40,46,52,60,68,78,88,98,110,122,134,148,164,178,196,214,
						232,252,272,294,316,340,366,392,420,448,478,510,542,574,610,646,684,722,764,806,848,894,940,988,1036,
						1088,1140,1194,1250,1306,1366,1426,1488,1552,1618,1686,1756,1826,1900,1974,2050,2130,2210,2292,2376,
						2462,2552,2642,2734,2828,2924,3024,3124,3226,3332,3438,3548,3660,3774,3890,4008,4128,4250,4376,4504,
						4634,4766,4900,5038,5176,5318,5464,5610,5760,5912,6066,6224,6384,6546,6710,6878,7048,7222,7396,7576,
						7756,7940,8128,8316,8508,8704,8902,9102,9306,9514,9722,9936,10150,10370,10590,10816,11042,11274,11506,
						11744,11984,12226,12472,12722,12974,13230,13488,13750,14016,14284,14556,14832,15110,15392,15678,15966,
						16258,16554,16852,17154,17460,17770,18082,18398,18718,19042,19368,19700,20034,20372,20712,21058,21406,
						21758,22114,22474,22838,23206,23576,23952,24330,24712,25098,25488,25884,26282,26682,27088,27498,27912,
						28330,28752,29178,29608,30040,30478,30920,31366,31818,32272,32730,33192,33660,34130,34606,35084,35568,
						36056,36548,37046,37546,38052,38560,39074,39592,40116,40642,41174,41710,42250,42796,43346,43898,44458,
						45020,45588,46160,46736,47318,47904,48494,49090,49690,50294,50904,51518,52138,52760,53390,54022,54660,
						55302,55950,56604,57260,57922,58590,59262,59938,60620,61308,62000,62696,63398,64106,64818,65534},
						{0,1,2,3,4,5,6,7,8,9,10,11,13,16,19,24,28,33,39,46,53,60,69,78,88,98,110,122,135,149,164,179,196,214,232,
						252,273,295,317,341,366,393,420,449,478,510,542,575,610,647,684,723,764,806,849,894,940,988,1037,1088,
						1140,1194,1250,1307,1366,1427,1489,1553,1619,1686,1756,1827,1900,1975,2051,2130,2210,2293,2377,2463,
						2552,2642,2734,2829,2925,3024,3124,3227,3332,3439,3548,3660,3774,3890,4008,4128,4251,4376,4504,4634,
						4766,4901,5038,5177,5319,5464,5611,5760,5912,6067,6224,6384,6546,6711,6879,7049,7222,7397,7576,7757,
						7941,8128,8317,8509,8704,8902,9103,9307,9514,9723,9936,10151,10370,10591,10816,11043,11274,11507,11744,
						11984,12227,12473,12722,12975,13230,13489,13751,14017,14285,14557,14833,15111,15393,15678,15967,16259,
						16554,16853,17155,17461,17770,18083,18399,18719,19042,19369,19700,20034,20372,20713,21058,21407,21759,
						22115,22475,22838,23206,23577,23952,24330,24713,25099,25489,25884,26282,26683,27089,27499,27913,28330,
						28752,29178,29608,30041,30479,30921,31367,31818,32272,32730,33193,33660,34131,34606,35085,35569,36057,
						36549,37046,37547,38052,38561,39075,39593,40116,40643,41175,41711,42251,42796,43346,43899,44458,45021,
						45588,46161,46737,47319,47905,48495,49091,49691,50295,50905,51519,52138,52761,53390,54023,54661,55303,
						55951,56604,57261,57923,58590,59262,59939,60621,61308,62000,62697,63399,64106,64818,65535},
						};
    }
}
