using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        /// <summary>
        /// 发送卡属性：页面按其场频存回当前场频的刷新率参数
        /// </summary>
        public SenderProperty SenderProperty { get; set; }

        /// <summary>
        /// 页面是否正在配置自动调整刷新率参数：为true时，页面的参数不作为当前场频的刷新率参数存回扫描板属性
        /// </summary>
        public bool IsConfigAutoAdjustRefreshRateParam { get; set; }
    }
}
