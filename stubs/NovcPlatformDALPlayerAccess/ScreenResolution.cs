// Stand-in for the player device access layer (see PlayerDevice.cs): screen resolution.
namespace Novc.Platform.DAL.Player.Access.SyveTra.ScreenResolution
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class SetResolution
    {
        public void SetResolutionInfo(string sn, Resolution info, Action<ResultInfo<ResolutionResult>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetResolutionInfo", info, onSuccess, onError);
        }
    }

    public class Resolution
    {
        public int width;

        public int height;
    }

    public class ResolutionResult
    {
        public int Status { get; set; }

        public Side Side { get; set; }

        public string Message { get; set; }
    }

    /// <summary>The allowed width and height ranges: [0] the smallest, [1] the largest.</summary>
    public class Side
    {
        public int[] Width { get; set; }

        public int[] Height { get; set; }
    }
}
