using System;
using System.Collections.Generic;

namespace RalsaTia.Diagnostics
{
    /// <summary>
    /// 芯片域统一的异常创建入口，调用方使用 throw Exceptions.Xxx(...) 抛出
    /// </summary>
    public static class Exceptions
    {
        /// <summary>
        /// 参数无效
        /// </summary>
        public static ArgumentException ArgumentInvaild(string paramName, string message)
        {
            return new ArgumentException(message, paramName);
        }

        /// <summary>
        /// 参数为空
        /// </summary>
        public static ArgumentNullException ArgumentNull(string paramName, string message)
        {
            return new ArgumentNullException(paramName, message);
        }

        /// <summary>
        /// 无效的操作
        /// </summary>
        public static InvalidOperationException InvalidOperation(string message)
        {
            return new InvalidOperationException(message);
        }

        /// <summary>
        /// 未能找到指定的键
        /// </summary>
        public static KeyNotFoundException KeyNotFound(string message, string key)
        {
            return new KeyNotFoundException($"{message} Key:{key}");
        }

        /// <summary>
        /// 未能找到所需的对象
        /// </summary>
        public static InvalidOperationException NotFound(string message)
        {
            return new InvalidOperationException(message);
        }

        /// <summary>
        /// 空引用
        /// </summary>
        public static NullReferenceException NullReference(string message, string name)
        {
            return new NullReferenceException($"{message} [{name}]");
        }

        /// <summary>
        /// 芯片域服务尚未启动
        /// </summary>
        public static InvalidOperationException ServiceNotInit()
        {
            return new InvalidOperationException("芯片域服务尚未初始化，请先调用 ChipDomainShellServices.Start");
        }
    }
}
