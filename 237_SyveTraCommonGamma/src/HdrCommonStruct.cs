using System.Text;
using log4net;


namespace SyveTra.Common.Gamma
{
    /// <summary>
    /// HDR参数结构体定义
    /// </summary>
    public struct HdrCommonStruct
    {
        /// <summary>
        /// 输入比特位深
        /// </summary>
        public byte bit_lens;//比特位深

        /// <summary>
        /// 输出比特位深
        /// </summary>
        public byte out_bit_lens;//输出比特位深

        /// <summary>
        /// 低灰补偿
        /// 调节elec_k系数(0-255)[dark_ratio 0-255]
        /// </summary>
        public byte dark_ratio;//低灰补偿

        /// <summary>
        /// 环境光补偿
        /// Optical_a系数
        /// </summary>
        public byte sce_ratio;//环境光补偿

        /// <summary>
        /// ClipLevel
        /// 高光补偿
        /// 调节高光的光转电系数(0-255)[hightlight_ratio 100-255]
        /// </summary>
        public byte high_light_ratio;//ClipLevel

        /// <summary>
        /// gamma参数
        /// </summary>
        public ushort gamma_rate;//gamma参数

        /// <summary>
        /// 源亮度
        /// </summary>
        public int max_cll;//源亮度

        /// <summary>
        /// 屏亮度
        /// </summary>
        public ushort peak_luminance;//屏亮度

        /// <summary>
        /// 光电转换最大值
        /// </summary>
        public int optical_quan_max;//光电转换最大值

        /// <summary>
        /// EOTF映射模式
        /// Gamma映射模式【参数必须>=1】
        /// </summary>
        public byte mode; //EOTF映射模式

        /// <summary>
        /// toString方法重写
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Fields print in declaration order, which is also the sequential layout the native
            // EOTF routine reads by reference. Byte, ushort and int fields are mixed, so order and
            // types must stay matched to the native structure.
            return "\n(比特位深)bit_lens：" + this.bit_lens + "\n(输出比特位深)out_bit_lens："
                + this.out_bit_lens + "\n(低灰补偿)dark_ratio："
                + this.dark_ratio + "\n(环境光补偿)sce_ratio："
                + this.sce_ratio + "\n(ClipLevel)high_light_ratio："
                + this.high_light_ratio + "\n(gamma参数)gamma_rate："
                + this.gamma_rate + "\n(源亮度)max_cll："
                + this.max_cll + "\n(屏亮度)peak_luminance："
                + this.peak_luminance + "\n(光电转换最大值)optical_quan_max："
                + this.optical_quan_max + "\n(EOTF映射模式)mode："
                + this.mode + "\n";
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
}
