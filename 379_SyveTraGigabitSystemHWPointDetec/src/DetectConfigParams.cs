/*
 * Holds one point-detection configuration: the driver chip type, whether the chip is four-channel,
 * whether blue is detected, the threshold grade, the detection item, the current gains, a
 * free-form parameter object and an optional extended configuration. Callers fill it through one
 * of the constructors or the setters, then call CheckDetectConfigValid to find out whether the
 * chip type can be point-detected. That method checks, in order, general chip support, then
 * registered chip data, then either the chip-domain support table or the chip's extended property,
 * and falls back to the inherent-property dictionary when no chip data is registered.
 */
using System;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.ChipToolChainDIP;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// Binary serialization includes every field except _extendConfig, so ExtendConfig is null
    /// after deserialization. Any object assigned to ParamsObg must itself be serializable, or
    /// serializing this instance throws.
    /// </summary>
    [Serializable]
    public class DetectConfigParams
    {
        #region < private property >
        /// <summary>
        /// 驱动IC类型
        /// </summary>
        private ChipType _driverChipType = ChipType.Unknown;
        /// <summary>
        /// 芯片是否四通道
        /// </summary>
        private bool _isHasRedB = false;
        /// <summary>
        /// 点检项
        /// </summary>
        private HWDetectPointType _detectType = HWDetectPointType.OpenCircuit;
        /// <summary>
        /// 指定的点检电流增益是否有效（false表示使用硬件设备上设定的增益；true：使用指定的增益）
        /// </summary>
        private bool _isUseCurrentGain = false;
        /// <summary>
        /// 红灯增益
        /// </summary>
        private byte _redGain = 128;
        /// <summary>
        /// 绿灯增益
        /// </summary>
        private byte _greenGain = 128;
        /// <summary>
        /// 蓝灯增益
        /// </summary>
        private byte _blueGain = 128;
        /// <summary>
        /// 双基色时的红灯增益
        /// </summary>
        private byte _vRedGain = 128;
        /// <summary>
        /// 检测参数对象
        /// </summary>
        private object _paramsObg = new object();

        /// <summary>
        /// 检测扩展配置参数对象
        /// </summary>
        [NonSerialized]
        private DetectConfigExtend _extendConfig = null;
        #endregion

        #region < public property >
        /// <summary>
        /// 驱动IC类型
        /// </summary>
        public ChipType DriverChipType
        {
            get { return _driverChipType; }
            set { _driverChipType = value; }
        }//end property SyveTra.GigabitSystem.Common.ChipType DriverChipType

        /// <summary>
        /// 芯片是否四通道
        /// </summary>
        public bool IsHasRedB
        {
            get { return _isHasRedB; }
            set { _isHasRedB = value; }
        }//end property bool IsHasRedB

        /// <summary>
        /// 点检项 新增当系统配置允许（可关闭蓝色，只检测红和绿）
        /// </summary>
        private bool _isDetectBlue = true;
        /// <summary>
        /// Defaults to true and is set only by the isDetectBlue constructor or this setter, so the
        /// other constructors leave blue detection on.
        /// </summary>
        public bool IsDetectBlue
        {
            get { return _isDetectBlue; }
            set { _isDetectBlue = value; }
        }

        //新增配置阈值校准等级
        private ThresholdType _thresholdGrade = default(ThresholdType);
        /// <summary>
        /// Starts as default(ThresholdType), the enum's zero value, unless a constructor or this
        /// setter assigns it.
        /// </summary>
        public ThresholdType ThresholdGrade
        {
            get { return _thresholdGrade; }
            set { _thresholdGrade = value; }
        }
        /// <summary>
        /// 点检项
        /// </summary>
        public HWDetectPointType DetectType
        {
            get { return _detectType; }
            set { _detectType = value; }
        }//end property DetectType

        /// <summary>
        /// 指定的点检电流增益是否有效（false表示使用硬件设备上设定的增益；true：使用指定的增益）
        /// </summary>
        public bool IsUseCurrentGain
        {
            get { return _isUseCurrentGain; }
            set { _isUseCurrentGain = value; }
        }//end property IsUseCurrentGain

        /// <summary>
        /// 红灯增益
        /// </summary>
        public byte RedGain
        {
            get { return _redGain; }
            set { _redGain = value; }
        }//end property RedGain

        /// <summary>
        /// 绿灯增益
        /// </summary>
        public byte GreenGain
        {
            get { return _greenGain; }
            set { _greenGain = value; }
        }//end property GreenGain

        /// <summary>
        /// 蓝灯增益
        /// </summary>
        public byte BlueGain
        {
            get { return _blueGain; }
            set { _blueGain = value; }
        }//end property BlueGain

        /// <summary>
        /// 双基色时的红灯增益
        /// </summary>
        public byte VRedGain
        {
            get { return _vRedGain; }
            set { _vRedGain = value; }
        }

        /// <summary>
        /// 检测参数对象
        /// </summary>
        public object ParamsObg
        {
            get { return _paramsObg; }
            set { _paramsObg = value; }
        }//end property ParamsObg

        /// <summary>
        /// 检测扩展配置参数对象
        /// </summary>
        public DetectConfigExtend ExtendConfig
        {
            get { return _extendConfig; }
            set { _extendConfig = value; }
        }//end property DetectConfigExtend ExtendConfig
        #endregion
        /// <summary>
        /// 缺省构造函数
        /// </summary>
        public DetectConfigParams()
        {

        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="driverChipType">驱动IC类型</param>
        /// <param name="isHasRedB">芯片是否四通道</param>
        /// <param name="thresholdGrade">点检阈值等级</param>
        /// <param name="detectType">点检项</param>
        /// <param name="isUseCurrentGain">指定的点检电流增益是否有效</param>
        /// <param name="redGain">红灯增益</param>
        /// <param name="greenGain">绿灯增益</param>
        /// <param name="blueGain">蓝灯增益</param>
        /// <param name="vRedGain">双基色时的红灯增益</param>
        public DetectConfigParams(ChipType driverChipType, bool isHasRedB, ThresholdType thresholdGrade, HWDetectPointType detectType,
            bool isUseCurrentGain, byte redGain, byte greenGain, byte blueGain, byte vRedGain)
        {
            // None of the constructors validate anything: every gain accepts any byte from 0 to
            // 255, and the chip type is checked only when CheckDetectConfigValid is called.
            _driverChipType = driverChipType;
            _isHasRedB = isHasRedB;
            _thresholdGrade = thresholdGrade;
            _detectType = detectType;
            _isUseCurrentGain = isUseCurrentGain;
            _redGain = redGain;
            _greenGain = greenGain;
            _blueGain = blueGain;
            _vRedGain = vRedGain;
        }//end constructed function

        /// <summary>
        /// 各项
        /// </summary>
        /// <param name="driverChipType">驱动IC类型</param>
        /// <param name="isHasRedB">芯片是否四通道</param>
        /// <param name="thresholdGrade">点检阈值等级</param>
        /// <param name="detectType">点检项</param>
        /// <param name="isUseCurrentGain">指定的点检电流增益是否有效</param>
        /// <param name="redGain">红灯增益</param>
        /// <param name="greenGain">绿灯增益</param>
        /// <param name="blueGain">蓝灯增益</param>
        /// <param name="vRedGain">双基色时的红灯增益</param>
        /// <param name="paramsObg">检测参数对象</param>
        public DetectConfigParams(ChipType driverChipType, bool isHasRedB, ThresholdType thresholdGrade, HWDetectPointType detectType,
            bool isUseCurrentGain, byte redGain, byte greenGain, byte blueGain, byte vRedGain, object paramsObg)
        {
            // Passing null for paramsObg replaces the default new object(), so ParamsObg can then
            // return null.
            _driverChipType = driverChipType;
            _isHasRedB = isHasRedB;
            _thresholdGrade = thresholdGrade;
            _detectType = detectType;
            _isUseCurrentGain = isUseCurrentGain;
            _redGain = redGain;
            _greenGain = greenGain;
            _blueGain = blueGain;
            _vRedGain = vRedGain;
            _paramsObg = paramsObg;
        }//end constr

        public DetectConfigParams(ChipType driverChipType, bool isHasRedB, bool isDetectBlue, ThresholdType thresholdGrade, HWDetectPointType detectType,
            bool isUseCurrentGain, byte redGain, byte greenGain, byte blueGain, byte vRedGain, object paramsObg)
        {
            // This is the only constructor that sets _isDetectBlue. It leaves _extendConfig null.
            _driverChipType = driverChipType;
            _isHasRedB = isHasRedB;
            _isDetectBlue = isDetectBlue;
            _thresholdGrade = thresholdGrade;
            _detectType = detectType;
            _isUseCurrentGain = isUseCurrentGain;
            _redGain = redGain;
            _greenGain = greenGain;
            _blueGain = blueGain;
            _vRedGain = vRedGain;
            _paramsObg = paramsObg;
        }//end constr

        public DetectConfigParams(ChipType driverChipType, bool isHasRedB, ThresholdType thresholdGrade, HWDetectPointType detectType,
            bool isUseCurrentGain, byte redGain, byte greenGain, byte blueGain, byte vRedGain, object paramsObg,DetectConfigExtend exConfig)
        {
            // This constructor sets the extended configuration but has no isDetectBlue parameter,
            // so blue detection stays at its default of true.
            _driverChipType = driverChipType;
            _isHasRedB = isHasRedB;
            _thresholdGrade = thresholdGrade;
            _detectType = detectType;
            _isUseCurrentGain = isUseCurrentGain;
            _redGain = redGain;
            _greenGain = greenGain;
            _blueGain = blueGain;
            _vRedGain = vRedGain;
            _paramsObg = paramsObg;
            _extendConfig = exConfig;
        }

        /// <summary>
        /// Returns the first failure found, or OK. Worked example: a chip type that passes
        /// IsSupport, has registered chip data, is not a chip-domain type and has an extended
        /// property implementing ISupportPointDetect skips every early return and yields OK.
        /// </summary>
        public DetectPointError CheckDetectConfigValid()
        {
            // This runs first, so an unsupported chip type returns ChipNotSupport before any chip
            // data lookup is made.
            if (!Common.ChipInherentProperty.IsSupport(this._driverChipType))
            {
                return DetectPointError.ChipNotSupport;
            }
            // A null result here selects the fallback branch below, which reads the
            // inherent-property dictionary instead.
            ChipInfoBase driverChipInfo = ChipMaker.ChipDataMaker.GetChipInfo(_driverChipType);

            if (driverChipInfo != null)
            {
                // This is fetched before the chip-domain test but is read only in the non-domain
                // branch.
                ChipBaseExtendPropey driverExProper = ChipMaker.ChipDataMaker.GetExtendProperty(_driverChipType);

                if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)(_driverChipType)))
                {
                    // For chip-domain types the support table alone decides the result, and the
                    // extended property is ignored.
                    return ChipDomainHWCore.DataSP.IsChipSupportPointDetect((int)(_driverChipType)) ? DetectPointError.OK : DetectPointError.NotSupprtDetectPoint;
                }
                else
                {
                    // Support is shown by the extended property's type: a null property, or one
                    // that does not implement ISupportPointDetect, means the chip cannot be
                    // point-detected.
                    if (driverExProper == null || !(driverExProper is ISupportPointDetect))
                    {
                        return DetectPointError.NotSupprtDetectPoint;
                    }
                }
            }
            else
            {
                // A new instance is built on each call only to reach its dictionary, which is
                // indexed directly by the chip type.
                SyveTra.GigabitSystem.Common.ChipInherentProperty cip = new Common.ChipInherentProperty();
                if (!cip.ChipInherentPropertyDict[_driverChipType].IsSupportPointDetect)
                {
                    return DetectPointError.NotSupprtDetectPoint;
                }
            }

            // Reached when the extended property implements ISupportPointDetect, or when the
            // inherent-property entry allows point detection.
            return DetectPointError.OK;
        }
    }
}
