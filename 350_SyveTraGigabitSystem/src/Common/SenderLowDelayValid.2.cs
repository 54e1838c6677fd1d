namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡索引
    /// </summary>
    public class SenderLowDelayValid
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        private int _senderIndex;
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }

        /// <summary>
        /// 校验失败标志
        /// </summary>
        private bool _validFail;
        /// <summary>
        /// 校验失败标志
        /// </summary>
        public bool ValidFail
        {
            get { return _validFail; }
            set { _validFail = value; }
        }

        /// <summary>
        /// 是否已进入低延时模式
        /// </summary>
        private bool _isLowState;
        /// <summary>
        /// 是否已进入低延时模式
        /// </summary>
        public bool IsLowState
        {
            get { return _isLowState; }
            set { _isLowState = value; }
        } 
    }
}
