namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 消隐模式下拉项：寄存器值与界面显示的文字
    /// </summary>
    public struct EliminationModeMapTable
    {
        public byte Value;
        public string UIValue;
    }
}
