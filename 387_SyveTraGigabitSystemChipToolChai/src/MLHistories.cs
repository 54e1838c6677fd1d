using RalsaTia.Common;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// 各模组界面显示值记录类，用于记录各界面上各显示值成功写寄存器前的值
    /// 有助于在值相同时避免无用的烧写
    /// </summary>
    public static class MLHistories
    {
        /// <summary>
        /// 最近成功扩展属性值寄存器设置项（因为各芯片类型扩展属性复用情况下不同）
        /// </summary>
        public static HexRGBVItem[] ExtendPropertiesLastRegRecord { get; set; }
    }
}
