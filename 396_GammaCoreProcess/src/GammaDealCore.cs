/*
 * Builds LED gamma lookup tables for a scan board, either from the driver chip's own gamma-file
 * generator or from a shared parametric generator. Each public entry first looks up the chip by
 * DriverChipType. When the chip reports IsAutoGamma, the table comes from the private
 * GetGammaTable helper. Otherwise the entry works out the gamma value, bit depths, low-gray slope
 * and chip polarity and hands them to GenerateGammaTable_Core. That method fills a GammaParameter
 * and runs GainGammaTable. The overloads differ only in where those inputs come from: caller
 * arguments, ScanBoardProperty fields, or fixed values such as an 8-bit video source.
 */
using log4net;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using System;
using System.Reflection;

namespace GammaCoreProcess
{
    /// <summary>
    /// 目前所有的gamma表生成算法都是该函数
    /// </summary>
    public static partial class GammaDealCore
    {
        /// <summary>
        /// One log4net logger shared by all methods, named after the declaring class; every entry
        /// point logs its inputs and result through it.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 获取gamma表-软件显示屏校正调用
        /// </summary>
        public static bool GenerateGammaTable(out int[] gammaArray, GammaParameter gammaParameter)
        {
            // Runs GainGammaTable on the caller's parameters as given, with none of the chip
            // lookup, depth or polarity handling the other overloads apply.
            return new GainGammaTable().GetGammaTable(out gammaArray, ref gammaParameter);
        }

        /// <summary>
        /// 获取gamma表(联机校正、帧数计算)
        /// </summary>
        public static bool GenerateGammaTable(out int[] gammaArray, bool xbit, ScanBoardProperty scanBoardProp, byte gammaValue,
            int videoSource, int lowgray_set = 2, double lumratio = 1.0, DistrubutedModel distrubuted = DistrubutedModel.model_2)
        {
            bool result = false;

            // A null chip lookup is treated the same as a chip without auto gamma, so the
            // parametric path is taken.
            ChipInfoBase chipBase = ChipDataMaker.GetChipInfo(scanBoardProp.StandardLedModuleProp.DriverChipType);
            if (chipBase != null && chipBase.IsAutoGamma)
            {
                logger.InfoFormat("获取gamma表(接收卡3)特殊芯片gamma【{0}】", chipBase.ChipName);
                gammaArray = GetGammaTable(scanBoardProp);
                result = true;
            }
            else
            {
                ChipEffectiveType tmpCET = GetChipEffectiveType(scanBoardProp);
                // Only DistrubutedModel.model_1 turns on the new data path; the default model_2
                // leaves it off.
                bool logisticSend = distrubuted == DistrubutedModel.model_1;
                int gammaDataDepth; int grayDepth_input;

                // With xbit both depths become 18; otherwise the data depth is 16 and the panel
                // depth is the board's GrayDepth.
                AdjustParams(xbit, scanBoardProp.GrayDepth, out gammaDataDepth, out grayDepth_input);

                // model_1 forces a 24-bit data path whatever xbit chose. Because logisticSend is
                // then true, GenerateGammaTable_Core also skips its low-effect depth replacement.
                gammaDataDepth = distrubuted == DistrubutedModel.model_1 ? 24 : gammaDataDepth;
                // The stored gamma is ten times the real exponent, e.g. 22 / 10.0f gives about
                // 2.2. The division is done in float and then widened to double.
                double gammaV = gammaValue / 10.0f;

                logger.InfoFormat("获取gamma表开始，22bit+开关【{0}】Gamma值【{1}】视频源位深【{2}】亮度衰减系数【{3}】低灰斜率系数【{4}】芯片高低有效【{5}】", xbit, gammaValue, videoSource, lumratio, lowgray_set, tmpCET);
                // lowgray_set arrives here as a grade and is mapped to a slope coefficient. The
                // default grade 2 gives 0.0625, which matches the coefficient default of the other
                // overloads.
                result = GenerateGammaTable_Core(gammaV,
                            videoSource, gammaDataDepth, grayDepth_input,
                            lumratio, ConvertLowGreyPullGrade(lowgray_set),
                            scanBoardProp.MaxGammaValue,
                            xbit, tmpCET == ChipEffectiveType.Low,
                            logisticSend,
                            out gammaArray);
            }

            logger.InfoFormat("获取gamma表结束【{0}】", result);
            return result;
        }

