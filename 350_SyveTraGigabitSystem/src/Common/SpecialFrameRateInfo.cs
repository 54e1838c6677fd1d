/*
 * Holds start and end values for a refresh count per VS and for subfields. Each property setter
 * calls the inherited NotifyPropertyChanged with the property's name. CopyTo assigns through these
 * properties, so the target fires one call per property, four in all, even when the values are
 * unchanged. Clone copies into a fresh instance the same way.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    #region SpecialFrameRateInfo
    [Serializable]
    public class SpecialFrameRateInfo : NotificationObject, ICopy, ICloneable
    {
        private int _startRefNumPerVs;
        /// <summary>
        /// These three backing fields are public, and writing them directly skips
        /// NotifyPropertyChanged, unlike going through the properties.
        /// </summary>
        public int _endRefNumPerVs;
        public int _startSubFields;
        public int _endSubFields;

        public int StartRefNumPerVs
        {
            get { return _startRefNumPerVs; }
            set
            {
                // The value is stored first and then NotifyPropertyChanged is called, so a handler
                // that reads the property sees the new value. There is no equality check, so
                // setting the same value calls it again.
                _startRefNumPerVs = value;
                this.NotifyPropertyChanged("StartRefNumPerVs");
            }
        }

        public int EndRefNumPerVs
        {
            get { return _endRefNumPerVs; }
            set
            {
                _endRefNumPerVs = value;
                this.NotifyPropertyChanged("EndRefNumPerVs");
            }
        }

        public int StartSubFields
        {
            get { return _startSubFields; }
            set
            {
                _startSubFields = value;
                this.NotifyPropertyChanged("StartSubFields");
            }
        }

        public int EndSubFields
        {
            get { return _endSubFields; }
            set
            {
                _endSubFields = value;
                this.NotifyPropertyChanged("EndSubFields");
            }
        }

        #region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
        public bool CopyTo(object obj)
        {
            // Null or another type returns false before any setter runs, so no notification is
            // fired.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is SpecialFrameRateInfo))
            {
                return false;
            }

            SpecialFrameRateInfo item = (SpecialFrameRateInfo)obj;

            item.StartRefNumPerVs = this.StartRefNumPerVs;
            item.EndRefNumPerVs = this.EndRefNumPerVs;
            item.StartSubFields = this.StartSubFields;
            item.EndSubFields = this.EndSubFields;

            return true;
        }
        #endregion

        #region object ICloneable.Clone()
        public object Clone()
        {
            SpecialFrameRateInfo result = new SpecialFrameRateInfo();
            if (this.CopyTo(result))
            {
                return result;
            }
            else
            {
                return null;
            }
        }
        #endregion

    }
    #endregion
}
