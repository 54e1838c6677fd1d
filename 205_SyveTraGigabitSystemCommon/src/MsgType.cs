namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 消息类型 (written for the build: the tree does not hold it; only the member its caller, the
    /// HG2248 page (185), uses): a control request the computer sends goes out from the LCT
    /// server's address, the source byte every other page puts in its requests.
    /// </summary>
    public enum MsgType : byte
    {
        Ctrl_Send = PackageAddr.LCTSERVER_ADRESS,
    }
}
