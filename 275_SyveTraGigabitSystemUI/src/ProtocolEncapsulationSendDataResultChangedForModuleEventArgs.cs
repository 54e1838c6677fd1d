/*
 * Reports the result of sending encapsulated data per module: an overall flag and lists of modules
 * that succeeded and failed. All are readonly fields set only by the constructor.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 协议封装发送数据的结果事件参数类。
    /// </summary>
    public class ProtocolEncapsulationSendDataResultChangedForModuleEventArgs : EventArgs
    {
        readonly private bool _resultData = false;
        /// <summary>
        /// readonly fixes which list object is referenced, not its contents. The lists are the
        /// caller's own objects and can still be modified through the getters.
        /// </summary>
        readonly List<ModuleIDDisplayInfo> _successModuleList = null;
        readonly List<ModuleIDDisplayInfo> _failModuleList = null;

        /// <summary>
        /// 通讯结果属性
        /// </summary>
        public bool ResultData
        {
            get { return _resultData; }
        }

        public List<ModuleIDDisplayInfo> SuccessModuleList
        {
            get { return _successModuleList; }
        }
        public List<ModuleIDDisplayInfo> FailModuleList
        {
            get { return _failModuleList; }
        }

        /// <summary>
        /// 初始化 <see cref="ProtocolEncapsulationSendDataResultChangedForModuleEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="resultData">串口通讯的结果。</param>
        public ProtocolEncapsulationSendDataResultChangedForModuleEventArgs(bool resultData, List<ModuleIDDisplayInfo> successList = null,
            List<ModuleIDDisplayInfo> failList = null)
        {
            // Omitted lists default to null and are kept as null.
            _resultData = resultData;
            _successModuleList = successList;
            _failModuleList = failList;
        }
    }
}
