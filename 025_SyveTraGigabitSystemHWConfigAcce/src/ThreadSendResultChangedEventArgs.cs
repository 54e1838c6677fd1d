using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 线程发送结果：是否成功与结果内容 (written for the build: the tree does not hold this class;
    /// only the members its callers use).
    /// </summary>
    public class ThreadSendResultChangedEventArgs : EventArgs
    {
        public bool ResultStatus { get; private set; }

        public string ResultData { get; private set; }

        public ThreadSendResultChangedEventArgs(bool resultStatus, string resultData)
        {
            ResultStatus = resultStatus;
            ResultData = resultData;
        }
    }
}
