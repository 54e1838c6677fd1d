using System;

using System.Text;
using System.Runtime.InteropServices;
using log4net;
using System.Reflection;


namespace SyveTra.Common.Gamma
{
    /// <summary>
    /// Passed by reference to the native gamma routine with the default sequential layout, so field
    /// order and types must match the native structure. Adding or reordering fields changes what
    /// the library reads.
    /// </summary>
    public struct GammaParameter
    {
        /// <summary>
        /// gamma值
        /// </summary>
        public double gamma;

        /// <summary>
        /// 视频源位深
        /// </summary>
        public int input_source_bit;

        /// <summary>
        /// Gamma位深
        /// </summary>
        public int data_path_bit_depth;

        /// <summary>
        /// 灰度级数
        /// </summary>
        public int panel_bit_depth;


        /// <summary>
        /// 亮度衰减系数
        /// 取值范围(-0.00 ~ +1.99)
        /// </summary>
        public double lumratio;

        /// <summary>
        /// 低灰斜率系数
        /// (范围 0.6~1.6)
        /// </summary>
        public double lowgray_set;

        /// <summary>
        /// GammaMax
        /// (范围 1024~32768)
        /// </summary>
        public int gamma_max;

        /// <summary>
        /// 低灰精细算法(1开0关)
        /// </summary>
        public int precision_gray;

        /// <summary>
        /// 低灰改进算法
        /// </summary>
        public int low_effect;

        /// <summary>
        /// 数据处理链路选择【参数必须>=1】 增益算法Gamma表
        /// 0：老算法
        /// 1：新算法
        /// </summary>
        public int new_data_path_process;

        /// <summary>
        /// 低灰补偿
        /// </summary>
        public int gamma_comp;

        /// <summary>
        /// Gamma模式【参数必须>=1】 EOTF算法Gamma表
        /// 0：Gamma = 2.2，对比度VA搭配使用
        /// 1：Gamma = 2.2，亮度LCD搭配使用
        /// 2：Gamma = 2.4，对比度VA搭配使用
        /// 3：Gamma = 2.4，亮度LCD搭配使用
        /// 4：CINEMA，院线掺合模式
        /// </summary>
        public int mode_select;

        /// <summary>
        /// ToString方法重写
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "\n(gamma值)gamma：" + this.gamma + "\n(视频源位深)input_source_bit："
                + this.input_source_bit + "\n(Gamma位深)data_path_bit_depth："
                + this.data_path_bit_depth + "\n(灰度级数)panel_bit_depth："
                + this.panel_bit_depth + "\n(亮度衰减系数)lumratio："
                + this.lumratio + "\n(低灰斜率系数)lowgray_set："
                + this.lowgray_set + "\n(GammaMax)gamma_max："
                + this.gamma_max + "\n(低有效开关)low_effect："
                + this.low_effect + "\n(精细灰度开关)precision_gray："
                + this.precision_gray
                + "\n(新版本数据处理链路开关)new_data_path_process："
                + this.new_data_path_process + "\n(低灰起灰值)gamma_comp："
                + this.gamma_comp + "\n(Gamma模式)mode_select："
                + this.mode_select;
        }

