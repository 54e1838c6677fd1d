/*
 * Carries the caller's user token to handlers of the event raised when a low-brightness mode
 * sequence starts; the token is set once in the constructor and only read afterwards through
 * UserToken.
 */
using System;

namespace SyveTra.GigabitSystem.Brightness
{
    /// <summary>
    /// 开始设置低灰色校正模式事件触发参数类
    /// </summary>
    public class BeginSetLowBightModeEventArgs : EventArgs
    {

        #region --------------属性定义--------------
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
        ///  <c>BeginSetLowBightModeEventArgs</c>构造函数。
        /// </summary>
        /// <param name="userToken">设置用户标识</param>
        public BeginSetLowBightModeEventArgs(object userToken)
        {
            _userToken = userToken;
        } 
    }
}
