using System;

namespace Common.Public.Interfaces
{
    /// <summary>
    /// ICopy接口
    /// </summary>
    public interface ICopy
    {
        /// <summary>
        /// 属性复制
        /// </summary>
        /// <param name="obj">复制对象</param>
        /// <returns>成功 True</returns>
        Boolean CopyTo(object obj);
    }
}
