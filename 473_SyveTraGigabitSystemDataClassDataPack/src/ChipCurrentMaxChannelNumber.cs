namespace SyveTra.GigabitSystem.DataClass.DataPack
{
    /// <summary>
    /// 芯片最大通道数: the output channels of a driver chip, as the TBS2218 plug-in (155) reports them.
    /// </summary>
    public enum ChipCurrentMaxChannelNumber : byte
    {
        CH16 = 16,
    }
}
