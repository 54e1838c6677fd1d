using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    ///<summary>
    /// 设置颜色温度信息
    ///</summary>
    public delegate void AddOneColorTempInfoDelegate(string colorTempStr, List<ColorTempBrightInfo> colorTempInfo,
        List<OneBrightInfo> addBrightStrList);

    ///<summary>
    /// 设置每一行的亮度颜色
    ///</summary>
    public delegate void AddOneBrightInfoDelegate(ColorTempBrightInfo colorTempInfo, OneBrightInfo brightInfoStr);
}
