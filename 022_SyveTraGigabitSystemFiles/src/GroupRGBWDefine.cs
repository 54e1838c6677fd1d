namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// The register-group configuration modes a wizard stores in ScanBoardProperty.RegCgfMode:
    /// the board writes mode 1 (register groups defined by the chip) as 0x05 in table byte 490,
    /// any other mode as 0.
    /// </summary>
    public enum GroupRGBWDefine : byte
    {
        EGroupDefine = 1,
    }
}
