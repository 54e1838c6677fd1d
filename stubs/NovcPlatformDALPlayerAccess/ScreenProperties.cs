// Stand-in for the player device access layer (see PlayerDevice.cs): the screen name the user gave
// the device.
namespace Novc.Platform.DAL.Player.Access.ScreenProperties
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class ScreenProperties
    {
        public void GetScreenUserInfo(string sn, Action<ResultInfo<ScreenUserInfo>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetScreenUserInfo", null, onSuccess, onError);
        }

        public void ModifyScreenUserInfo(string sn, ScreenUserInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "ModifyScreenUserInfo", info, onSuccess, onError);
        }
    }

    public class ScreenUserInfo
    {
        public string Name { get; set; }
    }
}
