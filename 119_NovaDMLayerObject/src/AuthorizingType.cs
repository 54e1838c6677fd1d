using System;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 授权类别
    /// </summary>
    public enum AuthorizingType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown,
        /// <summary>
        /// 序列号
        /// </summary>
        License, 
        /// <summary>
        /// 加密狗
        /// </summary>
        Dog
    }
}
