using System;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The display strings of a low-brightness profile (LowBrightBindingObj); written for the build.
    /// </summary>
    public static class LowBrightConfigFunction
    {
        /// <summary>
        /// Refresh rate in Hz: the sender's field rate times the scan board's subfields + 1.
        /// </summary>
        public static string GetRefreshRateStr(OneLowBrightnessInfo info, int subFields)
        {
            return info.SenderProp == null ? "" : Math.Round(info.SenderProp.FieldRate * (subFields + 1)).ToString() + "Hz";
        }

        /// <summary>
        /// Gray levels: 2 to the power of the scan board's gray depth.
        /// </summary>
        public static string GetGrayScaleStr(OneLowBrightnessInfo info)
        {
            return (1L << info.ScanBoardProp.GrayDepth).ToString();
        }

        public static void GetLowBrightDisplay(OneLowBrightnessInfo info, out string brightEfficiency, out string cabinetSize, out string maxLoadedErea, out string minOE)
        {
            brightEfficiency = info.BrightnessEfficiency + "%";
            cabinetSize = info.ScanBoardProp == null ? "" : info.ScanBoardProp.Width + "×" + info.ScanBoardProp.Height;
            maxLoadedErea = info.MaxLoadedWidth + "×" + info.MaxLoadedHeight;
            minOE = info.MinOE.ToString();
        }
    }
}
