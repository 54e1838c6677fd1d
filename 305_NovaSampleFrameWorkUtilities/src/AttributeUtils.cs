/*
 * Reflection helpers that find attributes of a given type on types, properties and methods, with
 * inherited attributes included in each lookup.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Nova.SampleFrameWork.Utilities
{
    public static class AttributeUtils
    {
        /// <summary>
        /// Returns the first matching attribute on the type, or null when there is none.
        /// </summary>
        public static T GetAttribute<T>(this Type type) where T : Attribute
        {
            object[] attrs = type.GetCustomAttributes(typeof(T), inherit: true);
            return attrs.FirstOrDefault() as T;
        }

        /// <summary>
        /// Collects the assembly's types that carry attributeType, either directly or through
        /// inheritance.
        /// </summary>
        public static List<Type> GetAllType(Assembly asm, Type attributeType)
        {

            List<Type> dst = new List<Type>();
            Type[] assTypes = asm.GetTypes();
            foreach (var type in assTypes)
                if (type.IsDefined(attributeType, true))
                    dst.Add(type);

            return dst;

        }

        /// <summary>
        /// Gathers every T attribute from every type in the assembly. Any exception during the scan
        /// ends it, and the attributes found so far are returned.
        /// </summary>
        public static List<T> GetAllAttribute<T>(this Assembly asm) where T : Attribute
        {

            List<T> list = new List<T>();

            Type[] assTypes = null;
            try
            {
                assTypes = asm.GetTypes();

                foreach (var type in assTypes)
                {
                    var attrs = type.GetCustomAttributes(typeof(T), true);
                    foreach (var attr in attrs)
                        list.Add((T)attr);
                }
            }
            catch
            { }
            return list;
        }

        public static List<object> GetAllAttribute(PropertyInfo pi, Type attributeType)
        {
            return pi.GetCustomAttributes(attributeType, true).ToList();
        }


        /// <summary>
        /// Returns the first T on the method, or null if there is none.
        /// </summary>
        public static T Get<T>(MethodInfo mi) where T : Attribute
        {
            var attrs = mi.GetCustomAttributes(typeof(T), true);
            if (attrs.Length > 0)
                return (T)attrs[0];
            else
                return default(T);
        }

        /// <summary>
        /// Adds one entry per instance method, public or not, including null for methods without T.
        /// The list length therefore matches the method count, not the attribute count.
        /// </summary>
        public static List<T> GetAllForMethod<T>(Type classType) where T : Attribute
        {
            List<T> ret = new List<T>();
            MethodInfo[] methods = (classType.GetMethods(BindingFlags.Instance |
                                                        BindingFlags.Public |
                                                        BindingFlags.NonPublic));

            foreach (MethodInfo method in methods)
            {
                T message = Get<T>(method);
                ret.Add(message);
            }
            return ret;
        }
	}
}
