// Stand-in for the player device access layer (see PlayerDevice.cs): sender mode.
namespace Novc.Platform.DAL.Player.Access.SyveTra.SenderMode
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class SenderMode
    {
        public void SetSenderMode(string sn, SenderModeInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetSenderMode", info, onSuccess, onError);
        }

        public void GetSenderMode(string sn, Action<ResultInfo<SenderModeInfo>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetSenderMode", null, onSuccess, onError);
        }
    }

    public class SenderModeInfo
    {
        public bool SenderOnly { get; set; }
    }
}
