// Stand-in for the player device access layer (see PlayerDevice.cs): test patterns.
namespace Novc.Platform.DAL.Player.Access.SyveTra.TestScreen
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class SetTestScreen
    {
        public void BeginTestScreen(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "BeginTestScreen", null, onSuccess, onError);
        }

        public void EndTestScreen(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "EndTestScreen", null, onSuccess, onError);
        }

        public void SetWindow(string sn, WindowSettingInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetWindow", info, onSuccess, onError);
        }

        public void SetGradientColor(string sn, GradientColorInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetGradientColor", info, onSuccess, onError);
        }

        public void SetGridColor(string sn, GridColorInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetGridColor", info, onSuccess, onError);
        }

        public void SetLocation(string sn, LocationInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetLocation", info, onSuccess, onError);
        }

        public void SetSolidColor(string sn, SolidColorInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetSolidColor", info, onSuccess, onError);
        }
    }

    public class WindowSettingInfo
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool Show { get; set; }
    }

    public class GradientColorInfo
    {
        public int Color { get; set; }

        public int Level { get; set; }

        public int GradientDirection { get; set; }

        public int GradientOrientation { get; set; }

        public int MoveDirection { get; set; }

        public bool MoveEnable { get; set; }

        public int Speed { get; set; }

        public int type { get; set; }
    }

    public class GridColorInfo
    {
        public int AutoSpeed { get; set; }

        public int Color { get; set; }

        public int GrayScale { get; set; }

        public bool IsMultiple { get; set; }

        public int LineInterval { get; set; }

        public int LineWidth { get; set; }

        public int[] MixtureModColors { get; set; }

        public int Multiple { get; set; }

        public int BgColor { get; set; }

        public bool IsRuning { get; set; }
    }

    public class LocationInfo
    {
        public int BgType { get; set; }

        public string BgImageUrl { get; set; }

        public int BgColor { get; set; }

        public int Direction { get; set; }

        public int FontColor { get; set; }

        public int FontSize { get; set; }

        public int ModColInScanner { get; set; }

        public int ScannerLineColor { get; set; }

        public int ScannerLineWidth { get; set; }

        public int StartColNo { get; set; }

        public int StartRowNo { get; set; }

        public int ModRowInScanner { get; set; }

        public int ModHeight { get; set; }

        public int ModLineColor { get; set; }

        public int ModLineWidth { get; set; }

        public int ModWidth { get; set; }
    }

    public class SolidColorInfo
    {
        public bool Auto { get; set; }

        public int AutoSpeed { get; set; }

        public int GrayScale { get; set; }

        public int Color { get; set; }
    }
}
