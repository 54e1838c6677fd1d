/*
 * Turns a ScanBoardProperty into the byte blocks a scan board is configured with: per-colour gamma
 * tables, OE and RAM tables, run-line tables, flash-topology records, IR cabinet data, and the
 * register write list built by GetDataSendData. One lazily created instance, reached through
 * Instance, does the work. Most methods take the property by ref and write results back into it,
 * such as RedGammaTable, GreenGammaTable, BlueGammaTable, RamAData to RamDData, OEData,
 * GclkNumPerScan and the no-correction fields. Many methods also write temporary files whose paths
 * come from ConstValue. GetGreenGammaData and GetBlueGammaData can read RedGammaTable, so
 * GetGammaData should run first for the same property. The native IcnGamma.dll generators are
 * called through P/Invoke for the ICN chip family.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.HWConfigAccessorBase;
using SyveTra.GigabitSystem.ChipGroupManager;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    partial class ScannerPropertyDataProcess
    {
        #region DLL接口声明

        /// <summary>
        /// 生成灯组GAMMA表
        /// </summary>
        /// <param name="GammaOutput">输出参数，最大值与输入的时钟最大值一样</param>
        /// <param name="nDataMax">输入参数，最大值与输入的灰度值一样</param>
        /// <param name="nRefreshRate">输入参数，刷新率15—85期间的某一个值</param>
        /// <param name="nPwmOpt">输入参数，输出选线、优化或者不优化</param>
        /// <param name="bReverse">输入参数，是新派蓝板时需要置为true，旧版为false</param>
        /// <returns></returns>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int Gamma(int* GammaOutput, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse);

        /// <summary>
        /// 生成东方晶源ICN2052驱动芯片的GAMMA表
        /// </summary>
        /// <param name="GammaOutput">输出参数，最大值与输入的时钟最大值一样，要求长度为512</param>
        /// <param name="nDataMax">输入参数，最大值与输入的灰度值一样</param>
        /// <param name="nRefreshRate">输入参数，刷新率15—85期间的某一个值</param>
        /// <param name="nPwmOpt">输入参数，输出选线、优化或者不优化</param>
        /// <param name="bReverse">输入参数，是新派蓝板时需要置为true，旧版为false</param>
        /// <param name="bIs18Bit">输入参数，点亮模式， true 为 18bit GAMMA表， false 为16bit Gamma表 ，默认使用 16 Bit Gamma表</param>
        /// <returns></returns>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int ExtendedGamma(int* GammaOutput, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse, bool bIs18Bit);

        /// <summary>
        /// 生成ICND2055/ICN2065驱动芯片的GAMMA表
        /// </summary>
        /// <param name="GammaOutput">输出参数，最大值为输入的时钟最大值，表长度为256</param>
        /// <param name="nGroupNumber">输入参数，芯片组数 = 实际组数  - 1</param>
        /// <param name="nWidthTotal">输入参数，每组1/4时钟数 = 每组分频系数 / 4</param>
        /// <returns></returns>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int GammaV2(int* GammaOutput, int nGroupNumber, int nWidthTotal);

        /// <summary>
        /// 生成任意长度输出GAMMA表
        /// </summary>
        /// <param name="GammaOutput">输出参数，最大值与输入的灰度值一样</param>
        /// <param name="nIputBitWidth">输入参数，刷新率15—85期间的某一个值</param>
        /// <param name="nDataMax">输入参数，最大值与输入的灰度值一样</param>
        /// <param name="nRefreshRate">输入参数，刷新率15—85期间的某一个值</param>
        /// <param name="nPwmOpt">输入参数，输出选线、优化或者不优化</param>
        /// <param name="bReverse">输入参数，是新派蓝板时需要置为true，旧版为false</param>
        /// <param name="bIs18Bit">输入参数，点亮模式， true 为 18bit GAMMA表， false 为16bit Gamma表 ，默认使用 16 Bit Gamma表</param>
        /// <param name="dbExponent">输入参数，指数</param>
        /// <returns></returns>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int ExtendedGamma_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth
            , int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse, bool bIs18Bit, double dbExponent);

        /// <summary>
        /// 生成ICND2055/ICN2065驱动芯片的GAMMA表
        /// </summary>
        /// <param name="GammaOutput">输出参数，最大值为输入的灰度值，表长度为 2^nIputBitWidth</param>
        /// <param name="nIputBitWidth">输入参数，刷新率15—85期间的某一个值</param>
        /// <param name="nGroupNumber">输入参数，芯片组数 = 实际组数  - 1</param>
        /// <param name="nWidthTotal">输入参数，每组1/4时钟数 = 每组分频系数 / 4</param>
        /// <param name="bIs18Bit">输入参数，点亮模式， true 为 18bit GAMMA表， false 为16bit Gamma表 ，默认使用 16 Bit Gamma表</param>
        /// <param name="dbExponent">输入参数，指数</param>
        /// <returns></returns>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int GammaV2_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth
            , int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        #endregion
        /// <summary>
        /// Creates the single shared instance lazily with double-checked locking. The outer null
        /// test skips the lock once the instance exists. The inner test, made under _lockobj, stops
        /// two threads that both saw null from each building an instance.
        /// </summary>
        public static ScannerPropertyDataProcess Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lockobj)
                    {
                        if (_instance == null)
                        {
                            _instance = new ScannerPropertyDataProcess();

                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 660芯片文件ID号记录
        /// </summary>
        public uint Config660FileID = 0;

        /// <summary>
        /// The constructor has no access modifier, so it is private, the default for a class
        /// member. Code outside the class can therefore only get an object through Instance.
        /// </summary>
        ScannerPropertyDataProcess()
        {

        }


        /// <summary>
        /// Result bundle of GetDriverChipCurrentGainData. It holds mask and gain register data for
        /// the first driver register set (One*) and, when the chip uses a second register set, for
        /// that set too (Two*). IsSuccess here only says whether the chip qualified at all; each
        /// DriverChipParam has its own success flag.
        /// </summary>
        public class DriverChipCurrentGainInfo
        {
            /// <summary>
            /// 成功与否标识
            /// </summary>
            public bool IsSuccess 
            { 
                set; 
                get; 
            }

            /// <summary>
            /// 单组驱动芯片掩码数据
            /// </summary>
            public DriverChipParam OneDriverMask
            {
                get;
                set;
            }

            /// <summary>
            /// 单组驱动芯片增益数据
            /// </summary>
            public DriverChipParam OneDriverGain
            {
                get;
                set;
            }

            /// <summary>
            /// 双组驱动芯片掩码数据
            /// </summary>
            public DriverChipParam TwoDriverMask
            {
                get;
                set;
            }

            /// <summary>
            /// 双组驱动芯片增益数据
            /// </summary>
            public DriverChipParam TwoDriverGain
            {
                get;
                set;
            }
        } 

        /// <summary>
        /// One register payload. It carries its own success flag and the IsExtendCfgCmd flag copied
        /// from the chip register configuration that built it. Data stays null when the payload was
        /// not produced.
        /// </summary>
        public class DriverChipParam
        {
            /// <summary>
            /// 成功与否标识
            /// </summary>
            public bool IsSuccess
            {
                set;
                get;
            }

            /// <summary>
            /// 是否扩展配置命令
            /// </summary>
            public bool IsExtendCfgCmd
            {
                set;
                get;
            }

            /// <summary>
            /// 参数数据
            /// </summary>
            public byte[] Data
            {
                get;
                set;
            }
        }


        /// <summary>
        /// One register write queued by GetDataSendData. AddrHigh selects the page, and AddrLow is
        /// the starting offset. For the bulk blocks, AddrLow equals the offset in the serialized
        /// property buffer where Data was cut from.
        /// </summary>
        public struct SendDataGroup
        {
            /// <summary>
            /// Set to 0x200 for the parameter area and to 27 &lt;&lt; 8 (0x1B00) for the 02-address
            /// register block.
            /// </summary>
            public ushort AddrHigh;
            public ushort AddrLow;
            public byte[] Data;
        }

        /// <summary>
        /// Constant test-mode values for the two reserved fields; neither depends on the board.
        /// </summary>
        public TestMode GetReserved2_ModeData
        {
            get
            {
                return TestMode.AllAreScreenColor;
            }
        }

        public TestMode GetReserved1_ModeData
        {
            get
            {
                return TestMode.Normal;
            }
        }

        /// <summary>
        /// Lock-mode and kill-mode data are fixed at 0x00 whatever the board settings are.
        /// </summary>
        public byte GetSetLockModeData
        {
            get
            {
                return 0x00;
            }
        }

        public byte GetSetKillModeData
        {
            get
            {
                return 0x00;
            }
        }

        /// <summary>
        /// The ref parameter is only read; the bytes come from
        /// LightPlankFlashTopologyValueChangeByte.
        /// </summary>
        public byte[] GetLightPlankFlashData(ref ScanBoardProperty scanBoardProp)
        {
            return LightPlankFlashTopologyValueChangeByte(scanBoardProp);
        }

        /// <summary>
        /// Returns null when the board has no IR cabinet property. Otherwise CustomTransform
        /// serializes that property into a new buffer.
        /// </summary>
        public byte[] GetIrData(ref ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp.IrCabinetProp != null)
            {
                byte[] pbData;
                CustomTransform.SaveIrCabinetPropToData(scanBoardProp.IrCabinetProp, out pbData);
                return pbData;
            }
            return null;
        }

        /// <summary>
        /// Same serialization as the ref overload, but it takes the IR cabinet property directly; a
        /// null input gives null.
        /// </summary>
        public byte[] GetIrData(IrRegularCabinetProperty IrCabinetProp)
        {
            byte[] pbData = null;
            if (IrCabinetProp != null)
            {
                CustomTransform.SaveIrCabinetPropToData(IrCabinetProp, out pbData);
            }
            return pbData;
        }

        /// <summary>
        /// Low-gray query data is built only under the same condition that ScanBdPropertyExchanged
        /// uses to set IsLowGrayRamEnable in manual mode, so the data and the enable flag agree. In
        /// every other case null is returned.
        /// </summary>
        public byte[] GetLowGrayQueryData(ref ScanBoardProperty scanBoardProp)
        {
            byte[] TLowGrayqueryData = null;
            // By De Morgan, the test passes when GrayRealize is UsePWM, or LowGrayQuery is
            // DisEnable, or LowGrayQuery is BlackUnitBrightAreaQueryScore. For example, a non-PWM
            // realization with any other query mode gets null.
            if (!(scanBoardProp.GrayRealize != GrayRealizeType.UsePWM && scanBoardProp.LowGrayQuery != LowGrayQueryMode.DisEnable) ||
                scanBoardProp.LowGrayQuery == LowGrayQueryMode.BlackUnitBrightAreaQueryScore)
            {
                TLowGrayqueryData = LowGrayQueryFileCreateor.GetLowGrayQueryData(scanBoardProp.GrayDepth, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
            }
            return TLowGrayqueryData;
        }

        /// <summary>
        /// True only when the board supports multicolour gamma and GammaValue is exactly 254 or
        /// 255. Any other value, or no multicolour support, gives false.
        /// </summary>
        public bool GetGammaType(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp.isSupportMulticolorGamma && (scanBoardProp.GammaValue == 255 || scanBoardProp.GammaValue == 254))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the red (or single) gamma table, choosing the path first by smart versus manual
        /// mode and then by driver chip type. It writes the table to ConstValue.TEMP_GAMMA_FILE and
        /// usually copies it into RedGammaTable. The return value is non-null only on branches that
        /// compute a table. Branches that only write an existing table, such as calibration, the
        /// LS99xx chips, and MBI5353/5354/5253B and SM16159/SM16169S in manual mode, return null.
        /// </summary>
        public byte[] GetGammaData(bool isSmartMode,bool isInCalibration, ref ScanBoardProperty scanBoardProp)
        {
            byte[] gammaData = null;
            if (!isSmartMode)
            {
                // Staging copy of the caller's red table at the fixed scanner length. A longer
                // table is truncated to MAX_SCANNER_GAMMA_LENGTH. A shorter one fills the front
                // and leaves the rest zero. A null table leaves the whole buffer zero.
                byte[] byteGammaTemp = new byte[MaxValue.MAX_SCANNER_GAMMA_LENGTH];
                Boolean bDisableDataAdjust = false;
                Boolean bDisablePwm = false;
                Boolean bRemoveOutOffset = false;
                byte tempGammaLogicalValue = 0x1C;
                if (scanBoardProp.RedGammaTable != null)
                {
                    if(scanBoardProp.RedGammaTable.Length > MaxValue.MAX_SCANNER_GAMMA_LENGTH)
                    {
                        Array.Copy(scanBoardProp.RedGammaTable, byteGammaTemp, byteGammaTemp.Length);
                    }
                    else
                    {
                        Array.Copy(scanBoardProp.RedGammaTable, byteGammaTemp, scanBoardProp.RedGammaTable.Length);
                    }    
                }

                // Converts the stored gamma into a logical value plus three flags, replacing the
                // 0x1C initializer. The logical value is later divided by 10, so a logical value
                // of 28 becomes 2.8 in the generic creator call.
                tempGammaLogicalValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out bDisableDataAdjust, out bDisablePwm, out bRemoveOutOffset);
                // The user table is written unchanged when data adjustment is disabled and a red
                // table exists, or whenever calibration is running. This test comes before the
                // chip tests, so it overrides every chip-specific branch.
                if ((bDisableDataAdjust && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {

                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, byteGammaTemp);

                }
                else if(scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    // LS9960, LS9918, LS9929, LS9935, LS9926 and LS9930 each carry their own table
                    // in their chip data object. That table is written as is, RedGammaTable is not
                    // changed here, and null is returned.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9960Data.GameTable); 
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9918Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9929Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9935Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9926Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9930Data.GameTable);
                }
                else if ((scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                    || (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354))
                {
                    // For MBI5353, MBI5354, MBI5253B, SM16159 and SM16169S, the staged copy of the
                    // red table from above is written unchanged.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, byteGammaTemp);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, byteGammaTemp);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16159 
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, byteGammaTemp);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                    int[] output;
                    // VOD5153 and ICND2163 tables come from Generate2163GammaTable, using the
                    // 22-bit flag and the ICND2163 low-gray auto-set mode. If generation fails, no
                    // file is written, RedGammaTable keeps its old content and the method returns
                    // null.
                    if (GammaFileCreator.Generate2163GammaTable(scanBoardProp, out output, scanBoardProp.Enable22BitModel, HDEnableMode.ICND2163LowGrayAutoSet))
                    {
                        // The generated ints are converted to bytes and copied into RedGammaTable.
                        // The file is then written from RedGammaTable, so the file and the stored
                        // table match.
                        gammaData = GammaFileCreator.GammaInts2Bytes(output);
                        Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                    }
                }
                else
                {
                    if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                    {
                        // MBI5359 maps gray depths below 8 to 16 minus the depth. A GrayDepth of 4
                        // becomes 12, while 14 stays 14.
                        int tempRealGrayDepth = (scanBoardProp.GrayDepth < 8) ? (16 - scanBoardProp.GrayDepth) : (scanBoardProp.GrayDepth);
                        // The generic creator computes the table from the logical gamma divided by
                        // 10, the gray depth and the three flags from RealGammaToLogicalGamma. It
                        // writes the temp file and returns the table bytes.
                        gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(tempGammaLogicalValue / 10.0f), tempRealGrayDepth, 1, bDisablePwm, bRemoveOutOffset, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
                    {
                        // Generate2055Gamma returns 512 bytes either way: the generated table, or
                        // zeros when generation fails. In both cases those bytes overwrite the
                        // front of RedGammaTable and are written to the file.
                        gammaData = new byte[512];
                        gammaData = Generate2055Gamma(scanBoardProp);
                        Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
                    {
                        gammaData = new byte[512];
                        // ICN2053 and ICN2050 follow the same flow as the ICND2055/ICN2065 branch,
                        // but go through Generate2053Gamma.
                        gammaData = Generate2053Gamma(scanBoardProp);
                        Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                    }
                    else
                    {
                        // Every other manual-mode chip uses the generic creator with the board's
                        // own gray depth.
                        gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(tempGammaLogicalValue / 10.0f), scanBoardProp.GrayDepth, 1, bDisablePwm, bRemoveOutOffset, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    }
                    // Copies the result of whichever inner branch ran into RedGammaTable.
                    // RedGammaTable must be at least as long as that result, or Array.Copy throws.
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                }
            }
            else
            {
                // In smart mode, the SUM2033/2131/2035/2135 chips build their table in two passes
                // through GammaFileCreator.
                if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135)
                {
                    byte[] byteGammaTemp = null;
                    // The first pass computes a table straight from GammaValue divided by 10 (a
                    // GammaValue of 22 gives 2.2). It writes that table to the temp file and hands
                    // the bytes back through byteGammaTemp.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out byteGammaTemp);

                    // The bytes are turned back into an int array. The second pass then rewrites
                    // the same temp file from that array, fitted to the board's gray depth; only
                    // this second result is returned and stored.
                    int[] gamma = GammaFileCreator.GetGammaArray(byteGammaTemp);
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gamma, scanBoardProp.GrayDepth);
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    // In smart mode only LS9929, LS9935, LS9926 and LS9930 write their shipped
                    // tables. LS9960 and LS9918 reach the generic branch at the end.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9929Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9935Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9926Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9930Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
                {
                    gammaData = new byte[512];
                    // ICN2053/ICN2050 here, and ICND2055/ICN2065 below, follow the same flow as in
                    // manual mode.
                    gammaData = Generate2053Gamma(scanBoardProp);
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
                {
                    gammaData = new byte[512];
                    gammaData = Generate2055Gamma(scanBoardProp);
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType ==  ChipType.Chip_SM16169S)
                {
                    // In smart mode SM16169S ignores GammaValue. It loads the default gamma file
                    // from the common data folder through GammaTableInfo and converts it to bytes,
                    // which are stored, written and returned right away.
                    string sFilePath = ConstValue.COMMONDATA_PATH + GammaTableInfo.DefaultGAMMANAME;
                    gammaData = GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(sFilePath));
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                    return gammaData;
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                    int[] output;
                    // The generated table is written first. The fixed table below then overwrites
                    // both RedGammaTable and the temp file, so the returned value and the final
                    // file content are the fixed table.
                    if (GammaFileCreator.Generate2163GammaTable(scanBoardProp, out output, scanBoardProp.Enable22BitModel, HDEnableMode.ICND2163LowGrayAutoSet))
                    {
                        gammaData = GammaFileCreator.GammaInts2Bytes(output);
                        Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                    }
                    //计算2163黑屏的GAMMA表，固定的。
                    String gammaFilePath = ConstValue.COMMONDATA_PATH + GammaTableInfo.ICND2163GAMMANAME;
                    gammaData = GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(gammaFilePath));
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                    return gammaData;
                }
                else
                {
                    // Every other smart-mode chip gets a table computed straight from GammaValue
                    // divided by 10. It is returned through the out parameter and copied into
                    // RedGammaTable.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out gammaData);
                    Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                }

            }
            return gammaData;
        }
        /// <summary>
        /// Green counterpart of GetGammaData, with the same mode and chip dispatch. Most branches
        /// write TEMP_GREEN_GAMMA_FILE and GreenGammaTable, while the LS99xx and ICN branches write
        /// the shared TEMP_GAMMA_FILE. Branches that compute nothing return null.
        /// </summary>
        public byte[] GetGreenGammaData(bool isSmartMode,bool isInCalibration, ref ScanBoardProperty scanBoardProp)
        {
            byte[] gammaData = null;
            if (!isSmartMode)
            {
                Boolean bDisableDataAdjust = false;
                Boolean bDisablePwm = false;
                Boolean bRemoveOutOffset = false;
                byte tempGammaLogicalValue = 0x1C;
                // The same logical gamma and flags as in GetGammaData are derived again from
                // GammaValue.
                tempGammaLogicalValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out bDisableDataAdjust, out bDisablePwm, out bRemoveOutOffset);
                // A green table that fails CheckGammaTableIsValid is replaced by the red table, so
                // GetGammaData must already have filled RedGammaTable. The copy length is
                // GreenGammaTable.Length, so the red table must be at least that long.
                if (!GammaFileCreator.CheckGammaTableIsValid(scanBoardProp.GreenGammaTable))
                {
                    Array.Copy(scanBoardProp.RedGammaTable, scanBoardProp.GreenGammaTable, scanBoardProp.GreenGammaTable.Length);
                }
                // The same override as for red: with data adjustment disabled or during
                // calibration, the green table is written unchanged.
                if ((bDisableDataAdjust && scanBoardProp.GreenGammaTable != null) || isInCalibration)
                {

                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable);

                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9960Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9918Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9929Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9935Data.GameTable);
                }
                else if ((scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)
                    || (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
                    || (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
                    || (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055))
                {
                    // ICN2053, ICN2050, ICN2065 and ICND2055 reuse the red table already produced
                    // by GetGammaData and write it to the shared temp file. No green table is
                    // computed, and null is returned.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable);
                }
                else if ((scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                    || (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                    || (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B))
                {
                    // For these chips the stored green table, possibly just copied from red above,
                    // is written as is.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16159
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                    int[] output;
                    // Same generation as the 2163 branch of GetGammaData, but the result is stored
                    // in GreenGammaTable and the green temp file.
                    if (GammaFileCreator.Generate2163GammaTable(scanBoardProp, out output, scanBoardProp.Enable22BitModel, HDEnableMode.ICND2163LowGrayAutoSet))
                    {
                        gammaData = GammaFileCreator.GammaInts2Bytes(output);
                        Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable);
                    }
                }
                else if(scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {  
                    // For MBI5359 this passes 16 minus the gray depth at every depth: a GrayDepth
                    // of 14 gives 2, and 4 gives 12.
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(tempGammaLogicalValue / 10.0f), 16 - scanBoardProp.GrayDepth, 1, bDisablePwm, bRemoveOutOffset, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                }              
                else
                {
                    // The generic creator computes the green table from the same logical gamma and
                    // flags as the red one.
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(tempGammaLogicalValue / 10.0f), scanBoardProp.GrayDepth, 1, bDisablePwm, bRemoveOutOffset, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                }
            }
            else
            {
                // The same two-pass smart-mode computation as the red SUM branch, aimed at the
                // green file and table.
                if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135)
                {
                    byte[] byteGammaTemp = null;
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out byteGammaTemp);

                    int[] gamma = GammaFileCreator.GetGammaArray(byteGammaTemp);
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gamma, scanBoardProp.GrayDepth);
                    Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9929Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9935Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                        //计算2163黑屏的GAMMA表，固定的。
                        String gammaFilePath = ConstValue.COMMONDATA_PATH + GammaTableInfo.ICND2163GAMMANAME;
                        // In smart mode the green table for VOD5153/ICND2163 is the fixed file
                        // table only; Generate2163GammaTable is not run first here.
                        gammaData = GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(gammaFilePath));
                        Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable);
                        return gammaData;
                }
                else
                {
                    // The generic smart-mode table is computed from GammaValue divided by 10 and
                    // copied into GreenGammaTable.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out gammaData);
                    Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                }

           }
               
             

            
            return gammaData;
        }
        /// <summary>
        /// Blue counterpart of GetGreenGammaData, with the same branches, using
        /// TEMP_BLUE_GAMMA_FILE and BlueGammaTable.
        /// </summary>
        public byte[] GetBlueGammaData(bool isSmartMode, bool isInCalibration,ref ScanBoardProperty scanBoardProp)
        {
            byte[] gammaData = null;
            if (!isSmartMode)
            {
                Boolean bDisableDataAdjust = false;
                Boolean bDisablePwm = false;
                Boolean bRemoveOutOffset = false;
                byte tempGammaLogicalValue = 0x1C;
                tempGammaLogicalValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out bDisableDataAdjust, out bDisablePwm, out bRemoveOutOffset);
                // As with green, a blue table that fails validation is overwritten with the red
                // one, so RedGammaTable must already be filled and at least as long.
                if (!GammaFileCreator.CheckGammaTableIsValid(scanBoardProp.BlueGammaTable))
                {
                    Array.Copy(scanBoardProp.RedGammaTable, scanBoardProp.BlueGammaTable, scanBoardProp.BlueGammaTable.Length);
                }
                if ((bDisableDataAdjust && scanBoardProp.BlueGammaTable != null) || isInCalibration)
                {

                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable);

                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9960Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9918Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9929Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9935Data.GameTable);
                }
                else if ((scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                    || (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                    || (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B))
                {
                    // The stored blue table is written unchanged for these chips.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16159
                    || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                    int[] output;
                    // The 2163 generator result is stored in BlueGammaTable and the blue temp
                    // file. If generation fails, nothing changes and null is returned.
                    if (GammaFileCreator.Generate2163GammaTable(scanBoardProp, out output, scanBoardProp.Enable22BitModel, HDEnableMode.ICND2163LowGrayAutoSet))
                    {
                        gammaData = GammaFileCreator.GammaInts2Bytes(output);
                        Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable);
                    }
                }
                else if(scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    // MBI5359 again passes 16 minus the gray depth, so a GrayDepth of 14 becomes
                    // 2.
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(tempGammaLogicalValue / 10.0f), 16 - scanBoardProp.GrayDepth, 1, bDisablePwm, bRemoveOutOffset, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                    
                }               
                else
                {
                    // The generic manual-mode blue table uses the board's own gray depth.
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(tempGammaLogicalValue / 10.0f), scanBoardProp.GrayDepth, 1, bDisablePwm, bRemoveOutOffset, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                }
            }
            else
            {
                // The two-pass SUM computation again, written to the blue file and table.
                if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                   || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131
                   || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035
                   || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135)
                {
                    byte[] byteGammaTemp = null;
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out byteGammaTemp);

                    int[] gamma = GammaFileCreator.GetGammaArray(byteGammaTemp);
                    gammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gamma, scanBoardProp.GrayDepth);
                    Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9929Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.LS9935Data.GameTable);
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                        //计算2163黑屏的GAMMA表，固定的。
                        String gammaFilePath = ConstValue.COMMONDATA_PATH + GammaTableInfo.ICND2163GAMMANAME;
                        // In smart mode, as for green, VOD5153/ICND2163 take only the fixed file
                        // table.
                        gammaData = GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(gammaFilePath));
                        Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable);
                        return gammaData;
                }
                else
                {
                    // The generic smart-mode blue table is computed from GammaValue divided by 10.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out gammaData);
                    Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                }

            }
            return gammaData;
        }         

        /// <summary>
        /// 生成ICND2055/ICN2065的Gamma表
        /// </summary>
        private unsafe byte[] GenerateICND2055GammaTable(ref ScanBoardProperty scanBoardProp)
        {
            // Returns 512 bytes, which matches the 256 ints from GammaV2 at two bytes each. A null
            // property or any chip other than ICND2055/ICN2065 gets this buffer still zeroed.
            byte[] pBuffer = new byte[512];
            if (scanBoardProp != null)
            {
                if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
                {
                    int[] pGammaTable = new int[256];
                    // GammaV2 takes the group count minus one and a quarter of the GCLK count.
                    // Group_Num 8 gives 7, and GclkNum 130 gives 32 by integer division.
                    // ChipPropey must be the ICND2055 extended type, or the cast throws.
                    int nGroupNumber = ((ChipICND2055RGBVExtendProperty)scanBoardProp.ChipPropey).RedProperty.Group_Num - 1;
                    int nWidthTotal = ((ChipICND2055RGBVExtendProperty)scanBoardProp.ChipPropey).RedProperty.GclkNum / 4;
                    // fixed pins the managed array, so the native function can write its 256
                    // entries through the pointer without the garbage collector moving it.
                    fixed (int* nGammaOutput = &pGammaTable[0])
                    {
                        // A negative return from the native call counts as failure: the zeroed
                        // buffer is returned and RedGammaTable is left as it was.
                        if (GammaV2(nGammaOutput, nGroupNumber, nWidthTotal) < 0)
                        {
                            return pBuffer;
                        }
                    }
                    // On success GammaTableInfo converts the ints to bytes, and those bytes are
                    // also copied into RedGammaTable.
                    pBuffer = GammaTableInfo.GetGammaTableValue(pGammaTable);
                    Array.Copy(pBuffer, scanBoardProp.RedGammaTable, pBuffer.Length);
                    return pBuffer;
                }
                else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
                {
                    // ICN2065 takes the same steps, reading its own extended property type.
                    int[] pGammaTable = new int[256];
                    int nGroupNumber = ((ChipICN2065RGBVExtendProperty)scanBoardProp.ChipPropey).RedProperty.Group_Num - 1;
                    int nWidthTotal = ((ChipICN2065RGBVExtendProperty)scanBoardProp.ChipPropey).RedProperty.GclkNum / 4;
                    fixed (int* nGammaOutput = &pGammaTable[0])
                    {
                        if (GammaV2(nGammaOutput, nGroupNumber, nWidthTotal) < 0)
                        {
                            return pBuffer;
                        }
                    }
                    pBuffer = GammaTableInfo.GetGammaTableValue(pGammaTable);
                    Array.Copy(pBuffer, scanBoardProp.RedGammaTable, pBuffer.Length);
                    return pBuffer;
                }

            }
            return pBuffer;
        }

        /// <summary>
        /// 生成ICN2053的Gamma表
        /// </summary>
        private unsafe byte[] GenerateICN2053GammaTable(ref ScanBoardProperty scanBoardProp)
        {
            // Returns 512 bytes for the 256-entry native table. The buffer stays zero if the
            // native call fails.
            byte[] pBuffer = new byte[512];
            // The value passed as the native refresh-rate argument is RefNumPerVs times 60, capped
            // at 30720. A RefNumPerVs of 8 gives 480, while 600 gives 36000 and is cut to 30720.
            int nWidthTotal = scanBoardProp.RefNumPerVs * 60;
            if (nWidthTotal > 30720)
            {
                nWidthTotal = 30720;
            }
            // Max2053Gamma is raised to 0.05 when its hundredfold value truncates below 5, so 0.04
            // becomes 0.05. The raised value is written back into the property.
            if ((int)(scanBoardProp.Max2053Gamma * 100) < 5)
            {
                scanBoardProp.Max2053Gamma = 0.05F;
            }
            // Max2053Gamma is treated as a percentage of 65535. A value of 50 gives 32767, and the
            // 0.05 floor gives 32.
            int nDataMax = (int)(scanBoardProp.Max2053Gamma / 100.0f * 65535);
            int nOptPwmOffsetRemove = 0;
            // RAberrationOptimize becomes the native bReverse argument through this 0/1 flag.
            if (((Chip2053ExtendPropety)scanBoardProp.ChipPropey).RAberrationOptimize == true)
            {
                nOptPwmOffsetRemove = 1;
            }//用来区分偏蓝还是偏黄,
            // RLowAshPitsImprove is passed as the native nPwmOpt argument.
            int nRLowAshPitsImproveI = ((Chip2053ExtendPropety)scanBoardProp.ChipPropey).RLowAshPitsImprove;//芯片两倍EMC还是四倍EMC

            int[] pGammaTable = new int[256];
            fixed (int* nGammaOutput = &pGammaTable[0])
            {
                // In 18-bit mode ExtendedGamma is called with bIs18Bit set; otherwise the plain
                // Gamma call is used. Either way, a negative result returns zeros without touching
                // RedGammaTable.
                if (scanBoardProp.Enable18BitModel)
                {
                    if (ExtendedGamma(nGammaOutput, nDataMax, nWidthTotal, nRLowAshPitsImproveI, nOptPwmOffsetRemove == 0 ? false : true, true) < 0)
                    {
                        return pBuffer;
                    }
                }
                else
                {
                    if(Gamma(nGammaOutput, nDataMax, nWidthTotal, nRLowAshPitsImproveI, nOptPwmOffsetRemove == 0 ? false : true) < 0 )
                    {
                        return pBuffer;
                    }
                }             
            
            // The conversion uses this class's GetGammaTableValue, which gives two low-byte-first
            // bytes per entry. It runs inside the fixed block, after the native call has filled
            // the array.
            pBuffer =GetGammaTableValue(pGammaTable);
            }
            // Only reached on success, so RedGammaTable changes only when the native call did not
            // fail.
            Array.Copy(pBuffer, scanBoardProp.RedGammaTable, pBuffer.Length);
            return pBuffer;
        }

        /// <summary>
        ///东方晶源静态显示增加接口
        /// </summary>
        /// <param name="ScanBdProp"></param>
        /// <returns></returns>
        private byte[] Generate2055Gamma(ScanBoardProperty ScanBdProp)
        {
            // Delegates to GammaFileCreator with the 22-bit flag and the ICND2055 low-gray
            // auto-set mode. Only on success are the bytes copied into RedGammaTable; otherwise
            // 512 zero bytes are returned.
            byte[] pBuffer = new byte[512];
            int[] pGammaTable;

            if(ScanBdProp != null)
             {
                if (GammaFileCreator.Generate2055GammaTable(ScanBdProp, out pGammaTable, ScanBdProp.Enable22BitModel, HDEnableMode.ICND2055LowGrayAutoSet))
                 {
                     // GammaTableInfo converts the generated ints to bytes before they are stored
                     // and returned.
                     pBuffer = GammaTableInfo.GetGammaTableValue(pGammaTable);
                     Array.Copy(pBuffer, ScanBdProp.RedGammaTable, pBuffer.Length);
                     return pBuffer;
                 }
             }
                return pBuffer;
            }

        /// <summary>
        /// 东方晶源的ICN2053
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private byte[] Generate2053Gamma(ScanBoardProperty scanBoardProp)
        {
            // Same pattern as Generate2055Gamma through Generate2053GammaTable. Note that the mode
            // argument passed is also ICND2055LowGrayAutoSet.
            byte[] pBuffer = new byte[512];
            int[] pGammaTable;
            if(scanBoardProp != null)
            {
                if (GammaFileCreator.Generate2053GammaTable(scanBoardProp, out pGammaTable, scanBoardProp.Enable22BitModel, HDEnableMode.ICND2055LowGrayAutoSet))
                {
                    pBuffer = GammaTableInfo.GetGammaTableValue(pGammaTable);
                    Array.Copy(pBuffer, scanBoardProp.RedGammaTable, pBuffer.Length);
                    return pBuffer;
                }
            }
            return pBuffer;
        }




        /// <summary>
        /// 获取接收卡走线表数据2(关注，仅在输出类型为32X16可编程走线输出有效)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetPointTableData2(out byte[] data,ref ScanBoardProperty scanBoardProp)
        {
            // Assigned first so the out parameter is set on every return path.
            data = null;
            // Only irregular boards write the receiver run-line table. For regular boards false is
            // returned and data stays null.
            if (scanBoardProp.IsIrRegular)
            {
                try
                {
                    // FileMode.Create replaces any earlier file content, and FileShare.None keeps
                    // other openers out during the write. The using block closes the stream even
                    // if Write throws.
                    using (FileStream fs = new FileStream(ConstValue.TEMP_SCANNER_RUNLINE_FILE, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        fs.Write(scanBoardProp.PointTableData, 0, scanBoardProp.PointTableData.Length);
                    }
                    // data is the same array instance as PointTableData, not a copy, so later
                    // changes by the caller show up in the property.
                    data = scanBoardProp.PointTableData;
                    return true;
                }
                catch (Exception e)
                {
                    // Any exception, including one from a null PointTableData, is logged and
                    // reported as false.
                    Debug.WriteLine("写接收卡线表异常！" + e.ToString());
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取灯板走线表数据1
        /// </summary>
        /// <returns></returns>
        public byte[] GetPointTableData1(ref ScanBoardProperty scanBoardProp)
        {
            // Unlike GetPointTableData2, this has no board-type condition. Failure is signalled
            // only by a null return.
            byte[] data = null;
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing module run-line file before the write.
                fs = new FileStream(ConstValue.TEMP_MODULE_RUNLINE_FILE, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                fs.Write(scanBoardProp.StandardLedModuleProp.PointTableData, 0, scanBoardProp.StandardLedModuleProp.PointTableData.Length);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception e)
            {
                Debug.WriteLine("写灯板走线表异常！" + e.ToString());
                // The stream is closed on the failure path too, if it was opened.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                return data;
            }
            // The returned array is the module property's own PointTableData, not a copy.
            data = scanBoardProp.StandardLedModuleProp.PointTableData;
            return data;
        }

        /// <summary>
        /// Loads the RAM tables for the board's driver chip from a multi-chip table file and copies
        /// the first four into RamAData to RamDData. It returns those four arrays, or null when the
        /// file cannot be read, the chip is not listed, or the chip has fewer than five entries.
        /// </summary>
        public List<byte[]> GetRamData(ref ScanBoardProperty scanBoardProp)
        {
            List<byte[]> items = null;
            // IsOpenClearBlankLine selects the alternate RAM table file.
            string strPath = ConstValue.CHIP_RAMTABLE_FILENAME;
            if (scanBoardProp.IsOpenClearBlankLine)
            {
                strPath = ConstValue.CHIP_NEWRAMTABLE_FILENAME;
            }
            // The file yields a per-chip list of byte arrays plus a version value.
            MultipChipFileResult result = MultipleChip.GetMultipleChipInfo(strPath, out Dictionary<ChipType, List<byte[]>> chipInfos, out ushort verfar);
            ChipType selectedChip = scanBoardProp.StandardLedModuleProp.DriverChipType;
            if (result == MultipChipFileResult.Success && chipInfos.ContainsKey(selectedChip))
            {
                // At least five entries are required; indexes 0 to 3 go to RAM A to D in that
                // order.
                if (chipInfos[selectedChip].Count >= 5)
                {
                    items = new List<byte[]>();
                    byte[] pbDataA = chipInfos[selectedChip][0];
                    // Each copy uses the source length, so each Ram*Data array must be at least as
                    // long as its entry. The returned list holds the file's arrays, not the
                    // property's copies.
                    Array.Copy(pbDataA, scanBoardProp.RamAData, pbDataA.Length);
                    items.Add(pbDataA);
                    byte[] pbDataB = chipInfos[selectedChip][1];
                    Array.Copy(pbDataB, scanBoardProp.RamBData, pbDataB.Length);
                    items.Add(pbDataB);
                    byte[] pbDataC = chipInfos[selectedChip][2];
                    Array.Copy(pbDataC, scanBoardProp.RamCData, pbDataC.Length);
                    items.Add(pbDataC);

                    byte[] pbDataD = chipInfos[selectedChip][3];
                    Array.Copy(pbDataD, scanBoardProp.RamDData, pbDataD.Length);
                    items.Add(pbDataD);
                }
            }

            return items;
        }

        /// <summary>
        /// Serializes the property and splits it into register writes. It first updates a few
        /// derived fields, because ToArray reads the property as it stands. It then lets the chip
        /// and decoder group managers patch the buffer, and finally cuts it into address-tagged
        /// blocks.
        /// </summary>
        public List<SendDataGroup> GetDataSendData(bool isSmartMode, ref ScanBoardProperty scanBoardProp)
        {
            // For regular boards, RealPhysicalGroupNum is set to PhysicalDataGroupNum before
            // serialization.
            if (scanBoardProp.IsIrRegular == false)
            {
                scanBoardProp.RealPhysicalGroupNum = scanBoardProp.PhysicalDataGroupNum;
            }
            List<SendDataGroup> rets = new List<SendDataGroup>();
            ushort startAddr = 0;
            int lengthAddr = 83;
            ushort highAddr = 0x200;
            ushort regAddr = 0;
            // In manual mode, except for LS9935/9929/9930/9926, ShiftUnitNum is recalculated from
            // the property before serialization.
            if (isSmartMode == false &&
                (scanBoardProp.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9935
                && scanBoardProp.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9929
                && scanBoardProp.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9930
                && scanBoardProp.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9926))
            {
                scanBoardProp.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(scanBoardProp);
                if (scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.IrCabinetMode11 || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.IrCabinetMode12)
                {
                    if (scanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType._2Layer3DriveType)
                    {
                        // For IR cabinet modes 11 and 12 with the two-layer three-drive type,
                        // points per driver is a third of ShiftUnitNum by integer division, so 48
                        // gives 16 and 50 also gives 16. Other drive types use ShiftUnitNum as is.
                        scanBoardProp.PointNumberPerDriver = scanBoardProp.ShiftUnitNum / 3;
                    }
                    else
                    {
                        scanBoardProp.PointNumberPerDriver = scanBoardProp.ShiftUnitNum;
                    }

                }
            }
            // Smart mode clears ScanSequenceAdjustEn before serialization.
            if (isSmartMode == true)
            {
                scanBoardProp.ScanSequenceAdjustEn = false;
            }

            // With 22-bit support, a single zero byte for page 0x200, offset 370 is queued first,
            // ahead of the bulk blocks.
            if (scanBoardProp.Support22BitModel)
            {
                rets.Add(new SendDataGroup() { AddrHigh = 0x200, AddrLow = 370, Data = new byte[] { 0x00 } });
            }

            // All later steps slice this one buffer, so the property changes above must happen
            // before this call. The buffer must hold at least 474 bytes for the read at index 473
            // below.
            byte[] pbData = scanBoardProp.ToArray();

            ChipType tmpChipType = scanBoardProp.StandardLedModuleProp.DriverChipType;
            byte driverTypePro = scanBoardProp.StandardLedModuleProp.DriverTypePro;

            // A driver chip that stands for a chip group is resolved to the concrete chip chosen
            // by DriverTypePro within that group. PackageWriter then patches pbData for the
            // resolved chip.
            if (ChipGroupManagerCore.IsVaildGroupManagerChip(tmpChipType) == true)
            {
                ChipGroup chipGroup = ChipGroupManagerCore.GetChipGroup(tmpChipType);
                tmpChipType = ChipGroupManagerCore.GetChipByIndex((ChipType)chipGroup.Id, driverTypePro);
            }
            ChipGroupManagerCore.Hardware.PackageWriter(pbData, (int)tmpChipType);

            Common.DecodeType tmpDecodeType = scanBoardProp.StandardLedModuleProp.DecType;
            byte decodeTypePro = scanBoardProp.StandardLedModuleProp.DecodeTypePro;

            // The decoder type is resolved the same way through DecodeTypePro, and
            // DecodePackageWriter patches the same buffer.
            if (DecodeChipGroupManagerCore.IsVaildGroupManagerChip(tmpDecodeType) == true)
            {
                DecodeChipGroup chipGroup = DecodeChipGroupManagerCore.GetChipGroup(tmpDecodeType);
                tmpDecodeType = DecodeChipGroupManagerCore.GetChipByIndex((DecodeType)chipGroup.Id, decodeTypePro);
            }
            DecodeChipGroupManagerCore.Hardware.DecodePackageWriter(pbData, tmpDecodeType);

                #region 发送数据拆包
            
            // The buffer goes out as four contiguous windows to page 0x200, each with AddrLow
            // equal to its start offset. They cover bytes 0–82 (83 bytes), 84–153 (70), 155–254
            // (100) and 304–369 (66). Bytes 83, 154, 255–303 and those from 370 on are not in
            // these windows.
            byte[] subdata = new byte[lengthAddr];
            Array.Copy(pbData, startAddr, subdata, 0, subdata.Length);
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = regAddr, Data = subdata });

            startAddr = 84;
            lengthAddr = 70;
            regAddr = startAddr;
            subdata = new byte[lengthAddr];
            Array.Copy(pbData, startAddr, subdata, 0, subdata.Length);
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = regAddr, Data = subdata });

            startAddr = 155;
            // 255 - 155 = 100 bytes, ending at offset 254.
            lengthAddr = 255 - startAddr;
            regAddr = startAddr;
            subdata = new byte[lengthAddr];
            Array.Copy(pbData, startAddr, subdata, 0, subdata.Length);
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = regAddr, Data = subdata });

            startAddr = 304;
            // 370 - 304 = 66 bytes, ending at offset 369.
            lengthAddr = 370 - startAddr;
            regAddr = startAddr;
            subdata = new byte[lengthAddr];
            Array.Copy(pbData, startAddr, subdata, 0, subdata.Length);
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = regAddr, Data = subdata });

            // Single bytes or short runs from outside the windows are sent one by one, each at its
            // own offset: 473, the four bytes 398–401, 458, 425 and 402.
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = 473, Data = new byte[] { pbData[473] } });
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = 398, Data = new byte[] { pbData[398], pbData[399], pbData[400], pbData[401] } });
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = 458, Data = new byte[] { pbData[458] } });
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = 425, Data = new byte[] { pbData[425] } });
            rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = 402, Data = new byte[] { pbData[402] } });

            #endregion

            #region 单独驱动IC寄存器
            Common.ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
            // A 4-byte block for page 0x200, offset 0x01EA (490). Byte 0 is 5 for M25Series
            // configuration and 0 otherwise. Byte 1 is the register count. Byte 2 is 5 only for
            // MBI5359. Byte 3 packs flags into bits 0, 2 and 4, so serial DCLK plus double-edge
            // counting without DDR gives 0x11.
            byte[] arrayValue = new byte[4] { 0x00, 0x00, 0x00, 0x00 };
            // Fixed chip attributes are looked up by driver chip type. The null check skips the
            // whole register section when the entry is null.
            Common.ChipInfo chipInfo = chipInherentProperty.ChipInherentPropertyDict[scanBoardProp.StandardLedModuleProp.DriverChipType];
            if (chipInfo != null)
            {
                arrayValue[0] = (byte)(chipInfo.RegConfigMode == RegConfigMode.M25Series ? 0x05 : 0x00);
                arrayValue[1] = (byte)chipInfo.RegNum;
                // This is a plain assignment, not an OR, so byte 3 is reset to just bit 0 before
                // bits 2 and 4 are merged in.
                arrayValue[3] = (byte)(chipInfo.DclkIsSeriesOutput == true ? 1 : 0);//(m_Chipxxx - 1)Bit0单串行DCLK输出控制
                arrayValue[3] = (byte)((arrayValue[3] & (~(0x1 << 2))) | (byte)(chipInfo.IsDDRMode == true ? 1 : 0) << 2); //(m_Chipxxx - 1)Bit2  DDR模式启用
                arrayValue[3] = (byte)((arrayValue[3] & (~(0x1 << 4))) | (byte)(chipInfo.IsDoubleEdgeCount == true ? 1 : 0) << 4); //(m_Chipxxx - 1)Bit4  时钟双边沿计数控制
                if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    arrayValue[2] = 5;
                }
                rets.Add(new SendDataGroup() { AddrHigh = highAddr, AddrLow = 0x01EA, Data = arrayValue });

                //  通过 02 标记模式将5042GrayEnhanced的实际寄存器值直接输出
                if (chipInfo.RegDataIsIn02Addr == true)
                {
                    // Builds 46 bytes from six slices of pbData. Three 8-byte slices go to
                    // positions 0, 8 and 16, and three 6-byte slices to 24, 32 and 40, so
                    // positions 30–31 and 38–39 stay zero. The block is sent to page 27 << 8 =
                    // 0x1B00, offset 0.
                    byte[] arrayContex = new byte[46];
                    Array.Copy(pbData, 141, arrayContex, 0, 8);
                    Array.Copy(pbData, 234, arrayContex, 8, 8);
                    Array.Copy(pbData, 113, arrayContex, 16, 8);
                    Array.Copy(pbData, 245, arrayContex, 24, 6);
                    Array.Copy(pbData, 344, arrayContex, 32, 6);
                    Array.Copy(pbData, 350, arrayContex, 40, 6);

                    rets.Add(new SendDataGroup() { AddrHigh = 27 << 8, AddrLow = 0x00, Data = arrayContex });
                }
            }
            #endregion

            return rets;
        }

        /// <summary>
        /// Uses the same six-slice layout as the 02-address block in GetDataSendData, but in a
        /// 48-byte array, so bytes 30–31, 38–39 and 46–47 stay zero. scanBdData must hold at least
        /// 356 bytes (350 + 6).
        /// </summary>
        private byte[] CopyRegValueToSpecialReg(byte[] scanBdData)
        {
            int lengthAddr = 48;
            byte[] arrayContex = new byte[lengthAddr];
            Array.Copy(scanBdData, 141, arrayContex, 0, 8); //D0
            Array.Copy(scanBdData, 234, arrayContex, 8, 8); //D2
            Array.Copy(scanBdData, 113, arrayContex, 16, 8);//D1
            Array.Copy(scanBdData, 245, arrayContex, 24, 6);//D3
            Array.Copy(scanBdData, 344, arrayContex, 32, 6);//D4
            Array.Copy(scanBdData, 350, arrayContex, 40, 6); //F0

            return arrayContex;
        }

        /// <summary>
        /// The mode byte depends only on the smart flag, the drive type and the driver chip.
        /// </summary>
        public byte GetSmartModeData (bool isSmartMode, ref ScanBoardProperty scanBoardProp)
        {
            return CustomTransform.GetSmartMode(isSmartMode, scanBoardProp.StandardLedModuleProp.ScreenDriveType, scanBoardProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// Computes the per-board refresh-rate parameters for the mode into the out list, then
        /// serializes that list into bytes.
        /// </summary>
        public byte[] GetDataAutoData(bool isSmartMode, ref ScanBoardProperty scanBoardProp)
        {
            List<AutoAdjustRefreshRateParameters> autoRefreshParameters = null;
            HWAccessorCalculator.SetVariousScanBdRefreshRate(scanBoardProp, isSmartMode, out autoRefreshParameters);
            return HWAccessorCalculator.GetAutoRefreshRateBytesSeq(autoRefreshParameters);
        }

        /// <summary>
        /// Adjusts mode-dependent fields of the property before its data is built. These are the
        /// set mode, the no-correction thresholds and attenuation, GclkNumPerScan, the 5042
        /// gray-enhance flag, and the low-gray and new-OE RAM enables.
        /// </summary>
        public void ScanBdPropertyExchanged(int minOE, bool isSmartMode, ref ScanBoardProperty scanBoardProp)
        {
            if (isSmartMode)
            {
                scanBoardProp.SmartSetMode = SmartSetMode.SmartMode;
            }
            else
            {
                scanBoardProp.SmartSetMode = SmartSetMode.ManualMode;
            }


            // The default threshold comes from the chip, minOE and gray depth, plus the fixed
            // arguments 5, 100 and 16.
            ushort defaultNc = CommonCaculator.CaculateNoCorrectionThreshold(scanBoardProp.StandardLedModuleProp.DriverChipType,
                minOE, scanBoardProp.GrayDepth, 5, 100f, 16f); // factor and OE thresholds as ScannerPropertyAccessorNew gives them
            // 7 * 256 + 91 = 1883, that is, high byte 7 and low byte 91 when read as a 16-bit
            // value.
            ushort defaultAtten = 7 * 256 + 91;
            // Thresholds are overwritten only when the custom threshold option is off, but all
            // four attenuations are reset on every call.
            if (scanBoardProp.IsNoCorrectionThresholdEable == false)
            {
                scanBoardProp.RedNoCorrectionThreshold = defaultNc;
                scanBoardProp.GreenNoCorrectionThreshold = defaultNc;
                scanBoardProp.BlueNoCorrectionThreshold = defaultNc;
                scanBoardProp.VirRedNoCorrectionThreshold = defaultNc;
            }
            scanBoardProp.RedNoCorrectionAttenuation = defaultAtten;
            scanBoardProp.GreenNoCorrectionAttenuation = defaultAtten;
            scanBoardProp.BlueNoCorrectionAttenuation = defaultAtten;
            scanBoardProp.VirRedNoCorrectionAttenuation = defaultAtten;

            if (isSmartMode == false)
            {
                // Only manual mode with a PWM chip that has part-number support gets a
                // recalculated GclkNumPerScan.
                if (ChipInherentProperty.IsPWMAndHavePartNum(scanBoardProp.StandardLedModuleProp.DriverChipType))
                {
                    int gclkNum;
                    int group;
                    int moduleGrayClk;
                    bool result = false;

                    // The generic lookup runs first for every such chip. The branches below repeat
                    // the lookup with chip-specific options, so for chips with their own branch
                    // the generic result is replaced.
                    result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields, out gclkNum, out group, out moduleGrayClk);
                    if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9373)
                    {
                        // MY9373 passes the GCLK multiplier rate from its extended property.
                        // ChipPropey must be that type, or the cast throws InvalidCastException;
                        // the same holds for each chip-specific cast below.
                        result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields,
                            0, false, ((Chip9373ExtendPropety)scanBoardProp.ChipPropey).GclkMutiRate, out gclkNum, out group, out moduleGrayClk);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                    {
                        result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields,
                            0, ((Chip5353RGBVExtendPropey)scanBoardProp.ChipPropey).EnableGCLKMutiplier, false, out gclkNum, out group, out moduleGrayClk);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                    {
                        result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields,
                           0, ((Chip5354RGBVExtendPropey)scanBoardProp.ChipPropey).EnableGCLKMutiplier, false, out gclkNum, out group, out moduleGrayClk);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
                    {
                        result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields,
                            0, ((Chip9348RGBVExtendPropey)scanBoardProp.ChipPropey).DummyGclkEn, false, out gclkNum, out group, out moduleGrayClk);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
                    {
                        result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields,
                           0, ((Chip9748RGBVExtendPropey)scanBoardProp.ChipPropey).DummyGclkEn, false, out gclkNum, out group, out moduleGrayClk);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
                    {
                        result = CommonCaculator.Get5253GclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields, scanBoardProp.ReduceHighContrast, ((Chip5253RGBExtendPropety)scanBoardProp.ChipPropey).EnDoubleRefresh, ((Chip5253RGBExtendPropety)scanBoardProp.ChipPropey).EnGCLKMutiRate, scanBoardProp.IsOpenLowAshCompensation, out gclkNum, out group, out moduleGrayClk);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                        || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131
                        || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035
                        || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135)
                    {
                        // SUM chips use the overload that takes the whole property.
                        result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp, out gclkNum, out group, out moduleGrayClk);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                    {
                        result = CommonCaculator.Get5359GclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields, scanBoardProp.ReduceHighContrast
                            , ((Chip5359RGBExtendProperty)scanBoardProp.ChipPropey).EnDoubleRefresh, false, scanBoardProp.IsOpenLowAshCompensation, out gclkNum, out group, out moduleGrayClk);
                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
                    {
                        result = CommonCaculator.Get5253GclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields, scanBoardProp.ReduceHighContrast, ((Chip5253BRGBExtendPropety)scanBoardProp.ChipPropey).EnDoubleRefresh, ((Chip5253BRGBExtendPropety)scanBoardProp.ChipPropey).EnGCLKMutiRate, scanBoardProp.IsOpenLowAshCompensation, out gclkNum, out group, out moduleGrayClk);
                    }
                    else
                    {
                        result = CommonCaculator.GetGclkInfoByPartNumPerRef(scanBoardProp.StandardLedModuleProp.DriverChipType, scanBoardProp.SubFields, out gclkNum, out group, out moduleGrayClk);
                    }

                    // A failed lookup leaves GclkNumPerScan unchanged. The cast to ushort keeps
                    // only the low 16 bits, so 70000 would become 4464.
                    if (result)
                    {
                        scanBoardProp.GclkNumPerScan = (ushort)gclkNum;
                    }
                }
            }

            // Gray enhancement is forced off in smart mode; in manual mode it follows chip
            // support.
            if (isSmartMode == true)
            {
                scanBoardProp.Mbi5042GrayEnhanced = false;
            }
            else
            {
                if (ChipInherentProperty.IsSupport5042GrayEnhanced(scanBoardProp.StandardLedModuleProp.DriverChipType) == true)
                {
                    scanBoardProp.Mbi5042GrayEnhanced = true;
                }
                else
                {
                    scanBoardProp.Mbi5042GrayEnhanced = false;
                }
            }

            if (isSmartMode == false)
            {
                // Same condition as in GetLowGrayQueryData, so the RAM enable matches whether
                // low-gray query data is produced.
                if (!(scanBoardProp.GrayRealize != GrayRealizeType.UsePWM && scanBoardProp.LowGrayQuery != LowGrayQueryMode.DisEnable) ||
                    scanBoardProp.LowGrayQuery == LowGrayQueryMode.BlackUnitBrightAreaQueryScore)
                {
                    scanBoardProp.IsLowGrayRamEnable = true;
                }
                else
                {
                    scanBoardProp.IsLowGrayRamEnable = false;
                }
            }
            else
            {
                scanBoardProp.IsLowGrayRamEnable = false;
            }

            // The new OE RAM is enabled exactly when in manual mode.
            if (isSmartMode == false)
            {
                scanBoardProp.IsNewOERamEnable = true;
            }
            else
            {
                scanBoardProp.IsNewOERamEnable = false;
            }
        }

        /// <summary>
        /// Produces OE tables by chip and mode. It returns false only for manual-mode PWM chips
        /// without 5042 gray enhancement; every other path writes a file or applies defaults and
        /// returns true. newOE is filled only for non-PWM chips on the standard OE path and stays
        /// null elsewhere.
        /// </summary>
        public bool GetOEData(int minOE ,bool isSmartMode, string oldFileName, ref ScanBoardProperty scanBoardProp, out byte[] newOE)
        {
            newOE = null;
            ChipType tmpChipType = scanBoardProp.StandardLedModuleProp.DriverChipType;
            // Chips with the new OE realization write the 5124-style file and return at once,
            // before any mode check.
            if (ChipInherentProperty.IsSupportNewOERealizeWay(tmpChipType) == true)
            {
                OEFileCreator.SaveAs5124NewOETableFile(oldFileName, ref scanBoardProp);
                return true;
            }

            // Double-latch chips use the 16237DS file only with Use9PWM. With other realizations
            // they continue to the checks below.
            if(ChipInherentProperty.IsDoubleLatChip(tmpChipType))
            {
                if (scanBoardProp.GrayRealize == GrayRealizeType.Use9PWM)
                {
                    OEFileCreator.Save16237DSOEDataToFile(oldFileName, ref scanBoardProp);
                    return true;
                }
            }
             
            if (isSmartMode == false)
            {
                // In manual mode these five chips are treated as MY9868A for the PWM checks. Only
                // the local copy changes; the property keeps its chip type.
                if ((tmpChipType == ChipType.Chip_SUM2117) || (tmpChipType == ChipType.Chip_ICN2038S) ||
                    (tmpChipType == ChipType.Chip_ICND2046) || (tmpChipType == ChipType.Chip_ICND2047) ||
                    (tmpChipType == ChipType.Chip_FM6648))
                {
                    tmpChipType = ChipType.Chip_MY9868A;
                }

                // The OE table file is written for non-PWM chips and for chips with 5042 gray
                // enhancement. Only the non-PWM ones also get newOE computed from minOE.
                if ((ChipInherentProperty.IsPWMChip(tmpChipType) == false) ||
                    ChipInherentProperty.IsSupport5042GrayEnhanced(tmpChipType) == true)//主要是MBI5042或者5041
                {
                    OEFileCreator.SaveAsOETableFile(oldFileName, ref scanBoardProp);
                    if (ChipInherentProperty.IsPWMChip(tmpChipType) == false)
                    {
                        newOE = OEFileCreator.GetNewOETableData(scanBoardProp, minOE);
                    }
                }
                else
                {
                    // PWM chips without gray enhancement produce no OE data in manual mode and
                    // report false.
                    return false;
                }
            }//end manual set
            else
            {
                // In smart mode the listed chips get the standard OE file. This test uses the
                // property's own chip type, not the manual-mode substitution.
                if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A || 
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6648 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 || 
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6127 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16218 ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117  ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A ||
                    scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9553      
                    )
                    {
                    OEFileCreator.SaveAsOETableFile(oldFileName, ref scanBoardProp);
                    if (ChipInherentProperty.IsPWMChip(scanBoardProp.StandardLedModuleProp.DriverChipType) == false)
                    {
                        newOE = OEFileCreator.GetNewOETableData(scanBoardProp, minOE);
                    }
                }
                else
                {
                    // Other smart-mode chips get a fixed OE header of 0xF0, 0x00, 0xE0, 0x00 with
                    // every later byte zeroed. WriteDefaultOETable writes a 512-byte file with the
                    // same first four bytes (240 = 0xF0, 224 = 0xE0).
                    scanBoardProp.OEData[0] = 0xF0;
                    scanBoardProp.OEData[1] = 0x00;
                    scanBoardProp.OEData[2] = 0xE0;
                    scanBoardProp.OEData[3] = 0x00;
                    for (int b2 = 4; b2 < scanBoardProp.OEData.Length; b2++)
                    {
                        scanBoardProp.OEData[b2] = 0x00;
                    }

                    WriteDefaultOETable(ConstValue.TEMP_OE_FILE);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null only when the register config factory gives null. Otherwise it returns an
        /// object whose four DriverChipParam members are non-null, with flags left false for any
        /// part not built, so callers must check both null and the flags.
        /// </summary>
        public DriverChipCurrentGainInfo GetDriverChipCurrentGainData(Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict, ref ScanBoardProperty scanBoardProp)
        {            
            DriverChipCurrentGainInfo returnData = new DriverChipCurrentGainInfo();
            returnData.OneDriverMask = new DriverChipParam();
            returnData.OneDriverGain = new DriverChipParam();
            returnData.TwoDriverMask = new DriverChipParam();
            returnData.TwoDriverGain = new DriverChipParam();

            // A chip qualifies when the dictionary lists it and it either supports current gain or
            // is configured even though it has no current gain.
            if (chipBuildInAttributeDict != null && chipBuildInAttributeDict.ContainsKey(scanBoardProp.StandardLedModuleProp.DriverChipType)
                && (chipBuildInAttributeDict[scanBoardProp.StandardLedModuleProp.DriverChipType].IsSupportCurrentGain || ChipInherentProperty.IsNoCurrentGainButConfig(scanBoardProp.StandardLedModuleProp.DriverChipType)))
            {              
                    returnData.IsSuccess = true;
                    ChipRegistorConfigBase registorConfig = null;
                    ChipType tmpChipType = scanBoardProp.StandardLedModuleProp.DriverChipType;  

                    //部分芯片需要打包数据工具统一来处理
                    registorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBoardProp);
                    // A qualifying chip without a register configuration ends the method with
                    // null, even though IsSuccess was already set on the discarded object.
                    if( registorConfig == null )
                    {
                        return null;
                    }
                    byte[] byteMask;
                    // The first-register mask is built for every qualifying chip, and its success
                    // flag comes from GetMask.
                    bool bResult1 = registorConfig.GetMask(out byteMask);
                    
                    returnData.OneDriverMask.IsSuccess = bResult1;
                    returnData.OneDriverMask.IsExtendCfgCmd = registorConfig.IsExtendCfgCmd;
                    returnData.OneDriverMask.Data = byteMask;

                    // Gain bytes are built only for chips supported by ChipInherentProperty that
                    // also support current gain. The gains are cast to ushort, which keeps their
                    // low 16 bits.
                    if (registorConfig != null && ChipInherentProperty.IsSupport(scanBoardProp.StandardLedModuleProp.DriverChipType) &&
                        (chipBuildInAttributeDict[scanBoardProp.StandardLedModuleProp.DriverChipType].IsSupportCurrentGain))
                    {
                        registorConfig.RedGain = (ushort)scanBoardProp.RedGain;
                        registorConfig.GreenGain = (ushort)scanBoardProp.GreenGain;
                        registorConfig.BlueGain = (ushort)scanBoardProp.BlueGain;
                        registorConfig.VRedGain = (ushort)scanBoardProp.VRedGain;

                        // A null from ToBytes leaves OneDriverGain with IsSuccess false and Data
                        // null.
                        byte[] byteDriverGain = registorConfig.ToBytes();
                    
                        if (byteDriverGain != null)
                        {
                            returnData.OneDriverGain.IsSuccess = true;
                            returnData.OneDriverGain.IsExtendCfgCmd = registorConfig.IsExtendCfgCmd;
                            returnData.OneDriverGain.Data = byteDriverGain;
                        }
                    }

                    //ICND2055特殊处理
                    if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
                    {
                        // For ICND2055 the first-register results are marked failed after being
                        // built, so callers skip them even though Data may be set.
                        returnData.OneDriverMask.IsSuccess = false;
                        returnData.OneDriverGain.IsSuccess = false;
                    }

                    // The second register set is processed only when the configuration reports
                    // IsUseSecondRegistor.
                    if (registorConfig !=null && ChipInherentProperty.IsSupport(scanBoardProp.StandardLedModuleProp.DriverChipType) && registorConfig.IsUseSecondRegistor)
                    {
                        // byteMask is reused as the out variable, so it now holds the
                        // second-register mask, while OneDriverMask.Data still refers to the array
                        // returned by GetMask.
                        bool bResultMaskTwoDriver = registorConfig.GetMaskSecondReg(out byteMask);
                        if (tmpChipType == ChipType.Chip_ICND2046 || tmpChipType == ChipType.Chip_ICND2047)
                        {
                            // For ICND2046/2047, bytes 4, 6, 8 and 10 of the second mask have bits
                            // 3 and 4 cleared with 0xE7. With IsStarSwipPoint, 0x18 is then added
                            // to set both, so 0x00 becomes 0x18 and 0xFF stays 0xFF. The mask must
                            // be at least 11 bytes long.
                            if (scanBoardProp.IsStarSwipPoint)
                            {
                                byteMask[4] =(byte) ((byteMask[4] & 0xE7) + 0x18);
                                byteMask[6] = (byte)((byteMask[6] & 0xE7) + 0x18);
                                byteMask[8] = (byte)((byteMask[8] & 0xE7) + 0x18);
                                byteMask[10] = (byte)((byteMask[10] & 0xE7) + 0x18);
                            }
                            else
                            {
                                byteMask[4] = (byte)(byteMask[4] & 0xE7);
                                byteMask[6] = (byte)(byteMask[6] & 0xE7);
                                byteMask[8] = (byte)(byteMask[8] & 0xE7);
                                byteMask[10] = (byte)(byteMask[10] & 0xE7);
                            }
                        }

                        returnData.TwoDriverMask.IsSuccess = bResultMaskTwoDriver;
                        returnData.TwoDriverMask.IsExtendCfgCmd = registorConfig.IsExtendCfgCmd;
                        returnData.TwoDriverMask.Data = byteMask;

                        // A null from ToBytesSecondReg leaves TwoDriverGain unset with its flag
                        // false.
                        byte[] byteDriverGainTwoDriver = registorConfig.ToBytesSecondReg();
                        if (byteDriverGainTwoDriver != null)
                        {
                            returnData.TwoDriverGain.IsSuccess = true;
                            returnData.TwoDriverGain.IsExtendCfgCmd = registorConfig.IsExtendCfgCmd;
                            returnData.TwoDriverGain.Data = byteDriverGainTwoDriver;
                        }

                        //ICND2055特殊处理
                        if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
                        {
                            // For ICND2055 the second-register results are likewise marked failed.
                            returnData.TwoDriverMask.IsSuccess = false;
                            returnData.TwoDriverGain.IsSuccess = false;
                        }
                    }
            }

            return returnData;
        }

        /// <summary>
        /// 灯板闪灯拓扑数据转换字节数组 FLHUB6U
        /// </summary>
        byte[] LightPlankFlashTopologyValueChangeByte(ScanBoardProperty scanBdprop)
        {
            // Starts as a single 16-byte header. If there is no FlashPubTopology, this zero buffer
            // is returned unchanged.
            byte[] DataBuffer = new byte[16];
            if (scanBdprop.FlashPTopology.FlashPubTopology != null)
            {
                // The expected record count is rows times columns, for example 3 × 4 = 12.
                int flashValidNum = scanBdprop.FlashPTopology.FlashPubTopology.FlashRows * scanBdprop.FlashPTopology.FlashPubTopology.FlashCols;
                // The record count is capped at 225, so the extended buffer is at most (225 + 1) *
                // 16 = 3616 bytes. The loop below writes one record per list entry up to this cap;
                // entries beyond it are not written.
                if (flashValidNum > 225)
                {
                    flashValidNum = 225;
                }
                // Only with TopoInfoValidL 0x02, TopoInfoValidH 0x05 and a non-null message list
                // does the buffer grow to one header plus one 16-byte record per expected flash;
                // 12 flashes give 208 bytes. Otherwise only the 16-byte header is returned.
                if ((scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL == 0x02) && (scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH == 0x05) && (scanBdprop.FlashPTopology.FlashTopologyAndMeaasges != null))
                {
                    DataBuffer = new byte[(flashValidNum + 1) * 16];
                }
                // Header bytes 0–3 hold the two valid markers, the rows and the columns, each
                // truncated to a byte. Bytes 4–15 stay zero.
                DataBuffer[0] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL;
                DataBuffer[1] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH;
                DataBuffer[2] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.FlashRows;
                DataBuffer[3] = (byte)scanBdprop.FlashPTopology.FlashPubTopology.FlashCols;
                // Records start at index 1, so record k fills bytes 16k to 16k+15, right after the
                // header.
                int FlashRecordNo = 1;
                if ((scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidL == 0x02) &&
                    (scanBdprop.FlashPTopology.FlashPubTopology.TopoInfoValidH == 0x05) &&
                    (scanBdprop.FlashPTopology.FlashTopologyAndMeaasges != null))
                {
                    foreach (FlashTopologyAndMeaasge FlashStorage in scanBdprop.FlashPTopology.FlashTopologyAndMeaasges)
                    {
                        // Writing stops at the expected count. A shorter list leaves the remaining
                        // records zero, and a rows × columns of 0 writes none.
                        if (FlashRecordNo > flashValidNum)
                        {
                            break;
                        }
                        // Byte 0 is 0x05 for a present flash and 0x00 otherwise; byte 1 is left
                        // zero.
                        DataBuffer[16 * FlashRecordNo + 0] = FlashStorage.ThisFlashExist == true ? (byte)0x05 : (byte)0x00;
                        DataBuffer[16 * FlashRecordNo + 2] = (byte)FlashStorage.SerialNumOfThisBus;
                        DataBuffer[16 * FlashRecordNo + 3] = (byte)FlashStorage.TotalFlashCascadedOnThisBus;
                        DataBuffer[16 * FlashRecordNo + 4] = (byte)FlashStorage.FlashSerialNumOnThisBus;
                        // 16-bit values are stored low byte first, so a StartX of 300 (0x012C)
                        // gives 0x2C, then 0x01.
                        DataBuffer[16 * FlashRecordNo + 5] = (byte)FlashStorage.StartXOfThisFlash;
                        DataBuffer[16 * FlashRecordNo + 6] = (byte)(FlashStorage.StartXOfThisFlash >> 8);
                        DataBuffer[16 * FlashRecordNo + 7] = (byte)FlashStorage.StartYOfThisFlash;
                        DataBuffer[16 * FlashRecordNo + 8] = (byte)(FlashStorage.StartYOfThisFlash >> 8);
                        DataBuffer[16 * FlashRecordNo + 9] = (byte)FlashStorage.PixelColsOfThisFlash;
                        DataBuffer[16 * FlashRecordNo + 10] = (byte)(FlashStorage.PixelColsOfThisFlash >> 8);
                        DataBuffer[16 * FlashRecordNo + 11] = (byte)FlashStorage.PixelRowsOfThisFlash;
                        DataBuffer[16 * FlashRecordNo + 12] = (byte)(FlashStorage.PixelRowsOfThisFlash >> 8);
                        // Byte 13 holds the group number; bytes 14–15 stay zero.
                        DataBuffer[16 * FlashRecordNo + 13] = (byte)FlashStorage.GroupNumInModule;
                        FlashRecordNo++;
                    }//foreach
                }//if
            }//if

            return DataBuffer;
        }

        /// <summary>
        /// Loads a named gamma file from the common data folder and converts its ints to bytes. A
        /// missing or malformed file yields null, because LoadGammaTableForFile returns null and
        /// GetGammaTableValue passes null through.
        /// </summary>
        byte[] GetFileGammaTable(string gammaName)
        {
            string filepath = ConstValue.COMMONDATA_PATH + gammaName;
            int[] GammaTable = LoadGammaTableForFile(filepath);
            byte[] gamValue = GetGammaTableValue(GammaTable);
            return gamValue;
        }
        /// <summary>
        /// Same as the named overload, but with the fixed file name MBI5124Gamma.gamdat.
        /// </summary>
        byte[] GetFileGammaTable()
        {
            string filepath = ConstValue.COMMONDATA_PATH + "MBI5124Gamma.gamdat";
            int[] GammaTable = LoadGammaTableForFile(filepath);
            byte[] gamValue = GetGammaTableValue(GammaTable);
            return gamValue;
        }
        /// <summary>
        /// Packs each int into two bytes, low byte first, and drops bits above 16. 0x1234 gives
        /// 0x34, 0x12, and 70000 (0x11170) gives 0x70, 0x11. A 256-entry table gives 512 bytes.
        /// </summary>
        public static byte[] GetGammaTableValue(int[] gammaArray)
        {
            if (gammaArray == null)
            {
                return null;
            }
            byte[] ucTmpValue = new byte[gammaArray.Length * 2];

            // Count advances twice per entry, once in the body and once in the loop header, while
            // numCount advances once.
            for (int Count = 0, numCount = 0; numCount < gammaArray.Length; Count++, numCount++)
            {
                ucTmpValue[Count] = (byte)(gammaArray[numCount]);
                Count++;
                ucTmpValue[Count] = (byte)(gammaArray[numCount] >> 8);
            }
            return ucTmpValue;
        }

        /// <summary>
        /// Reads a text gamma file. NULs are trimmed from the ends and the text is split on '*'.
        /// The first part must parse as a byte (0–255); the second part is split on '#', and its
        /// fifth field is split on ',' into ints. For example, "1*a#b#c#d#10,20,30" gives [10, 20,
        /// 30].
        /// </summary>
        public static int[] LoadGammaTableForFile(string fileName)
        {
            char spliteKey1 = '*';
            char spliteKey2 = '#';
            char spliteKey3 = ',';
            try
            {
                string[] splitstring = File.ReadAllText(fileName).Trim('\0').Split(spliteKey1);
                byte data;
                // A first part that is not a number in 0–255 returns null without reading further.
                if (byte.TryParse(splitstring[0], out data))
                {
                    string[] splitstringGroup = splitstring[1].Trim('\0').Split(spliteKey2);
                    // Fewer than two '*' parts or fewer than five '#' fields throw
                    // IndexOutOfRangeException. The empty catch turns that into null, as it does
                    // for a missing file.
                    string[] splitstringGroup1 = splitstringGroup[4].Trim('\0').Split(spliteKey3);
                    int[] gammaArray = new int[splitstringGroup1.Length];
                    for (int i = 0; i < splitstringGroup1.Length; i++)
                    {
                        // Any value that does not parse, including an empty entry from a trailing
                        // comma, discards the whole table and returns null.
                        if (!int.TryParse(splitstringGroup1[i], out gammaArray[i]))
                        {
                            return null;
                        }
                    }
                    return gammaArray;
                }
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Writes 512 bytes whose first and third bytes are 240 and 224, matching the OEData header
        /// set in GetOEData. The folder is created first if it is missing, and FileMode.Create
        /// replaces an existing file.
        /// </summary>
        private void WriteDefaultOETable(string fileName)
        {
            byte[] num = new byte[512];
            num[0] = 240;
            num[2] = 224;
            FileStream fileStream = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fileStream.Write(num, 0, num.Length);
                fileStream.Close();
            }
            catch (Exception ex)
            {
                // Errors are only traced, so the caller gets no sign of failure. The stream is
                // closed if it was opened.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                Trace.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Backing field for Instance; it is assigned only inside the lock.
        /// </summary>
        private static ScannerPropertyDataProcess _instance = null;
        /// <summary>
        /// Readonly, so every thread locks the same object.
        /// </summary>
        private static readonly object _lockobj = new object();
    }
}
