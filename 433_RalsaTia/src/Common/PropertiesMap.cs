/*
 * A string-keyed dictionary whose storage is innerMap. It is wired into NotifyPropertiesAccessor
 * through lambdas that route the base getter and setter to GetPropertyValue and SetPropertyValue.
 * Writes take two paths: Add goes through NotifySet and raises PropertyChanged unless the value is
 * unchanged, while the indexer setter writes straight to the map with no notification. Clear
 * reports through the Notified event instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Common
{
    /// <summary>
    /// 属性字典，用于存放供产品生产使用的，元素绑定的数据的容器
    /// 
    /// </summary>
    public class PropertiesMap : NotifyPropertiesAccessor<PropertiesMap>, IDictionary<String, Object>
    {
        private Dictionary<string, object> innerMap;
        public PropertiesMap()
            : base((map, pName, obj) => { map.SetPropertyValue(pName, obj); }, (map, pName) => { return map.GetPropertyValue(pName); })
        {
            innerMap = new Dictionary<string, object>();
        }

        public object this[string key]
        {
            get
            {
                return GetPropertyValue(key);
            }
            set
            {
                SetPropertyValue(key, value);
            }
        }

        public ICollection<string> Keys
        {
            get { return innerMap.Keys; }
        }

        public ICollection<object> Values
        {
            get { return innerMap.Values; }
        }

        public int Count
        {
            get { return innerMap.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(string key, object value)
        {
            // Unlike Dictionary.Add, an existing key is overwritten rather than throwing, and
            // adding a value equal to the current one changes nothing.
            this.NotifySet(key, value);
        }

        public void Add(KeyValuePair<string, object> item)
        {
            this.NotifySet(item.Key, item.Value);
        }

        public void Clear()
        {
            innerMap.Clear();
            Notify("Clear");
        }

        public bool Contains(KeyValuePair<string, object> item)
        {
            return innerMap.Contains(item);
        }

        public bool ContainsKey(string key)
        {
            return innerMap.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            System.Collections.ObjectModel.Collection<KeyValuePair<string, object>> cp = new System.Collections.ObjectModel.Collection<KeyValuePair<string, object>>(innerMap.ToList());
            cp.CopyTo(array, arrayIndex);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return innerMap.GetEnumerator();
        }

        public bool Remove(string key)
        {
            object v;
            innerMap.TryGetValue(key, out v);
            if (v == null)
                return false;
            innerMap.Remove(key);
            // After removal the value is stored under the PART_RemoveObject key, so that key joins
            // the map. The first removal therefore leaves Count unchanged, with one entry out and
            // one in. A key that holds null is reported as not found and stays in the map.
            SetPropertyValue("PART_RemoveObject", v);
            return true;
        }

        public bool Remove(KeyValuePair<string, object> item)
        {
            if (!innerMap.ContainsKey(item.Key)) return false;
            // This overload ignores item.Value and sends no notification.
            return innerMap.Remove(item.Key);
        }

        public bool TryGetValue(string key, out object value)
        {
            return innerMap.TryGetValue(key, out value);
        }

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return innerMap.GetEnumerator();
        }

        #endregion

        private object GetPropertyValue(string propertyName)
        {

            if (innerMap.ContainsKey(propertyName))
            {
                var obj = innerMap[propertyName];
                return obj;
            }
            else
            {
                // Reading a missing key inserts it with null. So the indexer getter, and every Set
                // through Get, make ContainsKey true and grow Count; TryGetValue does not.
                innerMap.Add(propertyName, null);
                return innerMap[propertyName];
            }
        }

        private void SetPropertyValue(string propertyName, object value)
        {

            if (!innerMap.ContainsKey(propertyName))
                innerMap.Add(propertyName, value);
            else
                innerMap[propertyName] = value;
        }
    }
}
