/*
 * Derives LS9932 scan-board timing from a board's settings and its frame rate. The public
 * UpdateParameters writes shift-unit and transfer-count values into the ScanBoardProperty. It then
 * calls a private overload that computes units per subfield, minimum OE and brightness efficiency
 * into fields. The read-only properties expose those fields, so they hold computed values only
 * after an update has run.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9932ScannerCapability : IScanBoardNewCapability
    {

        #region Implementation of IScanBoardNewCapability

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE { get { return false; } }

        public int MinimumOE
        {
            get { return _minOE; }
        }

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
            get { return _totalGclkUintNumPerScan; }
        }
        public int LightTimePerSubField { get { return 0; } }
        public int TotalLightCdfResault { get { return 0; } }
        public int LightTimeNum2 { get { return 0; } }
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            var stdProp = scanBdProp.StandardLedModuleProp;
            // When IR is regular, the user's ShiftUnitNum is kept; otherwise it is recomputed from
            // module size, table points, data direction and board size.
            if (!scanBdProp.IsIrRegular) //合法IR时由用户设置值不能改变
            {
                int shiftUnitNum = _chipCaculator.CaculateShiftUnitNum(stdProp.ModulePixelCols/*单个模组水平像素点数*/,
                                                                    stdProp.ModulePixelRows/*单个模组垂直像素点数*/,
                                                                    stdProp.TotalPointInTable//整个表格总点数
                                                                    , stdProp.DataDirectType,//数据走线方向
                                                                    scanBdProp.Width,
                                                                    scanBdProp.Height);
                // Shaping74 multiplies the count by SerialColorNum, and symmetrical output then
                // halves it with integer division: 25 units with 3 serial colours gives 75, halved
                // to 37.
                if (stdProp.ScreenDriveType == ScreenDriveType.Shaping74)//点屏
                {
                    shiftUnitNum = stdProp.SerialColorNum * shiftUnitNum;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shiftUnitNum /= 2;
                }
                scanBdProp.ShiftUnitNum = shiftUnitNum;
            }


            // Transfer counting is enabled in both branches, and the counts are written again from
            // the fields after the timing update.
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
            // Only the first SubFieldPart entry is used, and the board's RefNumPerVs feeds the
            // formula.
            UpdateParameters(scanBdProp.DclkUnitCycle
                , (int)scanBdProp.StandardLedModuleProp.ScanType
                , vsFreq
                , scanBdProp.BlankUnitNumPerScan
                , scanBdProp.SubFields
                , scanBdProp.SubFieldPart[0]
                , ref scanBdProp.RefNumPerVs);
            // Results are copied back to the board property, and the method always returns true.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            return true;
        }
        #endregion
        /// <summary>
        /// 根据芯片能力和输入的通用参数得出
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="scanCnt"></param>
        /// <param name="vsFreq"></param>
        /// <param name="blackTime">消隐时间</param>
        /// <param name="partNumPerRef"></param>
        /// <param name="subfieldNumPerPart"></param>
        /// <param name="refNumPerVs"></param>
        private void UpdateParameters(byte dclkUnitCycle
                                        , int scanCnt, float vsFreq
                                        , int blackTime
                                        , int partNumPerRef
                                        , byte subfieldNumPerPart
                                        , ref int refNumPerVs)
        {
            int scanPerSubfield = scanCnt;
            // Frame time in ms, less 0.3 ms, is converted at 125,000 units per ms and divided by
            // the DCLK cycle. Blanking units are then subtracted and the remainder is shared among
            // refreshes and subfield scans plus one. With vsFreq 60, dclkUnitCycle 8, refNumPerVs
            // 1, partNumPerRef 1, blackTime 5, scanCnt 16 and subfieldNumPerPart 1, this gives
            // 255729.2 units, minus 80 is 255649.2, and divided by 17 is about 15038.2.
            var totalunitNumPerSubField = ((1000f / vsFreq - 0.3f) * 125 * 1000 / dclkUnitCycle - (refNumPerVs * partNumPerRef * blackTime * scanPerSubfield)) / ((partNumPerRef * subfieldNumPerPart * scanPerSubfield + 1) * refNumPerVs);

            // 13 units are excluded and the rest is scaled by dclkUnitCycle/32: (15038.2 - 13) * 8
            // / 32 gives 3756.
            _minOE = (int)((totalunitNumPerSubField - 13) * dclkUnitCycle / 32);

            _totalUnitNumPerSubField = (int)totalunitNumPerSubField;


            // The scan count cancels out, so the result depends on the truncated unit count and
            // partNumPerRef: 15025 * 9.828125 / (15038 * 3) is about 3.27.
            _brightEfficiency = ((scanPerSubfield) * (_totalUnitNumPerSubField - 13) * (7.171875f + 2f * partNumPerRef + 0.65625f * partNumPerRef)) / (scanPerSubfield * partNumPerRef * _totalUnitNumPerSubField * 3f);
        }

        #region Private Member
        private int _minOE;
        protected int _totalUnitNumPerSubField;
        private float _brightEfficiency;
        private readonly int _m1TranCntNum = 3;
        private readonly int _m2TranCntNum = 3;
        /// <summary>
        /// Shift units come from this class's own calculator, separate from the one ChipLS9932Info
        /// creates.
        /// </summary>
        private readonly ChipLS9932Caculator _chipCaculator=new ChipLS9932Caculator();
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;        
        #endregion
    }
}
