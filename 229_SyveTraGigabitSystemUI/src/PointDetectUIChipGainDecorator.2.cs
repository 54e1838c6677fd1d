/*
 * Wraps one IPointDetectUIChipInfo implementation, chosen at construction, and forwards every
 * interface member to it unchanged. The choice depends on ChipDataMaker.GetChipInfo: a non-null
 * result selects PointDetectUIChipInfoNew, otherwise PointDetectUIChipInfoOld is used. Callers
 * therefore deal with one type whether the chip is described by the chip data library or by the
 * older inherent-property table. The wrapped object never changes for the lifetime of the
 * instance.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 点检芯片、增益、电流封装为一个类
    /// </summary>
    internal class PointDetectUIChipGainDecorator :  IPointDetectUIChipInfo
    {
        #region 私有成员变量

        /// <summary>
        /// 点检芯片
        /// </summary>
        private IPointDetectUIChipInfo _chipInfo = null;

        #endregion 私有成员变量

        #region 构造函数

        public PointDetectUIChipGainDecorator(ChipType chipType)
        {
            // PointDetectUIChipInfoNew repeats this same lookup to set its IsSystemSupport. Here
            // the lookup only decides which adapter to build.
            var chipNew = SyveTra.GigabitSystem.ChipMaker.ChipDataMaker.GetChipInfo(chipType);

            if (chipNew != null)
            {
                _chipInfo = new PointDetectUIChipInfoNew(chipType);
            }
            else
            {
                _chipInfo = new PointDetectUIChipInfoOld(chipType);
            }
        }

        /// <param name="chipLibVer">芯片版本</param>
        public PointDetectUIChipGainDecorator(ChipType chipType, byte chipLibVer)
        {
            // This uses the version-aware overload of GetChipInfo. The same chipLibVer is passed
            // on to the new adapter, so both lookups use the same version.
            var chipNew = SyveTra.GigabitSystem.ChipMaker.ChipDataMaker.GetChipInfo(chipType, chipLibVer);

        	if (chipNew != null)
        	{
        		_chipInfo = new PointDetectUIChipInfoNew(chipType, chipLibVer);
        	}
        	else
        	{
        		// The fallback adapter takes only the chip type, so chipLibVer has no effect once
        		// the versioned lookup returns null.
        		_chipInfo = new PointDetectUIChipInfoOld(chipType);
        	}
        }

        #endregion 构造函数

        #region IPointDetectUIChipGainWithCurrent成员

        /// <summary>
        /// A set writes through to the wrapped adapter: it changes the new adapter's point-detect
        /// parameters or the old adapter's local field. No copy is kept here.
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
            get { return _chipInfo.ChipType; }
        }

        /// <summary>
        /// 电流计算方法
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return _chipInfo.GetCurrentFromGain(resitanceValue, currentGain);
        }

        /// <summary>
        /// 获取芯片默认增益
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            _chipInfo.GetDefaultGain(out defalutStep, out registorValue, out currentGain);
        }

        /// <summary>
        /// 增益计算
        /// </summary>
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

        /// <summary>
        /// This can be null when the wrapped adapter reports no current-gain support; both adapters
        /// return null in that case.
        /// </summary>
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _chipInfo.CurrentGainStepInfo; }
        }

        public bool IsSupportCurrentGain
        {
            get { return _chipInfo.IsSupportCurrentGain; }
        }

        public bool IsSupportPointDetect
        {
            get { return _chipInfo.IsSupportPointDetect; }
        }

        public bool IsSupportRegistorConfig
        {
            get { return _chipInfo.IsSupportRegistorConfig; }
        }

        public bool IsSystemSupport
        {
            get { return _chipInfo.IsSystemSupport; }
        }

        public bool IsUseThreshold
        {
            get { return _chipInfo.IsUseThreshold; }
        }

        public int ThresholdGradeCount
        {
            get { return _chipInfo.ThresholdGradeCount; }
        }



        #endregion
    }
}
