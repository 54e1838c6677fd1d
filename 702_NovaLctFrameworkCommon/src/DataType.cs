namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 读写请求的数据载体 (written for the build: the tree does not hold this enum): a byte
    /// array, a file or shared memory. The tree gives no codes; they are numbered in order.
    /// </summary>
    public enum DataType
    {
        Data = 0,
        File = 1,
        MemData = 2,
    }
}
