/*
 * Computes LS9001H subfield timing for a scan board. The public UpdateParameters sets the shift
 * unit count and transfer counts on the ScanBoardProperty, then calls the private overload. That
 * overload fills the fields exposed by the read-only properties, so those properties keep their
 * previous values until UpdateParameters has run.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

// ReSharper disable once CheckNamespace

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9001HScannerCapability : IScanBoardNewCapability
    {
        protected readonly static int BLACKTIME_STATIC = 5;
        private readonly int _m1TranCntNum = 3;  //LS9001H方案进行消隐行校正帧尾和帧头衔接不出现负亮的时候使用3
        private readonly int _m2TranCntNum = 3;  //LS9001H方案进行消隐行校正帧尾和帧头衔接不出现负亮的时候使用3
        private readonly ChipLS9001HCaculator _chipCaculator = new ChipLS9001HCaculator();

        #region

        private float _brightEfficiency;
        private int _minOE;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _totalUnitNumPerSubField;

        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// Three units per subfield are held back from the loadable pixel count.
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                return _totalUnitNumPerSubField - 3;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// Reports no minimum OE even though MinimumOE is still computed in UpdateParameters.
        /// </summary>
        public bool IsHasMinimumOE
        {
            get 
            {
                return false;
            }
        }

        public int MinimumOE
        {
            get 
            {
                return _minOE;
            }
        }

        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// LightTimePerSubField, TotalLightCdfResault and LightTimeNum2 always return 0 for this
        /// chip.
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// 根据点参数改变刷新区计算参数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="vsFreq">Vs频率</param>
        /// <returns>计算是否成功</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty ledModuleProperty = scanBdProp.StandardLedModuleProp;
            // Irregular boards keep whatever ShiftUnitNum they already have.
            if (!scanBdProp.IsIrRegular)
            {
                int shiftUnitNum = _chipCaculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols,
                                                                                                                       ledModuleProperty.ModulePixelRows, ledModuleProperty.TotalPointInTable, ledModuleProperty.DataDirectType,
                                                                                                                       scanBdProp.Width, scanBdProp.Height);
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.Z_Type_ScanType)
                {
                    // Z型是每一列的单色像素独自按行传输，需要将数据量扩大SerialColorNum倍计算。
                    shiftUnitNum = ledModuleProperty.SerialColorNum * shiftUnitNum;
                }
                // Symmetric output halves the count with integer division, so for an odd count the
                // remainder is dropped.
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shiftUnitNum = shiftUnitNum / 2;
                }
                scanBdProp.ShiftUnitNum = shiftUnitNum;
            }

            // Both branches enable transfer counting and set M1/M2 to 3. The same values are
            // assigned again from the fields after the timing calculation.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = true;
                scanBdProp.M1TranCntNum = _m1TranCntNum;
                scanBdProp.M2TranCntNum = _m2TranCntNum;
            }
            else                                                         //根据需求每次上传都要重新计算，因为该架构有临界值,当消隐行由m1=3修改为m1=2时，内部会产生多余的灰阶1和灰阶2，会有噪声。
            {
                scanBdProp.IsEnableTranCntNum = true;
                scanBdProp.M1TranCntNum = 3;                          //LS9001H方案进行消隐行校正帧尾和帧头衔接不出现负亮的时候使用3
                scanBdProp.M2TranCntNum = 3;
            }

            // SubFields is passed as the part count per refresh, and SubFieldPart[0] as the
            // subfield count per part, so SubFieldPart needs at least one element. The private
            // overload only reads refNumPerVs.
            UpdateParameters(scanBdProp.DclkUnitCycle, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan,
                scanBdProp.SubFields, scanBdProp.SubFieldPart[0], ref scanBdProp.RefNumPerVs);
            // The field's value is narrowed to 16 bits by the ushort cast.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        /// <summary>
        /// 根据参数计算每个子场的参数
        /// </summary>
        /// <param name="dclkUnitCycle">每个时钟所占的周期数</param>
        /// <param name="scanCnt">扫描方式</param>
        /// <param name="vsFreq">Vs频率</param>
        /// <param name="blackTime">消隐时间</param>
        /// <param name="partNumPerRef">每个刷新区分区个数</param>
        /// <param name="subfieldNumPerPart">每个分区子场个数</param>
        /// <param name="refNumPerVs">每个Vs内Ref的个数</param>
        private void UpdateParameters(byte dclkUnitCycle, int scanCnt, float vsFreq, int blackTime,
            int partNumPerRef, byte subfieldNumPerPart, ref int refNumPerVs)
        {
            int scanType = scanCnt;
            // The frame period in milliseconds, less 0.3 ms, is converted to 125,000 clock counts
            // per millisecond and then to DCLK units. Blanking is subtracted, and the rest is
            // shared among the subfields plus one per refresh. At 60 Hz with dclk 4, one refresh,
            // one part, one subfield, blanking 10 and scan 1, the result is 511448.3 / 2, about
            // 255724.2.
            float tempTotalUnitNumPerSubField = ((1000.0f / vsFreq - 0.3f) * 125.0f * 1000.0f / dclkUnitCycle
                - refNumPerVs * partNumPerRef * blackTime * scanType)/((partNumPerRef * subfieldNumPerPart * scanType + 1) * refNumPerVs);
            // Continuing the example, (255724.2 - 13) * 4 / 32 gives a minimum OE of 31963 after
            // truncation.
            _minOE = (int)((tempTotalUnitNumPerSubField - 13) * dclkUnitCycle / 32.0f);
            _totalUnitNumPerSubField = (int)(tempTotalUnitNumPerSubField);
            // Continuing the example, 255711 * 9.828125 / (255724 * 3) gives a brightness
            // efficiency of about 3.28.
            _brightEfficiency = (scanType * (_totalUnitNumPerSubField - 13)
                * (7.171875f + 2 * partNumPerRef + 0.65625f * partNumPerRef))
                / (scanType * partNumPerRef * _totalUnitNumPerSubField * 3);
        }
    }
}
