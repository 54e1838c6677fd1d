namespace Monitor.BLL.Common
{
    public enum ReduState
    {
        /// <summary>
        /// Fixed numbers: 0 means not redundant, 1 means redundant.
        /// </summary>
        NotRedu = 0,
        IsRedu = 1,
        // Names the sender monitor (398) uses: running on the main path, switched to the backup.
        Normal = NotRedu,
        UnNormal = IsRedu,
    }
}
