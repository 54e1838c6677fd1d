/*
 * Holds a special refresh-rate range as four ints: start and end refresh frame numbers per VS, and
 * start and end subfield counts. Whenever one is set, it raises a property-change notification
 * through the inherited NotificationObject. CopyTo writes all four through the public setters, so
 * the target raises one notification per property even when a value is unchanged. Clone builds a
 * default instance and fills it the same way.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{

    /// <summary>
    /// 特殊刷新率局部信息
    /// </summary>
    [Serializable]
    public class SpecialFrameRateInfo : NotificationObject, ICopy, ICloneable
    {

        #region NotificationObject

        /// <summary>
        /// 起始刷新率帧号 
        /// </summary>
        public int StartRefNumPerVs
        {
            get
            {
                return _startRefNumPerVs;
            }

            set
            {
                // The field is written before the notification, so a handler that reads
                // StartRefNumPerVs sees the new value. The notification fires on every set,
                // including a set to the same value.
                _startRefNumPerVs = value;
                NotifyPropertyChanged("StartRefNumPerVs");
            }
        }

        /// <summary>
        /// 结束刷新率帧号
        /// </summary>
        public int EndRefNumPerVs
        {
            get
            {
                return _endRefNumPerVs;
            }
            set
            {
                // Nothing checks that the end frame number is at least StartRefNumPerVs, so either
                // order is accepted.
                _endRefNumPerVs = value;
                NotifyPropertyChanged("EndRefNumPerVs");
            }
        }

        /// <summary>
        /// 起始subfields
        /// </summary>
        public int StartSubFields
        {
            get
            {
                return _startSubFields;
            }
            set
            {
                _startSubFields = value;
                NotifyPropertyChanged("StartSubFields");
            }
        }
        /// <summary>
        /// 结束subfields
        /// </summary>
        public int EndSubFields
        {
            get
            {
                return _endSubFields;
            }
            set
            {
                // The backing fields _endRefNumPerVs, _startSubFields and _endSubFields are
                // public, and writing them directly stores the value without raising this
                // notification.
                _endSubFields = value;
                NotifyPropertyChanged("EndSubFields");
            }
        }


        #endregion



        #region
        /// <summary>
        /// 起始刷新率帧号 
        /// </summary>
        private int _startRefNumPerVs = 0;

        /// <summary>
        /// 结束刷新率帧号
        /// </summary>
        public int _endRefNumPerVs = 0;

        /// <summary>
        /// 起始subfields
        /// </summary>
        public int _startSubFields = 0;
        /// <summary>
        /// 结束subfields
        /// </summary>
        public int _endSubFields = 0;


        #endregion


        #region ICopy Members

        /// <summary>
        /// 值复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Null and other types return false before any setter runs, so a failed copy leaves
            // the target unchanged and raises no notifications.
            if (obj == null) return false;
            if (!(obj is SpecialFrameRateInfo)) return false;
            SpecialFrameRateInfo dstObj = (SpecialFrameRateInfo)obj;
            // The target raises notifications in this order: StartRefNumPerVs, EndRefNumPerVs,
            // StartSubFields, EndSubFields. A handler reacting to the first still sees the old
            // values in the other three.
            dstObj.StartRefNumPerVs = StartRefNumPerVs;
            dstObj.EndRefNumPerVs = EndRefNumPerVs;
            dstObj.StartSubFields = StartSubFields;
            dstObj.EndSubFields = EndSubFields;
            return true;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// 复制一个对象，对已复制对象的任何修改都不会影响到本对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            SpecialFrameRateInfo newObj = new SpecialFrameRateInfo();
            // A fresh instance passes both checks in CopyTo, so the null branch is not taken in
            // practice.
            if (CopyTo(newObj)) return newObj;
            else return null;
        }

        #endregion

    }

}
