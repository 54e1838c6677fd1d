/*
 * Computes LS9952 scan board timing and data-shift values and writes them into a
 * ScanBoardProperty. The public UpdateParameters derives the shift length for regular layouts,
 * sets transfer counts, then calls the private overload. That overload turns frame rate, DCLK
 * cycle, scan count, blanking and sub-field settings into units per sub-field and a minimum OE,
 * kept in fields between calls. Until UpdateParameters first runs, TotalUnitNumPerSubField and
 * MinimumOE are 0 and MaxLoadedPixels is -3.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9952驱动扫描能力
    /// </summary>
    public class ChipLS9952ScannerCapability : IScanBoardNewCapability
    {
        private readonly float _brightEfficiency;
        private int _minOE;
        private readonly int _m1TranCntNum = 3;
        private readonly int _m2TranCntNum = 3;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _totalUnitNumPerSubField;

        #region 属性
        /// <summary>
        /// 每子场单元点数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 最大负载点时(TotalUnitNumPerSubField - 3)
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units below the computed total, so 3963 gives 3960.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 扫描板亮效
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 最小OE时间(单位: dclk)
        /// </summary>
        public int MinimumOE
        {
            get
            {
                // Set as a side effect of UpdateParameters.
                return _minOE;
            }
        }

        /// <summary>
        /// 刷新计数GCLK数量
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// 每扫描的 GCLK 数量
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// 每子场的发光时间
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 总发光时间的Cdf值
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Light1的计算倍数
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 更新参数,参数直接写到扫描板属性中
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            var standardLedModuleProp = scanBdProp.StandardLedModuleProp;

            //计算数据移动长度
            if (!scanBdProp.IsIrRegular)
            {
                // Irregular layouts skip this block and keep their existing ShiftUnitNum.
                int shiftLen = CaculateShiftUnitNum(standardLedModuleProp.ModulePixelCols, standardLedModuleProp.ModulePixelRows, standardLedModuleProp.TotalPointInTable, standardLedModuleProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                //如果扫描方式为串行并行一体
                if (standardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialAndParallel)
                {
                    // Serial/parallel drive multiplies by the serial color count, then symmetrical
                    // output halves with integer division. For example, 2048 × 3 = 6144, which
                    // halves to 3072.
                    shiftLen = standardLedModuleProp.SerialColorNum * shiftLen;
                }

                //如果是对称输出模式，计算数据长度/2,作为ShiftIndex传入下位机
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shiftLen /= 2;
                }
                scanBdProp.ShiftUnitNum = shiftLen;
            }


            // Both branches enable transfer counts with M1 and M2 at 3; both counts are written
            // again after the timing step.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = true;
                scanBdProp.M1TranCntNum = _m1TranCntNum;
                scanBdProp.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProp.IsEnableTranCntNum = true;
                scanBdProp.M1TranCntNum = 3;
                scanBdProp.M2TranCntNum = 3;
            }


            // Only SubFieldPart[0] is used as sub-fields per part. RefNumPerVs goes by ref, but
            // the private overload only reads it.
            UpdateParameters(scanBdProp.DclkUnitCycle, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields, scanBdProp.SubFieldPart[0], ref scanBdProp.RefNumPerVs);
            // Copies whatever the protected _totalGclkUintNumPerScan holds, truncated to 16 bits.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        private void UpdateParameters(byte dclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, byte subfieldNumPerPart, ref int refNumPerVs)
        {


            int myCntNum = scanCnt;

            // Frame time in DCLK units minus blanking. For example, at 60 Hz, DCLK cycle 4,
            // refNumPerVs 1, partNumPerRef 1, blackTime 10 and scanCnt 16: (16.667 − 0.3) × 125000
            // / 4 ≈ 511458.3, minus 160, gives ≈ 511298.3. Dividing by (1 × 8 × 16 + 1) × 1 = 129,
            // with 8 sub-fields per part, gives ≈ 3963.55.
            float totalTimeCaculate = (1000F / vsFreq - 0.3F) * 125 * 1000 / dclkUnitCycle - refNumPerVs * partNumPerRef * blackTime * myCntNum;

            float unitNumPerSubField = totalTimeCaculate / ((partNumPerRef * subfieldNumPerPart * myCntNum + 1) * refNumPerVs);

            // Uses the untruncated value: (3963.55 − 13) × 4 / 32 ≈ 493.8, giving 493. The total
            // itself becomes 3963.
            _minOE = (int)((unitNumPerSubField - 13) * dclkUnitCycle / 32);
            _totalUnitNumPerSubField = (int)unitNumPerSubField;
        }

        /// <summary>
        /// 计算数据移动长度
        /// </summary>
        /// <param name="modWidth">模组宽</param>
        /// <param name="modHeight">模组高</param>
        /// <param name="modTotalPointInTable">模组点数</param>
        /// <param name="directionType">方向</param>
        /// <param name="cabinetRealWidth">箱体实际宽度</param>
        /// <param name="cabinetRealHeight">箱体实际高度</param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int modulesInRow;
            // Any direction other than HorizontalDirect counts modules down the cabinet height.
            // Integer division drops partial modules, and a zero module size throws
            // DivideByZeroException. For example, height 128 with 32-row modules and 512 points
            // gives 4 × 512 = 2048.
            if (directionType == DataDirectionType.HorizontalDirect)
            {
                modulesInRow = cabinetRealWidth / modWidth;
            }
            else
            {
                modulesInRow = cabinetRealHeight / modHeight;
            }
            return modulesInRow * modTotalPointInTable;
        }

        #endregion

        protected readonly static int BLACKTIME_STATIC = 5;

    }
}
