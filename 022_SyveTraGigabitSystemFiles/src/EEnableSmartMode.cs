namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 智能模式使能：写入扫描板参数的智能模式字节（关闭为0，开启为1）。
    /// </summary>
    public enum EEnableSmartMode : byte
    {
        DISABLE = 0,
        ENABLE = 1,
    }
}
