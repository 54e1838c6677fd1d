/*
 * Builds a gamma lookup table by sizing an integer array from the HD mode and passing it to a
 * native curve routine that fills it in place. GetGammaTable picks the table length and forwards
 * the caller's gamma, mode and strength settings. GetParms maps the mode and gray bit depth onto
 * input width, cell scale, slope, gain and fixed length for the native call.
 */
using System.Runtime.InteropServices;

using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 灰度自动算法类
    /// NetScan上使用的9929，9930，9935通用算法
    /// 2018/1/25
    /// </summary>
    public class AutoGamma
    {
        /// <summary>
        /// GetParms creates a new instance on each call, and its properties supply the matching
        /// arguments of GetGammaCurve.
        /// </summary>
        public class GammaParms
        {
            /// <summary>
            /// DVI输入
            /// </summary>
            public DVIInputMode DVIinput { get; set; }

            /// <summary>
            /// 灰度
            /// </summary>
            public int Grayscale { get; set; }

            /// <summary>
            /// To Cell scale output
            /// </summary>
            public Cellscale CellscaleType { get; set; }

            /// <summary>
            /// 直线斜率
            /// </summary>
            public double Slope { get; set; }

            /// <summary>
            /// 修正幅度 
            /// </summary>
            public double Gain { get; set; }

            /// <summary>
            /// 存储固定长度
            /// </summary>
            public double Fixlength { get; set; }
        }

        /// <summary>
        /// Each member's integer value equals the bit width it names, so the native routine
        /// receives that plain number.
        /// </summary>
        public enum DVIInputMode
        {
            Bit14 = 14,
            Bit12 = 12,
            Bit10 = 10,
            Bit8 = 8
        }

        public enum Cellscale
        {
            Bit16 = 16,
            Bit18 = 18,
            Bit20 = 20,
            Bit22 = 22,
        }

        public enum GammaMode
        {
            Original = 0,
            Gamma_GrayFirst = 1, //灰度优先
            Gamma_LowlevelFirst = 2 //低灰优先
        }

        public enum StrengthenModeSwitch
        {
            OFF = 0,
            ON = 1
        }


        /// <summary>
        /// The routine lives in an unmanaged DLL and uses the cdecl convention. Because the int[]
        /// is marshalled by reference to its contents, the curve it writes lands in the caller's
        /// managed array, and GetGammaTable gets its result that way.
        /// </summary>
        [DllImport("Auto_Gamma_Project_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int GetGammaCurve(int[] GammaLUT,
            GammaMode gammamode,
            StrengthenModeSwitch strength,
            DVIInputMode inputmode,
            double gamma,
            Cellscale cellscale,
            int grayscale,
            double lumratio,
            double Slope,
            double Gain,
            bool low_effect,
            double Fixlength);

        /// <summary>
        /// 获取一条灰度表
        /// </summary>
        /// <param name="hd"></param>
        /// <param name="graybit"></param>
        /// <param name="gammaValue"></param>
        /// <param name="gammamode"></param>
        /// <param name="strength"></param>
        /// <param name="low_effec"></param>
        /// <returns></returns>
        public int[] GetGammaTable(HDEnableMode hd, int graybit, double gammaValue = 2.8, GammaMode gammamode = GammaMode.Original, StrengthenModeSwitch strength = StrengthenModeSwitch.OFF, bool low_effec = true)
        {
            int[] resultGammaTable = null;
            // The table length follows the mode: SD gives 256 entries, HD gives 1024, and any
            // other HDEnableMode value gives 4096.
            if (hd == HDEnableMode.SD)
            {
                resultGammaTable = new int[256];
            }
            else if (hd == HDEnableMode.HD)
            {
                resultGammaTable = new int[1024];
            }
            else
            {
                resultGammaTable = new int[4096];
            }

            // GetParms runs once for each forwarded field and builds an identical GammaParms from
            // the same hd and graybit each time. The luminance ratio is fixed at 1.0. For example,
            // HD with graybit 18 sends a Bit10 input, a Bit18 cell scale and a slope of 0.25.
            GetGammaCurve(resultGammaTable, gammamode, strength,
                GetParms(hd, graybit).DVIinput, gammaValue,
                GetParms(hd, graybit).CellscaleType, graybit,
                1.0,
                GetParms(hd, graybit).Slope,
                GetParms(hd, graybit).Gain, low_effec,
                GetParms(hd, graybit).Fixlength);

            return resultGammaTable;
        }

        /// <summary>
        /// 根据DVI输入获得灰度表生成所需参数
        /// </summary>
        private GammaParms GetParms(HDEnableMode hd, int bit)
        {
            GammaParms parms = new GammaParms();
            // Only 16 and 18 get their own cell scale; any other bit depth, such as 14 or 20,
            // falls back to Bit16.
            switch (bit)
            {
                case 16:
                    parms.CellscaleType = Cellscale.Bit16;
                    break;
                case 18:
                    parms.CellscaleType = Cellscale.Bit18;
                    break;
                default:
                    parms.CellscaleType = Cellscale.Bit16;
                    break;
            }
            // Only HD gets a 10-bit DVI input; SD and every other mode use 8 bits.
            parms.DVIinput = (hd == HDEnableMode.HD) ? DVIInputMode.Bit10 : DVIInputMode.Bit8;
            // The slope falls by a factor of four per mode: 1 for SD, 0.25 for HD and 0.0625
            // otherwise, which matches 256 divided by the 256, 1024 and 4096 table lengths.
            if (hd == HDEnableMode.SD)
                parms.Slope = 1; //斜率
            else if (hd == HDEnableMode.HD)
                parms.Slope = 0.25;
            else
                parms.Slope = 0.0625;
            // Gain and fixed length are constants that do not depend on either input.
            parms.Gain = 0; //修正幅度
            parms.Grayscale = bit;
            parms.Fixlength = 0.0625;
            return parms;
        }

    }
}
