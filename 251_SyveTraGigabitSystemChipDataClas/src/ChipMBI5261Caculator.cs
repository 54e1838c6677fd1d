/*
 * Turns scan-board settings and a refresh rate into timing figures for this chip: usable clocks
 * per field, subfield unit count, GCLK unit cycle, GCLK units per scan row, light efficiency and
 * M2 switch count. GetRefAndGclk first writes refresh and GCLK counts into the board property.
 * UpdateCalParameters then copies the inputs into private fields, and the Get methods read those
 * fields. Some Get methods also store their result for later ones. So GetGclkUnitCycle must run
 * before GetTotalGclkUnitNumPerScan, and that must run before GetBrightEfficiency and
 * GetM2TranCntNum. Two lookup tables map register bit fields to gray depth, and gray depth,
 * subfield count and double frequency to refresh and GCLK counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5261主要计算参数类
    /// </summary>
    public class ChipMBI5261Caculator : ICommonCaculator
    {
        #region Member

        /// <summary>
        /// M1切换数
        /// </summary>
        private readonly int _m1TranCntNum = 3;

        /// <summary>
        /// M2切换数
        /// </summary>
        private readonly int _m2TranCntNum = 3;

        /// <summary>
        /// 场等待时间
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// 显示一帧画面的VS周期为fieldPeriod = 1000 / vsFreq; 单位：毫秒
        /// </summary>
        private float _fieldPeriod;

        /// <summary>
        /// DCLK单位时钟
        /// </summary>
        private int _dclkUnitCycle = 0;

        /// <summary>
        /// GCLK单位时钟
        /// </summary>
        private int _gclkUnitCycle = 0;

        /// <summary>
        /// 每场刷新次数
        /// </summary>
        private int _refNumPerVs = 0;

        /// <summary>
        /// Shift移位数
        /// </summary>
        private int _shiftUnitNum = 0;

        /// <summary>
        /// 每行Blank单位数
        /// </summary>
        private int _blankUnitNum;

        /// <summary>
        /// 每行GCLK个数
        /// </summary>
        private int _gclkNumPerScan;

        /// <summary>
        /// 每行总GCLK单位数
        /// </summary>
        private int _totalGclkNumPerScan;

        /// <summary>
        /// scan数
        /// </summary>
        private int _scanCount;

        /// <summary>
        /// 级数表
        /// </summary>
        private readonly List<Tuple<byte, byte, byte>> GrayScaleTuples = new List<Tuple<byte, byte, byte>>()
        {
            new Tuple<byte,byte,byte>(0,1,13),//13
            new Tuple<byte,byte,byte>(0,0,14),new Tuple<byte,byte,byte>(1,1,14),//14
            new Tuple<byte,byte,byte>(0,0,15),new Tuple<byte,byte,byte>(3,1,15),//15
            new Tuple<byte,byte,byte>(3,0,16),//16
        };

        /// <summary>
        /// 五元组
        /// </summary>
        List<Tuple<byte, byte, bool, int, int>> FiveTuples = new List<Tuple<byte, byte, bool, int, int>>()
        {
            new Tuple<byte,byte,bool,int,int>(16,1,false,64,1025),
            new Tuple<byte,byte,bool,int,int>(16,2,false,64,1025),
            new Tuple<byte,byte,bool,int,int>(16,1,true,64,513),
            new Tuple<byte,byte,bool,int,int>(16,2,true,64,513),
            
            new Tuple<byte,byte,bool,int,int>(15,1,false,32,1025),
            new Tuple<byte,byte,bool,int,int>(15,2,false,64,513),
            new Tuple<byte,byte,bool,int,int>(15,1,true,32,513),
            new Tuple<byte,byte,bool,int,int>(15,2,true,64,257),
            
            
            new Tuple<byte,byte,bool,int,int>(14,1,false,32,513),
            new Tuple<byte,byte,bool,int,int>(14,2,false,64,257),
            new Tuple<byte,byte,bool,int,int>(14,1,true,32,257),
            new Tuple<byte,byte,bool,int,int>(14,2,true,64,129),
            
            new Tuple<byte,byte,bool,int,int>(13,1,false,16,513),
            new Tuple<byte,byte,bool,int,int>(13,2,false,32,257),
            new Tuple<byte,byte,bool,int,int>(13,1,true,16,257),
            new Tuple<byte,byte,bool,int,int>(13,2,true,32,129)
        };
        #endregion

        #region 接口实现

        /// <summary>
        /// 根据用户输入更新计算参数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="vsFreq">刷新频率</param>
        /// <param name="shiftUnitNum">Shift移位数</param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Field period in milliseconds, for example 1000 / 60 ≈ 16.667 at 60 Hz. A zero vsFreq
            // gives float infinity here, so no later figure is usable.
            _fieldPeriod = (1000 / vsFreq);
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.GCLKRate;
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            // The module's ScanType enum value is used directly as the scan row count, and every
            // later formula divides by it.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;

            // Clearing blank lines reserves 0.3 ms of each field instead of 0.1 ms, which shrinks
            // the usable clock count in every Get method.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.3f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
        }

        /// <summary>
        /// 获取每场内包含的子场数
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            // Usable clocks per field, counted as 125 clocks per microsecond: at 60 Hz with 0.1 ms
            // wait, 16.567 ms × 125000 ≈ 2,070,833.
            float validClockNum = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;       //一场内可用时钟数
            float latTime = (30 + _shiftUnitNum + 8) * _dclkUnitCycle + 4 * (_m1TranCntNum + 1);       //Latch时钟数
            float tranTime = _dclkUnitCycle + (_m1TranCntNum + 1);      //M1切换时钟数

            // Removes latch time, shares the rest among scan rows, removes one M1 switch, splits
            // over 16, removes another switch and converts to DCLK units. Example with shift 62,
            // DCLK 2 and scan 16: latch is 100 × 2 + 16 = 216 and the switch is 6. ((2,070,617 /
            // 16 − 6) / 16 − 4) / 2 ≈ 4041.99, which truncates to 4041.
            int t1 = (int)((((validClockNum - latTime) / _scanCount - tranTime) / 16f - (_m1TranCntNum + 1)) / _dclkUnitCycle);
            return t1;
        }

        /// <summary>
        /// 根据刷新率反推允许的最大GCLK单位时钟数
        /// </summary>
        /// <returns></returns>
        public byte GetGclkUnitCycle()
        {
            //一场内可用时钟数，减去DCLK Latch及M2切换所占时钟数
            float validClockNum = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 9 * _dclkUnitCycle - (3 + _refNumPerVs * (2 * _scanCount + 1)) * (_m2TranCntNum + 1);

            //一场内GCLK单位总数
            float F = _blankUnitNum * (1 + _refNumPerVs * _scanCount) + _refNumPerVs + _refNumPerVs * _scanCount * _gclkNumPerScan + 1;

            //计算GCLK单位时钟
            float T = validClockNum / F;

            // Stores the int cycle for GetTotalGclkUnitNumPerScan and GetM2TranCntNum. The
            // returned byte matches it only while T stays below 256.
            _gclkUnitCycle = (int)T;
            return (byte)T;
        }

        /// <summary>
        /// 根据Gclk单位时钟反推每行总GCLK单位数
        /// </summary>
        /// <returns></returns>
        public int GetTotalGclkUnitNumPerScan()
        {
            // Same usable-clock figure as GetTotalUnitNumPerSubfield, recomputed from the stored
            // field period and wait time.
            float validClockNum = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;                                             //一场内可用时钟数
            float dclkLatchTime = 9 * _dclkUnitCycle + (_blankUnitNum + 1) * _gclkUnitCycle + 3 * (_m2TranCntNum + 1);       //Latch时钟数
            float m2Time1 = _gclkUnitCycle + (_m2TranCntNum + 1);              //M2 切换时钟数

            // Removes latch and blank time, shares the rest among refreshes and removes one M2
            // switch. It then shares that among scan rows, removes two switches, converts to GCLK
            // units and subtracts the blank units. It uses the fixed switch count of 3, not
            // GetM2TranCntNum's result.
            float T = (((validClockNum - dclkLatchTime) / _refNumPerVs - m2Time1) / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blankUnitNum;

            // Stored for GetBrightEfficiency and GetM2TranCntNum, which both read it.
            _totalGclkNumPerScan = (int)T;
            return (int)T;
        }

        /// <summary>
        /// 发光效率计算
        /// </summary>
        /// <returns></returns>
        public float GetBrightEfficiency()
        {
            // Leaves 16 GCLKs of each row out of the lit portion.
            float effDenominator = _gclkNumPerScan - 16;

            // Example: at 60 Hz with 0.1 ms wait the time ratio is ≈0.994. With GclkNumPerScan 129
            // (113 after removing 16), total 200 and blank 10, the ratio is 113/210 ≈ 0.538, so
            // the result is ≈0.535.
            return Convert.ToSingle(((_fieldPeriod - _fieldWaitTime) / _fieldPeriod) * (effDenominator / (_totalGclkNumPerScan + _blankUnitNum)));
        }

        /// <summary>
        /// 得到M2切换数
        /// </summary>
        /// <returns></returns>
        public int GetM2TranCntNum()
        {
            float validClockNum = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;//一场内可用时钟数
            // Clocks spent on every scan row of every refresh, each row costing its total plus
            // blank GCLK units.
            float timeBetweenScanSub = (_totalGclkNumPerScan + _blankUnitNum) * _gclkUnitCycle * _scanCount * _refNumPerVs;
            float timeInM2ScanSub = _refNumPerVs * _gclkUnitCycle;
            // Switch slots per field, two per scan row plus one per refresh plus 3: scan 16 and 64
            // refreshes give 33 × 64 + 3 = 2115.
            float m2Num = (2 * _scanCount + 1) * _refNumPerVs + 3;

            // Clocks left per switch slot, minus one, then truncated to an int.
            return (int)((validClockNum - timeBetweenScanSub - timeInM2ScanSub) / m2Num - 1f);
        }

        /// <summary>
        /// Reads two bit fields of the first red register word and looks the pair up in
        /// GrayScaleTuples. For example, (3,0) gives 16 and an unlisted pair gives 0. The pair
        /// (0,0) is listed twice, and FirstOrDefault returns the first match, 14.
        /// </summary>
        public byte GetGrayScale(ChipMBI5261RGBVExtendProperty extendProp)
        {
            byte regValue1 = (byte)UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0], 5, 4);
            byte regvalue2 = (byte)UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0], 12, 12);
            Tuple<byte, byte, byte> retTuple = GrayScaleTuples.FirstOrDefault(x => x.Item1 == regValue1 && x.Item2 == regvalue2);
            if (retTuple != null)
            {
                return retTuple.Item3;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 计算Shift（空时钟）个数，时钟周期扩大情况忽略
        /// </summary>
        /// <param name="modWidth">模组像素列数</param>
        /// <param name="modHeight">模组像素行数</param>
        /// <param name="modTotalPointInTable">模组点位总数</param>
        /// <param name="directionType">数据走向</param>
        /// <param name="cabinetRealWidth">实物箱体实宽</param>
        /// <param name="cabinetRealHeight">实物箱体实高</param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftNumPerSubField = 0;

            // Counts whole modules along the data direction, using width for X and height
            // otherwise. Integer division drops a partial module, and a zero module size throws
            // DivideByZeroException.
            if (directionType == DataDirectionType.X_DIRECTION)
            {
                shiftNumPerSubField = cabinetRealWidth / modWidth;
            }
            else
            {
                shiftNumPerSubField = cabinetRealHeight / modHeight;
            }

            // Example: board width 320, module width 64 and 128 points give 5 × 128 = 640.
            return shiftNumPerSubField * modTotalPointInTable;
        }

        /// <summary>
        /// 根据调整寄存器获取每SubField可写的GCLK个数，有效亮度GCLK个数，理论亮度GCLK个数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Outputs are zeroed and false is returned for every input.
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        /// <summary>
        /// 根据每SubField可写的GCLK个数获取灰度等级
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Returns 0 for every input.
            return 0;
        }

        /// <summary>
        /// 获取Ref和Gclk个数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="extendProp"></param>
        public void GetRefAndGclk(ref ScanBoardProperty scanBdProp, ChipMBI5261RGBVExtendProperty extendProp)
        {
            byte grayDepth = extendProp.GrayDepth;
            byte subField = (byte)scanBdProp.SubFields;
            bool doubleFreq = extendProp.DoubleFreq;
            // Needs depth, subfield count and double-frequency flag all to match. For example, 14,
            // 2 and true select 64 refreshes and 129 GCLKs.
            Tuple<byte, byte, bool, int, int> retTuple = FiveTuples.FirstOrDefault(x => x.Item1 == grayDepth && x.Item2 == subField && x.Item3 == doubleFreq);
            // With no match, RefNumPerVs and GclkNumPerScan keep their previous values.
            if (retTuple != null)
            {
                scanBdProp.RefNumPerVs = retTuple.Item4;
                scanBdProp.GclkNumPerScan = (ushort)retTuple.Item5;
            }
        }
        #endregion
    }
}
