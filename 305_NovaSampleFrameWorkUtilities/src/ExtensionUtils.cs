using Nova.SampleFrameWork.Utilities.Helper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Nova.SampleFrameWork.Utilities;

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Data;


namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 扩展类
    /// </summary>
    public static class ExtensionUtils
    {
        /// <summary>
        /// 深拷贝(反序列化必须要类添加[Serializable]特性)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCopy<T>(this T obj)
        {
            try
            {
                // For a type that is not serializable, default(T) comes back instead of a copy.
                // obj must not be null.
                if (!obj.GetType().IsSerializable)
                {
                    return default(T);
                }

                using (Stream objectStream = new MemoryStream())
                {
                    // preserveObjectReferences is true, so shared references and cycles survive
                    // the round trip. int.MaxValue lifts the item limit for large graphs.
                    DataContractSerializer serializer = new DataContractSerializer(obj.GetType(), null, int.MaxValue, false, true, null);

                    serializer.WriteObject(objectStream, obj);
                    // The stream must be rewound before reading, otherwise ReadObject starts at
                    // its end.
                    objectStream.Position = 0;
                    return (T)serializer.ReadObject(objectStream);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 深拷贝(使用反射递归赋值)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCopyByReflect<T>(this T obj)
        {
            // Casting to object lets the null test compile for an unconstrained T.
            if (obj == null)
                return default(T);

            // 如果是字符串或值类型则直接返回
            if ((object)obj is string || obj.GetType().IsValueType) return obj;

            // The runtime type needs a public parameterless constructor, or Activator throws
            // before any field is copied.
            object retval = Activator.CreateInstance(obj.GetType());
            // Private and static fields are included. A field whose copy or set throws is skipped
            // silently and keeps its default in the copy.
            FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            foreach (FieldInfo field in fields)
            {
                try
                {
                    field.SetValue(retval, DeepCopyByReflect<object>(field.GetValue(obj)));
                }
                catch { }
            }
            return (T)retval;
        }


        public static object CloneObject(this object objSource)
        {
            // objSource must not be null, and its type and every nested type need a parameterless
            // constructor.
            Type t = objSource.GetType();
            object objTarget = Activator.CreateInstance(t);
            // Non-public instance properties are included. Properties without a setter are skipped
            // below.
            PropertyInfo[] properties = t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (PropertyInfo p in properties)
            {
                if (!p.CanWrite)
                {
                    continue;
                }

                // Primitives, enums and strings are assigned directly, with no recursion.
                if (p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(string))
                {
                    p.SetValue(objTarget, p.GetValue(objSource, null), null);
                }
                else if (typeof(IEnumerable).IsAssignableFrom(p.PropertyType))
                {
                    if (p.PropertyType.IsGenericType)
                    {
                        // A fresh instance of the declared property type is created, so that type
                        // must be a concrete class. An interface type such as IList<T> cannot be
                        // created here.
                        var targetCollection = Activator.CreateInstance(p.PropertyType);
                        var addMethodInfo = p.PropertyType.GetMethod("Add", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

                        var sourceEnumerable = p.GetValue(objSource, null) as IEnumerable;
                        if (sourceEnumerable == null)
                        {
                            p.SetValue(objTarget, null, null);
                        }
                        else
                        {
                            if (targetCollection is IDictionary)
                            {
                                targetCollection = targetCollection as IDictionary;
                                foreach (var item in sourceEnumerable)
                                {
                                    // Entries are read through their Key and Value properties, as
                                    // KeyValuePair exposes them. Non-primitive keys and values are
                                    // cloned recursively.
                                    var itemKey = item.GetType().GetProperty("Key");
                                    var itemValue = item.GetType().GetProperty("Value");
                                    if (itemKey != null && itemValue != null)
                                    {
                                        var keyValue = itemKey.GetValue(item, null);
                                        var valueValue = itemValue.GetValue(item, null);
                                        addMethodInfo.Invoke(targetCollection, new object[] { ((keyValue.GetType().IsPrimitive || keyValue.GetType().IsEnum || keyValue.GetType() == typeof(string)) ? keyValue : CloneObject(keyValue)), ((valueValue.GetType().IsPrimitive || valueValue.GetType().IsEnum || valueValue.GetType() == typeof(string)) ? valueValue : CloneObject(valueValue)) });
                                    }
                                }
                                p.SetValue(objTarget, targetCollection, null);
                            }
                            else
                            {
                                foreach (var item in sourceEnumerable)
                                {
                                    if (item.GetType().IsPrimitive || item.GetType().IsEnum || item.GetType() == typeof(string))
                                    {
                                        addMethodInfo.Invoke(targetCollection, new[] { item });
                                    }
                                    else
                                    {
                                        addMethodInfo.Invoke(targetCollection,
                                            new[] { CloneObject(item) });
                                    }
                                }
                                p.SetValue(objTarget, targetCollection, null);
                            }

                        }
                    }
                    else
                    {
                        // A non-generic enumerable that is not an array makes this cast yield
                        // null, so the target property is set to null.
                        var sourceArray = p.GetValue(objSource, null) as Array;
                        if (sourceArray == null)
                        {
                            p.SetValue(objTarget, null, null);
                        }
                        else
                        {
                            // A new array of the same length is filled in source order, with
                            // non-primitive elements cloned recursively.
                            var targetArray = Activator.CreateInstance(p.PropertyType, new object[] { sourceArray.Length }) as Array;
                            var objs = new ArrayList();
                            for (var i = 0; i < sourceArray.Length; i++)
                            {
                                var itemType = sourceArray.GetValue(i).GetType();
                                if (itemType.IsPrimitive || itemType.IsEnum || itemType == typeof(string))
                                {
                                    objs.Add(sourceArray.GetValue(i));
                                }
                                else
                                {
                                    objs.Add(CloneObject(sourceArray.GetValue(i)));
                                }

                            }
                            objs.CopyTo(targetArray, 0);
                            p.SetValue(objTarget, targetArray, null);
                        }

                    }
                }
                else
                {
                    var propertyValue = p.GetValue(objSource, null);
                    if (propertyValue == null)
                    {
                        p.SetValue(objTarget, null, null);
                    }
                    else if (propertyValue.GetType().IsPrimitive || propertyValue.GetType().IsEnum || propertyValue.GetType() == typeof(string))
                    {
                        p.SetValue(objTarget, propertyValue, null);
                    }
                    else
                    {

                        // Any other reference-type value is cloned recursively through
                        // CloneObject.
                        p.SetValue(objTarget, propertyValue.CloneObject(), null);
                    }
                }
            }
            return objTarget;
        }

        /// <summary>
        /// 将为空的字符串属性替换为"---"
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        public static void TrimString<T>(this T value) where T : class
        {
            if (value == null) return;
            var objectType = value.GetType();
            var propertyInfos = objectType.GetProperties();

            foreach (var propertyInfo in propertyInfos)
            {
                // Only public properties whose type name is String are touched.
                if (!(propertyInfo.PropertyType.Name == "String" || propertyInfo.PropertyType.Name == "string"))
                    continue;

                var str = (string)propertyInfo.GetValue(value, null);
                // Null or empty becomes "---". Whitespace-only strings are kept as they are.
                str = string.IsNullOrEmpty(str) ? "---" : str;
                var information = propertyInfo.GetSetMethod();
                // A property without a public setter is left unchanged.
                if (information != null) propertyInfo.SetValue(value, str, null);
            }
        }

        /// <summary>
        /// 获取类中属性字段注释
        /// </summary>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public static string GetPropertyDesc(this PropertyInfo propertyInfo)
        {
            DescriptionAttribute[] propertyDescriptionAttributes =
                (DescriptionAttribute[])(propertyInfo.GetCustomAttributes(typeof(DescriptionAttribute), false));
            // Only the first DescriptionAttribute declared directly on the property is used.
            // Inherited attributes are not searched.
            if (propertyDescriptionAttributes.Length > 0)
            {
                return propertyDescriptionAttributes[0].Description;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 得到枚举值的描述信息
        /// </summary>
        /// <param name="e">枚举值</param>
        /// <returns>枚举值的描述信息</returns>
        public static string Description(this System.Enum e)
        {
            FieldInfo fi = e.GetType().GetField(e.ToString());
            // A combined flags value or an undefined number ToString()s to something like "A, B"
            // or "5". No field has that name, so "" is returned.
            if (fi == null)
            {
                return "";
            }

            DescriptionAttribute[] attributes = (DescriptionAttribute[])(fi.GetCustomAttributes(typeof(DescriptionAttribute), false));
            // Without a Description, the value's name is returned.
            return (attributes.Length > 0) ? attributes[0].Description : e.ToString();
        }

        /// <summary>
        /// 得到underlyingType类型中描述信息
        /// </summary>
        /// <typeparam name="T">underlyingType类型</typeparam>
        /// <param name="t">underlyingType类型</param>
        /// <returns>目标描述</returns>
        public static T Description<T>(this Type t)
        {
            // Returns the first attribute of type T declared directly on t, or default(T) when
            // there is none.
            object[] attributes = t.GetCustomAttributes(typeof(T), false);
            return (attributes.Length > 0) ? (T)attributes[0] : default(T);
        }

        /// <summary>
        /// 比较两个对象，始终返回true
        /// </summary>
        /// <param name="item1"></param>
        /// <param name="item2"></param>
        /// <returns></returns>
        public static bool Compare<T>(this T item1, T item2)
        {
            return true;
        }

        public static void LoadViewFromUri(this UserControl window, string baseUri)
        {
        }

        /// <summary>
        /// 将16进制的字符串类型转化成unit32类型
        /// Convert hexadecimal string to uint32
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static UInt32 ToUint32From16(this String param)
        {
            // The "0x" prefix is removed case-insensitively, so "0x1A" and "1a" both give 26.
            // Non-hex text throws FormatException, and values above FFFFFFFF throw
            // OverflowException.
            return
                System.Convert.ToUInt32(param.ToUpper().Replace("0X", ""), 16);
        }

        /// <summary>
        /// DateTime格式到BCD格式的转换
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static byte[] TimeToBCDBytes(this DateTime dateTime)
        {
            // Six bytes in the order yy, MM, dd, HH, mm, ss, each holding two BCD digits.
            // Substring(2, 2) needs a four-digit year, and only its last two digits are kept.
            byte[] vs = new byte[6];
            vs[0] = INT2BCD(int.Parse(dateTime.Year.ToString().Substring(2, 2)));
            vs[1] = INT2BCD(dateTime.Month);
            vs[2] = INT2BCD(dateTime.Day);
            vs[3] = INT2BCD(dateTime.Hour);
            vs[4] = INT2BCD(dateTime.Minute);
            vs[5] = INT2BCD(dateTime.Second);
            return vs;
        }

        /// <summary>
        /// BCD格式到DateTime的转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static DateTime BCDBytesToDateTime(this byte[] data)
        {
            // The century is fixed at 20, so years decode as 20xx. Out-of-range fields throw from
            // the DateTime constructor.
            return new DateTime(int.Parse("20" + data[0].BCD2INT()), data[1].BCD2INT(), data[2].BCD2INT(), data[3].BCD2INT(), data[4].BCD2INT(), data[5].BCD2INT());
        }

        /// <summary>
        /// 将int格式的data转换成BCD格式
        /// </summary>
        /// <param name="data">int格式数据</param>
        /// <returns>BCD格式数据</returns>
        private static byte INT2BCD(int data)
        {
            // Valid for 0–99. For example, 59 gives (5 << 4) + 9 = 0x59. Values of 100 or more
            // overflow the high nibble.
            return (byte)(((data / 10) << 4) + (data % 10));
        }
        /// <summary>
        /// 将BCD格式数据转换成int类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int BCD2INT(this byte data)
        {
            // For example, 0x59 gives 5 * 10 + 9 = 59. Nibbles above 9 are not rejected.
            return ((data >> 4) * 10) + (data & 0x0F);
        }

        /// <summary>
        /// 按键去重
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="source"></param>
        /// <param name="keySelector"></param>
        /// <returns></returns>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>
        (this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            // Keeps the first element for each key, in source order, using the key's default
            // equality. Evaluation is lazy, so keySelector runs during enumeration.
            HashSet<TKey> seenKeys = new HashSet<TKey>();
            foreach (TSource element in source)
            {
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }


        public static bool HasImplementInterface<T>(this T classType, Type interfaceType)
        {
            if (interfaceType == null) return false;

            // Matches on the interface's simple name only, using the runtime type of classType.
            // Same-named interfaces from other namespaces match, and a generic interface matches
            // any type arguments.
            return classType.GetType().GetInterfaces().Any(i => i.Name == interfaceType.Name);
        }

        public static string GetMD5FromBytes(this byte[] bytes)
        {
            // Null or empty input gives an empty string rather than the hash of zero bytes.
            if (bytes == null || bytes.Length == 0)
                return String.Empty;

            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] outbytes = md5.ComputeHash(bytes);
            md5.Clear();

            string ret = "";
            for (int i = 0; i < outbytes.Length; i++)
            {
                // Each byte becomes two hex digits, so the result is always 32 lower-case
                // characters.
                ret += outbytes[i].ToString("X").PadLeft(2, '0');
            }
            return ret.ToLower();
        }

        /// <summary>
        /// 从Xml字符串到对象的转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="config"></param>
        /// <returns></returns>
        public static List<T> DeserializeToObj<T>(this string config)
        {
            try
            {
                List<T> rtnConfig = new List<T>();
                Type xmlType = typeof(List<T>);
                // The XML root must be the one XmlSerializer uses for List<T>. Any error,
                // including a wrong root, makes the method return null rather than an empty list.
                XmlSerializer xmlSerializer = new XmlSerializer(xmlType);
                using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(config)))
                {
                    rtnConfig = (List<T>)xmlSerializer.Deserialize(stream);
                }
                return rtnConfig;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 字典转为DataTable
        /// </summary>
        /// <param name="keyValuePairs"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataTable DicToDataTable(this Dictionary<string, Dictionary<string, object>> keyValuePairs,string tableName,List<int> fixs)
        {
            DataTable dtTable = new DataTable();
            dtTable.TableName = tableName;
            // Columns come from the first inner dictionary's keys, so keyValuePairs must not be
            // empty. Every inner dictionary must list its values in that same column order.
            var first = keyValuePairs.FirstOrDefault();
            foreach (var item in first.Value)
            {
                dtTable.Columns.Add(item.Key, typeof(string));
            }

            foreach (var item in keyValuePairs)
            {
                // Each row's first value must parse as an int. Its position in fixs decides where
                // the row is inserted, and -1 means append.
                var flag= fixs.IndexOf(int.Parse(item.Value.Values.ToArray()[0].ToString()));

                if (flag != -1)
                {
                    DataRow dataRow = dtTable.NewRow();
                    dataRow.ItemArray = item.Value.Values.ToArray();
                    // Rows inserted later at a lower index push earlier ones down, so final
                    // positions depend on iteration order.
                    dtTable.Rows.InsertAt(dataRow, flag);
                }
                else
                 dtTable.Rows.Add(item.Value.Values.ToArray());
            }
            return dtTable;
        }
    }


}
