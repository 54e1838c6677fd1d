using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9928扫描板能力集：规则箱体的移位长度(数据方向上的模组数×模组点数，对称输出减半)、传输次数，
    /// 以及场周期内每子场的单元数和最小OE。Written for the build after the LS9903 capability (111), its
    /// family sibling (both LS chips with their own ILSChipParamRegistor property); no file gives
    /// LS9928's own timing, so the same formulas are used (placeholder).
    /// </summary>
    public class ChipLS9928ScannerCapability : IScanBoardNewCapability
    {
        private const int TranCntNum = 3;
        private int _minOE;
        private int _totalUnitNumPerSubField;

        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }

        public float BrightEfficiency { get { return 0; } }

        public bool IsHasMinimumOE { get { return false; } }

        public int MinimumOE { get { return _minOE; } }

        public int GclkNumPerRef { get { return 0; } }

        public int TotalGclkUnitNumPerScan { get { return 0; } }

        public int LightTimePerSubField { get { return 0; } }

        public int TotalLightCdfResault { get { return 0; } }

        public int LightTimeNum2 { get { return 0; } }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            if (!scanBdProp.IsIrRegular)
            {
                int modules = module.DataDirectType == DataDirectionType.Horizontal
                    ? scanBdProp.Width / module.ModulePixelCols
                    : scanBdProp.Height / module.ModulePixelRows;
                int shiftLen = modules * module.TotalPointInTable;
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shiftLen /= 2;
                }
                scanBdProp.ShiftUnitNum = shiftLen;
            }
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = TranCntNum;
            scanBdProp.M2TranCntNum = TranCntNum;

            int scanCnt = (int)module.ScanType;
            float totalTime = (1000F / vsFreq - 0.3F) * 125 * 1000 / scanBdProp.DclkUnitCycle
                - scanBdProp.RefNumPerVs * scanBdProp.SubFields * scanBdProp.BlankUnitNumPerScan * scanCnt;
            float unitNumPerSubField = totalTime / ((scanBdProp.SubFields * scanBdProp.SubFieldPart[0] * scanCnt + 1) * scanBdProp.RefNumPerVs);
            _minOE = (int)((unitNumPerSubField - 13) * scanBdProp.DclkUnitCycle / 32);
            _totalUnitNumPerSubField = (int)unitNumPerSubField;
            return true;
        }
    }
}
