namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片号定义：chip codes the chip parts name through this type (the HX8964 of 316, 0x16A as its
    /// chip info and channel property give).
    /// </summary>
    public enum ChipDefine
    {
        HX8964 = 0x16A,
    }
}
