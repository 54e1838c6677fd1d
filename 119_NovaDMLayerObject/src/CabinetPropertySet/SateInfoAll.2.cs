using System.ComponentModel;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 参数设置-的状态信息枚举
    /// </summary>
    public enum SateInfoAll
    {
        /// <summary>
        /// 显示程序
        /// </summary>
        [Description("· 未绑定程序")]
        Program,
        /// <summary>
        /// 图片字符串名称
        /// </summary>
        [Description("Cabinet_TipImage")]
        ImageEn,
        /// <summary>
        /// 总线序号
        /// </summary>
        [Description("· 未设置BUS序号")]
        BUS
    }
}
