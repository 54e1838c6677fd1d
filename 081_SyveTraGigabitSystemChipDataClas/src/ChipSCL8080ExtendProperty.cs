/*
 * Holds the three 16-bit register values (first, second and third group) for one SCL8080 colour
 * channel, and raises a property-changed notification on each set. CopyTo and Clone produce value
 * copies, so channel objects can be duplicated without sharing state.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.IO.Ports;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipSCL8080ExtendProperty : ChipBaseExtendPropey, ICopy, ICloneable
    {
        #region 变量
        private UInt16 _regValueConfigFirst = 0;
        private UInt16 _regValueConfigSecond = 0;
        private UInt16 _regValueConfigThird = 0;
        #endregion

        #region 属性
        /// <summary>
        /// Every set raises the notification, even when the new value equals the old one.
        /// </summary>
        public UInt16 RegValueConfigFirst
        {
            get
            {
                return _regValueConfigFirst;
            }
            set
            {
                _regValueConfigFirst = value;
                NotifyPropertyChanged("RegValueConfigFirst"); 
            }
        }

        public UInt16 RegValueConfigSecond
        {
            get
            {
                return _regValueConfigSecond;
            }
            set
            {
                _regValueConfigSecond = value;
                NotifyPropertyChanged("RegValueConfigSecond");
            }
        }

        public UInt16 RegValueConfigThird
        {
            get
            {
                return _regValueConfigThird;
            }
            set
            {
                _regValueConfigThird = value;
                NotifyPropertyChanged("RegValueConfigThird");
            }
        }

        #endregion

        
        #region 深拷贝
        /// <summary>
        /// 深克隆，不是复制引用，所有成员变量复制到新的对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target returns false here, whereas the RGBV and refresh-rate CopyTo methods
            // return true for null.
            if (null == obj)
            {
                return false;
            }
            //转换类型
            if (obj is ChipSCL8080ExtendProperty == false)
            {
                return false;
            }

            ChipSCL8080ExtendProperty tempParam = (ChipSCL8080ExtendProperty)obj;
            // All three values go through the setters, so the target raises three change
            // notifications.
            tempParam.RegValueConfigFirst = this.RegValueConfigFirst;
            tempParam.RegValueConfigSecond = this.RegValueConfigSecond;
            tempParam.RegValueConfigThird = this.RegValueConfigThird;
            return true;
        }
        #endregion

        #region 克隆
        /// <summary>
        /// 克隆。创建一个新的对象，并且创建一个相同的副本。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The three fields are value types, so the copy shares nothing with the source.
            ChipSCL8080ExtendProperty retParam = new ChipSCL8080ExtendProperty();
            if (this.CopyTo(retParam))
            {
                return retParam;
            }
            else
            {
                return null;
            }
        }
        #endregion

       


    }
}
