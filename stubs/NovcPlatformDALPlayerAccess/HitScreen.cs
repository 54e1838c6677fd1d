// Stand-in for the player device access layer (see PlayerDevice.cs): hardware lighting (hit screen).
namespace Novc.Platform.DAL.Player.Access.SyveTra.HitScreen
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class SetHitScreen
    {
        public void BeginHitScreen(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "BeginHitScreen", null, onSuccess, onError);
        }

        public void EndHitScreen(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "EndHitScreen", null, onSuccess, onError);
        }

        public void SetHitScreenInfo(string sn, HitScreenInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetHitScreenInfo", info, onSuccess, onError);
        }
    }

    public class HitScreenInfo
    {
        public ShowColorInfo BackInfo { get; set; }

        public ShowColorInfo ForeInfo { get; set; }

        public int SHowModel { get; set; }

        public PointInfo FlashPoints { get; set; }

        public PointInfo[] LitPoints { get; set; }
    }

    public class ShowColorInfo
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int ColorArgb { get; set; }
    }

    public class PointInfo
    {
        public int X { get; set; }

        public int Y { get; set; }
    }
}
