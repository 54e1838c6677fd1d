using System;
using SyveTra.GigabitSystem.Common;

namespace Nova.GrayLevelFileInfo
{
    /// <summary>
    /// Summary record for a gray-level settings file; serializable so it can be written and read
    /// back, and cloneable so a copy can be edited without touching the original.
    /// </summary>
    [Serializable]
    public class CDFTotalList : ICloneable
    {
        /// <summary>
        /// Defaults to MCTRL4K, so a new instance already names a chip type before any file data is
        /// loaded.
        /// </summary>
        private ChipType _selectChipType = ChipType.MCTRL4K;
        /// <summary>
        /// 选中的芯片类型
        /// </summary>
        public ChipType SelectChipType
        {
            get
            {
                return this._selectChipType;
            }
            set
            {
                this._selectChipType = value;
            }
        }
        private int _refreshRate;
        /// <summary>
        /// Y4刷新率
        /// </summary>
        public int RefreshRate
        {
            get
            {
                return this._refreshRate;
            }
            set
            {
                this._refreshRate = value;
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so reading GrayLevel on a fresh instance
        /// never returns null.
        /// </summary>
        private string _grayLevel = string.Empty;
        /// <summary>
        /// 灰度级
        /// </summary>
        public string GrayLevel
        {
            get
            {
                return this._grayLevel;
            }
            set
            {
                this._grayLevel = value;
            }
        }

        private int _cdfData;
        /// <summary>
        /// CDF数据
        /// </summary>
        public int CDFData
        {
            get
            {
                return this._cdfData;
            }
            set
            {
                this._cdfData = value;
            }
        }

        private int _MaxSubFieldRatio;
        /// <summary>
        /// 最大场占比
        /// </summary>
        public int MaxSubFieldRatio
        {
            get
            {
                return this._MaxSubFieldRatio;
            }
            set
            {
                this._MaxSubFieldRatio = value;
            }
        }

        /// <summary>
        /// Copies fields directly instead of going through the properties; the copy shares the
        /// chip type object, and every other field is a value type or an immutable string.
        /// </summary>
        public Object Clone()
        {
            CDFTotalList grayLevelData = new CDFTotalList();
            grayLevelData._refreshRate = _refreshRate;
            grayLevelData._selectChipType = _selectChipType;
            grayLevelData._grayLevel = _grayLevel;
            grayLevelData._cdfData = _cdfData;
            grayLevelData._MaxSubFieldRatio = _MaxSubFieldRatio;
            return grayLevelData;
        }
    }
}
