/*
 * Computes the MBI5850B scan-board timing figures and writes them back into a ScanBoardProperty.
 * The public UpdateParameters stores the property and frame rate in fields and counts shift units
 * per sub-field. The private UpdateParameters then reads the clock settings, blanking and field
 * wait time and calls the virtual CaculateAllParameters. That method derives the total unit count,
 * the refresh count per frame and the brightness efficiency. All steps share state through
 * instance fields, so the read-only properties reflect the latest call, and exceptions inside
 * CaculateAllParameters become a false result.
 */
using System;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5850BScannerCapability : IScanBoardNewCapability
    {
        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _vsFreq = 60;
        private float _fieldPeriod;
        private float _fieldWaitTime = 0.1f;
        /// <summary>
        /// Shift units per sub-field, filled by CaculateShiftUnitNum before the main calculation.
        /// </summary>
        private int _shiftNumPerSubField;

        /// <summary>
        /// Transition counter values; CaculateAllParameters resets both to 3 on each run.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        private float _brightEfficiency;
        private int _blackingTime;
        private bool _caculateFailed;

        //行消隐占空比
        public static float SUBDIFF = (float)0.15;

        private ScanBoardProperty _scanBdProperty;

        private ChipMBI5850BCaculator _chipCaculator = new ChipMBI5850BCaculator();

        protected int _totalUnitNumPerSubField;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;

        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// Stays zero until a calculation runs with an MBI5850B RGBV extend property. When that
        /// property is null or of another type, this and the other computed values keep their
        /// earlier values, and UpdateParameters still returns true.
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get
            {
                //一个新加3个TSC信息
                return _totalUnitNumPerSubField - 3;
            }
        }

        public float BrightEfficiency
        {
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
        /// Shift units must be computed before the main calculation; the results are then written
        /// back into scanBdProperty, and the transition counters are enabled at the end. If the
        /// calculation fails, nothing is written back and false is returned.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            _scanBdProperty = scanBdProperty;
            _vsFreq = vsFreq;

            // This call runs outside the calculation's try block. A zero module row or column
            // count therefore throws to the caller instead of producing false.
            CaculateShiftUnitNum();
            _caculateFailed = false;
            UpdateParameters(ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            if (_caculateFailed)
            {
                return false;
            }
            scanBdProperty.TotalUnitNum = TotalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;

            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            // This runs after the calculation, so the flag ends true and both counters end at 3,
            // even when CaculateAllParameters disabled them because clear-blank-line was off.
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }

        private void CaculateShiftUnitNum()
        {
            LEDModuleProperty ledModulePro = _scanBdProperty.StandardLedModuleProp;
            //计算移位单元个数
            if (!_scanBdProperty.IsIrRegular)
            {
                int pointnum = 0;//一个行组/列组中有效点的个数
                if (ledModulePro.DataDirectType == DataDirectionType.Horizontal)
                {
                    // Points per row or column group: a 256-pixel-wide area of 32-column modules
                    // with horizontal data gives 8, which is then multiplied by TotalPointInTable.
                    // Serial drive multiplies again by SerialColorNum, and symmetrical output
                    // halves the result with integer division.
                    pointnum = _scanBdProperty.Width / ledModulePro.ModulePixelCols;
                }
                else
                {
                    pointnum = _scanBdProperty.Height / ledModulePro.ModulePixelRows;
                }


                _shiftNumPerSubField = pointnum * ledModulePro.TotalPointInTable;
                if (ledModulePro.ScreenDriveType == ScreenDriveType.Serial)
                {
                    _shiftNumPerSubField = ledModulePro.SerialColorNum * _shiftNumPerSubField;
                }

                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                //非规则扫描的时候已经计算此数据
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }
        }

        private void UpdateParameters(ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            // The scan type's numeric value is used directly as the scan count in the clock
            // arithmetic and in the comparisons with 1.
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            // At 60, the frame period is 16.67, in the same units that the field wait time uses.
            _fieldPeriod = 1000 / _vsFreq;

            if (_scanCount == (int)ScanType.Static)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                // The field wait is 0.03 with clear-blank-line on and 0.1 otherwise. It is
                // subtracted from the frame period below.
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            //计算总单元数
            CaculateAllParameters(ref refNumPerVs, ref grayScale);

            _scanBdProperty.RefNumPerVs = refNumPerVs;
        }

        /// <summary>
        /// 设置MBI5850B为RGB一体兼容方式下 计算时钟单元数以及其他参数
        /// 
        /// 主要参数为 1、水平时钟个数为125*个数(一场周期-场等待时间)(us)/扫描板时钟周期
        ///            2、总时钟单元个数为水平时钟个数/(51*扫描数 + (5*单元列数+5)+8+17*(12*ICNUMBER+1)*2)，严格说为总时钟个数除这些数后的整数
        /// 
        /// 返回 将参考刷新率、灰度等级值修改到新值
        ///      并赋值总单元个数
        ///      扫描板单元时钟状态机模式 0为核心时钟模式 1为PAD及核心独立模式
        ///             GCLK状态机模式 0为12位及增强同步模式 1为12又及增强异步模式 2为13/14/15/16位灰度模式
        /// </summary>
        /// <param name="refNumPerVs">刷新率翻转</param>
        /// <param name="grayScale">灰度翻转</param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, ref byte grayScale)
        {
            try
            {
                _m1TranCntNum = 3;
                _m2TranCntNum = 3;
                if (_scanBdProperty.ChipPropey != null)
                {
                    ChipMBI5850BRGBVExtendProperty chipPro = _scanBdProperty.ChipPropey as ChipMBI5850BRGBVExtendProperty;
                    if (chipPro != null)
                    {
                        //根据GCLK单元数,灰度,刷新率计算参考刷新量
                        int refValue = 32;

                        if (_scanBdProperty.GrayDepth == 16)
                        {
                            refValue = 64;
                        }

                        //二倍频
                        int tempDrf = 1;
                        if (chipPro.EnDoubleRefresh)
                        {
                            //倍频标志位
                            tempDrf = 2;
                        }

                        //一场MBI5759总时钟数
                        float tempC1 = Convert.ToSingle((125 * (_fieldPeriod - _fieldWaitTime) * 1000) / _dclkUnitCycle);
                        //此部分时钟数为时钟移位n （1+（共级联数+1）*17/16）位时钟、芯片关灯n个周期大约700ns、发送锁存信号n个周期大约的时钟 总的MBI5759总时钟数
                        float tempC21 = (69 + ((17 * (_scanBdProperty.ICNumber + 1)) * 2) + 408);
                        //扫描驱动n次的总时钟数，增加对模式特殊处理
                        float tempC22 = (51 * _scanCount);
                        // Example with 60, wait 0.1, DclkUnitCycle 8, ICNumber 3 and scan count
                        // 16: tempC1 = 125 * 16.567 * 1000 / 8 ≈ 258854, tempC21 = 69 + 136 + 408
                        // = 613 and tempC22 = 816. So (258854 - 613) / 816 ≈ 316.47, which
                        // Convert.ToInt32 rounds to 316. A zero DclkUnitCycle or frame rate gives
                        // infinity, which Convert.ToInt32 rejects with an exception caught below.
                        _totalUnitNumPerSubField = Convert.ToInt32((tempC1 - tempC21) / (tempC22));
                        //第一版固件中单扫特殊对待
                        if (_scanCount == 1)
                        {
                            _totalUnitNumPerSubField -= (5 * 32);
                        }

                        //每个通道一场刷新量
                        if (_scanCount == 1)
                        {
                            refNumPerVs = _refNumPerVs = 1;
                        }
                        else
                        {
                            // The refresh count per frame is 1 for single scan. Otherwise it is
                            // 32, or 64 at gray depth 16, doubled when double refresh is on, so
                            // depth 16 with double refresh gives 128.
                            _refNumPerVs = refNumPerVs = refValue * tempDrf;
                        }

                        // Gray per sub-field is 256 at depth 13, 512 at depth 14 and 1024
                        // otherwise, and is halved below with double refresh.
                        int grayPerSubField;
                        if (_scanBdProperty.GrayDepth == 13)
                        {
                            grayPerSubField = 256;
                        }
                        else if (_scanBdProperty.GrayDepth == 14)
                        {
                            grayPerSubField = 512;
                        }
                        else
                        {
                            grayPerSubField = 1024;
                        }

                        //每个通道一场灰度量一半
                        grayPerSubField = grayPerSubField / tempDrf;

                        //亮效
                        float tempDigV = _fieldPeriod - _fieldWaitTime;//有效数据周期
                        float tempDiv = _fieldPeriod;
                        //满灰有效时间/总时间
                        float temp1 = tempDigV / tempDiv;
                        //每个通道满灰有效时间/每个通道满灰总时间
                        float temp2 = Convert.ToSingle(grayPerSubField) / (grayPerSubField + chipPro.GradualTransitionOptimizationTime + chipPro.LineBlanking);
                        //亮效
                        _brightEfficiency = ((((_fieldPeriod - _fieldWaitTime)) / _fieldPeriod) * 100) * Convert.ToSingle(grayPerSubField) / (grayPerSubField + chipPro.GradualTransitionOptimizationTime + chipPro.LineBlanking);//单场灰度取整数
                        // With clear-blank-line on, the counters are enabled with the field values
                        // (3); otherwise they are disabled and set to 3.
                        if (_scanBdProperty.IsOpenClearBlankLine)
                        {
                            _scanBdProperty.IsEnableTranCntNum = true;
                            _scanBdProperty.M1TranCntNum = _m1TranCntNum;
                            _scanBdProperty.M2TranCntNum = _m2TranCntNum;
                        }
                        else
                        {
                            _scanBdProperty.IsEnableTranCntNum = false;
                            _scanBdProperty.M1TranCntNum = 3;
                            _scanBdProperty.M2TranCntNum = 3;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception here sets the flag that makes the public UpdateParameters return
                // false before writing results back. Fields assigned before the exception keep
                // their new values.
                _caculateFailed = true;
            }
        }
    }
}