        /// <summary>
        ///  获取gamma表(16bit)
        /// </summary>
        /// <param name="gammaArray">gamma表</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="lumratio">亮度衰减系数33级发送使用</param>
        /// <param name="lowgray_set">低灰斜率系数==0非33级发送使用,参数范围[0,1]:所有系统参数的低灰斜率设置</param>
        /// <returns>操作结果</returns>
        public static bool GenerateGammaTable(out int[] gammaArray, ScanBoardProperty scanBoardProp, int videoSource,
            double lumratio = 1.0,double lowgray_set = 0.0625)
        {
            bool result = false;

            ChipInfoBase chipBase = ChipDataMaker.GetChipInfo(scanBoardProp.StandardLedModuleProp.DriverChipType);
            if (chipBase != null && chipBase.IsAutoGamma)
            {
                logger.InfoFormat("获取gamma表(接收卡3)特殊芯片gamma【{0}】", chipBase.ChipName);
                gammaArray = GetGammaTable(scanBoardProp);
                result = true;
            }
            else
            {
                ChipEffectiveType tmpCET = GetChipEffectiveType(scanBoardProp);

                logger.InfoFormat("获取gamma表(接收卡)开始，视频源位深【{0}】芯片高低有效【{1}】亮度衰减系数【{2}】低灰斜率系数【{3}】", videoSource, tmpCET, lumratio, lowgray_set);

                // This overload never uses the new data path, so the low-effect depth rule in
                // GenerateGammaTable_Core can apply.
                bool logisticSend = false;
                int gammaDataDepth; int grayDepth_input;

                AdjustParams(scanBoardProp.Enable22BitModel, scanBoardProp.GrayDepth, out gammaDataDepth, out grayDepth_input);

                // Gamma, 22-bit mode and depths all come from the scan board here; lowgray_set is
                // passed straight through as a coefficient, not as a grade.
                result = GenerateGammaTable_Core(scanBoardProp.GammaValue / 10.0f,
                        videoSource, gammaDataDepth, grayDepth_input,
                        lumratio, lowgray_set,
                        scanBoardProp.MaxGammaValue,
                        scanBoardProp.Enable22BitModel, tmpCET == ChipEffectiveType.Low, logisticSend,
                        out gammaArray);
            }

            logger.InfoFormat("获取gamma表结束【{0}】", result);
            return result;
        }

