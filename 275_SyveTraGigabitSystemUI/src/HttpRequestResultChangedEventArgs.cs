using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Http结果事件参数类。
    /// </summary>
    public class HttpRequestResultChangedEventArgs : EventArgs
    {
        private bool _resultData = false;

        /// <summary>
        /// 通讯结果属性
        /// </summary>
        public bool ResultData
        {
            get { return _resultData; }
        }

        /// <summary>
        /// 初始化 <see cref="HttpRequestResultChangedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="resultData">Http请求的结果。</param>
        public HttpRequestResultChangedEventArgs(bool resultData)
        {
            // The constructor always overwrites the false default, and the read-only property
            // keeps the result fixed afterwards.
            _resultData = resultData;
        }
    }
}
