/*
 * Pairs a field name with a property name, used as a key and as a slash-joined route.
 */
using System;

namespace RalsaTia.Common
{
    /// <summary>  
    /// 字段键 必须是唯一的  
    /// </summary>  
    struct PropertyFieldKey : IEquatable<PropertyFieldKey>
    {
        public PropertyFieldKey(string fieldName,string propertyName)
        {
            FieldName = fieldName;
            PropertyName = propertyName;
        }
        public string FieldName { get; }
        public string PropertyName { get; }

        /// <summary>
        /// Both names must be non-null on this key, since their Equals is called directly.
        /// </summary>
        public bool Equals(PropertyFieldKey other) => FieldName.Equals(other.FieldName) && PropertyName.Equals(other.PropertyName);

        public override string ToString() => "[Field:" + FieldName + ",Name:" + PropertyName + "]";

        /// <summary>
        /// For example, ("Field1", "Value") gives "Field1/Value".
        /// </summary>
        public string ToRoute() => FieldName + "/" + PropertyName;
    }
}
