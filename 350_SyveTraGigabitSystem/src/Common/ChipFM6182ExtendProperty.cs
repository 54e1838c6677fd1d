/*
 * Holds one colour channel's FM6182 settings: two 16-bit register words and eleven integer
 * settings. Each property setter stores its value and then raises a change notice, with no range
 * check or equality check. CopyTo copies every property through its setter onto another instance,
 * so the target raises one notice per property. Clone relies on CopyTo to fill a fresh instance.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipFM6182扩展属性数据类
    /// </summary>
    public class ChipFM6182ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 当前平均值
        /// </summary>
        private int _currentLowCompsention;

        /// <summary>
        /// 平均值设置
        /// </summary>
        private int _lowCompsention;

        /// <summary>
        /// 偶数补偿值选择
        /// </summary>
        private int _firstCompsentionOne;

        /// <summary>
        /// 误报1错误
        /// </summary>
        private int _errorDetection;

        /// <summary>
        /// 重影消除
        /// </summary>
        private int _ghostElimination;

        /// <summary>
        /// 检测开关
        /// </summary>
        private int _detectionEable;

        /// <summary>
        /// This is the backing field for FirstCompsentionTwo. Like every int field here it starts
        /// at 0 and takes any int value.
        /// </summary>
        private int _firstCompsentionTwo;

        /// <summary>
        /// This is the backing field for CurrentPoint. It starts at 0 and its setter accepts any
        /// int.
        /// </summary>
        private int _currentPoint;

        /// <summary>
        /// This is the backing field for OpenUpTime. It starts at 0 and its setter accepts any int.
        /// </summary>
        private int _openUpTime;

        /// <summary>
        /// This is the backing field for PDMOpenTime. It starts at 0 and its setter accepts any
        /// int.
        /// </summary>
        private int _PDMOpenTime;

        /// <summary>
        /// This is the backing field for ParityTimeSet. It starts at 0 and its setter accepts any
        /// int.
        /// </summary>
        private int _parityTimeSet;

        /// <summary>
        /// Both register words start at 0x3F on a new instance, unlike the int settings, which
        /// start at zero. Clone's fresh target therefore holds 0x3F until CopyTo overwrites it.
        /// </summary>
        private ushort _regValueConfigFirst = 0x3F;

        private ushort _regValueConfigSecond = 0x3F;

        /// <summary>
        /// 高位
        /// </summary>
        public ushort RegValueConfigFirst
        {
            get { return _regValueConfigFirst; }
            set
            {
                // The value is stored before the notice is raised, so handlers read the new value.
                // Assigning the same value again still notifies.
                _regValueConfigFirst = value;
                NotifyPropertyChanged("RegValueConfigFirst");
            }
        }

        /// <summary>
        /// 低位
        /// </summary>
        public ushort RegValueConfigSecond
        {
            get { return _regValueConfigSecond; }
            set
            {
                // The ushort type limits this word to 0 through 65535, and there is no further
                // check.
                _regValueConfigSecond = value;
                NotifyPropertyChanged("RegValueConfigSecond");
            }
        }

        /// <summary>
        /// 当前平均值
        /// </summary>
        public int CurrentLowCompsention
        {
            get
            {
                return this._currentLowCompsention;
            }

            set
            {
                // This setter, like the other int setters here, accepts any value, including
                // negative ones, and passes it on unchanged.
                this._currentLowCompsention = value;
                this.NotifyPropertyChanged("CurrentLowCompsention");
            }
        }

        /// <summary>
        /// 平均值设置
        /// </summary>
        public int LowCompsention
        {
            get
            {
                return this._lowCompsention;
            }

            set
            {
                this._lowCompsention = value;
                this.NotifyPropertyChanged("LowCompsention");
            }
        }

        /// <summary>
        /// 偶数补偿值选择
        /// </summary>
        public int FirstCompsentionOne
        {
            get
            {
                return this._firstCompsentionOne;
            }

            set
            {
                this._firstCompsentionOne = value;
                this.NotifyPropertyChanged("FirstCompsentionOne");
            }
        }

        /// <summary>
        /// 误报1错误
        /// </summary>
        public int ErrorDetection
        {
            get
            {
                return this._errorDetection;
            }

            set
            {
                this._errorDetection = value;
                this.NotifyPropertyChanged("ErrorDetection");
            }
        }

        /// <summary>
        /// 重影消除
        /// </summary>
        public int GhostElimination
        {
            get
            {
                return this._ghostElimination;
            }

            set
            {
                this._ghostElimination = value;
                this.NotifyPropertyChanged("GhostElimination");
            }
        }

        /// <summary>
        /// 检测开关
        /// </summary>
        public int DetectionEable
        {
            get
            {
                return this._detectionEable;
            }

            set
            {
                this._detectionEable = value;
                this.NotifyPropertyChanged("DetectionEable");
            }
        }

        /// <summary>
        /// 奇数补偿值选择
        /// </summary>
        public int FirstCompsentionTwo
        {
            get
            {
                return this._firstCompsentionTwo;
            }

            set
            {
                this._firstCompsentionTwo = value;
                this.NotifyPropertyChanged("FirstCompsentionTwo");
            }
        }

        /// <summary>
        /// 当前灰度值
        /// </summary>
        public int CurrentPoint
        {
            get
            {
                return this._currentPoint;
            }

            set
            {
                this._currentPoint = value;
                this.NotifyPropertyChanged("CurrentPoint");
            }
        }

        /// <summary>
        /// GCLK PULL UP TIME
        /// </summary>
        public int OpenUpTime
        {
            get
            {
                return this._openUpTime;
            }

            set
            {
                this._openUpTime = value;
                this.NotifyPropertyChanged("OpenUpTime");
            }
        }

        /// <summary>
        /// PDM
        /// </summary>
        public int PDMOpenTime
        {
            get
            {
                return this._PDMOpenTime;
            }

            set
            {
                this._PDMOpenTime = value;
                this.NotifyPropertyChanged("PDMOpenTime");
            }
        }

        /// <summary>
        /// 奇偶位
        /// </summary>
        public int ParityTimeSet
        {
            get
            {
                return this._parityTimeSet;
            }

            set
            {
                this._parityTimeSet = value;
                this.NotifyPropertyChanged("ParityTimeSet");
            }
        }

        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="obj">拷贝到目的obj, 如果objc为null 本方法返回false,如果objc不为null,本方法返回true 会覆盖Obj的实例属性</param>
        /// <returns>如果ObjC为空或拷贝失败返回false 拷贝成功返回true</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipFM6182ExtendProperty))
            {
                return false;
            }
            ChipFM6182ExtendProperty currentData = (ChipFM6182ExtendProperty)obj;
            // Values go through the public setters rather than the backing fields, so listeners on
            // the target are notified for each property, 13 notices per copy. A property added to
            // this class must also be added here, or copies and clones will keep its default
            // value.
            currentData.RegValueConfigFirst = this.RegValueConfigFirst;
            currentData.RegValueConfigSecond = this.RegValueConfigSecond;
            currentData.CurrentLowCompsention = this.CurrentLowCompsention;
            currentData.LowCompsention = this.LowCompsention;
            currentData.FirstCompsentionOne = this.FirstCompsentionOne;
            currentData.ErrorDetection = this.ErrorDetection;
            currentData.GhostElimination = this.GhostElimination;
            currentData.DetectionEable = this.DetectionEable;
            currentData.FirstCompsentionTwo = this.FirstCompsentionTwo;
            currentData.CurrentPoint = this.CurrentPoint;
            currentData.OpenUpTime = this.OpenUpTime;
            currentData.PDMOpenTime = this.PDMOpenTime;
            currentData.ParityTimeSet = this.ParityTimeSet;
            // Once the null and type checks pass, nothing here can fail. A false result from this
            // method therefore only means obj was null or not of this type.
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            ChipFM6182ExtendProperty newObj = new ChipFM6182ExtendProperty();
            // The new instance is non-null and of this type, so CopyTo returns true and Clone
            // never returns null here.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
