// Stand-in for the player device access layer (see PlayerDevice.cs): showing and closing the
// correction display on the device on line.
namespace Novc.Platform.DAL.Player.Access.SyveTra.Correction
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;
    using Novc.Platform.DAL.Player.Access.SyveTra.CommonData;

    public class CorrectionOperation
    {
        public void ShowDisplay(string sn, DisplayInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "ShowDisplay", info, onSuccess, onError);
        }

        public void CloseDisplay(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "CloseDisplay", null, onSuccess, onError);
        }
    }

    /// <summary>What the device shows: the screen rectangle, its background and the DVI region.</summary>
    public class DisplayInfo
    {
        public CRectangle Rect { get; set; }

        public int BackColor { get; set; }

        public DisplayType DisplayMode { get; set; }

        public DviRegionInfo DviRegionInfo { get; set; }
    }

    public class DviRegionInfo
    {
        public CRectangle Rect { get; set; }

        public int BackColor { get; set; }

        public int BrightPercent { get; set; }

        public DviDisplayType Mode { get; set; }

        public string ImageBase64Data { get; set; }
    }

    public enum DisplayType
    {
        Cabinet,
        Dvi,
    }

    public enum DviDisplayType
    {
        Image,
    }
}

namespace Novc.Platform.DAL.Player.Access.SyveTra.CommonData
{
    public class CRectangle
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
