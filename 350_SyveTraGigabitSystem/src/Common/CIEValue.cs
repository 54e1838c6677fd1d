/*
 * Defines CIEValue, a change-notifying holder of a colour coordinate pair (Cx, Cy) plus a Y value,
 * and RGBCIE, which groups four CIEValue instances for the red, green, blue and white LEDs. Each
 * CIEValue setter rounds to four decimals before comparing, so only a value that still differs
 * after rounding raises PropertyChanged through the NotificationObject base. In both classes Clone
 * builds an empty instance and fills it through CopyTo, and RGBCIE.CopyTo hands each channel to
 * CIEValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// CIE值结构类
    /// </summary>
    [Serializable]
    public class CIEValue : NotificationObject, ICopy, ICloneable
    {
        /// <summary>
        /// CIE X 属性的值
        /// </summary>
        private double _x;

        /// <summary>
        /// CIE X 属性
        /// </summary>
        public double Cx
        {
            get
            {
                return this._x;
            }
            set
            {
                // Rounding comes before the comparison: setting 0.31274 stores 0.3127, and a later
                // 0.31271 also rounds to 0.3127, matches and raises no event. Math.Round with two
                // arguments rounds halves to even.
                double x = Math.Round(value, 4);

                if (x != _x)
                {
                    _x = x;
                    this.NotifyPropertyChanged("Cx");
                }
            }
        }

        /// <summary>
        /// CIE Y 属性的值
        /// </summary>
        private double _y;

        /// <summary>
        /// CIE Y 属性
        /// </summary>
        public double Cy
        {
            get
            {
                return this._y;
            }
            set
            {
                double y = Math.Round(value, 4);
                if (y != this._y)
                {
                    this._y = y;
                    this.NotifyPropertyChanged("Cy");
                }
            }

        }

        /// <summary>
        /// Y 属性的值
        /// </summary>
        private double _Y;

        /// <summary>
        /// Y 属性
        /// </summary>
        public double Y
        {
            get
            {
                return this._Y;
            }
            set
            {
                double temp = Math.Round(value, 4);

                if (temp != _Y)
                {
                    _Y = temp;
                    this.NotifyPropertyChanged("Y");
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CIEValue(double cie_Y, double cx, double cy)
        {
            // The constructor writes the backing fields directly, so the same four-decimal
            // rounding applies but no PropertyChanged event is raised.
            this._Y = Math.Round(cie_Y, 4);
            this._x = Math.Round(cx, 4);
            this._y = Math.Round(cy, 4);
        }

        public CIEValue()
        {
        }

        /// <summary>
        /// 拷贝方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Any argument that is not a CIEValue, null included, makes the copy return false and
            // leaves that argument untouched.
            if (!(obj is CIEValue))
            {
                return false;
            }

            CIEValue dest = (CIEValue)obj;
            // Values go through the public setters, so the destination raises PropertyChanged for
            // each value that differs from what it held.
            dest.Cx = this.Cx;
            dest.Cy = this.Cy;
            dest.Y = this.Y;
            return true;
        }


        #region ICloneable

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // CopyTo into a fresh CIEValue always succeeds, so this returns a separate object with
            // the same three values and the null branch is not taken.
            CIEValue tempCIEValue = new CIEValue();
            if (this.CopyTo(tempCIEValue))
            {
                return tempCIEValue;
            }
            return null;
        }

        #endregion

    }


    /// <summary>
    /// RGBCIE结构类
    /// </summary>
    [Serializable]
    public class RGBCIE : NotificationObject, ICopy, ICloneable
    {
        /// <summary>
        /// 蓝色LED CIE的数值
        /// </summary>
        private CIEValue _bled;

        /// <summary>
        /// 蓝色LED CIE的数值
        /// </summary>
        public CIEValue BLed
        {
            get
            {
                return this._bled;
            }
            set
            {
                // Unlike the CIEValue setters, the channel setters store the reference as given
                // with no equality check, so every assignment raises PropertyChanged.
                this._bled = value;
                this.NotifyPropertyChanged("BLed");
            }
        }

        /// <summary>
        /// 绿色LED CIE的数值
        /// </summary>
        private CIEValue _gled;

        /// <summary>
        /// 绿色LED CIE的数值
        /// </summary>
        public CIEValue GLed
        {
            get
            {
                return this._gled;
            }
            set
            {
                this._gled = value;
                this.NotifyPropertyChanged("GLed");
            }
        }

        /// <summary>
        /// 红色LED CIE的数值
        /// </summary>
        private CIEValue _rled;

        /// <summary>
        /// 红色LED CIE的数值
        /// </summary>
        public CIEValue RLed
        {
            get
            {
                return this._rled;
            }
            set
            {
                this._rled = value;
                this.NotifyPropertyChanged("RLed");
            }
        }

        /// <summary>
        /// 白色LED CIE的数值
        /// </summary>
        private CIEValue _wLed;

        /// <summary>
        /// 白色LED CIE的数值
        /// </summary>
        public CIEValue WLed
        {
            get
            {
                return this._wLed;
            }
            set
            {
                this._wLed = value;
                this.NotifyPropertyChanged("WLed");
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public RGBCIE(CIEValue rled, CIEValue gled, CIEValue bled, CIEValue wled)
        {
            // The given objects are stored by reference, not copied, so later edits through the
            // caller's references show up here.
            this._rled = rled;
            this._gled = gled;
            this._bled = bled;
            this._wLed = wled;
        }


        public RGBCIE()
        {
            // The parameterless constructor gives each channel its own zeroed CIEValue, which
            // CopyTo relies on because it writes into the destination's existing channel objects.
            this._rled = new CIEValue();
            this._gled = new CIEValue();
            this._bled = new CIEValue();
            this._wLed = new CIEValue();
        }

        #region ICopy 成员

        /// <summary>
        /// 拷贝方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            if (!(obj is RGBCIE))
            {
                return false;
            }

            RGBCIE dest = (RGBCIE)obj;
            // Copies values into the destination's existing channel objects in the order blue,
            // green, red, white, without replacing the references. A null destination channel
            // makes its CopyTo return false, which stops the chain with the earlier channels
            // already copied; a null source channel throws on the call.
            if (!this.BLed.CopyTo(dest.BLed) ||
                !this.GLed.CopyTo(dest.GLed) ||
                !this.RLed.CopyTo(dest.RLed) ||
                !this.WLed.CopyTo(dest.WLed))
            {
                return false;
            }
            return true;
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new instance owns four fresh channels, so the result is a deep copy whose
            // channels are independent of this object's.
            RGBCIE tempRgbCie = new RGBCIE();
            if (this.CopyTo(tempRgbCie))
            {
                return tempRgbCie;
            }
            return null;
        }

        #endregion
    }

}
