namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_Capability_Base
    {
        /// <summary>
        /// 逐行消隐模式名称，按行消隐模式的值(关闭0、默认1、增强2、最强3)取，与芯片工具链语言包
        /// (387 CapLanguagePackage.RowEliminateMode) 的缺省文字相同；LS9928的能力集画面 (256) 用它填三个行消隐下拉框。
        /// </summary>
        protected static string[] RowEliminateMode = new string[] { "关闭", "默认", "增强", "最强" };
    }
}
