/*
 * Reports the outcome of sending encapsulated protocol data: an overall flag, the keys that
 * succeeded, and a dictionary of failed entries keyed by string. All three are set once through
 * the constructor.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.UI.Model;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 协议封装发送数据的结果事件参数类。
    /// </summary>
    public class ProtocolEncapsulationSendDataResultChangedEventArgs : EventArgs
    {
        private bool _resultData = false;
        private List<string> _successData = null;
        /// <summary>
        /// Both collections default to null when the caller omits them, so handlers must null-check
        /// FailData and SuccessData even when ResultData is false.
        /// </summary>
        private Dictionary<string, QueueCorrectionCofeOriginal> _failData = null;//如果由异常引发originFailedData可能为空

        /// <summary>
        /// 通讯结果属性
        /// </summary>
        public bool ResultData
        {
            get { return _resultData; }
        }

        public Dictionary<string, QueueCorrectionCofeOriginal> FailData
        {
            get { return _failData; }
        }

        public List<string> SuccessData
        {
            get { return _successData; }
        }

        /// <summary>
        /// 初始化 <see cref="ProtocolEncapsulationSendDataResultChangedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="resultData">串口通讯的结果。</param>
        public ProtocolEncapsulationSendDataResultChangedEventArgs(bool resultData, List<string> successData = null, Dictionary<string, QueueCorrectionCofeOriginal> failData = null)
        {
            // The collections are stored by reference, not copied.
            _resultData = resultData;
            _successData = successData;
            _failData = failData;
        }
    }
}
