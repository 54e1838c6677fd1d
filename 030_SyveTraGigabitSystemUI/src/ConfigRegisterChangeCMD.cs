namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The device-type byte of a config-register page write: 0x01, as the broadcast branch of
    /// SendConfigRegisterWriteNew writes the same frame with literals; written for the build.
    /// </summary>
    public enum ConfigRegisterChangeCMD : byte
    {
        PAGE_WRITE = 0x01,
    }

    /// <summary>
    /// The reserved byte of that frame: 0x00 (the broadcast branch's literal); written for the build.
    /// </summary>
    public enum SCANBOARD_CTRL : byte
    {
        SCANBOARD_GRB_WR_DATA = 0x00,
    }
}
