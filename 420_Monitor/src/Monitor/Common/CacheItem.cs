using System;

namespace Monitor.Common
{
    /// <summary>
    /// 缓存对象基类
    /// </summary>
    public class CacheItem : ICloneable
    {
        /// <summary>
        /// 缓存唯一key
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 记录缓存时间，用于查询策略
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// Copies only Key and Time; subclasses must override to copy their own fields.
        /// </summary>
        public virtual object Clone()
        {
            return new CacheItem() { Key = this.Key, Time = this.Time };
        }
    }
}
