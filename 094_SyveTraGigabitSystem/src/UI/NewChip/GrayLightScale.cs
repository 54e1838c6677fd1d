/*
 * Holds a gray mode and gray bit count pair that can be bound to the UI, and compares instances by
 * value. Each property setter stores the value and then raises a change notification through
 * NotificationObject. The constructor writes the fields directly, so building an object raises no
 * notifications. Equals and GetHashCode both use the same two values, which keeps them consistent
 * for hashing collections.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 灰度灯效对象
    /// </summary>
    public class GrayLightScale : NotificationObject
    {
        #region 属性

        /// <summary>
        /// 灰度模式类型
        /// </summary>
        public Common.GrayModeType GrayMode 
        {
            get 
            { 
                return _grayMode; 
            }
            set
            {
                // No equality check is made, so assigning the current value still raises a
                // notification.
                _grayMode = value;
               
                // The string must match the property name exactly, or bound controls will not
                // refresh.
                NotifyPropertyChanged("GrayMode");
            }
        }

        /// <summary>
        /// 灰度位数
        /// </summary>
        public byte GrayBit 
        {
            get 
            { 
                return _grayBit; 
            }
            set
            {
                _grayBit = value;
               
                NotifyPropertyChanged("GrayBit");
            }
        }
        #endregion 属性

        #region 变量
        /// <summary>
        /// 灰度模式类型
        /// </summary>
        private GrayModeType _grayMode = GrayModeType.GrayMode_DataEnhance;

        /// <summary>
        /// 灰度位数
        /// </summary>
        private byte _grayBit = 8;

        #endregion 变量

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="grayMode">灰度模式类型</param>
        /// <param name="grayBit">灰度位数</param>
        public GrayLightScale(GrayModeType grayMode,byte grayBit)
        {
            // Fields are set directly and bypass the notifying setters, which replaces the default
            // DataEnhance mode and 8-bit values without firing events.
            _grayMode = grayMode;
            _grayBit = grayBit;
        }
        #endregion 构造函数

        #region Override

        /// <summary>
        /// 判断两个GrayLightScale对象是否相等
        /// </summary>
        /// <param name="obj">要对比的GrayLightScale对象</param>
        /// <returns>相等为true 不等为false</returns>
        public override bool Equals(object obj)
        {
            // A null argument fails this type test and yields false.
            if (obj is GrayLightScale == false)
            {
                return false;
            }

            GrayLightScale target = obj as GrayLightScale;
            if (target.GrayMode == this.GrayMode && target.GrayBit == this.GrayBit)
            {
                return true;
            }

            return false;
         
        }

        /// <summary>
        /// Both inputs are mutable, so changing GrayMode or GrayBit on an instance already used as
        /// a dictionary key or set member changes its hash and makes it unfindable.
        /// </summary>
        public override int GetHashCode()
        {
            // Combines mode and bit depth, so two equal objects produce the same hash code.
            return (_grayMode.GetHashCode() * 397) ^ _grayBit.GetHashCode();
        }

        #endregion
       
    }
}
