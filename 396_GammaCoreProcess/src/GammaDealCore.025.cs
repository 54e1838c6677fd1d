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
        /// HDR gamma 表的生成（HDR模式、屏体亮度、裁剪等级、环境光、流心值、片源最大亮度）。
        /// PLACEHOLDER that refuses: the tree holds neither the HDR curve nor the library that
        /// computes it, so no table is made (null) and false comes back; the caller then reports
        /// that the HDR gamma could not be generated and sends nothing.
        /// </summary>
        public static bool GenerateHDRGammaTable_Core(byte hdrEnableMode, ushort screenMaxBright, byte clipLevel, byte surroundLighting,
            byte lowPayValue, int sourceMaxBright, out int[] gammaArray, int param1, int param2, int param3, int maxGammaValue)
        {
            gammaArray = null;
            return false;
        }
    }
}
