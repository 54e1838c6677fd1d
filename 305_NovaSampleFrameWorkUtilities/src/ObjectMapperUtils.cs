/*
 * Copies and compares entity values through reflection, limited to writable public properties of a
 * fixed set of scalar types, Guid, byte[] and some of their nullable forms. Every Map and Compare
 * overload gets that property list from GetCachedProperties, so each type is reflected once and
 * later calls reuse the cached list. The same-type Map passes each value through CheckVersion.
 * CheckVersion rejects the copy when a property named version differs between source and
 * destination, and it restamps DateTime versions with the current time. The list Compare looks up
 * each view item by key in the persisted list to sort it into added, modified or unchanged.
 * Persisted items with no matching key are then marked deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 主要用于实体间字段值的复制
    /// </summary>
    public static class ObjectMapperUtils
    {
        /// <summary>
        /// When true, CheckVersion accepts every value, so the same-type Map copies a version
        /// property like any other. It is static, so all callers and threads share it.
        /// </summary>
        public static bool NotAllowCheckVersion { get; set; }

        /// <summary>
        /// Per-type cache of copyable properties, filled lazily by the Map and Compare methods; every
        /// access is made under a lock on this dictionary.
        /// </summary>
        private static readonly Dictionary<Type, List<PropertyInfo>> _Dict = new Dictionary<Type, List<PropertyInfo>>();

        /// <summary>
        /// The copyable properties of a type, parsed once and kept in _Dict.
        /// </summary>
        private static List<PropertyInfo> GetCachedProperties(Type type)
        {
            // The lookup and the insert happen under one lock, so two threads cannot both parse a
            // type and then collide on Add with a duplicate key.
            lock (_Dict)
            {
                List<PropertyInfo> list;
                if (!_Dict.TryGetValue(type, out list))
                {
                    list = ParseProperty(type);
                    _Dict.Add(type, list);
                }
                return list;
            }
        }

        /// <summary>
        /// 解析类的属性
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static List<PropertyInfo> ParseProperty(Type type)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            // GetProperties with no flags returns public properties only, so non-public properties
            // are never copied or compared.
            PropertyInfo[] pis = type.GetProperties();
            foreach (var pi in pis)
            {
                // Read-only properties are skipped because Map sets every property in the list.
                if (!pi.CanWrite) continue;
                // Only these exact types are kept. Nested objects, collections, enums, float and
                // nullable types not listed here, such as byte?, never enter the list, so Map and
                // Compare ignore them.
                if (
                    pi.PropertyType == typeof(string)
                    || pi.PropertyType == typeof(int)
                    || pi.PropertyType == typeof(decimal)
                    || pi.PropertyType == typeof(double)
                    || pi.PropertyType == typeof(DateTime)
                    || pi.PropertyType == typeof(bool)
                    || pi.PropertyType == typeof(short)
                    || pi.PropertyType == typeof(long)
                    || pi.PropertyType == typeof(byte[])
                    || pi.PropertyType == typeof(Guid)
                    || pi.PropertyType == typeof(Guid?)
                    || pi.PropertyType == typeof(int?)
                    || pi.PropertyType == typeof(decimal?)
                    || pi.PropertyType == typeof(double?)
                    || pi.PropertyType == typeof(DateTime?)
                    || pi.PropertyType == typeof(bool?)
                    || pi.PropertyType == typeof(short?)
                    || pi.PropertyType == typeof(long?)
                )
                    list.Add(pi);
            }
            return list;
        }

        /// <summary>
        /// 生成实体的副本
        /// </summary>
        public static T Map<T>(T source) where T : new()
        {
            // Only the cached scalar properties are copied; every other property keeps the value
            // new T() gave it, and byte[] values are assigned by reference.
            T dest = new T();
            Map<T>(source, dest);
            return dest;
        }

        /// <summary>
        /// 生成实体的副本
        /// </summary>
        public static List<T> Map<T>(IEnumerable<T> source) where T : new()
        {
            List<T> destList = new List<T>();
            // A null sequence gives an empty list instead of an exception, but a null item inside
            // it reaches the null check of Map(source, destination) and throws.
            if (source == null) return destList;
            foreach (var item in source)
            {
                T t = new T();
                Map<T>(item, t);
                destList.Add(t);
            }
            return destList;
        }

        /// <summary>
        /// 复制实体值
        /// </summary>
        public static void Map<T>(T source, T destination)
        {
            // typeof(T) is the static type, so when a derived instance is passed as its base type,
            // only the base's properties are copied.
            Type type = typeof(T);
            if (source == null) throw new Exception(string.Format("ObjectMapper {0}：source不能为空", type.FullName));
            if (destination == null) throw new Exception(string.Format("ObjectMapper {0}：destination不能为空", type.FullName));

            //反射解析类的属性
            List<PropertyInfo> typePis = GetCachedProperties(type);

            foreach (var pi in typePis)
            {
                object value = pi.GetValue(source, null);

                // The version check runs before each set. On a mismatch, the exception leaves the
                // destination with the properties that came earlier in the list already written.
                if (!CheckVersion<T>(destination, pi, ref value))
                    throw new Exception(StringUtils.Fmt("{0} 数据已被其他业务修改", type.Name));

                pi.SetValue(destination, value, null);
            }

        }

        /// <summary>
        /// 自动进行 Version批号检查
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="destination"></param>
        /// <param name="pi"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool CheckVersion<T>(T destination, PropertyInfo pi, ref object value)
        {
            // Returns false only for a property named version whose source and destination values
            // are both non-null and differ; every other case returns true.
            if (NotAllowCheckVersion) return true;
            if (value == null) return true;
            // ToLower makes Version, VERSION and version all trigger the check.
            if (pi.Name.ToLower() != "version") return true;
            object destValue = pi.GetValue(destination, null);
            if (destValue == null) return true;
            // A byte[] version must match byte for byte, and the source array is then the value
            // that gets copied.
            if (pi.PropertyType == typeof(byte[]))
            {
                byte[] sourceVersion = (byte[])value;
                byte[] destVersion = (byte[])destValue;
                if (!sourceVersion.SequenceEqual(destVersion)) return false;
            }
            else if (pi.PropertyType == typeof(DateTime))
            {
                DateTime sourceDate = (DateTime)value;
                DateTime destDate = (DateTime)destValue;
                // A DateTime version is compared only when both sides are after
                // DateTimeUtils.DefaultMinDate, so an unset side skips the comparison but still
                // gets the new timestamp.
                if (sourceDate > DateTimeUtils.DefaultMinDate && destDate > DateTimeUtils.DefaultMinDate)
                {
                    if (sourceDate != destDate) return false;
                }
                //只要是修改了数据，就会修改其版本
                value = DateTime.Now;
            }
            // Because value is passed by ref, Map writes DateTime.Now instead of the source
            // version whenever a DateTime version passes. Other version types, such as int or
            // DateTime?, pass without any comparison.
            return true;
        }

        /// <summary>
        /// Copies between different types by property name. A destination property is set only when
        /// a source property has the same name and exactly the same type, so int and int? do not
        /// pair, and no version check runs here.
        /// </summary>
        public static void Map<T1, T2>(T1 source, T2 dest)
        {
            Type sourceType = typeof(T1);
            if (source == null) throw new Exception(string.Format("ObjectMapper {0}：source不能为空", sourceType.FullName));
            Type destType = typeof(T2);
            if (dest == null) throw new Exception(string.Format("ObjectMapper {0}：destination不能为空", destType.FullName));

            //反射解析类的属性
            List<PropertyInfo> sourceProperties = GetCachedProperties(sourceType);
            List<PropertyInfo> destProperties = GetCachedProperties(destType);

            foreach (var destProperty in destProperties)
            {
                // A linear, case-sensitive name search runs for each destination property.
                var sourceProperty = sourceProperties.FirstOrDefault(a => a.Name == destProperty.Name);
                if (sourceProperty == null) continue;
                if (sourceProperty.PropertyType != destProperty.PropertyType) continue;
                object value = sourceProperty.GetValue(source, null);
                destProperty.SetValue(dest, value, null);
            }

        }

        /// <summary>
        /// 比较两组实体是否具有相同的值
        /// </summary>
        public static void Compare<T>(IEnumerable<T> voList, IEnumerable<T> poList, Expression<Func<T, object>> keySelector,
            out IList<T> addedList, out IList<T> deletedList, out IList<T> modifiedList) where T : class, new()
        {
            // Calls the five-list overload and discards its unchanged bucket.
            IList<T> unchangedList;
            Compare(voList, poList, keySelector,
                out addedList, out deletedList, out modifiedList, out unchangedList);
        }

        /// <summary>
        /// 比较两组实体是否具有相同的值
        /// </summary>
        public static void Compare<T>(IEnumerable<T> voList, IEnumerable<T> poList, Expression<Func<T, object>> keySelector,
            out IList<T> addedList, out IList<T> deletedList, out IList<T> modifiedList, out IList<T> unchangedList) where T : class, new()
        {
            // Fresh lists are created on every call, so any lists the caller held before are
            // replaced, not appended to.
            addedList = new List<T>();
            deletedList = new List<T>();
            modifiedList = new List<T>();
            unchangedList = new List<T>();
            if (voList == null || poList == null)
                throw new Exception("比较的列表不能为空");

            //取到属性
            PropertyInfo pi = ReflectUtils.GetProperty(keySelector);
            foreach (var vo in voList)
            {
                if (vo == null) throw new Exception("VO不能为空");
                object key = pi.GetValue(vo, null);
                // Find returns the first persisted item with an equal key, so when poList has
                // duplicate keys, only the first one is compared.
                T po = Find(poList, pi.Name, key);
                if (po != null)
                {
                    // Compare(po, vo) checks every cached property, so a difference in any of them
                    // marks vo as modified. For example, view keys {1,2} against persisted keys
                    // {2,3}, where item 2 differs in Name, gives added [1], modified [2] and
                    // deleted [3].
                    DataRowState dataRowState = Compare(po, vo);
                    if (dataRowState == DataRowState.Modified)
                        modifiedList.Add(vo);
                    else
                        unchangedList.Add(vo);
                }
                else
                {
                    addedList.Add(vo);
                }
            }
            // The second pass adds to the deleted list each persisted item whose key has no match
            // in voList.
            foreach (var po in poList.ToList())
            {
                object key = pi.GetValue(po, null);
                T vo = Find(voList, pi.Name, key);
                if (vo == null)
                    deletedList.Add(po);
            }

        }

        /// <summary>
        /// 比较两个实体是否具有相同的值
        /// </summary>
        public static DataRowState Compare<T>(T src, T dest)
        {
            // Null cases map onto DataRowState with src as the old row and dest as the new one:
            // both null gives Detached, only src null gives Added, and only dest null gives
            // Deleted.
            if (src == null && dest == null) return DataRowState.Detached;
            if (src == null && dest != null) return DataRowState.Added;
            if (src != null && dest == null) return DataRowState.Deleted;

            Type type = typeof(T);

            //反射解析类的属性
            List<PropertyInfo> typePis = GetCachedProperties(type);

            foreach (var pi in typePis)
            {
                object srcValue = pi.GetValue(src, null);
                object destValue = pi.GetValue(dest, null);
                // Values are compared with object.Equals, except byte[] values, which are compared
                // element by element.
                if (srcValue == null && destValue == null)
                    continue;
                else if (srcValue is byte[] && destValue is byte[])
                {
                    if (!((byte[])srcValue).SequenceEqual((byte[])destValue))
                        return DataRowState.Modified;
                }
                else if (!object.Equals(srcValue, destValue))
                    return DataRowState.Modified;
            }
            // Reached only when every cached property compares equal; properties of types outside
            // the cached set are never compared.
            return DataRowState.Unchanged;
        }

        /// <summary>
        /// 从列表中根据属性委托
        /// </summary>
        public static T Find<T>(IEnumerable<T> list, string key, object value)
        {
            // Returns default(T), which is null for reference types, when the list is empty or no
            // item has an equal value.
            Type type = typeof(T);
            foreach (T item in list)
            {
                // The property is resolved by name through ReflectUtils, which also finds
                // non-public instance properties; if no property has that name, pi is null and
                // GetValue throws.
                var pi = ReflectUtils.GetProperty(type, key);
                var v = pi.GetValue(item, null);
                // The key match uses Equals on boxed values, so an int key never matches a long
                // key.
                if (object.Equals(v, value))
                    return item;
            }
            return default(T);
        }

    }

    /// <summary>
    /// 以下为测试用例
    /// </summary>
    internal class Test
    {
        public Guid Id { get; set; }
        public int No { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public decimal Price { get; set; }

        /// <summary>
        /// Builds one view item and one persisted item with the same Id and equal values, so
        /// Compare puts the view item in unchangedList and leaves the other three lists empty.
        /// </summary>
        void RunCompareSample()
        {
            Test vo = new Test()
            {
                Id = Guid.NewGuid(),
                No = 1,
                Name = "A",
                Date = DateTime.Today,
                Price = (decimal)0.1
            };
            List<Test> voList = new List<Test>();
            voList.Add(vo);

            Test po = new Test()
            {
                Id = vo.Id,
                No = 1,
                Name = "A",
                Date = DateTime.Today,
                Price = (decimal)0.1
            };
            List<Test> poList = new List<Test>();
            poList.Add(po);

            // These initial lists are overwritten by the out arguments of Compare.
            IList<Test> addedList = new List<Test>();
            IList<Test> deletedList = new List<Test>();
            IList<Test> modifiedList = new List<Test>();
            IList<Test> unchangedList = new List<Test>();

            ObjectMapperUtils.Compare(voList, poList, a => a.Id,
                out addedList, out deletedList, out modifiedList, out unchangedList);
        }

    }
}
