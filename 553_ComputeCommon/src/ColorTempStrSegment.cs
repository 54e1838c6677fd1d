using System.Collections.Generic;
using SyveTra.GigabitSystem.UI;

namespace ComputeCommon
{
    /// <summary>
    /// 一个色温段的显示字符串：色温标识及其各亮度级 (written for the build: the tree does not hold this class).
    /// </summary>
    public class ColorTempStrSegment
    {
        public string ColorTempValue = "";
        public List<OneBrightInfo> ColorTempBrightList = new List<OneBrightInfo>();
    }
}
