/*
 * Plain holder for one sender card, identified by index, recording whether a check failed and
 * whether low-delay mode is on. The properties only wrap their backing fields, with no validation
 * or change notification.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class SenderLowDelayValid
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        private int _senderIndex;
        public int SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }
        /// <summary>
        /// 校验是否失败
        /// </summary>
        private bool _validFail;
        public bool ValidFail
        {
            get { return _validFail; }
            set { _validFail = value; }
        }
        /// <summary>
        /// 是否是低延时模式
        /// </summary>
        private bool _isLowState;
        public bool IsLowState
        {
            get { return _isLowState; }
            set { _isLowState = value; }
        }
    }
}
