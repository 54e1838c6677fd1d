namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 消隐模式下拉项：寄存器值(存入扫描板的EliminateMode)与界面显示的模式文字
    /// </summary>
    public struct EliminationModeMapTable
    {
        public byte Value;
        public string UIValue;
    }
}
