// Stand-in for the player device access layer (see PlayerDevice.cs): signing in to the player
// system of a device (049's Frm_DeviceLogin after a device login). Every sign-in is refused.
namespace Novc.Platform.DAL.Player.Access.SysOuter
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;
    using Novc.Platform.DAL.Player.Access.Model;

    public class LoginResult
    {
    }

    public class LoginManager
    {
        /// <summary>Always refused: onFailed gets the refusal; state is not used.</summary>
        public void TryLoginSys(string sn, string innerSn, string userName, string password, LoginType type,
            string ip, int port, bool isEncrypt, Action<ResultInfo<LoginResult>> onSucceed, Action<ResultInfo<object>> onFailed, object state)
        {
            onFailed?.Invoke(PlayerDevice.SignIn(sn, userName, password));
        }
    }
}
