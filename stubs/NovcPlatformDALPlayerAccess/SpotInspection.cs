// Stand-in for the player device access layer (see PlayerDevice.cs): smart inspection settings.
namespace Novc.Platform.DAL.Player.Access.SyveTra.SpotInspection
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class SetSpotInspectionConfig
    {
        public void SetSpotInspectionInfo(string sn, SpotInspectionInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetSpotInspectionInfo", info, onSuccess, onError);
        }
    }

    public class SpotInspectionInfo
    {
    }
}
