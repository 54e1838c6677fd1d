namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 软件产品形态 (written for the build: the tree does not hold it): the screen-config form (276)
    /// and the main window (061) hide or change functions for these editions. No code in the tree
    /// gives them values, so they are numbered apart (0x534F up); LCT, the full tool, is the default.
    /// </summary>
    public enum ProductType
    {
        /// <summary>完整配置软件（默认）</summary>
        LCT = 0,
        /// <summary>产测软件</summary>
        MANUTEST = 0x534F,
        /// <summary>驱动板软件</summary>
        DriverDoard = 0x5350,
        /// <summary>简易调屏软件</summary>
        ADJUSTMENTLITE = 0x5351
    }
}
