/*
 * Turns a ScanBoardProperty and a field rate into ICND2263 timing limits: data units per
 * sub-field, GCLK units per scan, brightness efficiency and the M2 transition count. The public
 * UpdateParameters stores the property, derives the shift count per sub-field and sets the static
 * SUBDIFF margin, then calls the private overload, which reads most of its inputs from that stored
 * property. Results stay in fields behind read-only properties and are also written back into the
 * property, so an instance reflects only the last property it was given. SUBDIFF is static, so
 * every instance shares the margin set by the latest call.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2263ScannerCapability : IScanBoardNewCapability
    {
        private ChipICND2263Caculator _chipCaculator = new ChipICND2263Caculator();

        private byte _dclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0.0f;
        private float _vsFreq = 60;              //上位机需要下发VS频率， 这里写死是错误的， modify by 20160526
        private int _blackingTime = 0;
        private int _m1TranCntNum = 3;           //行消隐的电平转换次数， 最大只有3, 除于7   最小可以为0， 最好为3
        private int _m2TranCntNum = 3;          //倍行消隐的电平转换次数， 最大只有15, 除以17
        private int _grayDepth;
        protected int _partNumPerRef;

        /// <summary>
        ///  灰度实现方式
        /// </summary>
        private GrayRealizeType _grayRealize=GrayRealizeType._16384Level;
        protected static readonly int BLACKTIME_STATIC = 5;            //黑电流的时间
        /// <summary>
        /// A margin in milliseconds subtracted from the field period; UpdateParameters overwrites
        /// it with 0.03 or 0.1 on every call.
        /// </summary>
        public static float SUBDIFF = 0.1f;

        /// <summary>
        /// 用于计算每SubField的亮时间
        /// </summary>
        public int LightTimePerSubField { get; private set; } = 0;

        /// <summary>
        /// CDF占空比折扣通用数组
        /// </summary>
        public int TotalLightCdfResault { get; private set; } = 0;

        /// <summary>
        /// 用于计算行参数：亮消隐数组
        /// </summary>
        public int LightTimeNum2 { get; private set; } = 0;
        protected int _maxLoadedPixels = 0;
        protected int _maxSubFieldRatio = 0;
        protected int _shiftNumPerSubField = 0;

        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// 总数据长度     每SubField  (必须是偶数) (要在结构体水平中添加CS和前一个数据， 所以总长度为 sendUnitNum + 3) (也可以说是水平数据长度)
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        /// <summary>
        /// 最大加载数据长度   (除去CS和多加的自PWM数据 )
        /// </summary>
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }

        /// <summary>
        /// 亮度效率  百分比
        /// </summary>
        protected float _brightEfficiency = 0;
        public float BrightEfficiency { get { return _brightEfficiency; } }

        /// <summary>
        /// 是否有最小OE,  IC09支持IK1板卡
        /// </summary>
        public bool IsHasMinimumOE { get { return true; } }

        /// <summary>
        /// 最小OE宽度  (芯片不支持OE低功能值设置为0)
        /// </summary>
        protected int _minOE = 0;
        public int MinimumOE { get { return _minOE; } }
        /// <summary>
        /// 总gclk数据长度/扫描 (每扫描)   (必须是偶数, 每个长度 为 dclk单位时间宽度 )
        /// </summary>
        protected int _totalGclkUnitNumPerScan = 0;
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUnitNumPerScan; } }
        protected int _gclkNumPerRef = 0;
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }
        protected int _refNumPerVs = 0;
        public int RefNumPerVs { get { return _refNumPerVs; } }

        private int _tempGclk = 0;
        public int TempGclk
        {
            get { return _tempGclk; }
            set { _tempGclk = value; }
        }

        private int _ctrlEndPoint = 0;
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _scanBdProperty = scanBdProp;
            _vsFreq = vsFreq;
            //***********计算 _shiftNumPerSubField  与 UnitNum／扫描 related ******
            LEDModuleProperty mp = _scanBdProperty.StandardLedModuleProp;
            if (!_scanBdProperty.IsIrRegular)
            {
                // Regular layouts compute the shift count from module geometry. Serial drive
                // multiplies it by the serial colors, and symmetrical output halves it with
                // integer division, so 320 × 3 = 960 becomes 480. Irregular layouts take
                // ShiftUnitNum as given.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(mp.ModulePixelCols, mp.ModulePixelRows, mp.TotalPointInTable, mp.DataDirectType, _scanBdProperty.Width, _scanBdProperty.Height);

                if (mp.ScreenDriveType == ScreenDriveType.SerialData)//如果是串行， 需要算上串行的颜色数
                {
                    int serialColorNum = mp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                SUBDIFF = 0.03f;//开启消除消隐线功能, 预留的时间差较小
            }
            else
            {
                SUBDIFF = 0.1f;
            }
            //**********************************************************************
            _scanBdProperty.M1TranCntNum = 3;
            _scanBdProperty.M2TranCntNum = 3;
            UpdateParameters(_scanBdProperty.DclkUnitCycle, _scanBdProperty.GCLKRate,
                (int)_scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq, _scanBdProperty.BlankUnitNumPerScan, _scanBdProperty.SubFields, ref _scanBdProperty.RefNumPerVs, ref _scanBdProperty.GrayDepth);

            // The results are copied back after the private overload has run, so TotalUnitNum and
            // TotalGclkUnitNumPerScan in the property match the capability's fields; the GCLK
            // count is cast to 16 bits.
            _scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            _scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUnitNumPerScan;

            //走字随动实现的关键步骤

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _scanBdProperty.IsEnableTranCntNum = true;
                // With clear-blank-line on, M2TranCntNum receives the count recomputed at the end
                // of the private overload instead of 3.
                _scanBdProperty.M1TranCntNum = _m1TranCntNum;
                _scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                _scanBdProperty.IsEnableTranCntNum = false;
                _scanBdProperty.M1TranCntNum = 3;
                _scanBdProperty.M2TranCntNum = 3;
            }

            return true;
        }

        /// <summary>
        ///   计算芯片的相关扫描业务数据
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK 的单位时间的时钟个数   例如有6个DCLK的时钟个数（也有可能是非6倍数）  客户端需要 DCLK的时钟个数／单位时间 =  dclkDataFreq </param>
        /// <param name="gclkUnitCycle">GCLK</param>
        /// <param name="scanCnt">每场扫描多少场行    1／2／8／16</param>
        /// <param name="vsFreq">场扫描频率</param>
        /// <param name="blackTime">消隐时间</param>
        /// <param name="partNumPerRef">参考时间内平分几份，    8  （ＩＣ９有１２８ｓｕｂ－ｆｉｅｌｄ，　所以ｐａｒｔ只能为１６倍数，　偏以后可以适当加精度，但软件也要修改细节） </param>
        /// <param name="refNumPerVs">一场扫描中有多少参考时间 </param>
        /// <param name="grayScale">灰度</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Only dclkUnitCycle, gclkUnitCycle and vsFreq are taken from the arguments; scan
            // count, blanking, refresh count and gray settings come from _scanBdProperty, which
            // the public overload sets before calling.
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _grayDepth = _scanBdProperty.GrayDepth;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            _grayRealize = _scanBdProperty.GrayRealize;
            _ctrlEndPoint = _scanBdProperty.CtrlEndPoint;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // Times are counted at 125,000 per millisecond. At 60 Hz with clear-blank-line on, 320
            // shift units, DCLK cycle 10 and a scan value of 64: dataTime ≈ 125 × (16.667 − 0.03 −
            // 3) × 1000 ≈ 1,704,583, and blackTotalTime = 393 × 10 + 24 = 3954. With gclkDclkTime
            // = 14, ((1,700,629 / 64 − 14) / 14 − 4) / 10 ≈ 189.3, which truncates to 189.
            float dataTime = 125 * (_fieldPeriod - SUBDIFF - 3) * 1000;
            float blackTotalTime = (65 + (_shiftNumPerSubField + 8)) * _dclkUnitCycle + 6 * (_m1TranCntNum + 1);
            float gclkDclkTime = dclkUnitCycle + (_m1TranCntNum + 1);
            _totalUnitNumPerSubField = (int)((((dataTime - blackTotalTime) / _scanCount - gclkDclkTime) / 14 - (_m1TranCntNum + 1)) / _dclkUnitCycle);

            dataTime = 125 * (_fieldPeriod - SUBDIFF) * 1000;
            // The GCLK budget uses the full field period minus SUBDIFF, without the 3 ms kept back
            // for data. It is split over refreshes per VS and then scan lines before the blanking
            // units are subtracted.
            blackTotalTime = 27 * _dclkUnitCycle + _blackingTime * gclkUnitCycle + gclkUnitCycle + 4 * (_m2TranCntNum + 1);

            _totalGclkUnitNumPerScan = (int)((((dataTime - blackTotalTime) / _refNumPerVs - (gclkUnitCycle + _m2TranCntNum + 1)) / _scanCount - 2 * (_m2TranCntNum + 1)) / gclkUnitCycle - _blackingTime);

            // Needs ChipPropey to be a ChipICND2263RGBVExtendProperty, since otherwise the cast
            // yields null and this line throws. Light time is (LEDRefreshRate + 1) × 32 ×
            // (RefreshVS + 1) × 32 × the stored scan type.
            int lightTime = ((_scanBdProperty.ChipPropey as ChipICND2263RGBVExtendProperty).LEDRefreshRate + 1) * 32 * ((_scanBdProperty.ChipPropey as ChipICND2263RGBVExtendProperty).RefreshVS + 1) * 32 * ((_scanBdProperty.ChipPropey as ChipICND2263RGBVExtendProperty).ScanType);
            // The divisor uses integer division: a GCLKRate of 10 gives 12,500,000, and a GCLKRate
            // of 0 throws.
            _brightEfficiency = (lightTime *_vsFreq) / (125000000 / _scanBdProperty.GCLKRate);

            blackTotalTime = 27 * _dclkUnitCycle + _blackingTime * gclkUnitCycle + gclkUnitCycle;

            float lightTimePerGclkTime = (_totalGclkUnitNumPerScan + _blackingTime) * gclkUnitCycle;
            float g1TotalTime = lightTimePerGclkTime * _scanCount * _refNumPerVs;

            // The time left after blanking, lit time and one GCLK per refresh is shared over 2 ×
            // scans × refreshes + refreshes + 4 slots, which gives the new M2 count; 64 scans and
            // 64 refreshes give 8260 slots.
            float g2Time = dataTime - blackTotalTime - g1TotalTime - gclkUnitCycle * _refNumPerVs;
            float g2TotalCount = 2 * _scanCount * _refNumPerVs + _refNumPerVs + 4;
            _m2TranCntNum = (int)((g2Time - g2TotalCount) / g2TotalCount);
        }

    }

}
