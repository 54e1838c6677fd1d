/*
 * Computes the SM16380SH timing register values for one scan board from a field frequency, the
 * board properties and the chip's extended properties. The math is done in float and truncated to
 * int. UpdateCalParameters must run first, because it fills the fields every other calculation
 * reads. Some results are also cached and feed later calls, so GetRefNumPerVs must come before
 * GetTotalGclkUnitNumPerScan, and that call before GetBrightEfficiency and GetM2TranCntNum.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16380SHCaculator : ICommonCaculator
    {
        #region SM16380SH计算类

        /// <summary>
        /// M2TranCntNum增加值
        /// </summary>
        private readonly int _m2TranCntNum = 3;

        /// <summary>
        /// 场等待时间(单位：ms)
        /// </summary>
        private readonly float _fieldWaitTime = 0.1f;

        /// <summary>
        /// M1TranCntNum计算时M1TranCntNum增加值
        /// </summary>
        private int _m1TranCntNum = 10;

        /// <summary>
        /// 消隐单元个数
        /// </summary>
        private int _blankUnitNum;

        /// <summary>
        /// 逐点时钟单元周期
        /// </summary>
        private int _dclkUnitCycle;

        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod;

        /// <summary>
        /// 每行扫描GCLK的个数
        /// </summary>
        private int _gclkNumPerScan;

        /// <summary>
        /// GCLK单元周期
        /// </summary>
        private int _gclkUnitCycle;

        /// <summary>
        /// 该扫描板下每行逻辑刷新数
        /// </summary>
        private int _refNumPerVs;

        /// <summary>
        /// 模块行数
        /// </summary>
        private int _scanCount;

        /// <summary>
        /// 每行模块移位因子个数
        /// </summary>
        private int _shiftUnitNum;

        /// <summary>
        /// 扫描板40芯总的GCLK数目
        /// </summary>
        private int _totalGclkNumPerScan;

        /// <summary>
        /// 更新计算时所需的亮度参数的值
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="vsFreq">备用场频</param>
        /// <param name="shiftUnitNum">每行模块移位因子个数</param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Converts the field frequency in Hz to a period in ms; 50 gives 20.
            _fieldPeriod = 1000f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            // GCLK and DCLK share one unit cycle here; GetM2TranCntNum reads the GCLK copy.
            _gclkUnitCycle = _dclkUnitCycle;
            // The row count is the integer value of the module's ScanType, and every later formula
            // divides by it.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;

            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            // The board receives the same value as M1TranCntNum in the capability class's
            // UpdateScanBdProperty.
            _m1TranCntNum = _dclkUnitCycle;
        }

        /// <summary>
        /// 计算每场总单元数 17个bit
        /// </summary>
        /// <returns>每场总单元数</returns>
        public int GetTotalUnitNumPerSubfield()
        {
            // Usable field length in units; at 50 Hz this is 125 × 19.9 × 1000 = 2,487,500.
            float fieldUnits = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
            float fieldOverhead = 9 * (_m1TranCntNum + 1) + (29 + 6 * (_shiftUnitNum + 8) + 1) * _dclkUnitCycle;
            float scanOverhead = _m1TranCntNum + 1 + _dclkUnitCycle;
            float subfieldOverhead = _m1TranCntNum + 1;
            // Takes off the per-field overhead, divides by rows, takes off the per-row overhead,
            // divides by 16, takes off a further overhead, then counts DCLK cycles. With DCLK
            // cycle 2, 100 shift units and 16 rows: (2,487,500 − 1383) / 16 − 5 = 155,377.3, then
            // / 16 − 3 = 9,708.1, then / 2 truncates to 4854.
            return (int)((((fieldUnits - fieldOverhead) / _scanCount - scanOverhead) / 16 - subfieldOverhead) / _dclkUnitCycle);
        }

        /// <summary>
        /// 计算读取每行刷新次数Mod7 Addr9  16bit
        /// </summary>
        /// <returns>每行刷新次数</returns>
        public int GetRefNumPerVs(ChipSM16380SHRGBVExtendProperty extendProp)
        {
            // Caches the value because GetTotalGclkUnitNumPerScan divides by it and
            // GetM2TranCntNum multiplies by it.
            _refNumPerVs = extendProp.RefNumPerVs;
            return _refNumPerVs;
        }

        /// <summary>
        /// 获取扫描板40芯总的GCLK数目。
        /// </summary>
        /// <param name="extendProp">显存RGB视频芯片特有的一些属性值</param>
        /// <param name="scnaBdProp">输入型扫描板属性值</param>
        /// <returns>扫描板40芯总的GCLK个数</returns>
        public int GetTotalGclkUnitNumPerScan(ChipSM16380SHRGBVExtendProperty extendProp
            , ScanBoardProperty scnaBdProp)
        {
            float totalGclkNum = 0;
            if (extendProp.TakePhotosOptimization)
            {
                // ReSharper disable once IdentifierTypo
                byte maxEliminateTime = Math.Max(extendProp.RProp.EliminateGhostTimeOne, Math.Max(extendProp.GProp.EliminateGhostTimeOne, extendProp.BProp.EliminateGhostTimeOne));
                int frequencyDivisionFactor = extendProp.FrequencyDivisionFactor;
                int rowScanGrayScaleReg = extendProp.RowScanGrayScaleReg;

                // With photo optimization, the count comes from the gray-scale settings, not the
                // field time. A largest elimination time of 5, register 2 and factor 1 give 5 + 64
                // × 4 / 1 = 261.
                totalGclkNum = Convert.ToSingle(maxEliminateTime + 64 * Math.Pow(2, rowScanGrayScaleReg) / frequencyDivisionFactor);
            }
            else
            {
                // Field time left after overheads is split over refreshes and rows, converted to
                // DCLK cycles, and the blanking units are then taken off.
                float fieldUnits = 125000f * (_fieldPeriod - _fieldWaitTime);
                float fieldOverhead = 3 * (_m2TranCntNum + 1) + (9 + _blankUnitNum + 1) * _dclkUnitCycle;
                float refreshOverhead = _m2TranCntNum + 1 + _dclkUnitCycle;
                float scanOverhead = 2 * (_m2TranCntNum + 1);
                totalGclkNum = ((((fieldUnits - fieldOverhead) / _refNumPerVs) - refreshOverhead) / _scanCount - scanOverhead) / _dclkUnitCycle - _blankUnitNum;
            }

            // Cached so later calls use the same truncated count that is returned.
            _totalGclkNumPerScan = (int)totalGclkNum;
            return (int)totalGclkNum;
        }

        /// <summary>
        /// 获取每行扫描GCLK的个数。
        /// </summary>
        /// <param name="extendProp">显存RGB视频芯片特有的一些属性值</param>
        /// <returns>每行扫描GCLK的个数</returns>
        public int GetGclkNumPerScan(ChipSM16380SHRGBVExtendProperty extendProp)
        {
            //GCLK常规消隐时间
            // ReSharper disable once IdentifierTypo
            byte maxEliminateTimes = Math.Max(extendProp.RProp.EliminateGhostTimeOne, Math.Max(extendProp.GProp.EliminateGhostTimeOne, extendProp.BProp.EliminateGhostTimeOne));
            int rowScanGrayScaleReg = extendProp.RowScanGrayScaleReg;
            int frequencyDivisionFactor = extendProp.FrequencyDivisionFactor;

            // Largest ghost-elimination time of R, G and B, plus gray scale over the division
            // factor, plus the blanking units.
            float gclkNum = Convert.ToSingle(maxEliminateTimes + extendProp.RowScanGrayScale / frequencyDivisionFactor + _blankUnitNum);
            _gclkNumPerScan = (int)gclkNum;
            return (int)gclkNum;
        }

        /// <summary>
        /// 计算亮度效率
        /// </summary>
        /// <returns>获取亮度效率</returns>
        public float GetBrightEfficiency(ChipSM16380SHRGBVExtendProperty extendProp)
        {
            int rowScanGrayScaleReg = extendProp.RowScanGrayScaleReg;
            // Share of each row's GCLKs that carry gray data. Register 2, factor 1, 300 cached
            // GCLKs and 20 blanking units give 256 / 320 = 0.8.
            return Convert.ToSingle(64 * Math.Pow(2, rowScanGrayScaleReg) / extendProp.FrequencyDivisionFactor / (_totalGclkNumPerScan + _blankUnitNum));
        }

        /// <summary>
        /// 计算M2TranCntNum
        /// </summary>
        /// <returns>M2TranCntNum,16bit</returns>
        public int GetM2TranCntNum()
        {
            float fieldUnits = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
            float gclkUnits = (_totalGclkNumPerScan + _blankUnitNum) * _scanCount * _refNumPerVs * _gclkUnitCycle;
            float refreshUnits = _refNumPerVs * _gclkUnitCycle;
            float transferCount = 2 * _scanCount * _refNumPerVs + _refNumPerVs + 4;
            // Time left after all rows' GCLKs and the per-refresh units is divided by the transfer
            // count, 2 × rows × refreshes + refreshes + 4, and then reduced by 1.
            return (int)((fieldUnits - gclkUnits - refreshUnits) / transferCount - 1);
        }

        /// <summary>
        /// 获取灰色深度
        /// </summary>
        /// <param name="extendProp">显存RGB视频芯片特有的一些属性值</param>
        /// <param name="scnaBdProp">输入型扫描板属性值</param>
        /// <returns>灰色深度</returns>
        public byte GetGrayDepth(ChipSM16380SHRGBVExtendProperty extendProp
            , ScanBoardProperty scnaBdProp)
        {
            // Gray levels are 64 × 2^register × refreshes, read from the extended property rather
            // than the cached field; register 3 with 16 refreshes gives 8192.
            int grayLevels = Convert.ToInt32(64 * Math.Pow(2, extendProp.RowScanGrayScaleReg)) * extendProp.RefNumPerVs;
            if (grayLevels == 65536)
            {
                grayLevels -= 1;
            }

            byte grayDepth = 13;
            // Each branch picks the bit count whose power of two first exceeds the level count.
            // For example, 8192 is not below 8192 but is below 16384, so it gives 14.
            if (grayLevels < 2048)
            {
                grayDepth = 11;
            }
            else if (grayLevels < 4096)
            {
                grayDepth = 12;
            }
            else if (grayLevels < 8192)
            {
                grayDepth = 13;
            }
            else if (grayLevels < 16384)
            {
                grayDepth = 14;
            }
            else if (grayLevels < 32768)
            {
                grayDepth = 15;
            }
            else if (grayLevels <= 65536)
            {
                grayDepth = 16;
            }

            return grayDepth;
        }

        /// <summary>
        /// 计算每场模块移位因子个数
        /// </summary>
        /// <param name="modWidth">模块宽度</param>
        /// <param name="modHeight">模块高度</param>
        /// <param name="modTotalPointInTable">模块总点数</param>
        /// <param name="directionType">数据流入方向</param>
        /// <param name="cabinetRealWidth">箱体实际宽</param>
        /// <param name="cabinetRealHeight">箱体实际高</param>
        /// <returns>移位个数</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType
            , int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division counts whole modules along the data direction. A 256-pixel-wide
            // cabinet of 64-pixel modules fed left to right gives 4, and with 128 points per
            // module the result is 512.
            int num = (directionType == DataDirectionType.DataInLeftToRight) ? (cabinetRealWidth / modWidth) : ( cabinetRealHeight / modHeight);
            return modTotalPointInTable * num;
        }
        #endregion

        #region IScanBoardNewParm成员
        /// <summary>
        /// For this chip this returns false with all three counts set to 0.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp
            , out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;

            return false;
        }

        /// <summary>
        /// 获取计算灰度值
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Returns 0 whatever the inputs.
            return 0;
        }
        #endregion
    }
}
