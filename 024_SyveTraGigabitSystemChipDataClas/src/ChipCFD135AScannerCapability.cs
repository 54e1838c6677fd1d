using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD135A接收卡能力：CFD135A为通用(非PWM)芯片，本类只按芯片计算器算出每场的移位单元数并写回扫描板属性，
    /// 其余带载、亮度效率和GCLK量由通用芯片的流程处理，这里保持为0。
    /// </summary>
    public class ChipCFD135AScannerCapability : IScanBoardNewCapability
    {
        private readonly ChipCFD135ACaculator _caculator = new ChipCFD135ACaculator();

        /// <summary>
        /// 每场的移位单元数
        /// </summary>
        private int _shiftNumPerSubField = 0;

        public int TotalUnitNumPerSubField
        {
            get { return _shiftNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get { return 0; }
        }

        public float BrightEfficiency
        {
            get { return 0f; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return 0; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get { return 0; }
        }

        /// <summary>
        /// 更新计算后的参数：移位单元数
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            if (scanBdProp == null)
            {
                return false;
            }

            _shiftNumPerSubField = _caculator.CaculateShiftUnitNum(scanBdProp);
            scanBdProp.ShiftUnitNum = _shiftNumPerSubField;
            return true;
        }
    }
}
