/*
 * Holds four TLC5929-specific settings, each behind a property whose setter stores the value and
 * then calls the inherited NotifyPropertyChanged with the property name. CopyTo transfers all four
 * onto another instance of this class through those setters, and Clone creates a default instance
 * and fills it with CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5929芯片拓展属性
    /// 来自显示屏驱动芯片参数规划(更新至20210825)
    /// </summary>
    public class ChipTLC5929ExtendProperty : ChipBaseExtendPropey
    {
        #region 类成员

        bool _isPowerMode = false;
        byte _idmWorkCurrent = 0;
        /// <summary>
        /// The only setting that does not start at its type default: a new instance begins with 3
        /// here.
        /// </summary>
        byte _idmWorkTime = 3;
        byte _inspectionType = 0;
        
        #endregion 类成员

        #region 公有属性

        /// <summary>
        /// 低功耗模式Power Save Mode（1代表打开，0代表关闭，默认是关闭）
        /// </summary>
        public bool IsPowerMode
        {
            get { return _isPowerMode; }
            set
            {
                _isPowerMode = value;
                NotifyPropertyChanged("IsPowerMode");
            }
        }

        /// <summary>
        /// IDM工作电流大小
        /// </summary>
        public byte IDMWorkCurrent
        {
            get { return _idmWorkCurrent; }
            set
            {
                _idmWorkCurrent = value;
                NotifyPropertyChanged("IDMWorkCurrent");
            }
        }

        /// <summary>
        /// IDM工作时间包括积分时间和检查时间
        /// </summary>
        public byte IDMWorkTime
        {
            get { return _idmWorkTime; }
            set
            {
                _idmWorkTime = value;
                NotifyPropertyChanged("IDMWorkTime");
            }
        }

        /// <summary>
        /// 检查位置
        /// </summary>
        public byte InspectionType
        {
            get { return _inspectionType; }
            set
            {
                _inspectionType = value;
                NotifyPropertyChanged("InspectionType");
            }
        }
        #endregion 公有属性

        #region 公有方法
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Instances of other chips' extend-property classes fail this test, so CopyTo returns
            // false and leaves them untouched.
            if (!(obj is ChipTLC5929ExtendProperty))
            {
                return false;
            }

            ChipTLC5929ExtendProperty ce = (ChipTLC5929ExtendProperty)obj;

            ce.IsPowerMode = this.IsPowerMode;
            ce.IDMWorkCurrent = this.IDMWorkCurrent;
            ce.IDMWorkTime = this.IDMWorkTime;
            ce.InspectionType = this.InspectionType;

            return true;
        }

        public override object Clone()
        {
            // With this class's CopyTo the fresh, non-null target passes both checks, so Clone
            // returns the filled copy rather than null.
            ChipTLC5929ExtendProperty ce = new ChipTLC5929ExtendProperty();
            if (this.CopyTo(ce))
            {
                return ce;
            }

            return null;
        }
        #endregion 公有方法
    }
}
