// Stand-in for the player device access layer (see PlayerDevice.cs): the device's link to the
// care (remote monitoring) service.
namespace Novc.Platform.DAL.Player.Access.Care
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class CareConfig
    {
        public void SetCareConfig(string sn, CareConfiguation config, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetCareConfig", config, onSuccess, onError);
        }

        public void GetCareConfig(string sn, string lang, Action<ResultInfo<CareConfiguation>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetCareConfig", lang, onSuccess, onError);
        }
    }

    public class CareConfiguation
    {
        public string UserName { get; set; }

        public string Url { get; set; }

        public bool State { get; set; }
    }
}