        /// <summary>
        /// 获取gamma表(16bit)
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        public static bool GenerateGammaTable(out int[] gammaArray, ScanBoardProperty scanBoardProp, int videoSource, float gammaValue,
         double lumratio = 1.0,double lowgray_set = 0.0625)
        {
            bool result = false;

            ChipInfoBase chipBase = ChipDataMaker.GetChipInfo(scanBoardProp.StandardLedModuleProp.DriverChipType);
            if (chipBase != null && chipBase.IsAutoGamma)
            {
                logger.InfoFormat("获取gamma表(接收卡3)特殊芯片gamma【{0}】", chipBase.ChipName);
                gammaArray = GetGammaTable(scanBoardProp);
                result = true;
            }
            else
            {
                ChipEffectiveType tmpCET = GetChipEffectiveType(scanBoardProp);

                logger.InfoFormat("获取gamma表(接收卡2)开始，视频源位深【{0}】芯片高低有效【{1}】亮度衰减系数【{2}】低灰斜率系数【{3}】gamma值【{4}】", videoSource, tmpCET, lumratio, lowgray_set, gammaValue);
                bool logisticSend = false;
                int gammaDataDepth; int grayDepth_input;

                AdjustParams(scanBoardProp.Enable22BitModel, scanBoardProp.GrayDepth, out gammaDataDepth, out grayDepth_input);

                // Takes the gamma from the gammaValue argument instead of
                // scanBoardProp.GammaValue. It is still divided by ten, so passing 22 gives 2.2.
                result = GenerateGammaTable_Core(gammaValue / 10.0f,
                        videoSource, gammaDataDepth, grayDepth_input,
                        lumratio, lowgray_set,
                        scanBoardProp.MaxGammaValue,
                        scanBoardProp.Enable22BitModel, tmpCET == ChipEffectiveType.Low, logisticSend,
                        out gammaArray);
            }

            logger.InfoFormat("获取gamma表结束【{0}】", result);
            return result;
        }
        /// <summary>
        /// 灰度转换
        /// </summary>
        public static byte GetGrayScaleByGclkNumPerRef(int maxGammaValue)
        {
            byte returnValue = 12;
            int tmp = maxGammaValue;

            if (tmp < 2048)
            {
                returnValue = 11;
            }
            else if (tmp >= 2048 && tmp < 4096)
            {
                returnValue = 12;
            }
            else if (tmp >= 4096 && tmp < 8192)
            {
                returnValue = 13;
            }
            else if (tmp >= 8192 && tmp < 16384)
            {
                returnValue = 14;
            }
            else if (tmp >= 16384 && tmp < 32768)
            {
                returnValue = 15;
            }
            else if (tmp >= 32768 && tmp <= 65536)
            {
                returnValue = 16;
            }

            logger.InfoFormat("gamma最大值【{0}】判断灰度级数【{1}】", maxGammaValue, returnValue);
            return returnValue;
        }