        /// <summary>
        /// 获取Gamma表字符串
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <returns></returns>
        public string PrintGammaTable(int[] gammaTable)
        {
            if (gammaTable == null || gammaTable.Length == 0)
            {
                return "Gamma表为空！！！";
            }

            StringBuilder gammaTableStr = new StringBuilder("\n");

            for (int i = 0; i < gammaTable.Length; i++)
            {
                gammaTableStr.Append(gammaTable[i]).Append(" ");

                // A break follows index 10, 20 and so on, so the first row holds 11 values and
                // later rows 10.
                if (i != 0 && i % 10 == 0)
                {
                    gammaTableStr.Append("\n");
                }
            }

            return gammaTableStr.ToString();
        }
    }


    /// <summary>
    /// Gamma计算接口映射
    /// </summary>
    public class GainGammaTable
    {
        #region Gamma计算接口
        /// <summary>
        /// Gamma计算接口
        /// </summary>
        /// <param name="GammaLUT"></param>
        /// <param name="dataConfig"></param>
        /// <returns></returns>
        [DllImport(@"gamma_opt.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private unsafe static extern int GammaTable(
            int* GammaLUT,
            ref GammaParameter dataConfig);

        [DllImport(@"gamma_opt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetModelDLLVersion();
        #endregion
        /// <summary>
        /// 日志实例
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 获取GainValue算法Gamma表
        /// </summary>
        /// <param name="gammaTable">Gamma表</param>
        /// <param name="dataConfig">Gamma参数</param>
        /// <returns></returns>
        public unsafe bool GetGammaTable(out int[] gammaTable, ref GammaParameter dataConfig)
        {
            logger.InfoFormat("生成gamma表开始");

            gammaTable = null;

            try
            {
                // The native routine receives no buffer length, so this size must cover what it
                // writes for the configured depth. Example: input_source_bit 10 gives 1024
                // entries.
                gammaTable = new int[1 << dataConfig.input_source_bit];

                int errCode = 0;

                fixed (int* ptrGammaLUT = &gammaTable[0])
                {
                    //调用算法库LUT计算接口,生成Gamma表
                    errCode = GammaTable(ptrGammaLUT, ref dataConfig);
                }

                // This library reports success as 0, unlike the HDR routine. On failure gammaTable
                // stays allocated with whatever was written, so callers must check the return
                // value rather than null.
                if (errCode == 0)
                {
                    logger.InfoFormat("生成gamma表成功【{0}】", errCode);
                    return true;
                }
                else
                {
                    logger.WarnFormat("生成gamma表失败【{0}】", errCode);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from allocation or the native call, such as a missing DLL, lands
                // here, and gammaTable may already be non-null.
                logger.Error("生成gamma表异常:", ex);
                return false;
            }
        }
    }

    /// <summary>
    /// Gamma 通用类
    /// </summary>
    public class GammaCommon
    {
        /// <summary>
        /// uint8 数组转 uint16 数组 for Gain Scanner
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <returns></returns>
        public int[] GetArrayFromGammaTable(Byte[] gammaTable)
        {
            // Null or empty input gives 256 zero entries rather than null.
            if (gammaTable == null || gammaTable.Length == 0)
            {
                return new int[256];
            }
            else
            {
                int[] srcGammaTable = new int[gammaTable.Length / 2];

                // Pairs are little-endian, e.g. 0x10, 0x02 gives 0x0210 (528). An odd length
                // throws on the last byte.
                for (int i = 0, j = 0; i < gammaTable.Length; i += 2, j++)
                {
                    srcGammaTable[j] = gammaTable[i + 1] << 8 | gammaTable[i];
                }

                return srcGammaTable;
            }
        }

        /// <summary>
        /// 根据Gamma二分法寻找索引
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <param name="gammaValue"></param>
        /// <returns></returns>
        public int GetGrayValue(int[] gammaTable, int gammaValue)
        {
            // BinarySearch requires the table in ascending order. An exact match returns its
            // index; any other value falls back to the linear scan.
            int temp = Array.BinarySearch(gammaTable, gammaValue);

            if (temp < 0)
            {
                temp = this.GetGrayIndex(gammaTable, gammaValue);
            }

            return temp;
        }

        /// <summary>
        /// 获取灰阶值
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <param name="gammaValue"></param>
        /// <returns></returns>
        public int GetGrayIndex(int[] gammaTable, int gammaValue)
        {
            // Returns the index of the first entry above gammaValue, or the last index when every
            // entry is below it. Example: in {0, 10, 20, 30}, 15 gives 2 and 35 gives 3. An empty
            // table gives -1.
            int index = -1, grayValue = -1;

            for (int i = 0; i < gammaTable.Length; i++)
            {
                // 找到首个大于目标值的位置
                if ((index < gammaValue) && (gammaTable[i] > gammaValue))
                {
                    grayValue = (i > 0) ? i : 0;

                    break;
                }
                else
                {
                    if ((gammaTable[i] < gammaValue) && (i == gammaTable.Length - 1))
                    {
                        grayValue = i;
                    }
                    else
                    {
                        index = gammaTable[i];
                    }
                }
            }

            return grayValue;
        }

        /// <summary>
        /// 获取srcGamma
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int[] GetGammaTable(Byte[] data)
        {
            // Uses the same little-endian pairing as GetArrayFromGammaTable, but null input throws
            // and empty input returns an empty array.
            int[] srcGammaTable = new int[data.Length / 2];

            for (int i = 0, j = 0; i < data.Length; i += 2, j++)
            {
                srcGammaTable[j] = data[i + 1] << 8 | data[i];
            }

            return srcGammaTable;
        }

        /// <summary>
        /// 合并 低Bit8 高Bit8 uint32 for Gain Scanner
        /// </summary>
        /// <param name="lowTable"></param>
        /// <param name="highTable"></param>
        /// <returns></returns>
        public int[] GetMegeBit8GammaTable(int[] lowTable, int[] highTable)
        {
            int[] dstGammaTable = new int[lowTable.Length];

            for (int i = 0; i < lowTable.Length; i++)
            {
                // The low 16 bits come from lowTable and highTable supplies the upper bits, e.g.
                // 0x1234 and 0x0001 give 0x00011234. highTable must be at least as long as
                // lowTable.
                dstGammaTable[i] = (lowTable[i] & 0xffff) | (highTable[i] << 16);
            }

            return dstGammaTable;
        }

        /// <summary>
        /// Byte[] 数组转 Bit10 Gamma表 for Sender使用
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int[] GetBit10SenderGammaTable(Byte[] data)
        {
            // Each entry takes 8 bytes and only the first two are read, little-endian. Example: 16
            // bytes give 2 entries. A length that is not a multiple of 8 throws.
            int[] srcGammaTable = new int[data.Length / 8];

            for (int i = 0, j = 0; i < data.Length; i += 8, j++)
            {
                srcGammaTable[j] = data[i + 1] << 8 | data[i];
            }

            return srcGammaTable;
        }

        /// <summary>
        /// Byte[] 数组转 Bit10 Gamma表 for Scanner兼容接收卡
        /// </summary>
        /// <param name="data"></param>
        /// <param name="is22BitEnable"></param>
        /// <returns></returns>
        public int[] GetBit10ScanGammaTable(Byte[] data, bool is22BitEnable)
        {
            int[] srcGammaTable = new int[data.Length / 4];

            int shiftVal = is22BitEnable ? 14 : 16;//右移全局配置Gamma位深

            for (int i = 0, j = 0; i < data.Length; i += 4, j++)
            {
                // The four bytes are read little-endian. Example: 0x00FF0000 shifted by 16 gives
                // 255, and by 14 gives 1020. The right shift is unsigned, so a top byte of 0x80 or
                // more still gives a positive value.
                srcGammaTable[j] = data[i + 3] << 24 | data[i + 2] << 16 | data[i + 1] << 8 | data[i];

                //去重复位
                srcGammaTable[j] = (int)((uint)srcGammaTable[j] >> shiftVal);
            }

            return srcGammaTable;
        }

        /// <summary>
        /// Byte[] 数组转 TBS Gamma表 for Gain Scanner
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int[] GetTBSGammaTable(Byte[] data)
        {
            int[] srcGammaTable = new int[data.Length / 4];

            for (int i = 0, j = 0; i < data.Length; i += 4, j++)
            {
                // Byte 0 of each group is dropped. Bytes 1 to 3 form a 24-bit value with byte 3
                // highest, e.g. 0x01, 0x02, 0x03 give 0x030201. The length must be a multiple of
                // 4.
                srcGammaTable[j] = data[i + 3] << 16 | data[i + 2] << 8 | data[i + 1];
            }

            return srcGammaTable;
        }
    }
}
