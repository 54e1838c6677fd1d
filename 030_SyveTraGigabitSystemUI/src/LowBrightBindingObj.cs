/*
 * Wraps one low-brightness profile and exposes its settings as display strings, apparently for
 * grid binding. The constructor clones the profile and computes four strings once through
 * LowBrightConfigFunction.GetLowBrightDisplay. Those four getters return the cached strings. The
 * other getters read the clone each time they are called and return an empty string when the
 * profile or its ScanBoardProp is null.
 */
extern alias UI275;
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class LowBrightBindingObj
    {
        public string LowBrightName
        {
            get
            {
                if (null == _lowBrightInfo)
                {
                    return "";
                }
                return _lowBrightInfo.Name;
            }
        }

        public string RefreshRate
        {
            get
            {
                if (null == _lowBrightInfo || null == _lowBrightInfo.ScanBoardProp)
                {
                    return "";
                }
                // The refresh-rate text is derived from the whole profile plus the scan board's
                // SubFields value, which is passed separately.
                return LowBrightConfigFunction.GetRefreshRateStr(_lowBrightInfo, _lowBrightInfo.ScanBoardProp.SubFields);
            }
        }

        public string PartNumPerRef
        {
            get
            {
                if (null == _lowBrightInfo || null == _lowBrightInfo.ScanBoardProp)
                {
                    return "";
                }
                return Convert.ToString(_lowBrightInfo.ScanBoardProp.SubFields);
            }
        }

        public string GrayScale
        {
            get
            {
                if (null == _lowBrightInfo || null == _lowBrightInfo.ScanBoardProp)
                {
                    return "";
                }
                return LowBrightConfigFunction.GetGrayScaleStr(_lowBrightInfo);
            }
        }

        public string GrayRealizeType
        {
            get
            {
                if (null == _lowBrightInfo || null == _lowBrightInfo.ScanBoardProp)
                {
                    return "";
                }
                // GrayRealize is cast to int and used as an index into the GrayRealizeName table
                // from the UI275 alias, so a value outside that table's range throws instead of
                // returning an empty string.
                return UI275::SyveTra.GigabitSystem.UI.StaticValue.GrayRealizeName[(int)_lowBrightInfo.ScanBoardProp.GrayRealize];
            }
        }

        public string LowGrayCompensation
        {
            get
            {
                // Like the other getters this one falls back to an empty string if the profile
                // or its ScanBoardProp is null.
                if (null == _lowBrightInfo || null == _lowBrightInfo.ScanBoardProp)
                {
                    return "";
                }
                return Convert.ToString(_lowBrightInfo.ScanBoardProp.LowGrayCompensation);
            }
        }

        /// <summary>
        /// Returns the value cached by the constructor; later changes are not reflected here.
        /// </summary>
        public string BrightnessEfficiency
        {
            get
            {
                return _brightEfficiency;

            }
        }

        public string MaxLoadedErea
        {
            get
            {
                return _maxLoadedErea;
            }
        }

        public string MinOE
        {
            get
            {
                return _minOE;
            }
        }

        public string CabinetSize
        {
            get
            {
                return _cabinetSize;
            }
        }


        private SyveTra.GigabitSystem.Files.OneLowBrightnessInfo _lowBrightInfo = null;
        private string _brightEfficiency = "";
        private string _minOE = "";
        private string _maxLoadedErea = "";
        private string _cabinetSize = "";

        /// <summary>
        /// The argument must not be null, because Clone is called on it directly.
        /// </summary>
        public LowBrightBindingObj(SyveTra.GigabitSystem.Files.OneLowBrightnessInfo lowBrightInfo)
        {
            // The getters work on this clone, not on the caller's object.
            _lowBrightInfo = (SyveTra.GigabitSystem.Files.OneLowBrightnessInfo)lowBrightInfo.Clone();
            // Fills the four cached strings in one call. If the call leaves any of them unchanged,
            // the field keeps its empty-string initializer.
            LowBrightConfigFunction.GetLowBrightDisplay(_lowBrightInfo, out _brightEfficiency, out _cabinetSize, out _maxLoadedErea, out _minOE);
        }
    }
}
