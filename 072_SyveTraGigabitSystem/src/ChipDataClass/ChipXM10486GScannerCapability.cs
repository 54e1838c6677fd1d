/*
 * Derives scan-board timing values for the XM10486G from a ScanBoardProperty and a field
 * frequency, and writes several of them back into that property. The public UpdateParameters first
 * works out the shift count per subfield. It then hands the board's clock, scan and blanking
 * settings to a private overload, which computes the field period, the loaded-pixel limit and the
 * gray depth. Finally it sets the clear-blank transfer counts. The instance keeps the last
 * property and the computed values in fields that the properties read, so they reflect only the
 * most recent update.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipXM10486GScannerCapability : IScanBoardNewCapability
    {
        #region 成员变量

        protected int _totalUnitNumPerSubField; //每子场总单元数 	
        private int _maxLoadedPixels; //max_loaded_pixels
        private float _brightEfficiency; //表示点亮效率
        public static float SUBDIFF = 0.15F;

        //用于计算最终结果，参考时钟
        protected Int32 _gclkNumPerRef;
        protected int _refNumPerVs;
        protected Int32 _totalGclkUintNumPerScan;
        /// <summary>
        /// Starts at 60 and is replaced by the frequency passed to each update.
        /// </summary>
        private float _vsFreq = 60;
        private Byte _dclkUnitCycle;
        private Byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        /// <summary>
        /// Subtracted from the field period, which is in milliseconds, so 0.03 here matches the 30
        /// µs noted beside it.
        /// </summary>
        private float _fieldWaitTime = 0.03f; //固定值30us
        private int _shiftNumPerSubField;
        private int _blackingTime;
        /// <summary>
        /// Blanking value used in place of the board's own when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        private ScanBoardProperty _scanBdProperty;
        private ChipXM10486GCaculator _chipCaculator = new ChipXM10486GCaculator();

        /// <summary>
        /// Copied into the property when clear-blank lines are on. CaculateAllParameters resets
        /// both to 3 on each update.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        #endregion

        #region 成员属性

        public Int32 TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public Int32 MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }


        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        public Int32 MinimumOE
        {
            get
            {
                return 0;
            }
        }
        #endregion
        //******************新增扫描板能力接口*****************
        public Int32 GclkNumPerRef
        {
            get { return this._gclkNumPerRef; }
        }

        public Int32 RefNumPerVs
        {
            get { return this._refNumPerVs; }
        }

        public Int32 TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        public Int32 LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        public Int32 TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        public Int32 LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        public ChipXM10486GScannerCapability()
        {
            _fieldWaitTime = 0.03f; //固定值30us
        }

        #region 成员方法

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // scanBdProperty must not be null, because its module property is read at once.
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;

            // Regular boards derive the shift count from the module layout. Irregular boards take
            // ShiftUnitNum exactly as configured.
            if (!scanBdProperty.IsIrRegular)
            {
                //计算shift移位数
                _shiftNumPerSubField = CaculateShiftUnitNum(moduleProp.ModulePixelCols, moduleProp.ModulePixelRows,
                    moduleProp.TotalPointInTable, moduleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                //根据屏型计算shift移位数
                if (moduleProp.ScreenDriveType == ScreenDriveType.Serial)//5142级联屏情况
                {
                    int serialColor = moduleProp.SerialColorNum;
                    // Serial drive multiplies by SerialColorNum, for example 4096 × 3 = 12288. The
                    // symmetrical halving below uses integer division, giving 6144; an odd count
                    // would lose its remainder.
                    _shiftNumPerSubField = serialColor * _shiftNumPerSubField;
                }

                //如果是对称模式，那么移位数应该减半
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must be stored before the private overload runs, because that overload writes
            // RefNumPerVs and GrayDepth through this field.
            this._scanBdProperty = scanBdProperty;


            // BlankUnitNumPerScan is passed as the blanking time and SubFields as partNumPerRef.
            // RefNumPerVs and GrayDepth go by ref, so the overload also writes them straight into
            // the property.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // The cast to UInt16 keeps only the low 16 bits, so a total above 65535 does not fit.
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)TotalGclkUnitNumPerScan;//更新总单元数

            #region XM10486清消隐

            //是否配置清消隐行参数
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            #endregion

            return true;
        }

        private Int32 CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
            DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        { //是否根据实际长宽计算，实际上章的x轴和y轴正副位置是由接口确定的。
            //切换x，y轴方式
            return ((directionType == DataDirectionType.X) ? cabinetRealWidth / modWidth : cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        private void UpdateParameters(Byte dclkUnitCycle, Byte gclkUnitCycle, int scanCnt,
            float vsFreq, int blackTime,
            int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;
            this._scanCount = scanCnt;
            // The field period is in milliseconds, so 60 Hz gives about 16.67. A vsFreq of 0 gives
            // float infinity rather than an exception.
            this._fieldPeriod = 1000.0F / vsFreq; //计算场周期		
            this._vsFreq = vsFreq;

            // A single-scan board forces the fixed blanking value and one refresh per field,
            // written to both the field and the caller's ref argument. Other scan counts leave
            // refNumPerVs as it was passed in.
            if (this._scanCount == 1)
            {
                this._blackingTime = ChipXM10486GScannerCapability.BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }

            CaculateAllParameters(ref refNumPerVs, partNumPerRef);

            this._scanBdProperty.RefNumPerVs = refNumPerVs;

            //计算灰度值	
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);
            // The gray depth is computed by the calculator from the chip property's GrayValue. It
            // is stored both through the ref argument and here.
            this._scanBdProperty.GrayDepth = grayScale;
        }

        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                _m1TranCntNum = 3;
                _m2TranCntNum = 3;
                float temp;

                // At 60 Hz, (16.6667 − 0.03) × 125 × 1000 ≈ 2,079,583. With dclkUnitCycle 4,
                // 2,079,583 / 4 / 16 truncates to 32,493 loaded pixels. If an exception occurs, it
                // is swallowed and the previous value stays.
                temp = Convert.ToSingle(125.0F * (this._fieldPeriod - this._fieldWaitTime) * 1000.0F);
                this._maxLoadedPixels = (int)(temp / this._dclkUnitCycle / 16F);
            }
            catch (System.Exception)
            {
            }

        }
        #endregion

    }

}
