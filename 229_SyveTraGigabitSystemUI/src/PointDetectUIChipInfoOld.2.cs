/*
 * Adapts a chip known only from the ChipInherentProperty table, doing every lookup once in the
 * constructor. It finds the ChipInfo by type, copies its gain-support flag, gets a register
 * configuration from ChipRegistorConfigFactory, and stores the detect point type and threshold
 * settings in local fields. After construction, the point-detect members read and write those
 * local copies, while gain calculations forward to the ChipInfo. An unknown type leaves
 * IsSystemSupport false and every other field at its default.
 */
using SyveTra.GigabitSystem.Common;

using ChipType = SyveTra.GigabitSystem.Common.ChipType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 用于Adapter模式，针对旧版本芯片
    /// </summary>
    internal class PointDetectUIChipInfoOld : IPointDetectUIChipInfo
    {
        #region 私有成员变量

        private ChipType _chipType = null;
        private ChipInfo _chipInfoOld = null;
        private ChipRegistorConfigBase _chipRegistorOld = null;
        private bool _isSystemSupport = true;
        private bool _isSupportCurrentGain = false;

        #endregion 私有成员变量

        #region 构造函数

        public PointDetectUIChipInfoOld(ChipType chipType)
        {
            _chipType = chipType;

            // A new table is built on each construction, and only the entry for this type is kept.
            ChipInherentProperty inherentProperty = new ChipInherentProperty();
            
            if (inherentProperty.ChipInherentPropertyDict.ContainsKey(chipType))
            {
                _chipInfoOld = inherentProperty.ChipInherentPropertyDict[chipType];
                _isSupportCurrentGain = _chipInfoOld.IsSupportCurrentGain;

                _chipRegistorOld = ChipRegistorConfigFactory.GetChipRegistorConfig(chipType);

                // The detect point type comes from a static lookup by chip type, not from the
                // register configuration. It is stored locally, so a later set overwrites only
                // this copy.
                _chipDetectPointType = ChipInherentProperty.GetDetectPointType(chipType);

                // Without a register configuration, the threshold fields stay at false and 0, and
                // IsSupportRegistorConfig reports false.
                if (_chipRegistorOld != null)
                {
                    _isUseThreshold = _chipRegistorOld.IsUseThreshold;
                    _thresholdGradeCount = _chipRegistorOld.ThresholdGradeCount;
                }
            }
            else
                _isSystemSupport = false;

        }

        #endregion 构造函数

        #region IPointDetectUIChipGainWithCurrent成员

        
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return _chipInfoOld.GetCurrentFromGain(resitanceValue, currentGain);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            
            _chipInfoOld.GetDefaultGain(out defalutStep, out registorValue, out currentGain);
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return _chipInfoOld.GetGainFromCurrent(resitanceValue, current);
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Arguments passed by ref must be definitely assigned before the call, so both are set
            // to zero first. The ChipInfo call then overwrites them.
            maxGain = 0;
            minGain = 0;

            _chipInfoOld.GetGainRange(ref maxGain,ref minGain);
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = 0;
            currentGain = 0;

            _chipInfoOld.GetStepCurrentGain(registorValue, out step, out currentGain);
        }

        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get 
            {
                // This is gated on the flag copied at construction. For an unknown type the flag
                // is still false, so null is returned without touching the null ChipInfo.
                if (IsSupportCurrentGain)
                    return _chipInfoOld.CurrentGainStepInfo;
                else
                    return null;
            }
        }

        public bool IsSupportCurrentGain
        {
            get { return _isSupportCurrentGain; }
            private set { _isSupportCurrentGain = value; }
        }

        public bool IsSupportPointDetect
        {
            get 
            {
                // The && operator reads _chipInfoOld only when the type was found, because the
                // field stays null otherwise.
                return _isSystemSupport && _chipInfoOld.IsSupportPointDetect;
            }
        }
        private DetectPointType _chipDetectPointType = DetectPointType.NONE;
        public DetectPointType ChipDetectPointType
        {
            get
            {                
                return _chipDetectPointType;
            }
            set
            {
                _chipDetectPointType = value;                
            }
        }

        private bool _isUseThreshold = false;
        public bool IsUseThreshold
        {
            get { return _isUseThreshold; }
        }

        private int _thresholdGradeCount = 0;
        public int ThresholdGradeCount
        {
            get
            {
                return _thresholdGradeCount;
            }
            set
            {
                // Only the local copy changes; the register configuration object it was read from
                // is not updated.
                _thresholdGradeCount = value;
            }
        }


        #endregion

        #region IPointDetectUIChipGainWithCurrent成员

        public bool IsSupportRegistorConfig
        {
            get 
            {
                return _chipRegistorOld != null;
            }
        }

        #endregion

        #region IPointDetectUIChipGainWithCurrent成员

        public bool IsSystemSupport
        {
            get { return _isSystemSupport; }
            private set { _isSystemSupport = value; }
        }

        #endregion

        public ChipType ChipType
        {
            get { return _chipType; }
        }
    }
}
