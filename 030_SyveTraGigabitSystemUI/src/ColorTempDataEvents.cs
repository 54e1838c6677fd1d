/*
 * Declares three delegate signatures for callbacks that pass colour-temperature brightness
 * records, a colour-temperature string with its record lists, or one low-brightness record.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.UI
{

    public delegate void AddOneBrightInfoDelegate(SyveTra.GigabitSystem.Common.ColorTempBrightInfo colorTempInfo, OneBrightInfo brightInfoStr);
    /// <summary>
    /// Passes the colour-temperature text together with two lists, one of each brightness record
    /// type.
    /// </summary>
    public delegate void AddOneColorTempInfoDelegate(string colorTempStr, System.Collections.Generic.List<SyveTra.GigabitSystem.Common.ColorTempBrightInfo> colorTempInfo, System.Collections.Generic.List<OneBrightInfo> addBrightStrList);
    public delegate void AddOneLowBrightInfoEventHandler(OneLowBrightnessInfo lowBrightInfo);
}
