/*
 * Works out the scan timing of a scan board from its module layout, its clocks and the field rate.
 * It writes the results back into the ScanBoardProperty it is given: grey clock cycle (except for
 * static boards), refresh count, grey depth and the M1/M2 transfer counts. The public
 * UpdateParameters first sizes the shifted data per sub-field. The protected overload then stores
 * the inputs in fields and runs one of two calculators, chosen by the board's
 * IsOpenClearBlankLine. Both calculators fill the shared fields that the properties read, so
 * UpdateParameters has to run before the properties or MaxLoadedPixels give current values.
 * Subclasses replace parts of this through the virtual methods.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 根据DataSmart文档修改 扫描板扫描信息
    /// </summary>
    public class ScannerCapability5042 : IScanBoardCapability
    {
        /// <summary>
        /// 描述：慢扫消隐时间遗漏或被降效的点符号面积比。默认为0.15
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// 静态模组，消隐时间固定是5
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 计算各参数所用的基准时钟(MHz)
        /// </summary>
        private static float REFERENCE_CLOCK = 125f;

        #region 成员变量
        /// <summary>
        /// 子场通光时间数目
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;
        /// <summary>
        /// 每刷新周期的灰度时钟个数
        /// </summary>
        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// 子场2通光时间
        /// </summary>
        protected int _lightTimeNum2 = 0;
        /// <summary>
        /// dclk周期
        /// </summary>
        protected byte _dclkUnitCycle = 0;
        /// <summary>
        /// gclk周期 
        /// </summary>
        protected byte _gclkUnitCycle = 0;
        /// <summary>
        /// 刷新率
        /// </summary>
        protected int _refreshNum = 0;
        /// <summary>
        /// 扫描类型
        /// </summary>
        protected int _scanCount = 0;
        /// <summary>
        /// 场周期
        /// </summary>
        protected float _fieldPeriod = 0;
        /// <summary>
        /// 消隐时间
        /// </summary>
        protected float _usBlackTime = 0;
        /// <summary>
        /// 每次扫描点数 n0
        /// </summary>
        protected int _maxUnitNumPerScan = 0;
        /// <summary>
        /// 每刷新周期的最大灰度时钟个数
        /// </summary>
        protected int _maxGclkNumPerRef = 0;
        /// <summary>
        /// 亮度效率,满亮度为1
        /// </summary>
        protected float _brightEfficiency = 0F;
        /// <summary>
        /// 消隐时间 必备参数。可以由上位机计算。
        /// </summary>
        protected int _blackingTime = 0;
        /// <summary>
        /// 最大装载像素数
        /// </summary>
        protected int _maxLoadedPixels = 0;
        /// <summary>
        /// 每子场移位数据个数
        /// </summary>
        protected int _shiftNumPerSubField = 0;
        /// <summary>
        /// M1数量
        /// </summary>
        protected int _m1TranCntNum = 3;

        /// <summary>
        /// M2数量
        /// </summary>
        protected int _m2TranCntNum = 3;

        /// <summary>
        /// Starts at 4096; within this class only the TotalGclkUnitNumPerScan setter changes it,
        /// and none of the calculators here write it.
        /// </summary>
        protected int _totalGclkUnitNumPerScan = 4096;//总GCLK时间数



        /// <summary>
        /// Board handed to the public UpdateParameters; it stays null until that call, which is why
        /// the protected overload checks for null before reading IsOpenClearBlankLine.
        /// </summary>
        protected ScanBoardProperty _currentScanBdProp = null;
        #endregion
        #region 属性
        //默认为5042  注意：如果调整默认的 消隐参数，请注意：相关控制卡（4060）对该值有大致范围要求；
        public virtual int BlackingTime
        {
            get
            {
                // Clamps the stored value into 5..65535: a blackTime of 0 reads back as 5 and
                // 70000 as 65535. The field keeps the unclamped input, and the calculators read
                // the field, not this property.
                return Math.Min(65535, Math.Max(5, _blackingTime));
            }
        }

        /// <summary>
        /// 总通光时间数目
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }
        /// <summary>
        /// 总的数据行数  子场2预装载的数据行数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Recomputes first through the virtual GetMaxLoadedPixels, so the result follows
                // the latest _totalUnitNumPerSubField and any subclass rule for the operating
                // mode.
                GetMaxLoadedPixels();
                return _maxLoadedPixels;
            }
        }
        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }
        /// <summary>
        /// 是否有最小OE信息  该版本既使是5043也没有最小OE信息
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 该版本为0
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }
        /// <summary>
        /// 时钟数 与灰度时钟的周期数n有关，GclkNumPerRef=125/n*1000000/60;
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                // _gclkNumPerRef is written only on the scan-count-1 branches of the calculators,
                // so for other scan counts this returns whatever an earlier static calculation
                // left there, or 0.
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// 总的GCLK周期数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUnitNumPerScan;
            }
            set
            {
                _totalGclkUnitNumPerScan = value;
            }
        }

        /// <summary>
        /// 5042/5043都无效
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        /// <summary>
        /// 更新参数方法。
        /// 静态方法OE屏 比较特殊 刷新率必需设置为1.
        /// </summary>
        /// <param name="dclkUnitCycle">时钟</param>
        /// <param name="gclkUnitCycle">灰度时钟</param>
        /// <param name="refreshNum">刷新率</param>
        /// <param name="scanCnt">扫描类型</param>
        /// <param name="vsFreq">刷新频率</param>
        /// <param name="blackTime">消隐时间</param>
        /// <param name="grayScale">灰度 -出参</param>
        protected virtual void UpdateParameters(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            // Field period in milliseconds; for example, vsFreq 60 gives 16.667. The calculators
            // subtract fixed margins from it and multiply by 125 × 1000 to get their clock budget.
            _fieldPeriod = (1000) / vsFreq;

            // A scan count of 1 is the static case: blanking is forced to BLACKTIME_STATIC and the
            // refresh count to 1, and that 1 also goes back through the ref parameter to the
            // caller's board.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refreshNum = _refreshNum = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // The calculator is picked only after the fields above are set, since both read fields
            // rather than arguments. The New calculator also needs _shiftNumPerSubField, which the
            // public UpdateParameters fills beforehand.
            if (_currentScanBdProp!=null&& _currentScanBdProp.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew();
            }
            else
            {
                CaculateAllParameters();
            }


            //更新灰度级数 为了满足F2版本码流
            if (_scanCount != 1)
            {
                //灰度时钟算法不同,需要重新赋值
                gclkUnitCycle = _gclkUnitCycle;
                // Grey depth from the refresh count: 64 or more gives 16. Otherwise the loop finds
                // the first power of two above refreshNum and gives its exponent + 9. For example,
                // refreshNum 4 stops at 2^3 = 8 and gives 12, and refreshNum 1 stops at 2^1 and
                // gives 10.
                if (refreshNum >= 64)
                {
                    grayScale = 16;
                }
                else
                {
                    for (int i = 0; i < 64; i++)
                    {
                        if (Math.Pow(2, i) > refreshNum)
                        {
                            grayScale = (byte)(i - 1 + 10);
                            break;
                        }
                    }
                }
            }
            else
            {
                // Static boards take the grey depth from the grey clock count per refresh instead.
                // The ref gclkUnitCycle is not assigned on this branch, so the caller's value
                // stays as passed.
                grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);
            }
        }

        /// <summary>
        /// 更新该扫描板对应的扫描信息，返回值用于3026加载
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public virtual bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Stored before the calculation because the protected overload reads
            // IsOpenClearBlankLine from it.
            _currentScanBdProp = scanBdProp;
            LEDModuleProperty currentLedModule = scanBdProp.StandardLedModuleProp;
            //非规则屏
            if (!scanBdProp.IsIrRegular)
            {
                // Regular boards derive the shift count from the module geometry and the board
                // size; irregular boards use ShiftUnitNum as stored on the board.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(
                    currentLedModule.ModulePixelCols
                    , currentLedModule.ModulePixelRows
                    , currentLedModule.TotalPointInTable
                    , currentLedModule.DataDirectType
                    , scanBdProp.Width
                    , scanBdProp.Height);

                if (currentLedModule.ScreenDriveType == ScreenDriveType.SerialConnection)
                {
                    int connectCount = currentLedModule.SerialColorNum;
                    // Serially connected modules multiply the count by SerialColorNum; for
                    // example, 256 units with a count of 3 become 768.
                    _shiftNumPerSubField = connectCount * _shiftNumPerSubField;
                }

                //处理左右连接组合对数据的影响
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, so an odd
                    // remainder is dropped: 257 becomes 128.
                    _shiftNumPerSubField /= 2;
                }

            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }


            //计算出不同扫描形式下、在自动模式下的刷新率、扫描方式和灰度级数、亮度效率
            UpdateParameters(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType,
                 vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);

            // GCLKRate, RefNumPerVs and GrayDepth on the board were already updated in place
            // through the ref arguments. The transfer counts are copied here, then replaced by 3
            // with the flag off when blank-line clearing is off. As a result, only the counts
            // solved by CaculateAllParametersNew reach the board with the flag on.
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            //不是清除拖影时，传递3
            if (!scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = false;
                scanBdProp.M1TranCntNum = 3;
                scanBdProp.M2TranCntNum = 3;
            }
            return true;
        }

        /// <summary>
        /// Used when blank-line clearing is on. It fits whole light units per sub-field into the
        /// field period and turns the leftover time into the M1/M2 transfer counts. It then derives
        /// the grey clock cycle and brightness efficiency the same way CaculateAllParameters does.
        /// </summary>
        protected virtual void CaculateAllParametersNew()
        {
            // A zero clock cycle, the only byte value not above 0, falls back to 10 so the
            // divisions below have a divisor.
            if (!(_dclkUnitCycle > 0))
            {
                _dclkUnitCycle = 10;
            }

            if (!(_gclkUnitCycle > 0))
            {
                _gclkUnitCycle = 10;
            }
            if (_scanCount == 1)
            {
                // The static case uses the same fit as CaculateAllParameters, keeps transfer
                // counts of 3 and holds back 160 units.
                float x1 = Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle);
                float x2 = (_blackingTime * (_refreshNum * _scanCount + 1));
                float x3 = (16 * (_refreshNum * _scanCount + 1) + 1);
                _totalUnitNumPerSubField = Convert.ToInt32(((x1) - (x2) - 30) / x3) - 2;
                _m1TranCntNum = 3;
                _m2TranCntNum = 3;
                _totalUnitNumPerSubField -= 160;//预留更新屏幕参数和最小oe时间
            }
            else
            {
                float clockFrequency = REFERENCE_CLOCK; //MHz

                float a, b, c, d, e, totalFrameTime;

                // The first fit assumes 3 transfers, so b = 4. The real count is then solved from
                // the time that remains after whole units.
                float m1OrM2TranCntNum = 3;
                //fieldPeriod  从数据头货物的Vs频率
                a = (float)(clockFrequency * (_fieldPeriod - 0.020f) * 1000);//微秒
                b = m1OrM2TranCntNum + 1;
                c = 3 + 18 * _scanCount * _refreshNum + _refreshNum;
                d = _dclkUnitCycle * (_shiftNumPerSubField + 28 + ((_blackingTime) + 9) * _scanCount * _refreshNum + _refreshNum + 1);
                e = _dclkUnitCycle * 16 * _scanCount * _refreshNum;

                // Example at 60 Hz, dclk 10, scan 16, refresh 4, blanking 5 and 256 shift units: a
                // = 2080833.3, c = 1159, d = 11850 and e = 10240. Then (a - 4 × 1159 - d) / e =
                // 201.59, and the cast keeps 201.
                totalFrameTime = (float)((a - b * c - d) / e);
                _totalUnitNumPerSubField = (int)(totalFrameTime);

                // The time left after 201 whole units is spread over c: (2080833.3 - 201 × 10240 -
                // 11850) / 1159 - 1 = 8.27, truncated to 8. M2 takes the same value.
                _m1TranCntNum = (int)((a - _totalUnitNumPerSubField * e - d) / c - 1);
                _m2TranCntNum = _m1TranCntNum;

            }

            if (_scanCount != 1)
            {
                // Sub-field time in dclk cycles times 16; with 201 units, tm = 32160. Dividing by
                // 1027 gives a grey clock cycle of 31, clamped to 1..255. Efficiency is 1024 over
                // tm / cycle, here 1024 / 1037.4 = 0.987.
                int tm = _dclkUnitCycle * _totalUnitNumPerSubField * 16; //总时间
                _gclkUnitCycle = (byte)Math.Max(1, Math.Min(byte.MaxValue, tm / 1027));
                _brightEfficiency = (1024 / (tm * 1.0f / _gclkUnitCycle));
            }
            else
            {
                // Static boards keep the grey clock cycle and count grey clocks per refresh
                // instead. Efficiency multiplies (period - 0.1) / period by units × 16 / (units ×
                // 16 + blanking).
                _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
                _brightEfficiency = ((_fieldPeriod - 0.1F) * _totalUnitNumPerSubField * 16 / (_fieldPeriod * ((_totalUnitNumPerSubField * 16 + _blackingTime))));

            }
        }

        /// <summary>
        /// Maps refreshNum to a grey depth by testing the divisors 65, 33, 17, 9, 5 and 3 in that
        /// order, giving 16 down to 11 for the first that divides it. For example, 9 gives 13, and
        /// 6 gives 11 because 5 does not divide it but 3 does. If none divides, as with 4,
        /// grayScale keeps the caller's value. 0 passes the first test and gives 16.
        /// </summary>
        protected virtual void GetGrayScaleByGclkNumPerRef(int refreshNum, ref byte grayScale)
        {
            int refreshNumTemp = refreshNum;
            if (refreshNumTemp % 65 == 0)
            {
                grayScale = 16;
            }
            else if (refreshNumTemp % 33 == 0)//2^n+1
            {
                grayScale = 15;
            }
            else if (refreshNumTemp % 17 == 0)
            {
                grayScale = 14;
            }
            else if (refreshNumTemp % 9 == 0)
            {
                grayScale = 13;
            }
            else if (refreshNumTemp % 5 == 0)
            {
                grayScale = 12;
            }
            else if (refreshNumTemp % 3 == 0)
            {
                grayScale = 11;
            }
        }

        /// <summary>
        /// 计算扫描信息
        /// </summary>
        protected virtual void CaculateAllParameters()
        {
            if (!(_dclkUnitCycle > 0))
            {
                _dclkUnitCycle = 10;
            }

            if (!(_gclkUnitCycle > 0))
            {
                _gclkUnitCycle = 10;
            }
            float x1;
            float x2;
            float x3;
            // Units per sub-field at 60 Hz, dclk 10, scan 16, refresh 4 and blanking 5: x1 =
            // 207083.3, x2 = 5 × 65 = 325 and x3 = 16 × 65 + 1 = 1041. (x1 - x2 - 30) / x3 =
            // 198.59, which Convert.ToInt32 rounds to 199 before the final -2, giving 197.
            x1 = Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle);
            x2 = (_blackingTime * (_refreshNum * _scanCount + 1));
            x3 = (16 * (_refreshNum * _scanCount + 1) + 1);
            _totalUnitNumPerSubField = Convert.ToInt32(((x1) - (x2) - 30) / x3) - 2;

            // A scan count of 1 holds back 160 units, and a scan count of 2 takes back the -2
            // above; other counts keep the fitted value.
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            else if (_scanCount == 2)
            {
                _totalUnitNumPerSubField += 2;
            }

            if (_scanCount != 1)
            {
                // With 197 units: tm = 31520, 31520 / 1027 = 30 as the grey clock cycle, and
                // efficiency 1024 / 1050.7 = 0.975.
                int tm = _dclkUnitCycle * _totalUnitNumPerSubField * 16; //总时间
                _gclkUnitCycle = (byte)Math.Max(1, Math.Min(byte.MaxValue, tm / 1027));
                _brightEfficiency = (1024 / (tm * 1.0f / _gclkUnitCycle));
            }
            else
            {
                _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
                _brightEfficiency = ((_fieldPeriod - 0.1F) * _totalUnitNumPerSubField * 16 / (_fieldPeriod * ((_totalUnitNumPerSubField * 16 + _blackingTime))));

            }
        }
        /// <summary>
        /// Base rule is three fewer than the light units per sub-field, so 197 gives 194;
        /// subclasses replace it with a rule that depends on the operating mode.
        /// </summary>
        protected virtual void GetMaxLoadedPixels()
        {
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 总数据量
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        #endregion
    }

}
