/*
 * Adapts a chip described by the chip data library. When ChipDataMaker finds the chip, the
 * constructor takes its extended property object and keeps it in two roles through as-casts, one
 * for current gain and one for point detection. Either role can be missing. The support flags only
 * report whether each reference is non-null, and the point-detect properties fall back to NONE,
 * false or 0 when that role is missing. Gain methods forward straight to the gain role, and
 * IsSupportCurrentGain reports whether that role exists.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipDataClass;

using ChipType = SyveTra.GigabitSystem.Common.ChipType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 用于Adapter模式，针对新版本芯片
    /// </summary>
    internal class PointDetectUIChipInfoNew : IPointDetectUIChipInfo
    {
        #region 私有成员变量

        //增益控制接口
        private ICurrentGainChip _chipGain = null;
        //点检接口
        private ISupportPointDetect _chipPointDetect = null;
        //芯片类型
        private ChipType _chipType = null;
        /// <summary>
        /// 是否系统支持（系统已有的芯片配置文件）
        /// </summary>
        private bool _isSystemSupport = false;

        #endregion 私有成员变量

        #region 构造函数

        public PointDetectUIChipInfoNew(ChipType chiptype)
        {
            _chipType = chiptype;
            // Support means the library returned chip info for this type. When it did not, both
            // role references stay null and every support flag reads false.
            _isSystemSupport = (ChipMaker.ChipDataMaker.GetChipInfo(chiptype) != null);

            if (_isSystemSupport)
            {
                //增益信息
                ChipBaseExtendPropey chipExtendProperty = ChipMaker.ChipDataMaker.GetExtendProperty(chiptype);
                // The as-cast yields null instead of throwing when the extended property does not
                // implement ICurrentGainChip. So a chip can have point detection without gain
                // control, or the reverse.
                _chipGain = chipExtendProperty as ICurrentGainChip;

                _chipPointDetect = chipExtendProperty as ISupportPointDetect;
            }
        }

        public PointDetectUIChipInfoNew(ChipType chiptype, byte chipLibVer)
        {
            _chipType = chiptype;
            // This works like the unversioned constructor, but both lookups use chipLibVer, so the
            // support flag and the extended property come from the same library version.
            _isSystemSupport = (ChipMaker.ChipDataMaker.GetChipInfo(chiptype, chipLibVer) != null);

            if (_isSystemSupport)
            {
                //增益信息
                ChipBaseExtendPropey chipExtendProperty = ChipMaker.ChipDataMaker.GetExtendProperty(chiptype, chipLibVer);
                _chipGain = chipExtendProperty as ICurrentGainChip;

                _chipPointDetect = chipExtendProperty as ISupportPointDetect;
            }
        }

        #endregion 构造函数

        #region IPointDetectUIChipGainWithCurrent成员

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

        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get 
            {
                // A null result here matches IsSupportCurrentGain being false.
                if (_chipGain != null)
                    return _chipGain.CurrentGainStepInfo;
                else
                    return null;
            }
        }

        public bool IsSupportCurrentGain
        {
            get { return _chipGain != null; }
        }

        public bool IsSupportPointDetect
        {
            get { return _chipPointDetect != null; }
        }

        #endregion

        #region IPointDetectUIChipGainWithCurrent成员


        public DetectPointType ChipDetectPointType
        {
            get
            {
                if (_chipPointDetect != null)
                {
                    // The value is read from PointDetectParameter on every get and is not cached
                    // here. NONE is returned when the chip has no point-detect role.
                    return _chipPointDetect.PointDetectParameter.DetectType;
                }
                else
                    return DetectPointType.NONE;
            }
            set
            {
                if (_chipPointDetect != null)
                {
                    // When there is no point-detect role the assignment is silently dropped, and
                    // the getter still returns NONE afterwards.
                    _chipPointDetect.PointDetectParameter.DetectType = value;
                }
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
                return false;
            }
        }

        public int ThresholdGradeCount
        {
            get
            {
                if(_chipPointDetect != null)
                {
                    return _chipPointDetect.PointDetectParameter.ThresholdGradeCount;
                }
                return 0;
            }

            // The interface declares only a getter, so this setter is reachable only through a
            // PointDetectUIChipInfoNew reference. Like the other setters, it does nothing when
            // there is no point-detect role.
            set
            {
                if (_chipPointDetect != null)
                {
                    _chipPointDetect.PointDetectParameter.ThresholdGradeCount = value;
                }
            }
        }
        #endregion

        #region IPointDetectUIChipGainWithCurrent成员

        public bool IsSupportRegistorConfig
        {
            get 
            {
                // Register configuration counts as available exactly when the point-detect role
                // exists, so this always equals IsSupportPointDetect.
                return _chipPointDetect != null;
            }
        }

        #endregion

        #region IPointDetectUIChipGainWithCurrent成员

        public bool IsSystemSupport
        {
            get { return _isSystemSupport; }
        }

        #endregion

        public ChipType ChipType
        {
            get { return _chipType; }
        }
    }
}
