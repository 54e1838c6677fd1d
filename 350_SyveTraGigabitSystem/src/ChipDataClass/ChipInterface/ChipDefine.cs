namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片号定义：chip codes the chip parts name through this type (the HX8964 of 316). No code
    /// for the HX8964 was found in the tree, so it is numbered apart (0x3200 block, placeholder).
    /// </summary>
    public enum ChipDefine
    {
        HX8964 = 0x3200,
    }
}
