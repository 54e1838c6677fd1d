/*
 * Wraps common reflection tasks. It reads property and method metadata from lambda expressions,
 * gets and sets members by name, and scans assemblies from the application startup directory for
 * attributed or derived types. It also converts database-style raw values to a property's type and
 * compares two objects property by property. Name-based member lookups include non-public instance
 * members, except GetPropertyValue, which finds public properties only. ObjectMapperUtils uses
 * GetProperty(expression) to read its compare key and GetProperty(type, name) inside Find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 反射帮助类
    /// </summary>
    public static class ReflectUtils
    {
        /// <summary>
        /// 获取方法信息
        /// </summary>
        public static MethodInfo GetMethod<TClass>(Expression<Action<TClass>> expression)
        {
            // Only a body that is itself a method call works, for example x => x.Save(); any other
            // body throws ArgumentException.
            MethodCallExpression mcExp = expression.Body as MethodCallExpression;
            if (mcExp == null) throw new ArgumentException("Expected method call");
            var member = mcExp.Method;
            return member;
        }

        /// <summary>
        /// 获取属性信息
        /// </summary>
        public static PropertyInfo GetProperty<TClass>(Expression<Func<TClass, object>> expression)
        {
            MemberExpression model;
            // In Func<T, object>, a value-type property is boxed, so the body is a Convert
            // UnaryExpression around the member access. For a => a.Id with a Guid Id, the operand
            // is unwrapped. A reference-type property appears directly as a MemberExpression.
            var exp1 = expression.Body as UnaryExpression;
            if (exp1 != null)
                model = exp1.Operand as MemberExpression;
            else
                model = expression.Body as MemberExpression;
            // A field access yields a MemberExpression whose member is not a PropertyInfo, so it
            // is rejected like any other non-property body.
            if (model == null || !(model.Member is PropertyInfo))
                throw new ArgumentException("Expected property expression");
            return (PropertyInfo)model.Member;
        }

        /// <summary>
        /// 获取属性信息
        /// </summary>
        public static PropertyInfo GetProperty(Type type, string propertyName)
        {
            // Returns null when no property of that name exists, so callers that use the result
            // directly fail on an unknown name.
            PropertyInfo pi = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return pi;
        }

        /// <summary>
        /// 设置属性
        /// </summary>
        public static void SetProperty(object obj, string propertyName, object value)
        {
            // Lookup uses the runtime type of obj, so properties declared on a derived class are
            // found.
            PropertyInfo pi = GetProperty(obj.GetType(), propertyName);
            pi.SetValue(obj, value, null);
        }
    
        /// <summary>
        /// 获取字段列表
        /// </summary>
        public static List<FieldInfo> GetFieldList(Type type)
        {
            // Returns only instance fields; private fields declared on base classes are not
            // returned by GetFields.
            FieldInfo[] pis = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return pis.ToList();
        }

        /// <summary>
        /// 获取字段信息
        /// </summary>
        public static FieldInfo GetField(Type type, string fieldName)
        {
            FieldInfo fi = type.GetField(fieldName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return fi;
        }

        /// <summary>
        /// 设置字段
        /// </summary>
        public static void SetField(object obj, string fieldName, object value)
        {
            // Resolves the field on the runtime type; an unknown name leaves fi null.
            FieldInfo fi = GetField(obj.GetType(), fieldName);
            fi.SetValue(obj, value);
        }

        /// <summary>
        /// 获取类的属性列表
        /// </summary>
        public static List<PropertyInfo> GetPropertyList(Type type)
        {
            // Static properties are excluded because Instance is requested without Static.
            var pis = type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return pis.ToList();
        }

        /// <summary>
        /// 获取类的属性列表
        /// </summary>
        public static List<PropertyInfo> GetPropertyList(Type classType, Type attributeType)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            var pis = GetPropertyList(classType);
            foreach (var pi in pis)
            {
                // With inherit false, only attributes found on this property's own declaration are
                // counted, not those on a base declaration it overrides.
                if (pi.GetCustomAttributes(attributeType, false).Length > 0)
                    list.Add(pi);
            }
            return list;
        }

        /// <summary>
        /// 返回属性的值 调用示例：
        /// string tableName = ReflectUtils.GetPropertyValue<string>(user, "sTableName");
        /// </summary>
        public static Value GetPropertyValue<Value>(object obj, string propertyName)
        {
            // Finds public properties only, unlike GetProperty(type, name). The cast is an
            // unboxing, so reading an int property as long throws InvalidCastException.
            var pi = obj.GetType().GetProperty(propertyName);
            //没有找到该属性值
            if (pi == null)
                return default(Value);
            object value = pi.GetValue(obj, null);
            return (Value)value;
        }

        public static object GetPropertyValue(object obj, string propertyName)
        {
            // Untyped variant: returns null both for a missing property and for a property whose
            // value is null.
            var pi = obj.GetType().GetProperty(propertyName);
            //没有找到该属性值
            if (pi == null)
                return null;
            object value = pi.GetValue(obj, null);
            return value;
        }

        /// <summary>
        /// 获取指定特性的类列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="nameStrategy">程序集唯一性定位字符串，一般为公司和项目缩写</param>
        /// <returns></returns>
        public static Dictionary<Type, T> GetClassList<T>(string nameStrategy) where T : Attribute
        {
            // The result maps each type carrying T to the T instance found on it.
            Dictionary<Type, T> dict = new Dictionary<Type, T>();
            Type attributeType = typeof(T);
            //获取程序目录
            var segs = AssemblyUtils.LoadAll(System.Windows.Forms.Application.StartupPath, nameStrategy);
            foreach (Assembly seg in segs)
            {
                //获取类型数组
                var types = seg.GetTypes();
                // Only the first T instance on each type is stored, and inherited attributes are
                // ignored because inherit is false.
                foreach (Type type in types)
                {
                    //获取类型的自定义特性
                    var caList = type.GetCustomAttributes(attributeType, false);
                    //如果存在，则获取类型
                    if (caList.Length > 0)
                        dict.Add(type, (T)caList[0]);
                }
            }
            return dict;
        }

        /// <summary>
        /// 获取指定特性的第一个类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        /// <param name="nameStrategy">程序集唯一性定位字符串，一般为公司和项目缩写</param>
        public static Type GetFirstClass<T>(string nameStrategy) where T : Attribute
        {
            Type attributeType = typeof(T);
            // Returns the first attributed type in the order the assemblies and their types are
            // enumerated, or null when none carries T.
            var segs = AssemblyUtils.LoadAll(System.Windows.Forms.Application.StartupPath, nameStrategy);
            foreach (Assembly seg in segs)
            {
                var types = seg.GetTypes();
                foreach (Type type in types)
                {
                    var caList = type.GetCustomAttributes(attributeType, false);
                    if (caList.Length > 0)
                        return type;
                }
            }
            return null;
        }

        /// <summary>
        /// 调用方法
        /// </summary>
        public static void InvokeMethod(object obj, string methodName)
        {
            // Does nothing when no instance method has that name. A method that takes arguments
            // fails inside Invoke, because no arguments are passed.
            MethodInfo mi = obj.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (mi != null)
                mi.Invoke(obj, null);
        }

        /// <summary>
        /// 获取类的子类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<Type> GetClassList<T>()
        {
            List<Type> list = new List<Type>();

            //获取程序目录
            var segs = AssemblyUtils.LoadAll(System.Windows.Forms.Application.StartupPath, "");
            foreach (Assembly seg in segs)
            {
                //获取类型数组
                var types = seg.GetTypes();
                foreach (Type type in types)
                {
                    //如果是T的子类型
                    if (typeof(T).IsAssignableFrom(type))
                    {
                        // IsAssignableFrom is true for T itself and for abstract or interface
                        // types that derive from it, so the list can include types that cannot be
                        // instantiated.
                        list.Add(type);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 例如：实体属性类型为Nullable<bool>的，取出值可能是值为0/1的decimal类型
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="pi"></param>
        public static object ConvertValue(object fieldValue, PropertyInfo pi)
        {
            #region decimal 处理
            //DataRow取出来的值，都是原来的数据类型啊
            Type ft = fieldValue == null ? null : fieldValue.GetType();
            // Dispatches on the runtime type of the raw value and converts only the pairs listed
            // below; null and any unlisted pair are returned unchanged.
            if (ft == typeof(decimal))
            {
                if (pi.PropertyType == typeof(bool) || pi.PropertyType == typeof(bool?))
                {
                    // Zero gives false and any other decimal gives true, so 2.0m becomes true.
                    if (fieldValue != null)
                        fieldValue = (((decimal)fieldValue == decimal.Zero) ? 0 : 1) == 0 ? false : true;
                }
                else if (pi.PropertyType == typeof(int) || pi.PropertyType == typeof(int?))
                {
                    // The decimal-to-int cast truncates toward zero, so 3.9m becomes 3, and it
                    // throws OverflowException when the value is outside int range.
                    fieldValue = (int)((decimal)fieldValue);
                }
                else if (pi.PropertyType == typeof(short) || pi.PropertyType == typeof(short?))
                {
                    fieldValue = (short)((decimal)fieldValue);
                }
                else if (pi.PropertyType == typeof(long) || pi.PropertyType == typeof(long?))
                {
                    fieldValue = (long)((decimal)fieldValue);
                }
                else if (pi.PropertyType == typeof(double) || pi.PropertyType == typeof(double?))
                {
                    fieldValue = (double)((decimal)fieldValue);
                }
                else
                {
                    // Any other target, including decimal itself, gets the value rounded to
                    // DataTableUtils.DecimalDigit places using the default to-even rounding; with
                    // two digits, 1.005m becomes 1.00.
                    fieldValue = Math.Round((decimal)fieldValue, DataTableUtils.DecimalDigit);
                }
            }
            #endregion
            else if (ft == typeof(int))
            {
                // Here only 1 becomes true, so 2 becomes false, unlike the decimal and long
                // branches where any non-zero value is true. A bool? target keeps the int
                // unchanged.
                if (pi.PropertyType == typeof(long) || pi.PropertyType == typeof(long?))
                    fieldValue = (long)((int)fieldValue);
                else if (pi.PropertyType == typeof(string))
                    fieldValue = fieldValue.ToString();
                else if (pi.PropertyType == typeof(bool))
                    fieldValue = (int)fieldValue == 1 ? true : false;
            }
            else if (ft == typeof(long))
            {
                if (pi.PropertyType == typeof(int) || pi.PropertyType == typeof(int?))
                    fieldValue = (int)((long)fieldValue);
                else if (pi.PropertyType == typeof(bool))
                    fieldValue = (long)fieldValue == 0 ? false : true;
            }
            else if (ft == typeof(uint))
            {
                // A uint is widened only for long? targets; a long target keeps the uint
                // unchanged.
                if (pi.PropertyType == typeof(long?))
                    fieldValue = (long)((uint)fieldValue);
            }
            else if (ft == typeof(short))
            {
                if (pi.PropertyType == typeof(bool) || pi.PropertyType == typeof(bool?))
                {
                    if (fieldValue != null)
                        fieldValue = (((short)fieldValue == 0) ? 0 : 1) == 0 ? false : true;
                }
                else if (pi.PropertyType == typeof(int?))
                {
                    // Only an int? target is handled here; a plain int target keeps the short
                    // unchanged.
                    fieldValue = (int)(short)fieldValue;
                }
            }
            else if (ft == typeof(double))
            {
                // The double-to-decimal cast throws OverflowException for NaN, infinity or
                // magnitudes beyond the decimal range.
                if (pi.PropertyType == typeof(decimal) || pi.PropertyType == typeof(decimal?))
                    fieldValue = (decimal)((double)fieldValue);
            }
            else if (ft == typeof(DateTime))
            {
                // The format uses a 24-hour clock, so an afternoon time is written as 14:05:09,
                // not 02:05:09.
                if (pi.PropertyType == typeof(string))
                    fieldValue = ((DateTime)fieldValue).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (ft == typeof(Guid))
            {
                if (pi.PropertyType == typeof(string))
                    fieldValue = fieldValue.ToString();
            }
            else if (ft == typeof(byte))
            {
                // Only 1 becomes true for bool targets, so a byte 2 becomes false.
                if (pi.PropertyType == typeof(short))
                    fieldValue = (short)(byte)fieldValue;
                else if (pi.PropertyType == typeof(bool) || pi.PropertyType == typeof(bool?))
                    fieldValue = ((byte)fieldValue) == 1 ? true : false;
            }
            else if (ft == typeof(sbyte))
            {
                if (pi.PropertyType == typeof(bool) || pi.PropertyType == typeof(bool?))
                    fieldValue = ((sbyte)fieldValue) == 1 ? true : false;
            }
            // The result may still differ from the property type, so callers setting it through
            // reflection can fail on an unhandled pair.
            return fieldValue;
        }


        /// <summary>
        /// 获取方法列表
        /// </summary>
        public static List<MethodInfo> GetMethodList(Type type)
        {
            // Static methods are excluded because Static is not among the flags.
            BindingFlags bindings = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance;
            MethodInfo[] pis = type.GetMethods(bindings);
            return pis.ToList();
        }

        /// <summary>
        /// 检查两个对象是否相等
        /// </summary>
        public static bool ObjectEquel(Object obj1, Object obj2)
        {
            // 两个都为null，可以认为是相等的。
            if (obj1 == null && obj2 == null)
            {
                return true;
            }
            // 一个为null，一个不为null，可以认为是不相等的。
            else if (obj1 == null || obj2 == null)
            {
                return false;
            }
            // 两个都不为null时，先看类型是否相同，不同认为是不相等的。
            else
            {
                // The runtime types must match exactly, so a base instance and a derived instance
                // with equal values count as unequal.
                Type type1 = obj1.GetType();
                Type type2 = obj2.GetType();
                if (!type1.Equals(type2))
                {
                    return false;
                }
                else
                {
                    {
                        // Because both types are equal, p1 and p2 list the same public properties,
                        // and index i pairs each property with itself.
                        PropertyInfo[] p1 = type1.GetProperties();
                        PropertyInfo[] p2 = type2.GetProperties();
                        Boolean f = true;
                        for (int i = 0; i < p1.Length; i++)
                        {
                            // Values are compared as strings, two null values count as equal, and
                            // values with the same ToString text count as equal.
                            object v1 = p1[i].GetValue(obj1, null);
                            object v2 = p2[i].GetValue(obj2, null);
                            // An object-typed property holding int 1 on one side and double 1.0 on
                            // the other compares equal, since both print as "1".
                            if (v1 == null ? v2 != null : (v2 == null || !v1.ToString().Equals(v2.ToString())))
                            {
                                f = false;
                                break;
                            }
                        }
                        // For a type with no public properties the loop never runs, so any two
                        // non-null instances of it count as equal.
                        return f;
                    }
                }
            }
        }

    }
}
