namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 灰度: the gray depths (bits) a CFD chip reaches, as ScanBoardProperty.GrayDepth holds them.
    /// </summary>
    public enum CFDGRAYSCALE : byte
    {
        Gray11_Bits = 11,
        Gray12_Bits = 12,
        Gray13_Bits = 13,
        Gray14_Bits = 14,
    }
}
