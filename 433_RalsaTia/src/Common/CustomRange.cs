using System;
using System.Linq;

namespace RalsaTia.Common
{
    /// <summary>
    /// 自定义范围数值类型
    /// </summary>
    public struct CustomRange:IEquatable<CustomRange>
    {
        /// <summary>
        /// 基于给定的最小值和最大值定义范围数值
        /// </summary>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        public CustomRange(decimal min,decimal max)
        {
            Min = min;
            Max = max;
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public decimal Min { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        public decimal Max { get; set; }

        /// <summary>
        /// 获取与给定最小值和最大值的交集
        /// </summary>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        /// <param name="range">交集范围</param>
        /// <returns>当有交集时则为true，否则为false</returns>
        public bool GetIntersection(decimal min,decimal max,out CustomRange range)
        {
            // On failure the out range is [0,0].
            range = new CustomRange(decimal.Zero, decimal.Zero);
            // CompareTo returns -1, 0 or 1, so ">= 1" means greater than; ranges that only touch
            // still intersect, e.g. [0,5] with (5,9) gives [5,5].
            if (min.CompareTo(Max) >= 1 || max.CompareTo(Min) < 0)
            {
                return false;
            }
            // Takes the larger lower bound and the smaller upper bound: [0,10] with (5,20) gives
            // [5,10].
            decimal begain = min.CompareTo(Min)>=1 ? min : Min;
            decimal end = max.CompareTo(Max)>=1 ? Max : max;
            range.Min = begain;
            range.Max= end;
            return true;
        }

        /// <summary>
        /// 是否与另一个范围数据类型相等
        /// </summary>
        /// <param name="other">另一个范围数据</param>
        /// <returns></returns>
        public bool Equals(CustomRange other)
        {
            // Decimal equality is by value, so 1.0 and 1.00 compare equal.
            return this.Min.Equals(other.Min) && this.Max.Equals(other.Max);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() + Min.GetHashCode() + Max.GetHashCode();
        }

        /// <summary>
        /// 值相等类型比较运算
        /// </summary>
        /// <param name="left">左值</param>
        /// <param name="right">右值</param>
        /// <returns>true or false</returns>
        public static bool operator ==(CustomRange left, CustomRange right)
        {
            // Compares through Equals(CustomRange), not through the object override.
            return left.Equals(right);
        }

        /// <summary>
        /// 值不相等类型比较运算
        /// </summary>
        /// <param name="left">左值</param>
        /// <param name="right">右值</param>
        /// <returns>true or false</returns>
        public static bool operator !=(CustomRange left, CustomRange right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// 获取值字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return String.Format("[Min:{0},Max:{1}]", Min, Max);
        }
    }
}
