/*
 * Picks one of two chip-info implementations once, in the constructor, and then forwards every
 * interface member to it unchanged. The choice depends on whether ChipDataMaker.GetChipInfo finds
 * the chip type, optionally for a given chip library version. If it does, the class builds
 * PointDetectUIChipInfoNew from the chip data library. If it does not, it falls back to
 * PointDetectUIChipInfoOld, which reads the built-in chip property table. Callers therefore never
 * need to know which source backs the chip.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    internal class PointDetectUIChipGainDecorator : IPointDetectUIChipInfo
    {
        #region 属性
        /// <summary>
        /// Set once by whichever constructor runs and never replaced, so every later read and write
        /// goes to the same instance.
        /// </summary>
        private IPointDetectUIChipInfo _chipInfo = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Uses the chip type alone. A non-null GetChipInfo result selects the new implementation,
        /// and the same lookup is repeated inside its constructor to set IsSystemSupport.
        /// </summary>
        public PointDetectUIChipGainDecorator(ChipType chipType)
        {
            bool isNew = ChipDataMaker.GetChipInfo(chipType) != null;
            if (isNew)
            {
                _chipInfo = new PointDetectUIChipInfoNew(chipType);
            }
            else
            {
                _chipInfo = new PointDetectUIChipInfoOld(chipType);
            }
        }

        /// <summary>
        /// Uses the chip library version only for the lookup and for the new implementation. The
        /// old fallback receives just the chip type, because its table has no version dimension.
        /// </summary>
        public PointDetectUIChipGainDecorator(ChipType chipType, byte chipLibVer)
        {
            bool isNew = ChipDataMaker.GetChipInfo(chipType, chipLibVer) != null;

            if (isNew)
            {
                _chipInfo = new PointDetectUIChipInfoNew(chipType, chipLibVer);
            }
            else
            {
                _chipInfo = new PointDetectUIChipInfoOld(chipType);
            }
        }

        /// <summary>
        /// 柜体首页测点使用判定
        /// 必 需 参 数：芯片类型，扫描板参数
        /// 可选参数：扫描板配置文件（从配置文件获取即可，从验证后的配置文件直接刷新效果更好）
        /// 此构造方式之后，根据IsSupportPointDetect可获取该芯片是否支持测点
        /// </summary>
        public PointDetectUIChipGainDecorator(ChipType chipType, ScanBoardProperty scanBoardProp, byte[] bin)
        {
            // The scan board properties and the bin reach the new implementation only. On the old
            // path they are not used, so IsSupportPointDetect then comes from the built-in table
            // alone.
            bool isNew = ChipDataMaker.GetChipInfo(chipType) != null;
            if (isNew)
            {
                _chipInfo = new PointDetectUIChipInfoNew(chipType, scanBoardProp, bin);
            }
            else
            {
                _chipInfo = new PointDetectUIChipInfoOld(chipType);
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// The setter writes through to the wrapped instance, so a later read returns whatever that
        /// implementation stored.
        /// </summary>
        public DetectPointType ChipDetectPointType
        {
            get
            {
                return _chipInfo.ChipDetectPointType;
            }
            set
            {
                _chipInfo.ChipDetectPointType = value;
            }
        }

        public ChipType ChipType
        {
            get
            {
                return _chipInfo.ChipType;
            }
        }

        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return _chipInfo.CurrentGainStepInfo;
            }
        }

        public bool IsSupportCurrentGain
        {
            get
            {
                return _chipInfo.IsSupportCurrentGain;
            }
        }

        public bool IsSupportPointDetect
        {
            get
            {
                return _chipInfo.IsSupportPointDetect;
            }
        }

        public bool IsSupportRegistorConfig
        {
            get
            {
                return _chipInfo.IsSupportRegistorConfig;
            }
        }

        public bool IsSystemSupport
        {
            get
            {
                return _chipInfo.IsSystemSupport;
            }
        }

        public bool IsUseThreshold
        {
            get
            {
                return _chipInfo.IsUseThreshold;
            }
        }

        public bool IsUseThresholdRange
        {
            get
            {
                return _chipInfo.IsUseThresholdRange;
            }
        }

        public int ThresholdGradeCount
        {
            get
            {
                return _chipInfo.ThresholdGradeCount;
            }
        }

        public System.Collections.Generic.List<DetectPointType> SupportDetectPointTypes
        {
            get
            {
                return _chipInfo.SupportDetectPointTypes;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// This and the following gain methods pass their arguments and out parameters through
        /// untouched. Any zero defaults or exceptions come from the wrapped implementation.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return _chipInfo.GetCurrentFromGain(resitanceValue, currentGain);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            _chipInfo.GetDefaultGain(out defalutStep, out registorValue, out currentGain);
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return _chipInfo.GetGainFromCurrent(resitanceValue, current);
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            _chipInfo.GetGainRange(out maxGain, out minGain);
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            _chipInfo.GetStepCurrentGain(registorValue, out step, out currentGain);
        }
        #endregion
    }
}
