/*
 * Wraps the extended property object of an LED driver chip and exposes its current-gain,
 * point-detection and register-group abilities through one class. Where an ability is absent, the
 * class gives zero, null or default results. Each constructor resolves the chip type and checks
 * through ChipDomainHWCore.DataSP whether it is a chip-domain type. It sets IsSystemSupport from
 * whether a property or chip info was found, and casts the property to each capability interface
 * it implements, leaving the rest null. Detection settings are copied once from the property's
 * PointDetectParameter, which is created when missing. The group byte methods read and write
 * register groups through the dedicated interfaces or, for chip-domain chips built from a chip
 * type, through tag-named buffers, and most loads refresh GainInfo from the chip.
 */
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// PointDetectChipGainDecorator
    /// </summary>
    internal class PointDetectChipGainDecoratorNew
    {
        /// <summary>
        /// ChipType
        /// </summary>
        public ChipType ChipType { get => _chipType; }

        /// <summary>
        /// IChipDomainSystemSupport
        /// </summary>
        public bool IsSystemSupport
        {
            // Starts true from the field initializer; each constructor overwrites it with whether
            // its lookup returned a property or chip info, and most methods below check it before
            // touching the chip objects.
            get => _isSystemSupport;
            private set => _isSystemSupport = value;
        }
        /// <summary>
        /// ICurrentGainChip
        /// </summary>
        public bool IsSupportCurrentGain
        {
            // Set by the constructors either from the chip-domain lookup or from whether the
            // property implements ICurrentGainChip; the chip-type constructor leaves it false for
            // chip-domain chips.
            get => _isSupportCurrentGain;
            private set => _isSupportCurrentGain = value;
        }
        /// <summary>
        /// IsNeedConfigRegister
        /// </summary>
        public bool IsNeedConfigRegister
        {
            // Copied from PointDetectParameter.IsNeedConfigRegister at construction and writable
            // afterwards; it is separate from IsNeedConfigureRegister, which comes from chip info
            // or the chip-domain properties.
            get => _isNeedConfigRegister;
            set => _isNeedConfigRegister = value;
        }
        /// <summary>
        /// ICurrentGainChip
        /// </summary>
        public CurrentGainStepInfo CurrentGainStepInfo => (_isSystemSupport && IsSupportCurrentGain) ? (_chipGain.CurrentGainStepInfo) : (null);
        /// <summary>
        /// ISupportPointDetect Or _chipDomainCurrentExtendProperty
        /// </summary>
        public bool IsSupportRegistorConfig => _chipRegistor != null;

        /// <summary>
        /// GainInfo ICurrentGainChip
        /// </summary>
        public GainInfo GainInfo
        {
            get => _gainInfo;
            set
            {
                // The value is stored even when there is no gain object, so the getter returns
                // what was last assigned rather than reading the chip.
                _gainInfo = value;
                // Pushes the new gains down to the chip object when one is present.
                if (_isSystemSupport && _chipGain != null)
                {
                    _chipGain.RedGain = _gainInfo.RedGain;
                    _chipGain.BlueGain = _gainInfo.BlueGain;
                    _chipGain.GreenGain = _gainInfo.GreenGain;
                    _chipGain.VRedGain = _gainInfo.VRedGain;
                }
            }
        }
        /// <summary>
        /// ISupportPointDetect Or _chipDomainCurrentExtendProperty
        /// </summary>
        public bool IsSupportPointDetect => _chipRegistor != null;
        /// <summary>
        /// ISupportPointDetect.DetectPointType
        /// </summary>
        public DetectPointType ChipDetectPointType
        {
            get
            {
                return _chipDetectPointType;
            }
            set
            {
                // Only the cached field changes; the chip's PointDetectParameter keeps its own
                // detection type. The IsUseThreshold and ThresholdGradeCount setters behave the
                // same way.
                _chipDetectPointType = value;
            }
        }
        /// <summary>
        /// ISupportPointDetect.IsUseThreshold
        /// </summary>
        public bool IsUseThreshold
        {
            get
            {
                return _isUseThreshold;
            }
            set
            {
                _isUseThreshold = value;
            }
        }
        /// <summary>
        /// ISupportPointDetect.ThresholdGradeCount
        /// </summary>
        public int ThresholdGradeCount
        {
            get => _thresholdGradeCount;
            set => _thresholdGradeCount = value;
        }
        /// <summary>
        /// ISupportPointDetect.Threshold
        /// </summary>
        public ThresholdType Threshold
        {
            get => _threshold;
            set
            {
                // Unlike the other detection setters, this one also writes through to the chip's
                // parameter object, creating it first if the chip has none.
                _threshold = value;
                if (_isSystemSupport && _chipRegistor != null)
                {
                    if (_chipRegistor.PointDetectParameter == null)
                    {
                        _chipRegistor.PointDetectParameter = new PointDetectParameter();
                    }
                    _chipRegistor.PointDetectParameter.Threshold = value;
                }
            }
        }
        /// <summary>
        /// ISupportPointDetect.ConfigGroupType
        /// </summary>
        public RegisterGroupType ConfigRegisterType
        {
            get
            {
                // Read live from the parameter object each time; the enum's default value is
                // returned when the chip is unsupported or has no parameter object.
                if (_isSystemSupport)
                {
                    if (_chipRegistor.PointDetectParameter != null)
                    {
                        return _chipRegistor.PointDetectParameter.ConfigGroupType;
                    }
                }
                return default(RegisterGroupType);
            }
        }
        /// <summary>
        /// ISpecialGroupRegistor
        /// </summary>
        public bool IsSpecialRegisterConfig
        {
            // Assigned only in the chip-type constructor's non-domain branch, from the chip-domain
            // lookup or from whether the property implements ISpecialGroupRegistor.
            get => _isSpecialRegisterConfig;
            private set => _isSpecialRegisterConfig = value;
        }
        /// <summary>
        /// ChipExtendProperty
        /// </summary>
        public ChipBaseExtendPropey ChipExtendProperty { get => _chipExtendProperty; }
        /// <summary>
        /// IsNeedConfigureRegister
        /// </summary>
        public bool IsNeedConfigureRegister
        {
            // Taken from the chip info or from IChipDomainProperties in the chip-type constructor;
            // the scan-board constructor leaves it false.
            get => _isNeedConfigureRegister;
            private set => _isNeedConfigureRegister = value;
        }

        #region Inner Member
        /// <summary>
        /// Set only by the chip-type constructor for chip-domain chips; the group byte methods fall
        /// back to its tag-named register buffers.
        /// </summary>
        private IChipDomainProperties _chipDomainCurrentExtendProperty;
        private ICurrentGainChip _chipGain;
        /// <summary>
        /// Point-detection capability of the property; null when the property does not implement
        /// ISupportPointDetect, which turns off the detection-related calls that check it.
        /// </summary>
        private ISupportPointDetect _chipRegistor;
        /// <summary>
        /// The third through seventh group interfaces are assigned only in the chip-type
        /// constructor; the scan-board constructor sets the first and second.
        /// </summary>
        private IFirstGroupRegistor _firstRegistor;
        private ISecondGroupRegistor _secondRegistor;
        private IThirdGroupRegistor _thirdRegistor;
        private IFourthGroupRegistor _fourthRegistor;
        private IFifthGroupRegistor _fifthRegistor;
        private ISixthGroupRegistor _sixthRegistor;
        private ISeventhGroupRegistor _seventhRegistor;
        private ISpecialGroupRegistor _specialRegistor;
        private GainInfo _gainInfo;
        private ChipBaseExtendPropey _chipExtendProperty;
        private ChipType _chipType = default(ChipType);
        /// <summary>
        /// True only when the chip-type constructor finds a chip-domain chip with an extended
        /// property; it enables the tag-buffer fallback in the group byte methods.
        /// </summary>
        private bool _isChipDomainChip = false;
        private bool _isSystemSupport = true;
        private bool _isSupportCurrentGain = false;
        private bool _isNeedConfigRegister = false;
        private DetectPointType _chipDetectPointType = default(DetectPointType);
        private bool _isUseThreshold = false;
        private int _thresholdGradeCount = 0;
        private ThresholdType _threshold = default(ThresholdType);
        private bool _isSpecialRegisterConfig = false;
        private bool _isNeedConfigureRegister = false;
        #endregion Inner Member
        #region Construct
        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="chipType"></param>
        public PointDetectChipGainDecoratorNew(ChipType chipType)
        {
            // The property is fetched before branching, and the chip-domain branch uses this same
            // object rather than a DataSP lookup.
            ChipBaseExtendPropey extendProperty = ChipDataMaker.GetExtendProperty(chipType);
            _chipType = chipType;
            _isChipDomainChip = false;
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
            {
                // In this branch only the detection, special, gain and domain-property casts are
                // made. Detection settings are not copied, so they keep their defaults, and
                // IsSupportCurrentGain stays false.
                _isSystemSupport = extendProperty != null;
                if (_isSystemSupport)
                {
                    _chipRegistor = extendProperty as ISupportPointDetect;
                    _specialRegistor = extendProperty as ISpecialGroupRegistor;
                    _chipGain = extendProperty as ICurrentGainChip;
                    _chipDomainCurrentExtendProperty = extendProperty as IChipDomainProperties;
                    if (_chipDomainCurrentExtendProperty != null)
                    {
                        _isNeedConfigureRegister = _chipDomainCurrentExtendProperty.IsNeedConfigureRegister;
                    }
                    _isChipDomainChip = true;
                }
            }
            else
            {
                // Outside the chip-domain case, support depends on chip info being found, not on
                // the extended property; a chip with info but no property ends up with every
                // capability field null.
                ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipType);
                bool isChipDomainType = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType);
                _isSystemSupport = chipInfo != null;
                if (_isSystemSupport)
                {
                    _isNeedConfigureRegister = chipInfo.IsNeedConfigureRegister;
                    _firstRegistor = extendProperty as IFirstGroupRegistor;
                    _secondRegistor = extendProperty as ISecondGroupRegistor;
                    _thirdRegistor = extendProperty as IThirdGroupRegistor;
                    _fourthRegistor = extendProperty as IFourthGroupRegistor;
                    _fifthRegistor = extendProperty as IFifthGroupRegistor;
                    _sixthRegistor = extendProperty as ISixthGroupRegistor;
                    _seventhRegistor = extendProperty as ISeventhGroupRegistor;
                    _chipRegistor = extendProperty as ISupportPointDetect;
                    _specialRegistor = extendProperty as ISpecialGroupRegistor;
                    _chipGain = extendProperty as ICurrentGainChip;
                    // For chip-domain types, gain support and special register config come from
                    // DataSP lookups; otherwise they follow which interfaces the property
                    // implements.
                    _isSupportCurrentGain = isChipDomainType ? ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)chipType) : _chipGain != null;
                    _chipExtendProperty = extendProperty;
                    _isSpecialRegisterConfig = isChipDomainType ? ChipDomainHWCore.DataSP.IsSpecialRegisterConfig((int)chipType) : _specialRegistor != null;

                    if (isChipDomainType)
                    {
                        // Detection settings are copied only when DataSP reports point detection
                        // for the chip; a missing parameter object is created first and stays
                        // attached to the property.
                        if (ChipDomainHWCore.DataSP.IsChipSupportPointDetect((int)chipType))
                        {
                            if (_chipRegistor.PointDetectParameter == null)
                            {
                                _chipRegistor.PointDetectParameter = new PointDetectParameter();
                            }
                            _isNeedConfigRegister = _chipRegistor.PointDetectParameter.IsNeedConfigRegister;
                            _chipDetectPointType = _chipRegistor.PointDetectParameter.DetectType;
                            _isUseThreshold = _chipRegistor.PointDetectParameter.IsUseThreshold;
                            _thresholdGradeCount = _chipRegistor.PointDetectParameter.ThresholdGradeCount;
                        }
                    }
                    else if (_chipRegistor != null)
                    {
                        // Non-domain chips copy detection settings whenever the property
                        // implements ISupportPointDetect, creating the parameter object first so
                        // the reads below and later Threshold writes find it.
                        if (_chipRegistor.PointDetectParameter == null)
                        {
                            _chipRegistor.PointDetectParameter = new PointDetectParameter();
                        }
                        _isNeedConfigRegister = _chipRegistor.PointDetectParameter.IsNeedConfigRegister;
                        _chipDetectPointType = _chipRegistor.PointDetectParameter.DetectType;
                        _isUseThreshold = _chipRegistor.PointDetectParameter.IsUseThreshold;
                        _thresholdGradeCount = _chipRegistor.PointDetectParameter.ThresholdGradeCount;
                    }
                }
            }
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="scanBoardProp"></param>
        public PointDetectChipGainDecoratorNew(ScanBoardProperty scanBoardProp)
        {
            // The chip type comes from the standard LED module of the scan board.
            ChipType chipType = scanBoardProp.StandardLedModuleProp.DriverChipType;
            _chipType = chipType;
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
            {
                // Chip-domain chips take their property from DataSP and are wired up only when it
                // implements IChipDomainProperties, whose own flag decides gain support.
                ChipBaseExtendPropey chipPropey = ChipDomainHWCore.DataSP.GetExtendProperty((int)chipType);
                IsSystemSupport = chipPropey != null;
                if (IsSystemSupport)
                {
                    if (chipPropey is IChipDomainProperties)
                    {
                        IChipDomainProperties chipDomainProperty = chipPropey as IChipDomainProperties;
                        _isSupportCurrentGain = chipDomainProperty.IsSupportCurrentGain;
                        _chipExtendProperty = chipPropey;
                        _chipGain = chipPropey as ICurrentGainChip;
                        _chipRegistor = chipPropey as ISupportPointDetect;
                        _specialRegistor = chipPropey as ISpecialGroupRegistor;
                    }
                }
            }
            else
            {
                ChipType chipId = scanBoardProp.StandardLedModuleProp.DriverChipType;
                // Support depends on chip info being found, but the property used afterwards is
                // the one stored on the scan board.
                ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipId);
                bool isChipDomainType = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipId);

                IsSystemSupport = chipInfo != null;
                if (IsSystemSupport)
                {
                    ChipBaseExtendPropey chipPropey = scanBoardProp.ChipPropey;
                    if (isChipDomainType)
                    {
                        // An unsupported gain returns at once, before the register casts and the
                        // detection copy below, so such an instance keeps default detection
                        // settings and null register interfaces.
                        if (ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)chipId))
                        {
                            _chipExtendProperty = chipPropey;
                            _chipGain = chipPropey as ICurrentGainChip;
                            _isSupportCurrentGain = true;
                        }
                        else
                        {
                            IsSupportCurrentGain = false;
                            return;
                        }
                    }
                    else
                    {
                        // Likewise, a missing property or one without ICurrentGainChip ends
                        // construction early with gain support off.
                        if (chipPropey == null || !(chipPropey is ICurrentGainChip))
                        {
                            _isSupportCurrentGain = false;
                            return;
                        }

                        _chipExtendProperty = chipPropey;
                        _chipGain = chipPropey as ICurrentGainChip;
                        _isSupportCurrentGain = _chipGain != null;
                    }
                    // Register interfaces are cast only once the gain checks above have passed.
                    _firstRegistor = chipPropey as IFirstGroupRegistor;
                    _secondRegistor = chipPropey as ISecondGroupRegistor;
                    _chipRegistor = chipPropey as ISupportPointDetect;
                    _specialRegistor = chipPropey as ISpecialGroupRegistor;
                    _secondRegistor = chipPropey as ISecondGroupRegistor;
                }
            }

            // Detection fields are copied from the parameter object, which is created first when
            // it is missing.
            if (_chipRegistor != null)
            {
                if (_chipRegistor.PointDetectParameter == null)
                {
                    _chipRegistor.PointDetectParameter = new PointDetectParameter();
                }
                _isNeedConfigRegister = _chipRegistor.PointDetectParameter.IsNeedConfigRegister;
                _chipDetectPointType = _chipRegistor.PointDetectParameter.DetectType;
                _isUseThreshold = _chipRegistor.PointDetectParameter.IsUseThreshold;
                _thresholdGradeCount = _chipRegistor.PointDetectParameter.ThresholdGradeCount;
            }
        }

        /// <summary>
        /// UpdatePointDetectParameter
        /// </summary>
        /// <param name="detectParams"></param>
        public void UpdatePointDetectParameter(DetectConfigParams detectParams)
        {
            // The detection type is written both as an int and as a byte tally mode, and the grade
            // as Threshold. The cached fields behind ChipDetectPointType and Threshold are not
            // updated, so their getters keep the earlier values.
            if (_chipRegistor != null)
            {
                _chipRegistor.PointDetectParameter.DetectTypeValue = (int)detectParams.DetectType;
                _chipRegistor.PointDetectParameter.Threshold = detectParams.ThresholdGrade;
                _chipRegistor.PointDetectParameter.TheTallyMode = (byte)(int)detectParams.DetectType;
            }
        }
        #endregion Construct

        #region Method
        /// <summary>
        /// GetStepCurrentGain
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Outputs are zeroed first so an unsupported chip yields step 0 and gain 0.
            step = 0;
            currentGain = 0f;
            if (_isSystemSupport)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
            }
        }
        /// <summary>
        /// GetDefaultGain
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0f;
            if (_isSystemSupport)
            {
                _chipGain.GetDefaultGain(out defalutStep, out registorValue, out currentGain);
            }
        }
        /// <summary>
        /// GetGainPercent
        /// </summary>
        /// <param name="registorValue"></param>
        /// <returns></returns>
        public float GetGainPercent(int registorValue)
        {
            int step = 0;
            float currentGain = 0f;
            if (_isSystemSupport)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
            }
            // The gain is scaled to a percentage, e.g. 0.5 becomes 50; an unsupported chip gives
            // 0.
            currentGain *= 100;
            return currentGain;
        }
        /// <summary>
        /// GetGainStep
        /// </summary>
        /// <param name="registorValue"></param>
        /// <returns></returns>
        public int GetGainStep(int registorValue)
        {
            // Uses the same lookup as GetGainPercent but returns only the step.
            int step = 0;
            float currentGain = 0f;
            if (_isSystemSupport)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
            }
            currentGain *= 100;
            return step;
        }
        /// <summary>
        /// GetFirstGroupBytes
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Each group pair tries the dedicated interface first. Next, for chip-domain chips
            // whose register address entry at the group's index is valid, it uses the buffer with
            // the matching tag, and it returns null when neither applies. The first to fourth
            // groups use indexes 0 to 3.
            if (_isSystemSupport && _firstRegistor != null)
            {
                return _firstRegistor.GetFirstGroupBytes();
            }
            else if (_isChipDomainChip && _chipDomainCurrentExtendProperty.IsRegAddr02VaildByIndex(0))
            {
                return _chipDomainCurrentExtendProperty.GetRegisterBufferByTag("SendRegBufferAddr0x0200008D");
            }
            return null;
        }
        /// <summary>
        /// FromFirstGroupBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Returns false when neither the interface nor the tag buffer applies.
            bool result = false;
            if (_isSystemSupport && _firstRegistor != null)
            {
                result = _firstRegistor.FromFirstGroupBytes(data);
            }
            else if (_isChipDomainChip && _chipDomainCurrentExtendProperty.IsRegAddr02VaildByIndex(0))
            {
                result = _chipDomainCurrentExtendProperty.SetRegisterBufferByTag("SendRegBufferAddr0x0200008D", data);
            }
            // After loading bytes the gains are re-read from the chip object, when present, so GainInfo
            // and its setter stay in step with the register data; this runs even when nothing was loaded.
            if (_chipGain != null)
            GainInfo = new GainInfo()
            {
                RedGain = (ushort)_chipGain.RedGain,
                BlueGain = (ushort)_chipGain.BlueGain,
                GreenGain = (ushort)_chipGain.GreenGain,
                VRedGain = (ushort)_chipGain.VRedGain,
            };
            return result;
        }
        /// <summary>
        /// GetSecondGroupBytes
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            if (_secondRegistor != null && _isSystemSupport)
            {
                return _secondRegistor.GetSecondGroupBytes();
            }
            else if (_isChipDomainChip && _chipDomainCurrentExtendProperty.IsRegAddr02VaildByIndex(1))
            {
                return _chipDomainCurrentExtendProperty.GetRegisterBufferByTag("SendRegBufferAddr0x020000EA");
            }
            return null;
        }
        /// <summary>
        /// FromSecondGroupBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Same load order as FromFirstGroupBytes with index 1 and its own tag; the gains are
            // refreshed the same way afterwards.
            bool result = false;
            if (_isSystemSupport && _secondRegistor != null)
            {
                result = _secondRegistor.FromSecondGroupBytes(data);
            }
            else if (_isChipDomainChip && _chipDomainCurrentExtendProperty.IsRegAddr02VaildByIndex(1))
            {
                result = _chipDomainCurrentExtendProperty.SetRegisterBufferByTag("SendRegBufferAddr0x020000EA", data);
            }
            if (_chipGain != null)
            GainInfo = new GainInfo()
            {
                RedGain = (ushort)_chipGain.RedGain,
                BlueGain = (ushort)_chipGain.BlueGain,
                GreenGain = (ushort)_chipGain.GreenGain,
                VRedGain = (ushort)_chipGain.VRedGain,
            };
            return result;
        }
        /// <summary>
        /// GetThirdGroupBytes
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            if (_thirdRegistor != null && _isSystemSupport)
            {
                return _thirdRegistor.GetThirdGroupBytes();
            }
            else if (_isChipDomainChip && _chipDomainCurrentExtendProperty.IsRegAddr02VaildByIndex(2))
            {
                return _chipDomainCurrentExtendProperty.GetRegisterBufferByTag("SendRegBufferAddr0x02000071");
            }
            return null;
        }
        /// <summary>
        /// FromThirdGroupBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            // Index 2 and its own tag; gains are refreshed afterwards as for the first group.
            bool result = false;
            if (_thirdRegistor != null && _isSystemSupport)
            {
                result = _thirdRegistor.FromThirdGroupBytes(data);
            }
            else if (_isChipDomainChip && _chipDomainCurrentExtendProperty.IsRegAddr02VaildByIndex(2))
            {
                result = _chipDomainCurrentExtendProperty.SetRegisterBufferByTag("SendRegBufferAddr0x02000071", data);
            }
            if (_chipGain != null)
            GainInfo = new GainInfo()
            {
                RedGain = (ushort)_chipGain.RedGain,
                BlueGain = (ushort)_chipGain.BlueGain,
                GreenGain = (ushort)_chipGain.GreenGain,
                VRedGain = (ushort)_chipGain.VRedGain,
            };
            return result;
        }
        /// <summary>
        /// GetForthGroupBytes
        /// </summary>
        /// <returns></returns>
        public byte[] GetForthGroupBytes()
        {
            if (_fourthRegistor != null && _isSystemSupport)
            {
                return _fourthRegistor.GetFourthGroupBytes();
            }
            else if (_isChipDomainChip && _chipDomainCurrentExtendProperty.IsRegAddr02VaildByIndex(3))
            {
                return _chipDomainCurrentExtendProperty.GetRegisterBufferByTag("SendRegBufferAddr0x020000F5");
            }
            return null;
        }
        /// <summary>
        /// FromForthGroupBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromForthGroupBytes(byte[] data)
        {
            // Unlike the first three loads, this one does not refresh GainInfo after writing.
            bool result = false;
            if (_fourthRegistor != null && _isSystemSupport)
            {
                result = _fourthRegistor.FromFourthGroupBytes(data);
            }
            else if (_isChipDomainChip && _chipDomainCurrentExtendProperty.IsRegAddr02VaildByIndex(3))
            {
                result = _chipDomainCurrentExtendProperty.SetRegisterBufferByTag("SendRegBufferAddr0x020000F5", data);
            }
            return result;
        }
        /// <summary>
        /// GetSpecialGroupBytes
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // The special group has no tag-buffer fallback and gives null without
            // ISpecialGroupRegistor.
            if (_isSystemSupport && _specialRegistor != null)
            {
                return _specialRegistor.GetSpecialGroupBytes();
            }
            return null;
        }
        /// <summary>
        /// FromSpecialGroupBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            bool result = false;
            if (_isSystemSupport && _specialRegistor != null)
            {
                result = _specialRegistor.FromSpecialGroupBytes(data);
                // GainInfo is refreshed only when the special load ran; assigning through the
                // setter writes the same values back into the gain object.
                GainInfo = new GainInfo()
                {
                    RedGain = (ushort)_chipGain.RedGain,
                    BlueGain = (ushort)_chipGain.BlueGain,
                    GreenGain = (ushort)_chipGain.GreenGain,
                    VRedGain = (ushort)_chipGain.VRedGain
                };
            }
            return result;
        }
        /// <summary>
        /// GetSpecialGroupAddr
        /// </summary>
        /// <returns></returns>
        public uint GetSpecialGroupAddr()
        {
            if (_isSystemSupport && _specialRegistor != null)
            {
                return _specialRegistor.SpecialRegisterAddr;
            }
            // Without a special-group interface a fixed default address is returned.
            return 452984832u;
        }
        /// <summary>
        /// GetSpecialGruopDataLen
        /// </summary>
        /// <returns></returns>
        public int GetSpecialGruopDataLen()
        {
            if (_isSystemSupport && _specialRegistor != null)
            {
                return _specialRegistor.SpecialDataLen;
            }
            // Default data length of 512 when no special-group interface is present.
            return 512;
        }
        /// <summary>
        /// GetCurrentFromGain
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue,float currentGain)
        {
            // Conversion is left to the gain object, with 0 when the chip is unsupported;
            // GetGainFromCurrent below follows the same pattern.
            if (_isSystemSupport)
            {
                return _chipGain.GetCurrentFromGain(resitanceValue, currentGain);
            }
            return 0f;
        }
        /// <summary>
        /// GetGainFromCurrent
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            if (_isSystemSupport)
            {
                return _chipGain.GetGainFromCurrent(resitanceValue, current);
            }
            return 0f;
        }
        /// <summary>
        /// 获取当前Gain的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both bounds stay 0 when the chip is unsupported.
            maxGain = 0f;
            minGain = 0f;
            if (_isSystemSupport)
            {
                _chipGain.GetGainRange(out maxGain, out minGain);
            }
        }
        /// <summary>
        /// GetPointDetectRegistorCmdInfo
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetPointDetectConfigRegister()
        {
            if (_isSystemSupport)
            {
                if (_chipExtendProperty != null)
                {
                    // Before the commands are built, the red, green and blue gains from _chipGain
                    // are copied onto the property's gain interface; VRedGain is not copied.
                    ICurrentGainChip currentGainChip = _chipExtendProperty as ICurrentGainChip;
                    if (currentGainChip != null && _chipGain != null)
                    {
                        currentGainChip.RedGain = _chipGain.RedGain;
                        currentGainChip.GreenGain = _chipGain.GreenGain;
                        currentGainChip.BlueGain = _chipGain.BlueGain;
                    }

                    // Commands come from the stored property cast to ISupportPointDetect; with no
                    // stored property, the detection interface builds them instead.
                    return (_chipExtendProperty as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ISupportPointDetect).GetPointDetectRegistorCmdInfo();
                }
                else
                {
                    return _chipRegistor.GetPointDetectRegistorCmdInfo();
                }
            }
            // Null when the chip is unsupported.
            return null;
        }
        /// <summary>
        /// GetPointDetectRegistorReadCmds
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            // Read commands come only from the detection interface; null when it is absent or the
            // chip is unsupported.
            if (_isSystemSupport && _chipRegistor != null)
            {
                return _chipRegistor.GetPointDetectRegistorReadCmds();
            }
            return null;
        }
        #endregion Method
    }
}
