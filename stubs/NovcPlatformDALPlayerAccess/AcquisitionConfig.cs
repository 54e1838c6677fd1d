// Stand-in for the player device access layer (see PlayerDevice.cs): data acquisition settings.
namespace Novc.Platform.DAL.Player.Access.SyveTra.AcquisitionConfig
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class SetAcquisitionConfig
    {
        public void SetAcquisitionInfo(string sn, AcquisitionInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetAcquisitionInfo", info, onSuccess, onError);
        }
    }

    public class AcquisitionInfo
    {
        public int DataPeriod { get; set; }

        public bool IsAutoRefresh { get; set; }

        public int RetryCount { get; set; }
    }
}
