/*
 * Describes the MBI5864 PWM driver chip to the rest of the system and works out its scan timing.
 * ChipMBI5864Info reports fixed capability flags and, at construction, creates one calculator and
 * one scanner-capability object that callers reach through its interface properties. The scanner
 * capability's UpdateParameters runs the chain for a ScanBoardProperty and refresh rate. It gets
 * the shift count from the calculator, sets refs and GCLKs per scan from gray depth and sub-field,
 * computes the unit budget per field, and writes the results back into that property. The auto-set
 * class fills default module values and, during point distribution, runs that update and reads the
 * budget back. The other two classes build gamma tables into the property's colour arrays and
 * supply fixed RAM hex strings.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using RegisterAddress = SyveTra.GigabitSystem.Common.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5864型号芯片信息基类
    /// </summary>
    public class ChipMBI5864Info : ChipInfoBase
    {
        /// <summary>
        /// 扫描模组计算公式接口 初始化赋值
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;

        /// <summary>
        /// 芯片公式接口 初始化赋值
        /// </summary>
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// 芯片的最小特征符 没有芯片赋无效值
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        /// <summary>
        /// 刷新率接口
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        /// <summary>
        /// 芯片的类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built on every read, so callers comparing chip types must
                // compare by value, not by reference.
                return new ChipType(ChipTypeEnum.IndependentPWM_MBI5864);
            }
        }

        /// <summary>
        /// 芯片的默认通道数
        /// </summary>
        private byte _channelNumPerChip = 48;

        /// <summary>MBI5864 的类型初始化</summary>
        public ChipMBI5864Info()
        {
            // Each info instance owns its own capability and calculator, so state that
            // UpdateParameters leaves in the capability is not shared with other ChipMBI5864Info
            // objects.
            _scanBdCap = new ChipMBI5864ScannerCapability();
            _commonCaculator = new ChipMBI5864Caculator();
        }

        #region 属性

        /// <summary>
        /// 芯片的描述
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// PWM是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 1级芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                _channelNumPerChip = value;
            }
        }

        /// <summary>
        /// 芯片是否支持驱动间消鬼影功能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        /// <summary>
        /// 芯片消隐功能选择，bit0，消除鬼影，bit1，消除逆鬼影
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // The value 3 has both bit0 and bit1 set, so both blanking functions are selected;
                // ChipMBI5864ScannerConfigData.ScanBoardPropertyConfigEx writes the same 0x03 into
                // the property's DriverFucntion.
                return 3;
            }
        }

        /// <summary>
        /// PWM芯片使用型号计算灰度
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is PWM and have part num; otherwise, <c>false</c>.
        /// </value>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持5082 增强灰度
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is support5082 gray enhanced; otherwise, <c>false</c>.
        /// </value>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否不支持电流增益但是仍然下发
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is no current gain but config; otherwise, <c>false</c>.
        /// </value>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否需要配置解码类型
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is need configure register]; otherwise, <c>false</c>.
        /// </value>
        public override bool IsNeedConfigureRegister
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 扫描方式是否支持 如果等于1，只要1扫一种扫描方式可用
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Every scan type is reported unsupported here, whatever the argument.
            return false;
        }

        /// <summary>
        /// 是否可以手动调节刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// Fixed display name, with no summary comment, returned for every instance.
        /// </summary>
        public override string ChipName
        {
            get { return "MBI5864"; }
        }

        /// <summary>
        /// 芯片增减有效性
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A fresh object is returned on each read: high data level is normal, gray bit use
                // is enabled, and GrayBit is 0.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.DATA_LEVEL_HIGH_NORMAL, IsGrayBitEnable = true, GrayBit = 0
                };
            }
        }

        #endregion
    }


    /// <summary>
    /// 获取MBI5864数组的公式类
    /// </summary>
    public class ChipMBI5864Caculator : ICommonCaculator
    {
        /// <summary>灰度值的获取方式</summary>
        /// <param name="scanPop">模组属性</param>
        /// <param name="gclkNumPerRef"> Ref对应的扫描数</param>
        /// <returns>灰度值</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The GCLK count argument is ignored; the gray scale is the property's GrayDepth as
            // set.
            return scanPop.GrayDepth;
        }
        /// <summary>
        /// 获取最新扫描的GlK信息
        /// </summary>
        /// <param name="scanBdProp">模组属性</param>
        /// <param name="gclkNumPerScan">GCLK数组</param>
        /// <param name="validGclkNumPerScan">有效的GCLK数组</param>
        /// <param name="brightGclkNumPerScan">变量</param>
        /// <returns>新调整的gclk数组 成功赋值</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Fixed counts are written whatever the property holds, and the method reports false.
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }
        /// <summary>
        /// 通用情况获取灰度，Ref。。。
        /// </summary>
        /// <param name="scanBdProp">模组属性</param>
        /// <returns>成功 失败</returns>
        public bool GetBreakUpNumber(ScanBoardProperty scanBdProp)
        {
            // A null property or a null chip property leaves RefNumPerVs and GclkNumPerScan
            // untouched and returns false.
            if (scanBdProp == null || scanBdProp.ChipPropey == null)
            {
                return false;
            }
            // The sub-field selector picks how many refs one field is split into: 0 gives 16, 1
            // gives 32, any other value gives 64.
            byte SubField = (scanBdProp.ChipPropey as ChipMBI5864RGBVExtendProperty).SubField;
            // In each supported case RefNumPerVs times GclkNumPerScan equals 2 to the power of
            // GrayDepth, so more refs mean proportionally fewer GCLKs per ref. For example, depth
            // 13 with SubField 1 gives 32 × 256 = 8192 = 2^13.
            switch (scanBdProp.GrayDepth)
            {
                case 13:
                    if (SubField == 0)
                    {
                        scanBdProp.RefNumPerVs = 16;
                        scanBdProp.GclkNumPerScan = 512;
                    }
                    else if (SubField == 1)
                    {
                        scanBdProp.RefNumPerVs = 32;
                        scanBdProp.GclkNumPerScan = 256;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 128;
                    }
                    return true;
                case 14:
                    if (SubField == 0)
                    {
                        scanBdProp.RefNumPerVs = 16;
                        scanBdProp.GclkNumPerScan = 1024;
                    }
                    else if (SubField == 1)
                    {
                        scanBdProp.RefNumPerVs = 32;
                        scanBdProp.GclkNumPerScan = 512;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 256;
                    }
                    return true;
                case 15:
                    if (SubField == 0)
                    {
                        scanBdProp.RefNumPerVs = 16;
                        scanBdProp.GclkNumPerScan = 2048;
                    }
                    else if (SubField == 1)
                    {
                        scanBdProp.RefNumPerVs = 32;
                        scanBdProp.GclkNumPerScan = 1024;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 512;
                    }
                    return true;
                case 16:
                    if (SubField == 0)
                    {
                        scanBdProp.RefNumPerVs = 16;
                        scanBdProp.GclkNumPerScan = 4096;
                    }
                    else if (SubField == 1)
                    {
                        scanBdProp.RefNumPerVs = 32;
                        scanBdProp.GclkNumPerScan = 2048;
                    }
                    else
                    {
                        scanBdProp.RefNumPerVs = 64;
                        scanBdProp.GclkNumPerScan = 1024;
                    }
                    return true;
            }
            // Gray depths outside 13–16 fall back to 64 refs of 512 GCLKs and return false, so
            // callers still get usable values while the result flags the unsupported depth.
            scanBdProp.RefNumPerVs = 64;
            scanBdProp.GclkNumPerScan = 512;
            return false;
        }
        /// <summary>
        /// 计算MBI5864的Shift数目
        /// </summary>
        /// <param name="scanBdProperty">模组属性信息</param>
        /// <returns>数量</returns>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            // For a regular board, the shift count is modules along the data flow × points per
            // module table, scaled by serial colours for change-line drive, then halved for
            // symmetrical output. An irregular board takes ShiftUnitNum as already stored.
            int result = 0;
            LEDModuleProperty standrandProperty = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                int ModuleNumPerLoad = 0;//扫描板的宽高对应流水线方向的模组数目
                // Row flow counts modules across the width and column flow counts them down the
                // height. Integer division drops a partial module, so width 250 with 64-pixel
                // modules gives 3.
                if (standrandProperty.DataDirectType == DataDirectionType.RowDirect)//行方向流水
                {
                    ModuleNumPerLoad = scanBdProperty.Width / standrandProperty.ModulePixelCols;
                }
                else
                {
                    ModuleNumPerLoad = scanBdProperty.Height / standrandProperty.ModulePixelRows;//计算列的数目
                }
                // Example: 4 modules × 128 points = 512; with change-line drive and 3 serial
                // colours that becomes 1536; symmetrical output then halves it to 768.
                result = ModuleNumPerLoad * standrandProperty.TotalPointInTable;
                if (standrandProperty.ScreenDriveType == ScreenDriveType.ChangeLine)
                {
                    int serialColorNum = standrandProperty.SerialColorNum;
                    result = serialColorNum * result;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    result = result / 2;
                }
            }
            else
            {
                result = scanBdProperty.ShiftUnitNum;
            }
            return result;
        }
    }

    /// <summary>
    /// MBI5864 计算公式
    /// </summary>
    public class ChipMBI5864ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// MBI5924芯片 刷新一行数据的黑线长度
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// 动态/行消隐时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// MBI5864 芯片计算公式
        /// </summary>
        public ChipMBI5864Caculator ChipMBI5864Caculator = new ChipMBI5864Caculator();

        /// <summary>
        /// 每场多余的Gclk周期
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 扫描板总位数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get 
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>最大的装载数（行消隐部分）</summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units are kept back from the per-field budget, so a budget of 671 allows
                // 668 loaded pixels.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 场亮效率m2/m1*时钟比
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>最小输出使能时间</summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        /// <summary>输出最小使能时间</summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 一个Ref对应的Gclk数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// 一场扫描的Ref数
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// 一场扫描所需的Gclk周期
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                // This value is only set by UpdateParameters, which fixes it at 1.
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// 扫描场时间
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                // LightTimePerSubField, TotalLightCdfResault and LightTimeNum2 are constant 0 for
                // this chip.
                return 0;
            }
        }

        /// <summary>
        /// 总亮度时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 亮度2
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        /// <summary>供寄存器相关数据使用</summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 一个Ref对应的Gclk数
        /// </summary>
        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// 一场扫描的Ref数
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary>
        /// Dclk时钟周期
        /// </summary>
        private byte _dclkUnitCycle = 0;

        /// <summary>
        /// Gclk时钟周期
        /// </summary>
        private byte _gclkUnitCycle = 0;

        /// <summary>
        /// 扫描方式
        /// </summary>
        private int _scanCount = 0;

        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod = 0;

        /// <summary>
        /// 刷新率
        /// </summary>
        private float _vsFreq = 60;

        /// <summary>
        /// 一场扫描的Shift数
        /// </summary>
        private int _shiftNumPerSubField = 0;

        /// <summary>
        /// 场亮效率m2/m1*时钟比
        /// </summary>
        private float _brightEfficiency = 0;

        /// <summary>
        /// 消隐时间
        /// </summary>
        private int _blackingTime = 0;

        /// <summary>
        /// 一个场等待时间
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// 数据正常输出所需要的Gclk个数
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// 数据的有效显示Gclk个数
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 模组属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// MBI5864的通用属性
        /// </summary>
        private ChipMBI5864RGBVExtendProperty _extendProperty = new ChipMBI5864RGBVExtendProperty();

        /// <summary>
        /// 更新相关参数
        /// </summary>
        /// <param name="scanBdProperty">模组属性</param>
        /// <param name="vsFreq">刷新和</param>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // The property is kept in a field because the private overload and
            // GetToalUnitShiftNumPerSubField read it. The shift count must be computed first,
            // because the unit-budget formula uses it.
            _scanBdProperty = scanBdProperty;
            _shiftNumPerSubField =  ChipMBI5864Caculator.CaculateShiftUnitNum(scanBdProperty);
            // The chip-specific settings (M, N, Div, P) are copied into the local _extendProperty
            // only when the chip property has the MBI5864 type. Otherwise values from the previous
            // call, or the defaults of a new instance, stay in use.
            if ((_scanBdProperty.ChipPropey != null) && (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty != null))
            {
                (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).CopyTo(_extendProperty);
            }
            // The wait time is subtracted from the field period in milliseconds before the unit
            // budget is computed. A shorter 0.03 ms wait when blank-line clearing is on leaves
            // more of the field for shifting.
            if(scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            // RefNumPerVs is a field passed by ref, so the parameter aliases the property's own
            // storage. When GetBreakUpNumber writes scanBdProp.RefNumPerVs on the same object, the
            // overload reads that new value back through refNumPerVs.
            UpdateParameters(vsFreq, ref scanBdProperty.RefNumPerVs);
            // The computed budget and ref count are written back so later steps and register
            // packing see them in the property. The GCLK units per scan and the two transfer
            // counts are fixed at 1, 3 and 3 for this chip.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            _totalGclkUintNumPerScan = 1;
            scanBdProperty.TotalGclkUnitNumPerScan = 1;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        /// <summary>每场扫描的速度</summary>
        /// <param name="vsFreq">场刷新率</param>
        /// <param name="refNumPerVs">一场扫描的搜索Ref</param>
        private void UpdateParameters(float vsFreq, ref int refNumPerVs)
        {
            // The field period is in milliseconds, so 60 Hz gives about 16.667 ms.
            _fieldPeriod = 1000.0f / vsFreq;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            // The scan type's enum value is used directly as the number of scan lines in the
            // formulas below.
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _vsFreq = vsFreq;
            // With a single scan line the blanking time is fixed at 5. Otherwise it comes from the
            // property's BlankUnitNumPerScan.
            if (_scanCount == 1)
            {
                _blackingTime = 5;
                _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            // The budget must be computed after the period, DCLK cycle, scan count and transfer
            // counts above are set, because it reads all of them from fields.
            _totalUnitNumPerSubField = GetToalUnitShiftNumPerSubField();
            // This call overwrites the property's RefNumPerVs and GclkNumPerScan from gray depth
            // and sub-field. The two lines after it read those results back.
            ChipMBI5864Caculator.GetBreakUpNumber(_scanBdProperty);
            _refNumPerVs = refNumPerVs;
            _gclkNumPerRef = _scanBdProperty.GclkNumPerScan;
            // The DCLK cycle is applied to a base of 125 per unit, then scaled by M/(N·Div·P) from
            // the extend property. For example, a DCLK cycle of 6 gives 125/12 ≈ 10.42 before
            // scaling.
            float brightEfficiencyPreHz = (125.0f / (_dclkUnitCycle * 2.0f)) * _extendProperty.M / (_extendProperty.N * _extendProperty.Div * _extendProperty.P);
            // Total bright GCLKs per field, scan lines × refs × GCLKs per ref, are divided by that
            // rate and then scaled by the refresh rate and 1/1,000,000. Example with a scale
            // factor of 1: 32 × 16 × 512 / 10.42 ≈ 25,166, and × 60 / 10^6 ≈ 1.51.
            float brightGclkNumPerVSCLK = _scanCount * _refNumPerVs * _gclkNumPerRef / brightEfficiencyPreHz;
            _brightEfficiency = brightGclkNumPerVSCLK * _vsFreq / 1000 / 1000;
        }

        /// <summary>移位数：一个场扫描的数据单元数</summary>
        /// <returns>移位数</returns>
        private int GetToalUnitShiftNumPerSubField()
        {
            // The usable field time is (period − wait) in ms × 125,000. At 60 Hz with a 0.1 ms
            // wait this is (16.667 − 0.1) × 125,000 ≈ 2,070,833.
            float fieldTime = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f);
            //移位数：一共有多少个数据移位过程
            float diffValue = (23 + (_shiftNumPerSubField
                               + 8) * 2) * _dclkUnitCycle
                              + 5 * (_m1TranCntNum + 1);

            //每行数据移位的过程中，最前面3个Gclk的数据不随Dclk移位，最后一个Dclk延迟锁存，因此相当于延迟4个Dclk，通过_m1TranCntNum + 1增加4个Dclk的延迟
            float lightWidth = _dclkUnitCycle + (_m1TranCntNum + 1);

            // Fixed overhead (23 + (shift + 8) × 2) × DCLK + 5 × (M1 + 1) is removed first. The
            // rest is split per scan line, less lightWidth (DCLK + M1 + 1), divided by 16, less M1
            // + 1, and divided by DCLK. Example with shift 384, DCLK 6, M1 3 and 32 lines:
            // overhead 807 × 6 + 20 = 4862. Then (2,070,833 − 4862) / 32 ≈ 64,562, minus 10 gives
            // 64,552, /16 ≈ 4034.5, minus 4 ≈ 4030.5, /6 ≈ 671.7, truncated to 671.
            int totalUnitShiftNum = (int)((((fieldTime - diffValue) / _scanCount
                     - lightWidth) / 16f - (_m1TranCntNum + 1)) / _dclkUnitCycle);

            // A single-line scan gets a further 160 units taken off the budget.
            if (_scanCount == 1)
            {
                totalUnitShiftNum -= 160;
            }

            return totalUnitShiftNum;
        }
    }

    /// <summary>5864相关的公式</summary>
    public class ChipMBI5864SpecialICData : ChipSpecialICDataBase
    {
        #region implement

        #region 属性

        /// <summary>芯片类型常量</summary>
        public override ChipType ChipType
        {
            get { return new ChipType(ChipTypeEnum.IndependentPWM_MBI5864); }
        }

        /// <summary>应该下发的RAM A数据流</summary>
        public override string RamAStr
        {
            get
            {
                // Fixed hex text returned as-is on every read; it is not parsed here.
                return "0180801e018606180180802500e1c2850180803006901a400180804a00c1828501880041008402850000a244000002040000800f00000204";
            }
        }

        /// <summary>应该下发的RAM B数据流</summary>
        public override string RamBStr
        {
            get
            {
                return "0000801001050B2400018010FC021200080080300207060688008031020707070800A232020706060800c434020706040800805f02070604";
            }
        }

        /// <summary>应该下发的RAM D数据流</summary>
        public override string RamDStr
        {
            get
            {
                // The three literals are joined into one string; each read yields the same value.
                return "0180801e0d1d34740180802900c182850180803006901a40018f821580e1c2850180805020c183060180806000" +
                       "8403870000a443000004080180808006901a400180809a07110285018080a006901a40018080bb091502850180" +
                       "80c006901a40018080dc0b1902850000800f00000408018080f006901a400180810a0288028500008114000004080180812006901a400180802b02880285";
            }
        }

        #endregion
        #endregion
    }

    /// <summary>配置模组属性的方法</summary>
    public class ChipMBI5864ScannerConfigData : ChipScannerConfigDataBase
    {
        #region 属性
        /// <summary>芯片类型</summary>
        private ChipType _chipType;

        /// <summary>芯片类型 此处生成 ChipType的xml文件需要</summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        #endregion

        /// <summary>
        /// 初始化5864模组配置属性
        /// </summary>
        public ChipMBI5864ScannerConfigData()
        {
            // The chip type is built once per instance and then returned by the property.
            _chipType = new ChipType(ChipTypeEnum.IndependentPWM_MBI5864);
        }

        #region override
        /// <summary>生成回读关键数据</summary>
        /// <param name="scanProperty">模组属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only the driver-function byte is changed, to 0x03 with both blanking bits set,
            // matching ChipMBI5864Info.DriverFunction.
            scanProperty.DriverFucntion = 0x03;
        }

        /// <summary>获取生成伽玛数据的路径</summary>
        /// <param name="isSmartMode">智能模式</param>
        /// <param name="isInCalibration">校正中</param>
        /// <param name="filename">路径信息</param>
        /// <param name="scanBoardProp">模组属性</param>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // The returned buffer is null when the existing tables are only written to files.
            // Otherwise it is the last table produced, the blue one.
            byte[] dataBuff = null;
            if (!isSmartMode)
            {
                bool isValue1, isValue2, isValue3;
                byte Gamma = 28;
                // The real gamma is mapped to a logical byte and three flags, so the starting
                // value 28 is always replaced. The first flag selects whether stored tables are
                // reused, and the other two are passed into table generation.
                Gamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isValue1, out isValue2, out isValue3);
                // Existing per-colour tables are written out unchanged when the first flag is set
                // and a red table exists, or whenever calibration is running.
                if ((isValue1 && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // Each colour gets its own table generated from gamma/10 at the property's
                    // gray depth and then copied over the start of that colour's array. The
                    // destination array must hold at least dataBuff.Length entries or Array.Copy
                    // throws.
                    dataBuff = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, Gamma / 10f,
                        scanBoardProp.GrayDepth, 1d, isValue2, isValue3, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    Array.Copy(dataBuff, scanBoardProp.RedGammaTable, dataBuff.Length);

                    dataBuff = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, Gamma / 10f,
                        scanBoardProp.GrayDepth, 1d, isValue2, isValue3, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    Array.Copy(dataBuff, scanBoardProp.GreenGammaTable, dataBuff.Length);

                    dataBuff = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, Gamma / 10f,
                        scanBoardProp.GrayDepth, 1d, isValue2, isValue3, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    Array.Copy(dataBuff, scanBoardProp.BlueGammaTable, dataBuff.Length);
                }
            }
            else
            {
                // In smart mode the property's GammaValue is divided by 10 directly, without the
                // logical mapping, so a value of 22 gives 2.2.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out dataBuff);
                Array.Copy(dataBuff, scanBoardProp.RedGammaTable, dataBuff.Length);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out dataBuff);
                Array.Copy(dataBuff, scanBoardProp.GreenGammaTable, dataBuff.Length);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out dataBuff);
                Array.Copy(dataBuff, scanBoardProp.BlueGammaTable, dataBuff.Length);
            }
            return dataBuff;
        }

        /// <summary>打包新OE表 废除接口</summary>
        /// <param name="scanBoardProp">扫描模组属性</param>
        /// <param name="minOE">参数值</param>
        /// <returns>下发参数</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip; callers receive null.
            return null;
        }

        /// <summary>未处理</summary>
        /// <param name="oefilename">OE文件</param>
        /// <param name="scanBoardProp">扫描模组属性</param>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // OE file creation is not done here and the result is always false.
            return false;
        }

        /// <summary>其他下发参数</summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // This chip adds no extra write packages; callers receive null rather than an empty
            // list.
            return null;
        }

        /// <summary>获取智能模式</summary>
        /// <param name="isSmartMode">智能模式</param>
        /// <param name="screenType">串并口</param>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 1 and non-smart to 0; the drive type does not affect the result.
            byte smartMode = 1;
            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;
        }

        /// <summary>不忍更改信息，返回原始数据</summary>
        /// <param name="scanBoardProperty">模组属性</param>
        /// <returns>参数更改</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // The same property object is returned without changes.
            return scanBoardProperty;
        }

       #endregion

    }

    /// <summary>5864 自动设置模组参数功能</summary>
    public class ChipMBI5864AutoSetProperty : ChipAutoSetFactoryBase
    {
        #region 属性
        /// <summary>设置得到模组属性</summary>
        public override int GetScannerPropertyAccessorMinOE
        {
            // Fixed minimum OE value of 22 used by the auto-set flow.
            get { return 22; }
        }
        
        /// <summary>设置是不是采用新的属性文件模式 是</summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>芯片类型常量</summary>
        public override ChipType ChipType
        {
            get { return new ChipType(ChipTypeEnum.IndependentPWM_MBI5864); }
        }

        #endregion

        #region 构造函数与方法
        /// <summary>
        /// 初始化 MBI5864 自动添加模组属性类
        /// </summary>
        public ChipMBI5864AutoSetProperty()
        {
        }

        /// <summary>芯片特性1 5864 部分参数初始化</summary>
        /// <param name="param">外部参数</param>
        /// <param name="scanBdProp">模组属性</param>
        public override bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Scan type and chip count are set before the base fill runs. Every assignment after
            // that call overrides whatever the base fill wrote to the same members.
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Doublt16Row;
            scanBdProp.StandardLedModuleProp.ChipNumber = 3;
            base.FillScanBdPropBase(param, ref scanBdProp);
            ScreenDriveType ScrDriveType = param.ScrDriveType;
            scanBdProp.PhysicalDataGroupNum = 16;
            scanBdProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBdProp.PointNumberPerDriver = 128;
            // Change-line drive doubles the logical data groups to 32. The real physical group
            // count then follows the logical one, not the 16 physical groups.
            if (ScrDriveType == ScreenDriveType.ChangeLine)
            {
                scanBdProp.LogicalDataGroupNum = 32;
            }
            else
            {
                scanBdProp.LogicalDataGroupNum = 16;
            }
            scanBdProp.RealPhysicalGroupNum = scanBdProp.LogicalDataGroupNum;
            // These defaults match ChipMBI5864Caculator.GetBreakUpNumber, which handles gray
            // depths 13–16.
            scanBdProp.GrayDepth = 13;
            scanBdProp.GrayMode = GrayModeType.Standard;
            scanBdProp.RefNumPerVs = 1;
            scanBdProp.BlankUnitNumPerScan = 5;
            scanBdProp.RowChangePoint = 3;
            scanBdProp.LineScanTime = 1;
            scanBdProp.GclkNumPerScan = 129;
            scanBdProp.LightTimeRatio = 100;
            // The two branches differ only in LightTime, 2500 for change-line against 25000
            // otherwise; the shift, total and logical shift counts are the same.
            if (ScrDriveType == ScreenDriveType.ChangeLine)
            {
                scanBdProp.ShiftUnitNum = 384;
                scanBdProp.TotalUnitNum = 432;
                scanBdProp.LightTime = 2500;
                scanBdProp.LogicalShiftUnitNum = 128;
            }
            else
            {
                scanBdProp.ShiftUnitNum = 384;
                scanBdProp.TotalUnitNum = 432;
                scanBdProp.LightTime = 25000;
                scanBdProp.LogicalShiftUnitNum = 128;
            }
            scanBdProp.DclkUnitCycle = 6;
            scanBdProp.DclkPhase = 2;
            scanBdProp.DclkHigh = 5;
            scanBdProp.GCLKRate = 10;
            scanBdProp.GCLKPhase = 5;
            scanBdProp.GCLKDuty = 5;
            scanBdProp.SubFields = 1;
            scanBdProp.DriverFucntion = 3;
            // The whole sub-field array is zeroed before slot 0 is set, so no stale entries from
            // an earlier layout remain.
            Array.Clear(scanBdProp.SubFieldPart, 0, scanBdProp.SubFieldPart.Length);
            scanBdProp.SubFieldPart[0] = 16;
            scanBdProp.TotalGclkUnitNumPerScan = 1;
            scanBdProp.CtrlEndPoint = 20;

            scanBdProp.LowGrayCompensation = 0;

            scanBdProp.MBI515xDhT = 30;

            scanBdProp.DataHighLow = true;

            scanBdProp.FirstGclkScanAdjust = 0;
            scanBdProp.RegGroupCnt = 71;//默认模组数目
            scanBdProp.RegCgfMode = 1;//默认为PWM485的规格
            scanBdProp.DrivedDclkMode = 1;//默认
            scanBdProp.DrivedDclkModeContinuation = 1;//默认

            scanBdProp.BadPointEn = 0x04;//默认值是0x04，
            scanBdProp.BadPointNum = 71;//默认修补点数

            // A fresh MBI5864 extend property with register defaults and advanced mode replaces
            // any previous chip property. It is then given the current scan count and gray depth.
            scanBdProp.ChipPropey = GetChipExtendProperty();

            ChipMBI5864RGBVExtendProperty chipExtendProperty = scanBdProp.ChipPropey as ChipMBI5864RGBVExtendProperty;
            if (chipExtendProperty != null)
            {
                // The scan type's enum value is stored as the scan count, narrowed to a byte.
                chipExtendProperty.ScanCount = (byte)(int)scanBdProp.StandardLedModuleProp.ScanType;
                chipExtendProperty.GrayDepth = scanBdProp.GrayDepth;
            }
            return true;
        }

        /// <summary>设置扫描方式端点高度</summary>
        /// <param name="param">外部参数</param>
        /// <param name="showHigh">有效宽度信息</param>
        public override bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh)
        {
            // All the show-height setters in this class just store a fixed value, 1 or 64, and
            // report success.
            showHigh = 1;
            return true;
        }

         /// <summary>设置是否支持扫面方式</summary>
        /// <param name="param">外部参数</param>
        public override bool IsSupportScanType(AutoSetParam param)
        {
            ScanType scanType = param.ScanType;
            // Support is decided by membership in the base class's list built with arguments 64
            // and 1; any type not in that list returns false.
            List<ScanType> supporList = base.GetSupportScanType(64, 1);
            if (supporList.Contains(scanType))
            {
                return true;
            }

            return false;
        }

        /// <summary>逻辑数据等值线的端点高度</summary>
        /// <param name="param">外部参数</param>
        /// <param name="showHigh">要传的值</param>
        public override bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>设置逻辑数据组不规则端点高度</summary>
        /// <param name="param">外部参数</param>
        /// <param name="showHigh">要传的值</param>
        public override bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>设置RGB输出顺序端点高度</summary>
        /// <param name="param">外部参数</param>
        /// <param name="showHigh">要传的值</param>
        public override bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh)
        {
            showHigh = 64;
            return true;
        }

        /// <summary>扫描参数改变属性表</summary>
        /// <param name="param">外部参数</param>
        /// <param name="scanBdProp">模组属性</param>
        public override bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            ChipMBI5864Info chipInfo = new ChipMBI5864Info();
            // A new info instance is created only to read its channel count. That is the default
            // 48, not a value changed on another instance.
            base.CalculateAfterScanCount(param, scanBdProp, chipInfo.ChannelNumPerChip);
            return true;
        }

        /// <summary>结尾扫描参数改变属性表</summary>
        /// <param name="param">外部参数</param>
        /// <param name="scanBdProp">模组属性</param>
        public override bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            scanBdProp.AddrExtend = param.AddrExtend;
            // The address extension from the parameters is stored before the base decode setup
            // runs on the property.
            base.SetDecodeParams(ref scanBdProp);
            return true;
        }

        /// <summary>设置打点显示用的参数的时的，设置高度</summary>
        /// <param name="param">外部参数</param>
        /// <param name="TotalPointInTable">设置通道的值</param>
        public override bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable)
        {
            // The point count is taken from the parameters unchanged.
            TotalPointInTable = param.TotalPointInTable;
            return true;
        }

        /// <summary>设置打点的参数，传入相应属性表</summary>
        /// <param name="param">外部参数</param>
        /// <param name="scanBdProp">模组属性</param>
        public override bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            // Scan types above 32 lines lower GCLKRate to 8; otherwise the existing rate, 10 after
            // the default fill, is kept.
            if ((int)scanBdProp.StandardLedModuleProp.ScanType > 32)
                scanBdProp.GCLKRate = 8;

            return true;
        }

        /// <summary>设置打点显示用的参数的时的，设置高度</summary>
        /// <param name="param">外部参数</param>
        /// <param name="scanBdProp">模组属性</param>
        public override bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp)
        {
            float fieldRate = param.FieldRate;
            // Gray depth 13, standard mode and fixed realization are forced before the capability
            // update, which reads GrayDepth to choose refs and GCLKs.
            scanBdProp.GrayDepth = 13;

            scanBdProp.GrayMode = GrayModeType.Standard;

            scanBdProp.GrayRealize = GrayRealizeType.Fixed;

            //计算TotalUnitNum
            param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, fieldRate);

            // The budget is read from the chip info's shared capability object. The
            // UpdateParameters call on the line above has just refreshed it and written its
            // results into scanBdProp.
            int totalUnitNumPerSubField = param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField;
            int shiftUnitNum = scanBdProp.ShiftUnitNum;
            // When the per-field unit budget does not exceed the shift count, the shifts do not
            // fit in one field at the requested rate. The update is then run again at 60 Hz, and
            // the result of that second run is not checked here.
            if (totalUnitNumPerSubField <= shiftUnitNum)
            {
                //扫描板长度不足，只能使用partnum为1，降刷新率满足需求
                scanBdProp.RefNumPerVs = 1;

                param.ChipInfo.ScanBdCap.UpdateParameters(scanBdProp, 60f);
            }
            // The extend property is brought up to date with the final scan count and gray depth
            // only when it has the MBI5864 type.
            if (scanBdProp.ChipPropey is ChipMBI5864RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipMBI5864RGBVExtendProperty).ScanCount = (byte)(int)scanBdProp.StandardLedModuleProp.ScanType;
                (scanBdProp.ChipPropey as ChipMBI5864RGBVExtendProperty).GrayDepth = scanBdProp.GrayDepth;
            }
            return true;
        }

        /// <summary>设置打点后续消息</summary>
        /// <param name="scanParamList">传至芯片的重要参数</param>
        public override bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList)
        {
            // A single register command is returned, and the method always reports success.
            scanParamList = new List<ScanParamRegisterSendCmd>();
            RegisterAddress address = new RegisterAddress();

            address.HightAddress = 0x0200;
            address.LowAddress = 0x0104;

            // The payload is one byte, zero as created by new byte[1], followed by a 1000 ms delay
            // after sending.
            scanParamList.Add(new ScanParamRegisterSendCmd() { Address = address, DelayTimeMilllSecond = 1000, ScanParamDataBytes = new byte[1] });
            return true;
        }


        #endregion

        #region 私有函数
 
        /// <summary>
        /// 获取MBI5864扩展属性
        /// </summary>
        /// <returns>获取芯片扩展属性</returns>
        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipMBI5864RGBVExtendProperty chipExtedProperty = new ChipMBI5864RGBVExtendProperty();

            // Register defaults are loaded first and advanced mode is enabled after them, so the
            // defaults cannot reset that flag.
            chipExtedProperty.SetChipRegisterDefaultValue();
            chipExtedProperty.IsAdvancedMode = true;
            return chipExtedProperty;
        }

        #endregion
    }
}
