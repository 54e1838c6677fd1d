using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MCU结果事件参数类。
    /// </summary>
    public class McuRequestResultChangedEventArgs : EventArgs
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
        /// 初始化 <see cref="McuRequestResultChangedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="resultData">MCU请求的结果。</param>
        public McuRequestResultChangedEventArgs(bool resultData)
        {
            // The false initializer never survives the constructor, and handlers can only read the
            // result it stored.
            _resultData = resultData;
        }
    }
}
