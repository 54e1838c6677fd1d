namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 附加GCLK数下拉项：寄存器值与界面显示的文字 (written for the build: the MBI5252B capability page (382)
    /// lists the coupling levels 0, 4 ... 28 with it, as ShiftClockMapTable lists the clocks).
    /// </summary>
    public struct AddedGclkNumberMapTable
    {
        public byte Value;
        public string UIValue;
    }
}
