/*
 * Holds the scan-board capability figures for the ICND2100 chip. Every figure starts at a fixed
 * default. Only UpdateParameters changes any of them: from the scan-board properties and the frame
 * rate, it sets the shift and total unit counts per subfield, the refresh count per frame and the
 * maximum loaded pixels. The remaining getters keep their initial values.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2100ScannerCapability : IScanBoardNewCapability
    {
        private int _shiftNumPerSubField = 0;
        private int _totalUnitNumPerSubField = 0;
        private int _maxLoadedPixels = 1024;
        private float _brightEfficiency = 0.99f;

        private bool _isHasMinimumOE = false;
        private int _minimumOE = 0;

        private int _totalGclkUnitNumPerScan = 0;
        private int _lightTimePerSubField = 0;
        private int _totalLightCdfResault = 0;

        /// <summary>
        /// Takes the calculator but keeps no reference to it.
        /// </summary>
        public ChipICND2100ScannerCapability(ChipICND2100Caculator calculator) { }

        /// <summary>
        /// 每个子场要移入的数据单元数，若为透传型，一个子场扫描10次，实际送型号3800，则该参数为380。
        /// </summary>
        public int ShiftNumPerSubField
        {
            get { return _shiftNumPerSubField; }
        }

        /// <summary>
        /// 每个子场的总的数据单元数，看手册，若为透传型，一个子场扫描10次，实际送型号3800，则该参数为380，不加扫描控制信号的发送，则每一行，39控制码代表一个数据单元，根据插控制码修正。
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return _isHasMinimumOE; }
        }

        public int MinimumOE
        {
            get { return _minimumOE; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return _lightTimePerSubField; }
        }

        public int TotalLightCdfResault
        {
            get { return _totalLightCdfResault; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int LightTimeNum2
        {
            // Always 0 for this chip.
            get { return 0; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }
        private int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProp.StandardLedModuleProp;

            // 每个子场扫描所送数据
            // 首先需要得到每个子场的行数
            if (!scanBdProp.IsIrRegular)
            {
                // Regular boards derive the shift count from module geometry and board size.
                // Irregular boards take the count already stored on the board.
                _shiftNumPerSubField = CustomTransform.CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                    ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType, scanBdProp.Width,
                    scanBdProp.Height);
                //考虑打拍
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.DOUBLE)
                {
                    // With DOUBLE drive the count is multiplied by SerialColorNum; for example,
                    // 400 units and 2 colours give 800.
                    int tmpMulColor = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = tmpMulColor * _shiftNumPerSubField;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            _refNumPerVs = 1;

            //亮灯时间
            double tmp2 = 125.0 * ((1000.0f / vsFreq) - 0.1) * 1000.0 / scanBdProp.DclkUnitCycle - 512;
            double tmp1 = 56.0;
            _maxLoadedPixels = (int)(tmp2 / tmp1) * 3;
            // Adds one sixth using integer division; for example, 600 becomes 600 + 600 / 2 / 3 =
            // 700. The total unit count then equals this adjusted shift count.
            _shiftNumPerSubField += _shiftNumPerSubField / 2 / 3;
            _totalUnitNumPerSubField = _shiftNumPerSubField;

            return true;
        }
    }
}
