using Nova.Lct.Framework.Common;

namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// The member of Global that the screen-config form (276) reads (written for the build: the tree
    /// does not hold it).
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// 当前产品形态，主程序启动时设置；no file sets it, so it stays the full tool.
        /// </summary>
        public static ProductType G_ProductType { get; set; } = ProductType.LCT;
    }
}
