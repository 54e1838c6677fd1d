using System.Collections.Generic;

namespace ComputeCommon
{
    /// <summary>
    /// 色温表的显示字符串：色温段列表 (written for the build: the tree does not hold this class).
    /// </summary>
    public class ColorTempStrTable
    {
        public List<ColorTempStrSegment> ColorTempSegmentList = new List<ColorTempStrSegment>();
    }
}
