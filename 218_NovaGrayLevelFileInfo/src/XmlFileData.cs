/*
 * Holds the chip type, refresh rate and gray level text for a file, defaulting to MCTRL4K, 0 and
 * an empty string. Clone copies all three fields into a new instance.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace Nova.GrayLevelFileInfo
{
    [Serializable]
    public class XmlFileData : ICloneable
    {
        private ChipType _selectChipType = ChipType.MCTRL4K;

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
        /// The setter accepts null, so the empty-string default holds only until something is
        /// assigned.
        /// </summary>
        private string _grayLevel = string.Empty;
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

        /// <summary>
        /// The gray level string reference is copied rather than duplicated; strings are immutable,
        /// so the two instances cannot affect each other through it.
        /// </summary>
        public Object Clone()
        {
            XmlFileData xmlFileData = new XmlFileData();
            xmlFileData._refreshRate = _refreshRate;
            xmlFileData._selectChipType = _selectChipType;
            xmlFileData._grayLevel = _grayLevel;
            return xmlFileData;
        }
    }
}
