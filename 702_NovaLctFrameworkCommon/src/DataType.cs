namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 数据传送类型 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). The transport tells three kinds apart (the message-server adapter and
    /// CommonMarsTransportOperate branch on them): a data package, a file package and a memory
    /// block, 0, 1 and 2 as 028's Mars proxy copy numbers them. The callers' other names are second
    /// names of the kind they are sent as: the ones passed with a byte array of data, and the
    /// ones passed with a file path and offset.
    /// </summary>
    public enum DataType
    {
        Data = 0,
        NovaData = Data,
        NormalData = Data,
        DATA = Data,
        None = Data,
        Command = Data,
        Struct = Data,
        SPECIAL_DATA = Data,
        Wait = Data,
        All = Data,
        WriteCoef = Data,

        File = 1,
        BinaryFile = File,
        FileData = File,
        FILE = File,
        SPECIAL_FILE = File,
        Parameter = File,

        MemData = 2,
        MemoryBinaryFile = MemData,
        // The TBS gamma sender's (112) register read: a data package.
        ADMINLEVEL = Data,
    }
}
