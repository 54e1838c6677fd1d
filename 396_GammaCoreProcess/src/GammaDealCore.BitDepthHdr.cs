using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;

namespace GammaCoreProcess
{
    /// <summary>
    /// Members of GammaDealCore that the screen-effect accessor of part 025 calls (written for the
    /// build: the tree does not hold them; only what the callers use).
    /// </summary>
    public static partial class GammaDealCore
    {
        /// <summary>
        /// 低灰斜率档位：the open (22bit+) value in 22-bit mode, the close value otherwise, as the
        /// manual-adjust page picks it.
        /// </summary>
        public static byte GetLowXbitParamValue(bool enable22BitModel, byte lowGrayXbitOpen, byte lowGrayXbitClose)
        {
            return enable22BitModel ? lowGrayXbitOpen : lowGrayXbitClose;
        }

        /// <summary>
        /// 18bit 模式下发给接收卡的灰度级数：with 18-bit gamma V2 on and 22-bit off, the depth is
        /// raised by 2 and capped at 16, the same rule ScanBoardProperty.ToArray applies to the
        /// depth byte of the parameter table; otherwise the depth as given.
        /// </summary>
        public static int TransforGrayDepth18Bit(ScanBoardProperty scanBoardProp, int grayDepth)
        {
            if (scanBoardProp != null && scanBoardProp.IsSupport18BitGammaV2 && !scanBoardProp.Enable22BitModel && scanBoardProp.Enable18BitModel)
            {
                grayDepth += 2;
                if (grayDepth > 16)
                {
                    grayDepth = 16;
                }
            }
            return grayDepth;
        }

        /// <summary>
        /// HDR gamma 表的生成（HDR模式、屏体亮度、裁剪等级、环境光、低灰补偿、片源最大亮度），by 237's
        /// HDRGammaTable as GenerateGammaTable_Core uses GainGammaTable: param1 and param2 are the input
        /// and output bit depths, param3 the gamma parameter, maxGammaValue the optical maximum.
        /// </summary>
        public static bool GenerateHDRGammaTable_Core(byte hdrEnableMode, ushort screenMaxBright, byte clipLevel, byte surroundLighting,
            byte lowPayValue, int sourceMaxBright, out int[] gammaArray, int param1, int param2, int param3, int maxGammaValue)
        {
            HDRGammaTable hdrGamma = new HDRGammaTable();
            HdrCommonStruct hdr = default(HdrCommonStruct);
            hdr.mode = hdrEnableMode;
            hdr.peak_luminance = screenMaxBright;
            hdr.high_light_ratio = clipLevel;
            hdr.sce_ratio = surroundLighting;
            hdr.dark_ratio = lowPayValue;
            hdr.max_cll = sourceMaxBright;
            hdr.bit_lens = (byte)param1;
            hdr.out_bit_lens = (byte)param2;
            hdr.gamma_rate = (ushort)param3;
            hdr.optical_quan_max = maxGammaValue;
            logger.InfoFormat("HDR Gamma生成时的入参:{0}", hdr);
            bool result = hdrGamma.GetGammaTable(out gammaArray, ref hdr);
            logger.InfoFormat("HDR Gamma表生成结果【{0}】数据【{1}】：", result, hdr.PrintGammaTable(gammaArray));
            return result;
        }
    }
}
