namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 时钟下拉项：寄存器值与界面显示的频率值
    /// </summary>
    public struct ShiftClockMapTable
    {
        public byte Value;
        public float UIValue;
    }
}
