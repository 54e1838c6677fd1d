// Stand-in for the player device access layer (see PlayerDevice.cs): showing and closing the
// correction display on the device on line.
namespace Novc.Platform.DAL.Player.Access.SyveTra.Correction
{
    using System;
    using System.Collections.Generic;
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

        /// <summary>Shows the DVI correction picture that was uploaded to the device (FileName) on the given ports.</summary>
        public void ShowDisplay(string sn, DviUploadInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "ShowDviUpload", info, onSuccess, onError);
        }

        /// <summary>The folder on the device into which the DVI correction picture is uploaded (the device&apos;s reply).</summary>
        public void GetDviUploadPath(string sn, Action<ResultInfo<string>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetDviUploadPath", null, onSuccess, onError);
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

    /// <summary>The DVI correction picture on the device: its file, where it is shown, the ports it goes to and the time a row of coefficients takes to save.</summary>
    public class DviUploadInfo
    {
        public string FileName { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public List<PortInfo> PortInfos { get; set; }

        public int PerCoefSaveTime { get; set; }
    }

    public enum DisplayType
    {
        Cabinet,
        Dvi,
    }

    public enum DviDisplayType
    {
        Image,
        // A region filled with its colour and brightness (the correction UI, 275, sends every zone that is not a bitmap so).
        Color,
    }
}

namespace Novc.Platform.DAL.Player.Access.SyveTra.CommonData
{
    /// <summary>One output port of a sender.</summary>
    public class PortInfo
    {
        public int SenderIndex { get; set; }

        public int PortIndex { get; set; }
    }

    public class CRectangle
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