        /// <summary>
        /// The board's IsSetLowEffectGamma flag overrides the chip's own polarity; only when it is
        /// off is the polarity read from the driver chip type.
        /// </summary>
        private static ChipEffectiveType GetChipEffectiveType(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp.IsSetLowEffectGamma)
            {
                return ChipEffectiveType.Low;
            }
            return CustomTransform.GetChipEffectiveType(scanBoardProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// Shared depth rule: 18-bit mode uses 18 for both depths, otherwise a 16-bit data path
        /// over the panel's own gray depth.
        /// </summary>
        private static void AdjustParams(bool xbit, byte grayDepth, out int gammaDataDepth, out int grayDepth_input)
        {
            gammaDataDepth = xbit ? 18 : 16;
            grayDepth_input = xbit ? 18 : grayDepth;
        }

        /// <summary>
        /// Single place where a GammaParameter is filled and GainGammaTable is run; every
        /// parametric path in this class ends here. The bool flags are stored in the parameter as 1
        /// or 0.
        /// </summary>
        private static bool GenerateGammaTable_Core(double gammaValue,
            int videoSoureBit, int gammaDepth, int grayDepth,
            double lumratio,double lowgray_set,
            int gammaMaxValue, bool xbit, bool low_effect, bool sendWay,
            out int[] gammaArray)
        {
            // For low-effective chips outside 18-bit mode and the new data path, the data path
            // depth is narrowed to the panel depth. For example, with GrayDepth 14 the data path
            // becomes 14 instead of 16.
            if (!sendWay && !xbit && low_effect)
            {
                gammaDepth = grayDepth;
            }

            GainGammaTable gainGamma = new GainGammaTable();
            GammaParameter gp = default(GammaParameter);
            gp.gamma = gammaValue;
            gp.input_source_bit = videoSoureBit;
            gp.data_path_bit_depth = gammaDepth;
            gp.panel_bit_depth = grayDepth;
            gp.lumratio = lumratio;
            gp.lowgray_set = lowgray_set;
            gp.gamma_max = gammaMaxValue;
            gp.low_effect = low_effect ? 1 : 0;
            gp.precision_gray = xbit ? 1 : 0;
            gp.new_data_path_process = sendWay ? 1 : 0;
            logger.InfoFormat("Gamma生成时的入参:" + gp.ToString());
            // gp is passed by ref, so the parameter logged just below reflects whatever
            // GetGammaTable left in it.
            bool result = gainGamma.GetGammaTable(out gammaArray, ref gp);
            logger.InfoFormat("Gamma表生成结果【{0}】数据【{1}】：", result, gp.PrintGammaTable(gammaArray));
            return result;

        }

        /// <summary>
        /// 获取gamma表
        /// </summary>
        public static bool GenerateGammaTable(out int[] gammaArray, ScanBoardProperty scanBoardProp)
        {
            // Entry used when only the scan board is known: video source fixed at 8 bits,
            // luminance ratio 1.0, and the low-gray grade taken from scanBoardProp.LowGray.
            logger.InfoFormat("获取gamma表(接收卡3)开始");

            bool result = false;

            ChipInfoBase chipBase = ChipDataMaker.GetChipInfo(scanBoardProp.StandardLedModuleProp.DriverChipType);
            if (chipBase != null && chipBase.IsAutoGamma)
            {
                logger.InfoFormat("获取gamma表(接收卡3)特殊芯片gamma【{0}】", chipBase.ChipName);
                gammaArray = GetGammaTable(scanBoardProp);
                result = true;
            }
            else
            {
                logger.InfoFormat("获取gamma表(接收卡3)统一gamma");

                ChipEffectiveType tmpCET = GetChipEffectiveType(scanBoardProp);
                // Same depth rule as AdjustParams, written inline.
                int gammaDataDepth = scanBoardProp.Enable22BitModel ? 18 : 16;
                int grayDepth_input = scanBoardProp.Enable22BitModel ? 18 : scanBoardProp.GrayDepth;

                result = GenerateGammaTable_Core(scanBoardProp.GammaValue / 10.0f,
                    8, gammaDataDepth, grayDepth_input,
                        1.0, ConvertLowGreyPullGrade(scanBoardProp.LowGray),
                        scanBoardProp.MaxGammaValue,
                        scanBoardProp.Enable22BitModel, tmpCET == ChipEffectiveType.Low,
                        false,
                        out gammaArray);
            }
            logger.InfoFormat("获取gamma表(接收卡3)结束【{0}】", result);

            return result;
        }

        /// <summary>
        /// 获取gamma表
        /// </summary>
        public static bool GenerateGammaTable(out int[] gammaArray, ScanBoardProperty scanBoardProp, bool isLow)
        {
            // Skips the chip lookup entirely, so even auto-gamma chips get the parametric table.
            // Polarity comes from isLow instead of the board flag or chip type.
            ChipEffectiveType tmpCET = isLow ? ChipEffectiveType.Low : ChipEffectiveType.High;
            int gammaDataDepth = scanBoardProp.Enable22BitModel ? 18 : 16;
            int grayDepth_input = scanBoardProp.Enable22BitModel ? 18 : scanBoardProp.GrayDepth;

            return GenerateGammaTable_Core(scanBoardProp.GammaValue / 10.0f,
                    8, gammaDataDepth, grayDepth_input,
                    1.0, ConvertLowGreyPullGrade(scanBoardProp.LowGray),
                    scanBoardProp.MaxGammaValue,
                    scanBoardProp.Enable22BitModel, tmpCET == ChipEffectiveType.Low,
                    false,
                    out gammaArray);
        }

        /// <summary>
        /// 获取gamma表(NCP)
        /// </summary>
        public static bool GetGammaTableForNCP(int adjgammaValue, out int[] gammaArray, ScanBoardProperty scanBoardProp)
        {
            // Same as the board-only overload except that the unified path uses adjgammaValue for
            // the gamma.
            logger.InfoFormat("获取gamma表(NCP)开始");

            bool result = false;

            ChipInfoBase chipBase = ChipDataMaker.GetChipInfo(scanBoardProp.StandardLedModuleProp.DriverChipType);
            if (chipBase != null && chipBase.IsAutoGamma)//特殊芯片gamma
            {
                // In the auto-gamma branch, adjgammaValue is not used. GammaValue is set to 10
                // (gamma 1.0 after the divide-by-ten convention) on scanBoardProp before the chip
                // generator reads it.
                scanBoardProp.GammaValue = 10;
                logger.InfoFormat("获取gamma表(NCP)特殊芯片gamma【{0}】", chipBase.ChipName);
                gammaArray = GetGammaTable(scanBoardProp);
                result = true;
            }
            else
            {
                logger.InfoFormat("获取gamma表(NCP)统一gamma");

                ChipEffectiveType tmpCET = GetChipEffectiveType(scanBoardProp);
                int gammaDataDepth = scanBoardProp.Enable22BitModel ? 18 : 16;
                int grayDepth_input = scanBoardProp.Enable22BitModel ? 18 : scanBoardProp.GrayDepth;

                result = GenerateGammaTable_Core(adjgammaValue / 10.0f,
                        8, gammaDataDepth, grayDepth_input,
                        1.0, ConvertLowGreyPullGrade(scanBoardProp.LowGray),
                        scanBoardProp.MaxGammaValue,
                        scanBoardProp.Enable22BitModel, tmpCET == ChipEffectiveType.Low,
                        false,
                        out gammaArray);
            }

            logger.InfoFormat("获取gamma表(NCP)结束【{0}】", result);
            return result;
        }

        /// <summary>
        /// 联机校正->gamma修改为1(发送系统复位时调用)
        /// </summary>
        public static bool ChangeGammaTo1(int gamma, out byte[] gammaTable, ref ScanBoardProperty scanBoardProp)
        {
            logger.InfoFormat("获取gamma表(联机校正gamma修改为1)开始");

            bool result = false;
            ChipInfoBase chipBase = ChipDataMaker.GetChipInfo(scanBoardProp.StandardLedModuleProp.DriverChipType);
            if (chipBase != null && chipBase.IsAutoGamma)//特殊芯片gamma
            {
                logger.InfoFormat("获取gamma表(联机校正gamma修改为1),特殊芯片gamma重算【{0}】", chipBase.ChipName);
                // The auto-gamma branch ignores the gamma argument and always regenerates at
                // GammaValue 10, then reports success unconditionally.
                scanBoardProp.GammaValue = 10;
                gammaTable = GammaTableInfo.GetGammaTableValue(GetGammaTable(scanBoardProp));
                // Array.Copy throws if either the converted table or RedGammaTable holds fewer
                // than 512 bytes.
                System.Array.Copy(gammaTable, 0, scanBoardProp.RedGammaTable, 0, 512);
                result = true;
            }
            else
            {
                ChipEffectiveType tmpCET = GetChipEffectiveType(scanBoardProp);
                int gammaDataDepth = scanBoardProp.Enable22BitModel ? 18 : 16;
                int grayDepth_input = scanBoardProp.Enable22BitModel ? 18 : scanBoardProp.GrayDepth;

                int[] gammaArray;
                result = GenerateGammaTable_Core(gamma / 10.0f,
                        8, gammaDataDepth, grayDepth_input,
                        1.0, ConvertLowGreyPullGrade(scanBoardProp.LowGray),
                        scanBoardProp.MaxGammaValue,
                        scanBoardProp.Enable22BitModel, tmpCET == ChipEffectiveType.Low,
                        false,
                        out gammaArray);
                logger.InfoFormat("获取gamma表(联机校正gamma修改为1),统一gamma返回【{0}】", result);
                // A failed or empty result leaves gammaTable null and RedGammaTable unchanged. A
                // successful one converts the ints to bytes before copying.
                if (result && gammaArray != null && gammaArray.Length > 0)
                {
                    gammaTable = GammaTableInfo.GetGammaTableValue(gammaArray);
                    System.Array.Copy(gammaTable, 0, scanBoardProp.RedGammaTable, 0, 512);
                }
                else
                {
                    gammaTable = null;
                }
            }

            logger.InfoFormat("获取gamma表(联机校正gamma修改为1)结束【{0}】", result);
            return result;
        }

        /// <summary>
        /// 联机校正：发送18bit gamma
        /// </summary>
        /// <param name="gammaArray">gamma表</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="isSupport18bit">是否支持18bit</param>
        public static bool OnlineCorrectSend18bit(out int[] gammaArray, ScanBoardProperty scanBoardProp, bool isSupport18bit)
        {
            logger.InfoFormat("获取gamma表(联机校正18bitgamma)开始");

            bool result = false;
            ChipInfoBase chipBase = ChipDataMaker.GetChipInfo(scanBoardProp.StandardLedModuleProp.DriverChipType);
            if (chipBase != null && chipBase.IsAutoGamma)//特殊芯片gamma
            {
                logger.InfoFormat("获取gamma表(联机校正18bitgamma)特殊芯片【{0}】", chipBase.ChipName);
                gammaArray = GetGammaTable(scanBoardProp);
                result = true;
            }
            else
            {
                logger.InfoFormat("获取gamma表(联机校正18bitgamma)统一gamma");

                ChipEffectiveType tmpCET = GetChipEffectiveType(scanBoardProp);
                int gammaDataDepth = isSupport18bit ? 18 : 16;
                int grayDepth_input = isSupport18bit ? 18 : scanBoardProp.GrayDepth;

                result = GenerateGammaTable_Core(scanBoardProp.GammaValue / 10.0f,
                        8, gammaDataDepth, grayDepth_input,
                        1.0, ConvertLowGreyPullGrade(scanBoardProp.LowGray),
                        scanBoardProp.MaxGammaValue,
                        isSupport18bit, tmpCET == ChipEffectiveType.Low,
                        false,
                        out gammaArray);
            }
            logger.InfoFormat("获取gamma表(联机校正18bitgamma)结束【{0}】",result);
            return result;
        }

        /// <summary>
        /// Converts a low-gray grade to a slope coefficient. Grade 0 gives 0, and each step from 1
        /// to 6 doubles the value from 1/32 up to 1. Any grade outside 0..6 falls back to 0.0625,
        /// the same value as grade 2.
        /// </summary>
        private static double ConvertLowGreyPullGrade(int grade)
        {
            double tmpvalue = 0.0625;
            if (grade == 0)
            {
                tmpvalue = 0;
            }
            else if (grade == 1)
            {
                tmpvalue = 0.03125;
            }
            else if (grade == 2)
            {
                tmpvalue = 0.0625;
            }
            else if (grade == 3)
            {
                tmpvalue = 0.125;
            }
            else if (grade == 4)
            {
                tmpvalue = 0.25;
            }
            else if (grade == 5)
            {
                tmpvalue = 0.5;
            }
            else if (grade == 6)
            {
                tmpvalue = 1;
            }
            logger.InfoFormat("低灰斜率系数转换,档位【{0}】系数【{1}】", grade, tmpvalue);
            return tmpvalue;
        }

        /// <summary>
        /// Auto-gamma path. It fetches the chip's scanner config for the chip type and chip library
        /// version, casts it explicitly to IChipScannerConfigData, writes a gamma file at
        /// ConstValue.TEMP_GAMMA_FILE for this board, and converts the result to an int array.
        /// </summary>
        private static int[] GetGammaTable(ScanBoardProperty scanBoardProp)
        {
            return GammaTableInfo.GetGammaIntArray(
                ((IChipScannerConfigData)ChipDataMaker.GetChipScannerConfigDataBase(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.ConfigFileVersion.ChipLibVersion)).
                GetGammaTableCreateFile(false, false, ConstValue.TEMP_GAMMA_FILE, scanBoardProp));
        }
    }
}
