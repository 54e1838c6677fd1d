/*
 * Computes and caches the C8385 scan-board capability values, then writes them back onto the scan
 * board. UpdateParameters works out the shift unit count, either from the module geometry or from
 * the value given for irregular boards. It picks the chip's extend property, loads the private
 * calculator, and runs CalculateAllParameters. In that method each calculator call depends on
 * fields stored by the call before it. UpdateScanBdProperty then copies the cached results onto
 * the scan board; the public properties only read the cached fields.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 恒流、高辉、PWM芯片C8385芯片扫描板能力类
    /// </summary>
    public class ChipCFD8385ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 子场总单元数
        /// </summary>
        protected int _totalUnitNumPerSubField;
        /// <summary>
        /// 每子场装入的最大单元数
        /// </summary>
        private int _maxLoadedPixels;
        /// <summary>
        /// 亮度利用率
        /// </summary>
        protected float _brightEfficiency;
        /// <summary>
        /// 每ref内gclk点数
        /// </summary>
        protected int _gclkNumPerScan;
        /// <summary>
        /// 每场的ref数
        /// </summary>
        protected int _refNumPerVs;
        /// <summary>
        /// 每扫的gclk点数
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 第二消隐时间
        /// </summary>
        protected int _lightTimeNum2;
        /// <summary>
        /// gclk与dclk之间的关系
        /// </summary>
        protected int _gclkToDclkNum;
        /// <summary>
        /// 灰度
        /// </summary>
        protected byte _grayScale;
        /// <summary>
        /// 子场内的点数
        /// </summary>
        protected int _shiftNumPerSubField;
        /// <summary>
        /// 一扫的总单元数
        /// </summary>
        protected int _maxUnitNumPerScan;
        /// <summary>
        /// M2过渡计数
        /// </summary>
        protected int _m2TranCntNum = 3;
        /// <summary>
        /// 通用计算
        /// </summary>
        private readonly ChipCFD8385Caculator _calculator = new ChipCFD8385Caculator();

        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// 消隐线时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        #region 属性

        /// <summary>
        /// 子场的总单元数
        /// </summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        /// <summary>
        /// 子场装入的最大单元数
        /// </summary>
        public int MaxLoadedPixels { get { return _maxLoadedPixels; } }

        /// <summary>
        /// 亮度利用率
        /// </summary>
        public float BrightEfficiency { get { return _brightEfficiency; } }

        /// <summary>
        /// 是否具有最小OE输出门限
        /// </summary>
        public bool IsHasMinimumOE { get { return false; } }

        /// <summary>
        /// 芯片最小OE输出门限
        /// </summary>
        public int MinimumOE { get { return 0; } }

        /// <summary>
        /// 每ref内gclk点数
        /// </summary>
        public int GclkNumPerRef { get { return _gclkNumPerScan; } }

        /// <summary>
        /// 每场的ref数
        /// </summary>
        public int RefNumPerVs { get { return _refNumPerVs; } }

        /// <summary>
        /// 每扫的gclk点数
        /// </summary>
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }

        /// <summary>
        /// 两次DCLK子场之间点亮时间，8385没有
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 第二消隐时间
        /// </summary>
        public int LightTimeNum2 { get { return _lightTimeNum2; } }

        /// <summary>
        /// 两次DCLK子场之间点亮时间，8385没有
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// gclk与dclk之间的关系
        /// </summary>
        public int GclkToDclkNum { get { return _gclkToDclkNum; } }

        #endregion

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="vsFreq">场频</param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty _ledMoudleProperty = scanBdProperty.StandardLedModuleProp;

            #region 计算位移单元数

            // 当是规则单元板时根据颗数计算
            // 当是异型单元板时，已知每个单元板的颗数
            if (scanBdProperty.IsIrRegular == false)
            {
                // For regular boards the shift count comes from the module geometry; row-serial
                // drive multiplies it by the serial color count, and symmetrical output then
                // halves it.
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(_ledMoudleProperty.ModulePixelCols,
                    _ledMoudleProperty.ModulePixelRows, _ledMoudleProperty.TotalPointInTable,
                    _ledMoudleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (_ledMoudleProperty.ScreenDriveType == ScreenDriveType.行串扫)
                {
                    int serialNum = _ledMoudleProperty.SerialColorNum;
                    _shiftNumPerSubField = serialNum * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                // 异型单元板时， 由外部的新增规则单元板输入来指定每个单元板的颗数
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            #endregion

            #region 配置扩展属性

            // 扩展的属性
            ChipCFD8385RGBVExtendProperty _extendRGBProp = new ChipCFD8385RGBVExtendProperty();
            // Falls back to a fresh default extend property when the board has none or holds a
            // different chip's type, so the later calls always get a non-null object.
            if (scanBdProperty.ChipPropey != null)
            {
                var realProp = scanBdProperty.ChipPropey as ChipCFD8385RGBVExtendProperty;
                if (realProp != null)
                {
                    _extendRGBProp = realProp;
                }
            }

            #endregion

            // 每子场和每扫总单元数量
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);

            // Must follow UpdateCalParameters, since every calculator formula reads the values
            // that call loads.
            CalculateAllParameters(scanBdProperty, _extendRGBProp);

            // 将计算出的部分参数量存入ScanBoardProperty
            UpdateScanBdProperty(scanBdProperty, _extendRGBProp);
            return true;
        }

        /// <summary>
        /// 计算所有参数
        /// </summary>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipCFD8385RGBVExtendProperty extendRGBVProperty)
        {
            int _validGclkNumPerRef = 0, _bright = 0;    // 单个Ref全亮扫描数下的点数
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield();

            _maxUnitNumPerScan = _totalGclkUintNumPerScan + 3;

            // The calculator always returns true here, so the remaining steps always run.
            if (_calculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out _gclkNumPerScan, out _validGclkNumPerRef, out _bright) == false) return;

            // The order is required: the ref count is stored before the per-scan total divides by
            // it, and that total is stored before the efficiency and M2 transition formulas read
            // it.
            _refNumPerVs = _calculator.GetRefNumPerVs(extendRGBVProperty, _gclkNumPerScan);
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan(extendRGBVProperty);
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty, _bright);

            _m2TranCntNum = _calculator.GetM2TranCntNum(extendRGBVProperty);
            _grayScale = _calculator.GetGrayDepth(extendRGBVProperty, scanBdProperty);

            _gclkToDclkNum = _calculator.GetGclkToDclkNum(extendRGBVProperty);

            //12条数据线或3条时钟线在写点数据的时候会同时写12bit数据线一次性写入
            if (extendRGBVProperty.DataByteSys == (int)DataByteSysType.三行压缩)
            {
                // The gray depth is never below 11 here, so the divisor is non-zero; 8082 units at
                // depth 15 give (8082 / 15) * 16 - 3 = 538 * 16 - 3 = 8605.
                _maxLoadedPixels = (_totalUnitNumPerSubField / _grayScale) * 16 - 3;

                //计算位移数
                LEDModuleProperty tempLedMoudleProperty = scanBdProperty.StandardLedModuleProp;
                // In this branch the shift count is recomputed from the module geometry even for
                // irregular boards, and only the first matching case divides it: serial,
                // symmetrical, dual drive or quad drive.
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(tempLedMoudleProperty.ModulePixelCols,
                    tempLedMoudleProperty.ModulePixelRows, tempLedMoudleProperty.TotalPointInTable,
                    tempLedMoudleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (tempLedMoudleProperty.ScreenDriveType == ScreenDriveType.行串扫)
                {
                    int serialNum = tempLedMoudleProperty.SerialColorNum;
                    _shiftNumPerSubField = serialNum * _shiftNumPerSubField;
                }
                else if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
                else if (scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.双驱)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
                else if (scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.四驱)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 4;
                }

                // Removes (16 - depth) points from every group of 16; a shift of 512 at depth 15
                // gives 512 - 32 * 1 = 480.
                extendRGBVProperty.CFDSpecialShift = (UInt16)(_shiftNumPerSubField - (_shiftNumPerSubField / 16) * (16 - _grayScale));
            }
            else
            {
                extendRGBVProperty.CFDSpecialShift = 0;
                _maxLoadedPixels = _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 将计算值赋给扫描板属性
        /// </summary>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty, ChipCFD8385RGBVExtendProperty extendRGBVProperty)
        {
            // Several values are narrowed to ushort or byte when they are stored on the board.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;

            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            scanBdProperty.IsEnableTranCntNum = true;
            // Matches the calculator's own fixed M1 transition count of 3; the M2 count is the
            // value that was solved for.
            scanBdProperty.M1TranCntNum = 3;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            extendRGBVProperty.GclkToDclkNum = (byte)_gclkToDclkNum;

            scanBdProperty.GrayDepth = _grayScale;
        }
    }
}
