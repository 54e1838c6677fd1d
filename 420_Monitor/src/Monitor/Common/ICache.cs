using System.Collections.Concurrent;
using System.Web.Caching;

namespace Monitor.Common
{
    /// <summary>
    /// 缓存接口
    /// </summary>
    /// <typeparam name="T">缓存泛型</typeparam>
    public interface ICache<T> where T: CacheItem
    {
        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="key">缓存的id</param>
        /// <returns>缓存对象</returns>
        T GetItem(string key);

        /// <summary>
        /// 添加缓存
        /// </summary>
        /// <param name="item">缓存的对象</param>
        void PutItem(T item);

        /// <summary>
        /// 删除缓存
        /// </summary>
        /// <param name="item">缓存的对象</param>
        void DeleteItem(T item);

        /// <summary>
        /// 清除缓存
        /// </summary>
        void Clear();
    }
}
