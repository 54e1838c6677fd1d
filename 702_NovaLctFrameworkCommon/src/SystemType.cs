namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 当前控制系统的类型 (written for the build: the tree does not hold this enum; only the names
    /// its callers use). The main program sets it (Global.G_SystemType) from the system it starts
    /// in; in the interface system the accessors skip the server's special packets. The tree gives
    /// no codes: the default system is 0, the others are numbered in order.
    /// </summary>
    public enum SystemType
    {
        DefaultSystem = 0,
        Interface = 1,
    }
}
