/*
 * Shallow-copies a dictionary. The new dictionary shares every key and value object with the
 * source and uses the default equality comparer, not the source's comparer.
 */
using System.Collections.Generic;

namespace Nova.SampleFrameWork.Utilities
{
    public class DictionaryUtils
    {
        /// <summary>
        /// 拷贝字典
        /// 拷贝复杂对象，如果Key或者Value里面有Hash，则浅拷贝（只拷贝对象的引用）
        /// </summary>
        /// <typeparam name="K">字典Key类型</typeparam>
        /// <typeparam name="V">字典Value类型</typeparam>
        /// <param name="data">源字典</param>
        /// <returns>拷贝字典</returns>
        public static Dictionary<K, V> CopyRefrence<K, V>(Dictionary<K, V> data) where K : class where V : class
        {
            Dictionary<K, V> dict = new Dictionary<K, V>();
            foreach(var kvPair in data)
            {
                dict[kvPair.Key] = kvPair.Value;
            }
            return dict;
        }
    }
}
