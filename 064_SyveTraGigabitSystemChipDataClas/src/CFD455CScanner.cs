/*
 * Computes the timing parameters that a scan board needs for one driver chip type, and supplies
 * that chip's fixed RAM strings and receiving-card configuration. The capability class takes a
 * ScanBoardProperty and a vertical-sync frequency. It derives the field period, scan count and
 * clock cycles, and then CalculateAllParameters works out the units per subfield, the GCLK counts
 * per scan, the refreshes per vsync and a transfer count, several of which are written back into
 * the same ScanBoardProperty. GetF and GetM read exponents and offsets from small tables keyed by
 * the chip's extended property. The configuration class sets fixed board fields and builds gamma
 * tables into temporary files, copying a generated table into the property's red, green and blue
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    #region 扫描板能力数据类

    using System.Linq;
    using SyveTra.GigabitSystem.ChipGroupManager;

    /// <summary>
    /// 扫描板能力数据解析
    /// </summary>
    internal class ChipCFD455CScannerCapability : IScanBoardNewCapability
    {
        #region 构造函数

        /// <summary>
        /// DCLK time unit [纳秒]
        /// </summary>
        private byte _dclkUnitCycle;

        /// <summary>
        /// GCLK time unit [纳秒]
        /// </summary>
        private byte _gclkUnitCycle;

        /// <summary>
        /// scan count
        /// </summary>
        private int _scanCount;

        /// <summary>
        /// blanking time
        /// </summary>
        private int _blackingTime;
        /// <summary>
        /// Set by the public UpdateParameters to 0.03 or 0.1 and subtracted from the field period,
        /// which is in milliseconds, in every time-budget formula.
        /// </summary>
        private float _fieldWaitTime;

        /// <summary>
        /// GCLK number per Scan
        /// </summary>
        private int _gclkNumPerScan;

        /// <summary>
        /// Overwritten on each update; it is read only by the single-scan GCLK-per-refresh formula.
        /// </summary>
        private float _vsFreq = 60;

        /// <summary>
        /// Blanking time used in place of BlankUnitNumPerScan when the board has one scan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// These four results are filled by CalculateAllParameters and exposed through the
        /// read-only properties below; they stay 0 until the first update.
        /// </summary>
        protected int _totalUnitNumPerSubField;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUnitNumPerScan;

        /// <summary>
        /// Used only to derive GrayDepth from the subfield count and the refresh count once the
        /// calculation is done.
        /// </summary>
        private ChipCFD455CCalculator _chipCalculator = new ChipCFD455CCalculator();

        /// <summary>
        /// Both counts are reset to 3 at the start of each calculation, because the m2 value is
        /// overwritten by the leftover-time formula at its end.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        public ChipCFD455CScannerCapability()
        {

        }

        #endregion

        #region IScanBoardNewCapability接口

        /// <summary>
        /// get SubField number for scanning board
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three less than the units per subfield, so before any update it returns -3.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// Brightness  Efficiency   = Number of lit /Total number of in Ref
        /// </summary>
        public float BrightEfficiency
        {
            // Computed near the end of CalculateAllParameters; the early return for zero refreshes
            // leaves the value from an earlier call.
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        private ScanBoardProperty _scanBdProperty = null;
        private float _fieldPeriod;//ms
        private float _brightEfficiency;

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }


        /// <summary>
        /// Needs _scanBdProperty to be set first. At 60 Hz the field period is 1000 / 60 = 16.67
        /// ms. The ScanType enum, cast to int, is taken as the scan count.
        /// </summary>
        private void UpdateParameters(float vsFreq)
        {
            _fieldPeriod = 1000 / vsFreq;//ms


            _scanCount = (int)(_scanBdProperty.StandardLedModuleProp.ScanType);
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;

            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _vsFreq = vsFreq;

            // A single-scan board always gets one refresh per vsync, forced into both the field
            // and the property before the calculation runs.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                _scanBdProperty.RefNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }

            // The property's RefNumPerVs is passed by ref, so in the multi-scan case the computed
            // refresh count is stored back into the property.
            CalculateAllParameters(_scanBdProperty.StandardLedModuleProp.DriverChipType, ref _scanBdProperty.RefNumPerVs,
                                   _scanBdProperty.SubFields);
        }

        /// <summary>
        /// Public entry point: it stores the property, picks the wait time, runs the calculation
        /// and then copies the results into the property. It always returns true.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            _scanBdProperty = scanBdProperty;

            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            UpdateParameters(vsFreq);

            // GrayDepth depends on the refresh count, so it is computed only after the calculation
            // has settled _refNumPerVs.
            _scanBdProperty.GrayDepth = _chipCalculator.GetGrayScale(_scanBdProperty.SubFields, _refNumPerVs);
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return true;
        }



        /// <summary>
        /// 根据输入参数计算相关参数
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="refNumPerVs"></param>
        /// <param name="partNumPerRef"></param>
        private void CalculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            // The m1 formula relies on 3, and m2 must be reset because the previous call replaced
            // it.
            _m2TranCntNum = 3;
            _m1TranCntNum = 3;
            //m1参数计算
            var unitNumFloat = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f
                - (5f * (_scanBdProperty.ShiftUnitNum + 8 + 20) + 9) * _dclkUnitCycle - _dclkUnitCycle - 12f * (_m1TranCntNum + 1f));

            var tempFloat = (_dclkUnitCycle + (_m1TranCntNum + 1f));

            // Example with 60 Hz, wait 0.1, ShiftUnitNum 0, DCLK cycle 2 and 16 scans: the budget
            // is 2,070,833 − 298 − 2 − 48 ≈ 2,070,485. Dividing by 16 gives 129,405.3; subtracting
            // 6 and dividing by 16 gives 8,087.5; subtracting 4 and dividing by 2 gives 4,041
            // after truncation.
            _totalUnitNumPerSubField = (int)(((unitNumFloat / _scanCount - tempFloat) / 16f - (_m1TranCntNum + 1f))
                / _dclkUnitCycle);

            //m2参数计算

            int lineBlankingBeginTime;
            // The hard cast throws InvalidCastException if ChipPropey holds any other type.
            lineBlankingBeginTime = ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).LineBlankingBeginTime;
            // The M offset is added only under mixed frequency when red, green and blue share the
            // same LowGrayUniformityPromote value.
            if (((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).MixFreq &&
                ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.LowGrayUniformityPromote
                == ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.LowGrayUniformityPromote
                && ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.LowGrayUniformityPromote
                == ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.LowGrayUniformityPromote)
            {
                // Example: SubField 1, DoubleFreq false and MixFreq true give F = 8, so the count
                // is 256 + 17 + M.
                _gclkNumPerScan = (int)(Math.Pow(2, GetF()) + 17 + GetM());
            }
            else
            {
                // Example: SubField 1 with neither DoubleFreq nor MixFreq gives F = 10, so the
                // count is 1024 + 17 = 1041.
                _gclkNumPerScan = (int)(Math.Pow(2, GetF()) + 17);
            }

            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // The multi-scan refresh count is the time budget divided by the cost of one
                // refresh. That cost is the per-scan cost from the next line times the scan count,
                // plus one GCLK reset.
                unitNumFloat = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 9f * _dclkUnitCycle - (_scanBdProperty.BlankUnitNumPerScan - 17 + lineBlankingBeginTime) * _gclkUnitCycle - _gclkUnitCycle
                    - 3f * (_m2TranCntNum + 1f));

                tempFloat = ((_gclkNumPerScan + _scanBdProperty.BlankUnitNumPerScan - 17 + lineBlankingBeginTime) * _gclkUnitCycle + 2f * (_m2TranCntNum + 1f));
                var tempFloat2 = (_gclkUnitCycle + (_m2TranCntNum + 1f));

                _refNumPerVs = (int)(unitNumFloat / (tempFloat * _scanCount + tempFloat2));
                // The truncated quotient is clamped at 0 and written through the ref parameter,
                // which is the property's RefNumPerVs.
                _refNumPerVs = refNumPerVs = Math.Max(0, _refNumPerVs);
            }

            // With no refresh fitting in the field, the method stops here. The GCLK totals and
            // brightness keep their earlier values, and m2 stays 3.
            if (_refNumPerVs == 0)
            {
                return;
            }

            if (_scanCount == 1)
            {
                // With one scan there is no time-budget division: the GCLK units per scan equal
                // the GCLK count per scan.
                _totalGclkUnitNumPerScan = _gclkNumPerScan;
                // 125f / _gclkUnitCycle is float division, so the quotient keeps its fraction
                // before being scaled. With a cycle of 3, for example, it gives 41.67. A cycle of
                // 0 gives infinity, and Convert.ToInt32 then throws OverflowException.
                _gclkNumPerRef = Convert.ToInt32(125f / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                unitNumFloat = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 9f * _dclkUnitCycle - (_scanBdProperty.BlankUnitNumPerScan - 17 + lineBlankingBeginTime) * _gclkUnitCycle - _gclkUnitCycle
                    - 3f * (_m2TranCntNum + 1f);

                tempFloat = (_gclkUnitCycle + (_m2TranCntNum + 1f));

                // The budget is split per refresh and then per scan. The per-scan overhead and the
                // blanking units are removed, leaving the GCLK units available in one scan.
                _totalGclkUnitNumPerScan = (int)(((unitNumFloat / refNumPerVs - tempFloat) / _scanCount - 2f * (_m2TranCntNum + 1f))
                                                                    / _gclkUnitCycle - (_scanBdProperty.BlankUnitNumPerScan - 17 + lineBlankingBeginTime));
            }

            // Example: a 16.67 ms period, F = 10, 1100 units per scan, BlankUnitNumPerScan 20 and
            // LineBlankingBeginTime 0 give 0.994 × 1024 / 1103 ≈ 0.923.
            _brightEfficiency = Convert.ToSingle(((_fieldPeriod - 0.1) / _fieldPeriod) *
                    Math.Pow(2, GetF()) / (_totalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan - 17 + lineBlankingBeginTime));


            // The time left after all GCLK scans and resets is divided evenly among the refresh
            // resets to give the m2 transfer count.
            unitNumFloat = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 9f * _dclkUnitCycle - (_scanBdProperty.BlankUnitNumPerScan - 17 + lineBlankingBeginTime) * _gclkUnitCycle - _gclkUnitCycle;
            tempFloat = (TotalGclkUnitNumPerScan + (_scanBdProperty.BlankUnitNumPerScan - 17 + lineBlankingBeginTime)) * _gclkUnitCycle * _scanCount * refNumPerVs;
            var tempTotalGclkReset = refNumPerVs * (float)_gclkUnitCycle;
            // Example: 16 scans and 4 refreshes give (33 × 4) + 3 = 135 resets.
            var tempTotalRefreshReset = ((2 * _scanCount + 1) * refNumPerVs + 3);

            _m2TranCntNum = (int)((unitNumFloat - tempFloat - tempTotalGclkReset) / tempTotalRefreshReset - 1);
        }

        /// <summary>
        /// The exponent drops by one each time SubField doubles, and by one more with DoubleFreq.
        /// Under MixFreq it drops by two whatever DoubleFreq is. If no entry matches,
        /// FirstOrDefault returns null and reading Item4 throws NullReferenceException.
        /// </summary>
        private byte GetF()
        {
            return new List<Tuple<byte, bool, bool, byte>>
                   {
                       new Tuple<byte, bool, bool, byte>(1, false, false, 10),
                       new Tuple<byte, bool, bool, byte>(2, false, false, 9),
                       new Tuple<byte, bool, bool, byte>(4, false, false, 8),
                       new Tuple<byte, bool, bool, byte>(8, false, false, 7),

                       new Tuple<byte, bool, bool, byte>(1, true, false, 9),
                       new Tuple<byte, bool, bool, byte>(2, true, false, 8),
                       new Tuple<byte, bool, bool, byte>(4, true, false, 7),
                       new Tuple<byte, bool, bool, byte>(8, true, false, 6),

                       new Tuple<byte, bool, bool, byte>(1, false, true, 8),
                       new Tuple<byte, bool, bool, byte>(1, true, true, 8),//1，1倍频混刷  
                       new Tuple<byte, bool, bool, byte>(2, false, true, 7),
                       new Tuple<byte, bool, bool, byte>(2, true, true, 7),//2，1倍频混刷 
                       new Tuple<byte, bool, bool, byte>(4, false, true, 6),
                       new Tuple<byte, bool, bool, byte>(4, true, true, 6),//4，1倍频混刷 
                       new Tuple<byte, bool, bool, byte>(8, false, true, 5),
                       new Tuple<byte, bool, bool, byte>(8, true, true, 5),//8，1倍频混刷 
                   }.
                FirstOrDefault(x =>
                               x.Item1 == ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).SubField &&
                               x.Item2 == ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).DoubleFreq &&
                               x.Item3 == ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).MixFreq).Item4;
        }


        /// <summary>
        /// The key is the red LowGrayUniformityPromote together with the value
        /// UShortOperation.GetBitsValue returns for FifthRegValue at positions 14 and 12. Example:
        /// promote 2 with 0b011 gives 3.
        /// </summary>
        private byte GetM()
        {
            var result = new List<Tuple<byte, byte, byte>>
                          {
                              new Tuple<byte, byte, byte>(0, 0b10, 1),
                              new Tuple<byte, byte, byte>(0, 0b111, 0),

                              new Tuple<byte, byte, byte>(1, 0b000, 3),
                              new Tuple<byte, byte, byte>(1, 0b001, 1),
                              new Tuple<byte, byte, byte>(1, 0b011, 2),
                              new Tuple<byte, byte, byte>(1, 0b111, 0),

                              new Tuple<byte, byte, byte>(2, 0b000, 6),
                              new Tuple<byte, byte, byte>(2, 0b001, 2),
                              new Tuple<byte, byte, byte>(2, 0b011, 3),
                              new Tuple<byte, byte, byte>(2, 0b100, 4),
                              new Tuple<byte, byte, byte>(2, 0b111, 0),

                              new Tuple<byte, byte, byte>(3, 0b000, 12),
                              new Tuple<byte, byte, byte>(3, 0b001, 4),
                              new Tuple<byte, byte, byte>(3, 0b011, 5),
                              new Tuple<byte, byte, byte>(3, 0b100, 6),
                              new Tuple<byte, byte, byte>(3, 0b101, 8),
                              new Tuple<byte, byte, byte>(3, 0b110, 10),
                              new Tuple<byte, byte, byte>(3, 0b111, 0),
                          }.
                FirstOrDefault(x => x.Item1 == ((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.LowGrayUniformityPromote &&
                                    x.Item2 == UShortOperation.GetBitsValue(((ChipCFD455CRGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.FifthRegValue, 14, 12));

            // A pair that is not in the table, such as promote 0 with 0b000, gives an offset of 0.
            if (result == null)
            {
                return 0;
            }

            return result.Item3;
        }


        #endregion



    }

    #endregion

    #region 解析RamA的IC特殊数据
    /// <summary>
    /// 解析RamA的IC特殊数据
    /// </summary>
    internal class ChipCFD455CRamICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// A new ChipType with the fixed id 281 is returned on each read.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return new ChipType(281);//0x0119 
            }
        }

        /// <summary>
        /// Returns a fixed hexadecimal string; RamBStr below does the same.
        /// </summary>
        public override string RamAStr
        {
            get
            {
                return "038080000814205803808000018604240380800007921C501B80800B4B9904850380800007921C501B80800C4B9904850380800007921C501B808005458D04850380800007921C501B808009448B04850380800007921C501B80800A468F0485038800C1008404850000A2C200820404000080EF00820404";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "0000800001860424080080000207060608008021020707070800A222020706060800C424020706040800804F02070604";
            }
        }
    }
    #endregion



    #region 扫描板接收卡配置数据类
    /// <summary>
    /// Receiving-card configuration for the same chip id as the capability and RAM classes.
    /// </summary>
    internal class ChipCFD455CScannerCongigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipCFD455CScannerCongigData()
        {
            _chipType = new ChipType(281);
        }

        /// <summary>
        /// Writes the fixed driver function 35 and a zero latch delay onto the given property.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 35;

            scanProperty.LatDelay = 0;
        }

        /// <summary>
        /// 生成_GAMMA.bin数据
        /// </summary>
        /// <param name="isInCalibration">是否调试中</param>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="filename">文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            //重新生成Gamma表
            byte[] result = null;


            // Outside smart mode, the stored gamma is first converted to a logical gamma along
            // with the custom and strengthening flags.
            if (isSmartMode == false)
            {
                bool isUsedCustome, isStrengthenLow, isStrengthenHigh;
                //获取后台逻辑伽玛值
                byte gammaValue = 28;
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue
                        , out isUsedCustome
                        , out isStrengthenLow
                        , out isStrengthenHigh);

                // Custom gamma with a red table present, or calibration, writes the property's own
                // three tables to the temporary files. In that case result stays null and the
                // method returns null.
                if ((isUsedCustome && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    //如果分色gamma不空 并且全部有效 则写入
                    GammaFileCreator.WriteGammaTable(
                        ConstValue.TEMP_GAMMA_FILE,
                        scanBoardProp.RedGammaTable,
                        true);

                    GammaFileCreator.WriteGammaTable(
                        ConstValue.TEMP_GREEN_GAMMA_FILE,
                        scanBoardProp.GreenGammaTable,
                        true);

                    GammaFileCreator.WriteGammaTable(
                       ConstValue.TEMP_BLUE_GAMMA_FILE,
                       scanBoardProp.BlueGammaTable,
                       true);

                }
                else
                {
                    //根据输入的灰度生成GAMMA
                    result = GammaFileCreator.WriteGammaTable
                        (ConstValue.TEMP_GAMMA_FILE,
                        gammaValue / 10f,//后台保存1.8 --> 1.8-->18--->8
                        scanBoardProp.GrayDepth,
                        1,
                        isStrengthenLow, isStrengthenHigh,
                        scanBoardProp.LowGrayQuery,
                        scanBoardProp.GrayRealize);

                    result = GammaFileCreator.WriteGammaTable
                        (ConstValue.TEMP_GREEN_GAMMA_FILE,
                        gammaValue / 10f,//后台保存1.8 --> 1.8-->18--->8
                        scanBoardProp.GrayDepth,
                        1,
                        isStrengthenLow, isStrengthenHigh,
                        scanBoardProp.LowGrayQuery,
                        scanBoardProp.GrayRealize);

                    // Each of the three calls uses identical arguments and reassigns result. The
                    // table from this blue call is the one copied into all three colour tables.
                    result = GammaFileCreator.WriteGammaTable
                        (ConstValue.TEMP_BLUE_GAMMA_FILE,
                        gammaValue / 10f,//后台保存1.8 --> 1.8-->18--->8
                        scanBoardProp.GrayDepth,
                        1,
                        isStrengthenLow, isStrengthenHigh,
                        scanBoardProp.LowGrayQuery,
                        scanBoardProp.GrayRealize);


                    //拷贝Gamma
                    Array.Copy(result, scanBoardProp.RedGammaTable, result.Length);
                    // Array.Copy throws if a target table is null or shorter than the generated
                    // table.
                    Array.Copy(result, scanBoardProp.GreenGammaTable, result.Length);
                    Array.Copy(result, scanBoardProp.BlueGammaTable, result.Length);
                }



            }

            else
            {
                // Smart mode uses GammaValue / 10 directly, with no logical conversion. Each
                // call's out parameter replaces result, and the blue call's table is copied below.
                GammaFileCreator.WriteGammaTable(
                       ConstValue.TEMP_GAMMA_FILE,
                       scanBoardProp.GammaValue / 10f,//后台保存1.8 --> 1.8-->18--->8
                       true,
                       out result);

                GammaFileCreator.WriteGammaTable(
                       ConstValue.TEMP_GREEN_GAMMA_FILE,
                       scanBoardProp.GammaValue / 10f,//后台保存1.8 --> 1.8-->18--->8
                       true,
                       out result);

                GammaFileCreator.WriteGammaTable(
                       ConstValue.TEMP_BLUE_GAMMA_FILE,
                       scanBoardProp.GammaValue / 10f,//后台保存1.8 --> 1.8-->18--->8
                       true,
                       out result);

                //拷贝Gamma
                Array.Copy(result, scanBoardProp.RedGammaTable, result.Length);
                Array.Copy(result, scanBoardProp.GreenGammaTable, result.Length);
                Array.Copy(result, scanBoardProp.BlueGammaTable, result.Length);
            }

            // The result is null in the custom or calibration branch; otherwise it is the last
            // table generated.
            return result;
        }

        /// <summary>
        /// No OE table is produced for this chip: the OE and extra-package methods return null or
        /// false.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProperty, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oeFilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// The literals 0001 and 0000 are plain decimal 1 and 0, so the method returns 1 in smart
        /// mode and 0 otherwise.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte smartMode = 0001;
          
            if (isSmartMode==false)
            {
                smartMode = 0000;
            }

            return smartMode;
        }

        /// <summary>
        /// Returns the same instance with no changes.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            //主控不用处理

            return scanBoardProperty;
        }
    }
    #endregion
}
