using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 通讯结果事件参数类。
    /// </summary>
    public class ProtocolPackageResultChangedEventArgs : EventArgs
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
        /// 初始化 <see cref="ProtocolPackageResultChangedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="resultData">串口通讯的结果。</param>
        public ProtocolPackageResultChangedEventArgs(bool resultData)
        {
            // The constructor always replaces the false default, and with no setter the result
            // stays fixed for every handler.
            _resultData = resultData;
        }
    }
}
