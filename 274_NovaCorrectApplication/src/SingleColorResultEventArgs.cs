using System;
using SyveTra.CorrectionProtocol;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 单色校正结果显示控件EventArgs
    /// </summary>
    public class SingleColorResultEventArgs : EventArgs
    {
        /// <summary>
        /// A capture-result payload. ErrType can only be set through the constructor; CaptureParam
        /// and IsAddCapture can be changed by handlers.
        /// </summary>
        private CaptureParam _captureParam;

        private uint _errType;

        private bool _isAddCapture = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="errType">错误码</param>
        /// <param name="captureParam">当前控制的采集参数</param>
        public SingleColorResultEventArgs(uint errType, CaptureParam captureParam)
        {
            _errType = errType;

            _captureParam = captureParam;
        }

        /// <summary>
        /// 用于标识采集次数
        /// </summary>
        public CaptureParam CaptureParam
        {
            get { return _captureParam; }
            set { _captureParam = value; }
        }

        /// <summary>
        /// 错误码
        /// </summary>
        public uint ErrType
        {
            get { return _errType; }
        }

        /// <summary>
        /// 是否为增多一次采集
        /// </summary>
        public bool IsAddCapture
        {
            get { return _isAddCapture; }
            set { _isAddCapture = value; }
        }        
    }
}
