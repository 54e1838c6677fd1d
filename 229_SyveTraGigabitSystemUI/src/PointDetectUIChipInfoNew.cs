/*
 * Answers chip capability questions from the chip data library. GetChipInfo decides
 * IsSystemSupport. The extended property from GetExtendProperty is then cast two ways: to
 * ICurrentGainChip for the gain methods, and to ISupportPointDetect for the point-detect settings.
 * Each capability flag is simply whether its cast produced a non-null reference. The cabinet-tool
 * constructor can afterwards drop point-detect support when the scan-board configuration does not
 * confirm it. Most property getters check the point-detect reference first and fall back to None,
 * false, 0 or an empty list, so an unsupported chip still answers without throwing.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    internal class PointDetectUIChipInfoNew : IPointDetectUIChipInfo
    {
        #region 构造函数
        public PointDetectUIChipInfoNew(ChipType chiptype)
        {
            _chipType = chiptype;
            // When this lookup returns null, both interface references stay null, so every
            // capability flag reads false.
            _isSystemSupport = ChipDataMaker.GetChipInfo(chiptype) != null;

            if (_isSystemSupport)
            {
                ChipBaseExtendPropey _tempProperty = ChipDataMaker.GetExtendProperty(chiptype);
                // An "as" cast yields null when the extended property does not implement that
                // interface. A chip can therefore support gain but not point detection, or the
                // reverse.
                _chipGain = _tempProperty as ICurrentGainChip;
                _chipPointDetect = _tempProperty as ISupportPointDetect;
            }
        }

        public PointDetectUIChipInfoNew(ChipType chiptype, byte chipLibVer)
        {
            _chipType = chiptype;
            _isSystemSupport = ChipDataMaker.GetChipInfo(chiptype, chipLibVer) != null;

            if (_isSystemSupport)
            {
                ChipBaseExtendPropey _tempProperty = ChipDataMaker.GetExtendProperty(chiptype, chipLibVer);
                _chipGain = _tempProperty as ICurrentGainChip;
                _chipPointDetect = _tempProperty as ISupportPointDetect;
            }
        }

        public PointDetectUIChipInfoNew(ChipType chiptype, ScanBoardProperty scanBoardProp, byte[] bin)
        {
            _chipType = chiptype;
            _isSystemSupport = ChipDataMaker.GetChipInfo(chiptype) != null;

            if (_isSystemSupport)
            {
                ChipBaseExtendPropey _tempProperty = ChipDataMaker.GetExtendProperty(chiptype);
                _chipGain = _tempProperty as ICurrentGainChip;
                _chipPointDetect = _tempProperty as ISupportPointDetect;
                // Runs only after both casts, because it may clear _chipPointDetect on the basis
                // of the configuration it applies.
                ApplyCabinetToolPointDetectConfig(_tempProperty, scanBoardProp, bin);
            }
        }

        /// <summary>
        /// Applies the scan-board configuration and bin to the chip's extended property. It keeps
        /// point-detect support only when the update succeeds and the tool IC reports that it can
        /// detect points.
        /// </summary>
        private void ApplyCabinetToolPointDetectConfig(ChipBaseExtendPropey tempProperty, ScanBoardProperty scanBoardProp, byte[] bin)
        {
            // Returns without changes unless the chip supports point detection and is a
            // cabinet-tool chip. Ordinary chips keep their point-detect reference as it came from
            // the cast.
            if (!(this._chipPointDetect != null && _chipType.IsCabinetToolChip) || tempProperty == null)
            {
                return;
            }
            //注意： 如果此处实例为null,说明调用时的芯片类型与bin文件的芯片类型不一致。
            // 原则上此处不能为NULL.
            bool result = false;
            // The updated configuration lands on the same extended-property object that
            // _chipPointDetect refers to. The parameter check below therefore sees the values just
            // applied.
            result = tempProperty.UpdatePointDetectConfig(scanBoardProp, bin);

            if (!result)
            {
                SystemLogCtrl.Error("PointDetectUIChipInfoNew >> ApplyCabinetToolPointDetectConfig >> UpdatePointDetectConfig:false");
                // Clearing the reference makes IsSupportPointDetect and IsSupportRegistorConfig
                // read false, and turns the point-detect getters into their default values.
                _chipPointDetect = null;
                return;
            }
            // Support is also withdrawn when the update succeeds but yields no parameters, or when
            // the parameters say the tool IC cannot detect points.
            if (_chipPointDetect.PointDetectParameter == null ||
                (!_chipPointDetect.PointDetectParameter.IsChipToolICSupportDetectPoint))
            {
                _chipPointDetect = null;
                return;
            }
        }
        #endregion

        #region 外部接口
        /// <summary>
        /// Expects IsSupportCurrentGain to be true; when _chipGain is null, this and the other gain
        /// methods throw NullReferenceException.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return _chipGain.GetCurrentFromGain(resitanceValue, currentGain);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            _chipGain.GetDefaultGain(out defalutStep, out registorValue, out currentGain);
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return _chipGain.GetGainFromCurrent(resitanceValue, current);
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            _chipGain.GetGainRange(out maxGain, out minGain);
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
        }
        #endregion

        #region 属性
        public Common.DetectPointType ChipDetectPointType
        {
            get
            {
                // Falls back to None when detection or its parameters are absent.
                if (_chipPointDetect != null && _chipPointDetect.PointDetectParameter != null)
                {
                    return _chipPointDetect.PointDetectParameter.DetectType;
                }
                else
                {
                    return Common.DetectPointType.None;
                }
            }
            // When point detection is unsupported, the assignment is dropped without notice, and
            // the getter keeps returning None.
            set
            {
                if (_chipPointDetect != null)
                {
                    _chipPointDetect.PointDetectParameter.DetectType = value;
                }
                else
                {
                }
            }
        }

        public Common.ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        public Common.CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                if (_chipGain != null)
                {
                    return _chipGain.CurrentGainStepInfo;
                }
                else
                {
                    return null;
                }
            }
        }

        public bool IsSupportCurrentGain
        {
            get
            {
                return _chipGain != null;
            }
        }

        public bool IsSupportPointDetect
        {
            get
            {
                return _chipPointDetect != null;
            }
        }

        /// <summary>
        /// Uses the same condition as IsSupportPointDetect, so the two flags always agree in this
        /// implementation.
        /// </summary>
        public bool IsSupportRegistorConfig
        {
            get
            {
                return _chipPointDetect != null;
            }
        }

        public bool IsSystemSupport
        {
            get
            {
                return _isSystemSupport;
            }
        }

        public bool IsUseThreshold
        {
            get
            {
                if (_chipPointDetect != null)
                {
                    return _chipPointDetect.PointDetectParameter.IsUseThreshold;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsUseThresholdRange
        {
            get
            {
                if (_chipPointDetect != null)
                {
                    return _chipPointDetect.PointDetectParameter.IsUseThresholdRange;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Not part of IPointDetectUIChipInfo, so it is reachable only through this concrete type,
        /// not through the decorator.
        /// </summary>
        public byte ThresholdGradeRange
        {
            get
            {
                if (null != _chipPointDetect)
                {
                    return _chipPointDetect.PointDetectParameter.ThresholdGradeRange;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (null != _chipPointDetect)
                {
                    _chipPointDetect.PointDetectParameter.ThresholdGradeRange = value;
                }
            }
        }

        /// <summary>
        /// The setter exists only on the concrete type. Through the interface the count is
        /// read-only.
        /// </summary>
        public int ThresholdGradeCount
        {
            get
            {
                if (_chipPointDetect != null)
                {
                    return _chipPointDetect.PointDetectParameter.ThresholdGradeCount;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (_chipPointDetect != null)
                {
                    _chipPointDetect.PointDetectParameter.ThresholdGradeCount = value;
                }
            }
        }

        /// <summary>
        /// 可以获取芯片支持的点类型
        /// </summary>
        public System.Collections.Generic.List<DetectPointType> SupportDetectPointTypes
        {
            get
            {
                // When the parameters hold a list, that same list object is returned, so changes
                // to it affect the chip data. Otherwise a fresh empty list is returned on each
                // call, and additions to it are lost.
                if (_chipPointDetect != null &&
                    _chipPointDetect.PointDetectParameter != null &&
                    _chipPointDetect.PointDetectParameter.SupportDetectPointTypes != null)
                {
                    return _chipPointDetect.PointDetectParameter.SupportDetectPointTypes;
                }
                else
                    return new List<DetectPointType>();
            }
        }
        #endregion

        #region 变量
        /// <summary>
        /// Null when the extended property lacks current-gain support or the chip is not found. It
        /// is assigned only in the constructors.
        /// </summary>
        private ICurrentGainChip _chipGain;
        /// <summary>
        /// Can become null after construction only inside ApplyCabinetToolPointDetectConfig.
        /// Nothing else reassigns it.
        /// </summary>
        private ISupportPointDetect _chipPointDetect;
        private Common.ChipType _chipType = null;
        private bool _isSystemSupport = false;
        #endregion
    }
}
