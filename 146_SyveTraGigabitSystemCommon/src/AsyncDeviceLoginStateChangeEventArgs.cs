using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LoginSessionDisconnect marks a dropped connection, as opposed to an explicit LogOut.
    /// </summary>
    public enum LoginState
    {
        Login = 0,
        LogOut,
        LoginSessionDisconnect,
    }

    /// <summary>
    /// 异步设备登录或者退出通知
    /// </summary>
    public class AsyncDeviceLoginStateChangeEventArgs : EventArgs
    {
        /// <summary>
        /// 设备节点
        /// </summary>
        public string ComStr { get; set; }
        /// <summary>
        /// 状态变化的异步设备
        /// </summary>
        public LoginedAsyncDeviceInfo ChangeDeviceInfo { get; set; }
        /// <summary>
        /// 登录状态
        /// </summary>
        public LoginState State { get; set; }
    }
}
