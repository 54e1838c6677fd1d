/*
 * Computes scan-board load figures for an MY9758 panel from a ScanBoardProperty and a frame rate,
 * and writes some of them back into that property. Each public entry point derives the shift-unit
 * count of one sub-field, stores the property, and calls the private UpdateParameters. That method
 * caches the clock inputs, picks the blanking time, runs CaculateAllParameters and gets the gray
 * depth from the calculator. Results stay in fields that the read-only properties expose, and
 * those properties keep their initial values until an entry point has run. The entry points differ
 * only in the time value passed to the gray-scale calculation.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace ChipMY9758.MY9758
{
    /// <summary>
    /// 发送卡带载能力
    /// </summary>
    public class ChipMY9758ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 静态刷新情况下的消隐时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// 屏刷新一个周期的总GCLK数
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        /// <summary>
        /// 扫帧VS间隔刷新次数
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// Set by CaculateAllParameters. MaxLoadedPixels derives its value from this field.
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;
        /// <summary>
        /// 效率 ；
        /// </summary>
        private float _brightEfficiency = 0;
        /// <summary>
        /// 一次刷新的GCLK数
        /// </summary>
        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// Copies of the inputs last given to the private UpdateParameters. CaculateAllParameters
        /// reads them, so they must be assigned before it runs.
        /// </summary>
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        /// <summary>
        /// Assigned by the public entry points before the private UpdateParameters runs, because
        /// the per-sub-field unit count uses it.
        /// </summary>
        private int _shiftNumPerSubField = 0;
        /// <summary>
        /// 消隐时间
        /// </summary>
        private int _blackingTime = 0;
        /// <summary>
        /// 等待时间
        /// </summary>
        private readonly float _fieldWaitTime = (float)0.1;
        /// <summary>
        /// 模式1：补偿开启时，前补偿前传送的补偿数据个数
        /// </summary>
        private readonly int _m1TranCntNum = 3;
        /// <summary>
        /// 模式2：补偿开启时，后补偿前传送的补偿数据个数
        /// </summary>
        private readonly int _m2TranCntNum = 3;
        /// <summary>
        /// Must be set before CaculateAllParameters and the gray-scale call, which both read it.
        /// Its ChipPropey must be a ChipMY9758RGBVExtendProperty for the casts there to succeed.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        ///芯片计算器 
        /// </summary>
        private ChipMY9758Caculator _chipCaculator = new ChipMY9758Caculator();
        public ChipMY9758ScannerCapability()
            : base()
        {
            // A readonly field may be reassigned in the constructor, so the effective value is
            // 0.05, replacing the 0.1 initializer.
            _fieldWaitTime = 50 / 1000f;

        }
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        public int MaxLoadedPixels
        {
            // Integer division, for example 1000 / 16 = 62, minus 3 gives 59. Before any update
            // the backing field is 0, so the result is -3.
            get { return _totalUnitNumPerSubField / 16 - 3; }
        }
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }
        /// <summary>
        /// 是否有最小的刷新略洗嗌瘛
        /// </summary>
        public bool IsHasMinimumOE
        {
            // Constant false. MinimumOE, LightTimePerSubField, TotalLightCdfResault and
            // LightTimeNum2 likewise return fixed values that no update changes.
            get { return false; }
        }
        /// <summary>
        /// 最小刷新略洗啵OE 一般是根据所选的扫描模式来计算
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }

        }
        /// <summary>
        /// 一次刷新的gclk数量
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        /// <summary>
        /// 屏刷新一个周期的总GCLK数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 子场最小点亮时间
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }
        /// <summary>
        /// 每场总的刷新时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 获取每场VS中的间隔REF刷新次数(内置相内分区扫描)
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        ///  对应MY9758的新参数更新
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="vsFreq">刷新率</param>
        /// <param name="time"></param>
        /// <returns>是否获取数据</returns>
        public bool MY9758UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq, int time)
        {
            // scanBdProperty and its StandardLedModuleProp are dereferenced at once, so neither
            // may be null.
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            // For regular cabinets, the module count along the data direction is multiplied by the
            // points per module table, then by the serial colour count for serial drive, and
            // halved by integer division in symmetrical mode. For example, 4 × 256 = 1024, × 3
            // colours = 3072, halved = 1536.
            if (!scanBdProperty.IsIrRegular)
            {
                //边框暂时不支持，先这样写
                _shiftNumPerSubField = CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                    ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    int colorNum = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = colorNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                // Irregular cabinets use the property's precomputed ShiftUnitNum as is, with no
                // serial or symmetrical adjustment.
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Stored before the private call because CaculateAllParameters and the gray-scale
            // calculation read it from this field.
            _scanBdProperty = scanBdProperty;
            // GrayDepth is passed by ref, so the gray depth computed at the end of the private
            // UpdateParameters is written straight into scanBdProperty.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth, time);
            // Values outside 0..65535 don't fit a ushort. In an unchecked context the cast keeps
            // the low 16 bits, so -1 becomes 65535.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(TotalGclkUnitNumPerScan);


            // Both branches end with M1TranCntNum and M2TranCntNum equal to 3, since the readonly
            // fields also hold 3. Only IsEnableTranCntNum depends on IsOpenClearBlankLine.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                /*==========================================IC his（2017.07.13）=============================================
                 * 9758甩开启补偿的同时清空尾点；提供和之前9758清空尾点一样的发送数据，便于做兼容
                 * 发送是按照每一行的发送，9758当时豕婷合20像素后，会自动往后升①，需要多发3个像素
                **/
                scanBdProperty.IsEnableTranCntNum = true;
                //静态模式下不需要进行清空尾点
                //REFCnt = 0时，显示的是静态QS设置1R4S;台REFCnt!=0，需要清空尾点，发送单行时开启清空尾点； 
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            // There is no failure path, so the result is always true and any problem surfaces as
            // an exception instead.
            return true;
        }

        /// <summary>
        ///  对应MY9758的参数更新
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="vsFreq">刷新率</param>
        /// <returns>是否获取数据</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                //边框暂时不支持，先这样写
                _shiftNumPerSubField = CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                    ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    int colorNum = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = colorNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }//对称模式下后面的点要点亮
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            _scanBdProperty = scanBdProperty;
            // Passes a fixed time of 20000 to the gray-scale calculation, where
            // MY9758UpdateParameters forwards the caller's value.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth, 20000);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(TotalGclkUnitNumPerScan);


            if (scanBdProperty.IsOpenClearBlankLine)
            {
                /*==========================================IC his（2017.07.13）=============================================
                 * 9758甩开启补偿的同时清空尾点；提供和之前9758清空尾点一样的发送数据，便于做兼容
                 * 发送是按照每一行的发送，9758当时豕婷合20像素后，会自动往后升①，需要多发3个像素
                **/
                scanBdProperty.IsEnableTranCntNum = true;
                //静态模式下不需要进行清空尾点
                //REFCnt = 0时，显示的是静态QS设置1R4S;台REFCnt!=0，需要清空尾点，发送单行时开启清空尾点； 
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            return true;
        }



        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
            ref int refNumPerVs, ref byte grayScale, int time)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // With vsFreq in hertz this is the frame period in milliseconds, for example 1000 / 60
            // ≈ 16.67. A vsFreq of 0 gives float infinity here, and the Convert.ToInt32 call in
            // CaculateAllParameters then throws OverflowException.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;

            // A scan count of 1 replaces the caller's blanking time with BLACKTIME_STATIC (5). Any
            // other count uses blackTime as given.
            if (_scanCount == 1)
            {
                //消隐等于静态刷新
                _blackingTime = BLACKTIME_STATIC;

            }
            else
            {
                _blackingTime = blackTime;
            }
            // Must come after the field assignments above, which it reads. The gray depth is
            // computed only after it.
            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);


            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, vsFreq,time);

        }



        /// <summary>
        /// 计算各需要更新的参数 , 以下公式 为DCLK 1uS 计算
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="refNumPerVs"></param>
        /// <param name="partNumPerRef"></param>
        protected void CaculateAllParameters(ChipType chipType,ref int refNumPerVs, int partNumPerRef)
        {
            int minBlackingTime,partNumPerVs,gclkPerRef;

            // minBlackingTime, from the calculator, feeds both branches below.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out minBlackingTime, out gclkPerRef, out partNumPerVs);

            // Traced with frame period 16.667, DCLK cycle 1, shift count 1536 and scan count 16:
            // 125 × 16.567 × 1000 = 2,070,833. Subtracting 16, 3 × 1544 and 24 leaves 2,066,161,
            // and dividing by 16 gives 129,135 after Convert.ToInt32 rounds. A DCLK cycle of 0
            // yields infinity, and the conversion throws.
            _totalUnitNumPerSubField =
                Convert.ToInt32(
                    ((125 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle)
                    - _scanCount - 3 * (_shiftNumPerSubField + 8) - 24)
                    / _scanCount);

            // The product is int arithmetic (at most 255,000,000) before the float division, for
            // example 10 × 1,000,000 / 60 = 166,666.67, which rounds to 166,667.
            _gclkNumPerRef = Convert.ToInt32(_gclkUnitCycle * 1000000 / _vsFreq);

            byte compensationTime, VanishTime, mutiRate;
            //单场只刷新一次的情况下不需要支持等待时间。
            if (_scanCount == 1)
            {
                // For static drive there is one refresh per frame, and the per-scan GCLK total is
                // simply the calculator's minimum blanking time.
                _refNumPerVs = 1;
                _totalGclkUintNumPerScan = minBlackingTime;
            }
            else
            {
                float ft = 125 * (_fieldPeriod - 0.02f) * 1000;
                float f = (_m1TranCntNum + 1) * 2;
                //单场循环刷新 屏边框不清空会出现时间不够的情况
                float f1 = this._dclkUnitCycle * 10;
                float f2 = _gclkUnitCycle * (minBlackingTime + 4 + _blackingTime) + (_m1TranCntNum + 1) * (2 * _scanCount + 1);

                // Traced at 60 Hz with DCLK cycle 1, GCLK cycle 10, scan count 2, minimum blanking
                // 100 and blanking 2: ft = 2,080,833, f = 8, f1 = 10 and f2 = 10 × 106 + 4 × 5 =
                // 1080. That gives 2,080,815 / 1080 ≈ 1926.7.
                var refNumPerVsTmp = (ft - f - f1) / f2;

                _refNumPerVs = (int)refNumPerVsTmp;
                // The int cast truncates, so 1926.7 becomes 1926, and a negative quotient is
                // raised to 0. A 0 here makes f7 below zero, so that division yields infinity
                // before the int cast.
                _refNumPerVs = Math.Max(0, _refNumPerVs);

                //2017.11.7重新计算     预留m1TranCntNum个GCLK
                float f3 = 125 * (_fieldPeriod - 0.02f) * 1000; //预留m1TranCntNum个GCLK
                float f4 = this._dclkUnitCycle * 10;
                float f5 = _m1TranCntNum + 1;
                float f6 = 2 + 2 * _scanCount * _refNumPerVs + _refNumPerVs;
                float f7 = _gclkUnitCycle * _scanCount * _refNumPerVs;
                // Continuing the trace: f6 = 2 + 4 × 1926 + 1926 = 9632, and the numerator is
                // 2,080,833 − 10 − 4 × 9632 = 2,042,295. Dividing by f7 = 38,520 gives 53.02, and
                // subtracting the blanking 2 leaves 51 after truncation.
                _totalGclkUintNumPerScan = (int)((f3 - f4 - f5 * f6) / f7 - _blackingTime);
            }

            // The casts need ChipPropey to be a ChipMY9758RGBVExtendProperty rather than the
            // ChipMY9758ExtendProperty defined alongside. Any other type throws
            // InvalidCastException.
            compensationTime = ((ChipMY9758RGBVExtendProperty)_scanBdProperty.ChipPropey).CompensationTime;
            VanishTime = ((ChipMY9758RGBVExtendProperty)_scanBdProperty.ChipPropey).VanishingShadowTime;
            mutiRate = ((ChipMY9758RGBVExtendProperty)_scanBdProperty.ChipPropey).MutiRate;
            // With mutiRate 2, value = 256. With VanishTime 1 and compensationTime 1 the overhead
            // is 16 + 12 + 8, so efficiency = 256 / 292 ≈ 0.877. Each step up in mutiRate halves
            // value and lowers the efficiency.
            double value = 1024.0 / (Math.Pow(2, mutiRate));
            _brightEfficiency = (float)(value / (value + 16 + (8 + 4 * VanishTime) + (6 + 2 * compensationTime)));
        }

        /// <summary>
        /// 计算整帧移入的点数
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>

        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Modules are counted by integer division, so a partial module is dropped; for example
            // 256 / 64 = 4 modules × 256 points = 1024. A zero module width or height throws
            // DivideByZeroException.
            int widthModNum = 0;
            if (directionType == DataDirectionType.H)
            {
                widthModNum = cabinetRealWidth / modWidth;
            }
            else
            {
                widthModNum = cabinetRealHeight / modHeight;
            }
            return widthModNum * modTotalPointInTable;
        }
    }
}
