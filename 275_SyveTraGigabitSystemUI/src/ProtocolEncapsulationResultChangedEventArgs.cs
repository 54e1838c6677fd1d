using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 协议封装系数的结果事件参数类。
    /// </summary>
    public class ProtocolEncapsulationResultChangedEventArgs : EventArgs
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
        /// 初始化 <see cref="ProtocolEncapsulationResultChangedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="resultData">串口通讯的结果。</param>
        public ProtocolEncapsulationResultChangedEventArgs(bool resultData)
        {
            // The only constructor sets the flag, so the false initializer never survives.
            // Handlers cannot change the result after the event is raised.
            _resultData = resultData;
        }
    }
}
