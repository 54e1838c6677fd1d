namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 透传数据的类型 (written for the build: the tree does not hold this enum; only the names its
    /// callers use): a request carries data in the package, in a file, or in shared memory.
    /// </summary>
    public enum DataType
    {
        Data = 0,
        File = 1,
        MemData = 2,
    }
}
