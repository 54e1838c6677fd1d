namespace SyveTra.GigabitSystem.Common
{
    using System;
    using Novc.Platform.DAL.Player.Access;

    /// <summary>
    /// 异步设备登录与注销
    /// </summary>
    public static class AsyncDeviceLogin
    {
        /// <summary>
        /// 登录设备; the outcome goes to resultHandle, which may be null.
        /// </summary>
        public static void Login(string sn, string username, string password, Action<LoginResult> resultHandle)
        {
            var result = PlayerDevice.SignIn(sn, username, password);
            if (resultHandle != null)
            {
                resultHandle(new LoginResult
                {
                    Sn = sn,
                    IsSucess = result.ErrorCode == 0,
                    ErrorCode = result.ErrorCode,
                    Description = result.Description
                });
            }
        }

        /// <summary>
        /// 注销：断开设备连接. False when the device was not connected.
        /// </summary>
        public static bool LogOut(string sn)
        {
            if (!PlayerDevice.IsConnected(sn))
            {
                return false;
            }
            PlayerDevice.Disconnect(sn);
            return true;
        }
    }
}
