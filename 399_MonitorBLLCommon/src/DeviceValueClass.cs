namespace Monitor.BLL.Common
{
    /// <summary>
    /// A voltage reading plus a flag saying whether it can be used. Comparisons are defined only
    /// against a number, or against a bool to test validity. Two readings are never compared by
    /// value with each other.
    /// </summary>
    public class VoltageValue
    {
        /// <summary>
        /// 电压值
        /// </summary>
        public float Value { get; set; }
        /// <summary>
        /// Value属性值是否可用（如果设置的不可用，那么无论如何比较，都是不相等）
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 判断这个电压值是否可用
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="isvalid"></param>
        /// <returns></returns>
        public static bool operator ==(VoltageValue v1, bool isvalid)
        {
            // v1 is dereferenced, so a null reading throws NullReferenceException. A test such as
            // v == null does not reach this operator, because null does not convert to bool, so it
            // stays a reference comparison.
            if (v1.IsValid == isvalid)
            { return true; }
            else
            { return false; }
        }
        /// <summary>
        /// 判断这个电压值是否不可用
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="isvalid"></param>
        /// <returns></returns>
        public static bool operator !=(VoltageValue v1, bool isvalid)
        {
            // Defined as the negation of ==, so a null reading throws here as well.
            return !(v1 == isvalid);
        }
        /// <summary>
        /// 判断这个电压值大于 单精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(VoltageValue v1, float v2)
        {
            // An invalid reading returns false from both > and <, so a negated test such as !(v >
            // limit) is true for it. Check IsValid separately when an invalid reading must count
            // as failing.
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            // Reached when the reading exceeds the limit by 0.01 or less. For example, 12.005
            // against a limit of 12 gives a difference of 0.005 and returns false, while 12.5
            // gives 0.5 and returns true.
            return false;
        }
        /// <summary>
        /// 判断这个电压值小于 单精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(VoltageValue v1, float v2)
        {
            // As with >, an invalid reading returns false here, so it is neither above nor below
            // any limit.
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个电压值大于 双精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(VoltageValue v1, double v2)
        {
            // Here the reading is widened to double before the subtraction. In the float overload
            // the subtraction is done in float, and only its result is compared with the double
            // 0.01.
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个电压值小于 双精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(VoltageValue v1, double v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个电压值大于 普通整数型  （long）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(VoltageValue v1, long v2)
        {
            // The long limit is converted to float before the subtraction, so very large limits
            // lose precision. Because long converts implicitly to both float and double, int and
            // short limits also bind to this overload.
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个电压值小于 普通整数型  （long）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(VoltageValue v1, long v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// The hash comes from object identity, which matches Equals, since Equals compares
        /// references only.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // Only the same instance is equal. Two instances holding the same Value and IsValid
            // are not. The casts to object make this a plain reference comparison.
            if (obj != null && obj is VoltageValue)
            { return obj as VoltageValue == this; }
            else
            { return false; }
        }
    }
    /// <summary>
    /// Follows the same rules as VoltageValue, with extra int and short overloads for limits.
    /// </summary>
    public class TemperatureValue
    {
        /// <summary>
        /// 温度值
        /// </summary>
        public float Value { get; set; }
        /// <summary>
        /// Value属性值是否可用（如果设置的不可用，那么无论如何比较，都是不相等）
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 判断这个温度值是否可用
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="isvalid"></param>
        /// <returns></returns>
        public static bool operator ==(TemperatureValue v1, bool isvalid)
        {
            // A null reading throws here too. v == null remains a reference comparison, because
            // null does not convert to bool.
            if (v1.IsValid == isvalid)
            { return true; }
            else
            { return false; }
        }
        /// <summary>
        /// 判断这个温度值是否不可用
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="isvalid"></param>
        /// <returns></returns>
        public static bool operator !=(TemperatureValue v1, bool isvalid)
        {
            return !(v1 == isvalid);
        }
        /// <summary>
        /// 判断这个温度值大于 单精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(TemperatureValue v1, float v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值小于 单精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(TemperatureValue v1, float v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值大于 双精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(TemperatureValue v1, double v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值小于 双精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(TemperatureValue v1, double v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值大于 普通整数型  （long）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(TemperatureValue v1, long v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值小于 普通整数型  （long）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(TemperatureValue v1, long v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值大于 普通整数型  （int）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(TemperatureValue v1, int v2)
        {
            // The int limit is converted to float before the subtraction. The long overload does
            // the same, so both give the same result for an int limit.
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值小于 普通整数型  （int）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(TemperatureValue v1, int v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值大于 普通整数型  （short）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(TemperatureValue v1, short v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个温度值小于 普通整数型  （short）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(TemperatureValue v1, short v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // Equality is by reference only, which matches the identity-based hash.
            if (obj != null && obj is TemperatureValue)
            { return obj as TemperatureValue == this; }
            else
            { return false; }
        }
    }
    /// <summary>
    /// Follows the same rules as TemperatureValue. Invalid readings fail every comparison, and
    /// equality is by reference.
    /// </summary>
    public class HumidityValue
    {
        /// <summary>
        /// 湿度值
        /// </summary>
        public float Value { get; set; }
        /// <summary>
        /// Value属性值是否可用（如果设置的不可用，那么无论如何比较，都是不相等）
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 判断这个湿度值是否可用
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="isvalid"></param>
        /// <returns></returns>
        public static bool operator ==(HumidityValue v1, bool isvalid)
        {
            if (v1.IsValid == isvalid)
            { return true; }
            else
            { return false; }
        }
        /// <summary>
        /// 判断这个湿度值是否不可用
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="isvalid"></param>
        /// <returns></returns>
        public static bool operator !=(HumidityValue v1, bool isvalid)
        {
            return !(v1 == isvalid);
        }
        /// <summary>
        /// 判断这个湿度值大于 单精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(HumidityValue v1, float v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值小于 单精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(HumidityValue v1, float v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值大于 双精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(HumidityValue v1, double v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值小于 双精度
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(HumidityValue v1, double v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值大于 普通整数型  （long）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(HumidityValue v1, long v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值小于 普通整数型  （long）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(HumidityValue v1, long v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值大于 普通整数型  （int）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(HumidityValue v1, int v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值小于 普通整数型  （int）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(HumidityValue v1, int v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值大于 普通整数型  （short）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator >(HumidityValue v1, short v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 > 0.01)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断这个湿度值小于 普通整数型  （short）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator <(HumidityValue v1, short v2)
        {
            if (v1.IsValid == false)
            { return false; }
            else if (v1.Value - v2 < 0.01)
            { return true; }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj != null && obj is HumidityValue)
            { return obj as HumidityValue == this; }
            else
            { return false; }
        }
    }
}
