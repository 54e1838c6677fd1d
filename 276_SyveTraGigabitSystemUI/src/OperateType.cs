namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// How ZipFile compresses: queued to its worker thread, or at once on the caller's thread.
    /// </summary>
    internal enum OperateType
    {
        BackGround = 0x3B0F,
        Immediate = 0x3B10,
    }
}
