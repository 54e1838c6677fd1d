using System;
using System.Linq;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 泛型类型常用方法类
    /// </summary>
    public class GenericTypeUtils
    {
        /// <summary>
        /// 验证类型是否实现了指定泛型接口
        /// </summary>
        /// <param name="type">要检查的类型</param>
        /// <param name="generic">开放式通用类型</param>
        /// <returns>如果类型泛型接口，则返回true，否则返回false。</returns>
        public static bool HasImplementedRawGeneric(Type type, Type generic)
        {
            // Both arguments are required, and a null throws at once rather than returning false.
            if (type == null) throw new ArgumentNullException("type");
            if (generic == null) throw new ArgumentNullException("generic");

            // 检查该类型实现的每个接口
            Func<Type, bool> test = delegate (Type it) { return generic == (it.IsGenericType ? it.GetGenericTypeDefinition() : it); };
            // Generic interfaces are compared by their open definition, so IEnumerable<int>
            // matches typeof(IEnumerable<>). A closed type passed as generic only matches a
            // non-generic interface.
            bool flag = type.GetInterfaces().Any(test);

            if (flag) return true;

            // 检查该类型本身及其基类
            while (type != null && type != typeof(object))
            {
                // Base classes are checked the same way, so List<int> matches typeof(List<>). The
                // walk stops before object.
                flag = test(type);
                if (flag) return true;
                type = type.BaseType;
            }
            return false;
        }

        /// <summary>
        /// 获取指定泛型的GenericArguments
        /// </summary>
        /// <param name="type">要检查的类型</param>
        /// <param name="genericType">开放式通用类型</param>
        /// <returns>类型泛型接口的GenericTypeParameters数组，否则返回一个空阵列。</returns>
        public static Type[] GetGenericArguments(Type type, Type genericType)
        {
            // Only interfaces are searched. Arguments of all matching interfaces are flattened, so
            // implementing IEnumerable<int> and IEnumerable<string> gives [int, string]. No match
            // gives an empty array.
            return type
                .GetInterfaces()
                .Where(i => { return i.IsGenericType && i.GetGenericTypeDefinition() == genericType; })
                .SelectMany(i => i.GetGenericArguments())
                .ToArray();
        }
    }
}
