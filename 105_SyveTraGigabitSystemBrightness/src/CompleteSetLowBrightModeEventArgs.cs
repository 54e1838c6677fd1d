/*
 * Carries the outcome of a low-brightness mode sequence to handlers of its completion event:
 * whether every step was acknowledged, and the user token given when the sequence was started.
 * Both values are fixed at construction and exposed read-only.
 */
using System;

namespace SyveTra.GigabitSystem.Brightness
{
    /// <summary>
    /// 完成设置低灰色校正模式事件触发参数类。
    /// </summary>
    public class CompleteSetLowBrightModeEventArgs : EventArgs          
    {

        #region ------------------属性定义------------------
        /// <summary>
        /// 发送应答返回确认标志。
        /// </summary>
        private bool _isSuccessful;
        /// <summary>
        /// 发送应答确认标志访问器。
        /// </summary>
        public bool IsSuccessful
        {
            get { return _isSuccessful; }
        }
        /// <summary>
        /// 设置用户标识
        /// </summary>
        private object _userToken;
        /// <summary>
        /// 设置用户标识访问器
        /// </summary>
        public object UserToken
        {
            get { return _userToken; }
        }
        #endregion        
        /// <summary>
        ///  <c>CompleteSetLowBrightModeEventArgs</c>构造函数。
        /// </summary>
        /// <param name="isSuccessful">发送应答确认标志</param>
        /// <param name="userToken">设置用户标识</param>
        public CompleteSetLowBrightModeEventArgs(bool isSuccessful, object userToken)
        {
            // isSuccessful is true only when the final unlock step was acknowledged; any failed
            // step or refused send reports false.
            _isSuccessful = isSuccessful;
            _userToken = userToken;
        }
        
    }
}
