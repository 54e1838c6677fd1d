namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 附加GCLK数下拉项：寄存器值与界面显示的文字
    /// </summary>
    public struct AddedGclkNumberMapTable
    {
        public byte Value;
        public string UIValue;
    }
}
