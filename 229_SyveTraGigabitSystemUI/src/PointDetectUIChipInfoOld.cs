/*
 * Answers chip capability questions from the built-in ChipInherentProperty table for chips that
 * the chip data library does not know. The constructor looks up the chip type once. It then copies
 * the gain flag, the detect point type and, when a register config exists, the threshold settings
 * into fields. If the chip is missing from the table, IsSystemSupport becomes false and every
 * other field keeps its default. The gain methods forward to the table's ChipInfo entry.
 * IsUseThresholdRange always returns false, because nothing in this class assigns its field, and
 * SupportDetectPointTypes always returns an empty list.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    internal class PointDetectUIChipInfoOld : IPointDetectUIChipInfo
    {
        #region 构造函数
        public PointDetectUIChipInfoOld(ChipType chipType)
        {
            _chipType = chipType;

            // A new table object is built on every construction, and the dictionary is read from
            // it directly.
            ChipInherentProperty _initProperty = new ChipInherentProperty();
            // Everything below depends on the chip being in the table. If it is missing,
            // _chipInfoOld stays null.
            if (_initProperty.ChipInherentPropertyDict.ContainsKey(chipType))
            {
                _chipInfoOld = _initProperty.ChipInherentPropertyDict[chipType];
                _isSupportCurrentGain = _chipInfoOld.IsSupportCurrentGain;
                _chipRegistorOld = ChipRegistorConfigFactory.GetChipRegistorConfig(chipType);
                // The starting detect point type comes from a static lookup. The setter can later
                // change this copy without touching the table.
                _chipDetectPointType = ChipInherentProperty.GetDetectPointType(chipType);

                // The threshold settings come only from a register config. Without one,
                // IsUseThreshold stays false and ThresholdGradeCount stays 0.
                if (_chipRegistorOld != null)
                {
                    _isUseThreshold = _chipRegistorOld.IsUseThreshold;
                    _thresholdGradeCount = _chipRegistorOld.ThresholdGradeCount;
                }
            }
            else
            {
                // This is the only place the flag becomes false. Its initial value is true.
                _isSystemSupport = false;
            }
        }
        #endregion

        #region 外部接口
        /// <summary>
        /// Sets the out parameters to zero first, because C# requires definite assignment; the chip
        /// entry's own call then overwrites them.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = 0;
            currentGain = 0;
            _chipInfoOld.GetStepCurrentGain(registorValue, out step, out currentGain);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            _chipInfoOld.GetDefaultGain(out defalutStep, out registorValue, out currentGain);
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return _chipInfoOld.GetCurrentFromGain(resitanceValue, currentGain);
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return _chipInfoOld.GetGainFromCurrent(resitanceValue, current);
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both start at 0; the chip's GetGainRange sets them.
            maxGain = 0;
            minGain = 0;
            _chipInfoOld.GetGainRange(out maxGain, out minGain);
        }
        #endregion

        #region 属性
        public ChipType ChipType
        {
            get { return _chipType; }
        }

        public bool IsSystemSupport
        {
            get { return _isSystemSupport; }
            private set { _isSystemSupport = value; }
        }

        public bool IsSupportCurrentGain
        {
            get { return _isSupportCurrentGain; }
            private set { _isSupportCurrentGain = value; }
        }

        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Checks the gain flag rather than _chipInfoOld. When the chip is missing the flag
                // stays false, so the method returns null instead of dereferencing a null entry.
                if (IsSupportCurrentGain)
                {
                    return _chipInfoOld.CurrentGainStepInfo;
                }
                else
                {
                    return null;
                }
            }
        }

        public bool IsSupportRegistorConfig
        {
            get
            {
                return _chipRegistorOld != null;
            }
        }

        public bool IsSupportPointDetect
        {
            get
            {
                // The && stops at _isSystemSupport, so _chipInfoOld, which is null for an unknown
                // chip, is never read.
                return _isSystemSupport && _chipInfoOld.IsSupportPointDetect;
            }
        }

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

        public bool IsUseThreshold
        {
            get
            {
                return _isUseThreshold;
            }
        }

        public bool IsUseThresholdRange
        {
            get
            {
                return _isUseThresholdRange;
            }
        }

        public int ThresholdGradeCount
        {
            get
            {
                return _thresholdGradeCount;
            }
            // The setter is reachable only through this concrete type. It overwrites the value
            // copied from the register config.
            set
            {
                _thresholdGradeCount = value;
            }
        }

        public System.Collections.Generic.List<DetectPointType> SupportDetectPointTypes
        {
            get
            {
                // A new empty list is built on every call, so this source never reports any
                // supported point types.
                return new List<DetectPointType>();
            }
        }
        #endregion

        #region 变量
        private Common.ChipType _chipType = null;
        /// <summary>
        /// Starts as true and is cleared only when the chip type is missing from the table.
        /// </summary>
        private bool _isSystemSupport = true;
        private bool _isSupportCurrentGain = false;
        private ChipInfo _chipInfoOld = null;
        private ChipRegistorConfigBase _chipRegistorOld = null;
        private DetectPointType _chipDetectPointType = DetectPointType.None;
        private bool _isUseThreshold = false;
        private bool _isUseThresholdRange = false;
        private int _thresholdGradeCount = 0;
        #endregion
    }
}
