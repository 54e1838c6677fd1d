/*
 * Holds one value bounded by a decimal range and filters assignments through a validity check. The
 * Value setter stores its input only when IsVaildValue accepts it; otherwise it keeps the old
 * value and reports no error. The implicit conversions build instances from numeric and bool
 * literals. The numeric ones write the backing field directly, because MinValue and MaxValue both
 * start at 0 and the setter would reject any nonzero number.
 */
using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 数值范围的通用类
    /// </summary>
    class DValue
    {
        /// <summary>
        /// 忽略有效性检查
        /// </summary>
        public bool IgnoreVaildCheck { get; set; } = false;
        /// <summary>
        /// Starts as a boxed decimal zero, but the numeric conversions store a boxed int, long,
        /// byte and so on, so the runtime type of Value is not fixed.
        /// </summary>
        object m_Value = decimal.Zero;
        /// <summary>
        /// 值
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set
            {
                if (IsVaildValue(value))
                {
                    m_Value = value;
                }
            }
        }
        /// <summary>
        /// 数值的类型
        /// </summary>
        public EValueTypes ValueType { get; set; }
        /// <summary>
        /// 最小值
        /// </summary>
        public decimal MinValue { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        public decimal MaxValue { get; set; }
        /// <summary>
        /// 是否为有效值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public virtual bool IsVaildValue(object val)
        {

            if (IgnoreVaildCheck)
                return true;
            decimal v;
            // The value is tested through its string form, so boxed numbers of any type and
            // numeric strings such as "12" reach the inclusive range check. A bool's text does not
            // parse and falls to the next branch. A null val throws here unless the check is
            // ignored.
            if(decimal.TryParse(val.ToString(),out v))
            {
                return v >= MinValue && v <= MaxValue;
            }
            else if(val is bool)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取此对象的细节字符串
        /// </summary>
        /// <returns></returns>
        public virtual string Details
        {
            get { return string.Format("Value:{0} ValueType:{1} Min:{2} Max:{3}", Value, ValueType, MinValue, MaxValue); }
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        #region 隐式转换支持
        public static implicit operator DValue(double val)
        {
            // The cast to decimal throws OverflowException for NaN, for infinity and for
            // magnitudes beyond the decimal range.
            return new DValue { m_Value = (decimal)val };
        }

        public static implicit operator DValue(float val)
        {
            return new DValue { m_Value = (decimal)val };
        }

        public static implicit operator DValue(int val)
        {
            return new DValue { m_Value = val };
        }

        public static implicit operator DValue(short val)
        {
            return new DValue { m_Value = val };
        }

        public static implicit operator DValue(long val)
        {
            return new DValue { m_Value = val };
        }

        public static implicit operator DValue(ulong val)
        {
            return new DValue { m_Value = val };
        }

        public static implicit operator DValue(ushort val)
        {
            return new DValue { m_Value = val };
        }

        public static implicit operator DValue(byte val)
        {
            return new DValue { m_Value = val };
        }

        public static implicit operator DValue(uint val)
        {
            return new DValue { m_Value = val };
        }

        public static implicit operator DValue(bool val)
        {
            return new DValue { Value = val };
        }
        #endregion
    }
}
