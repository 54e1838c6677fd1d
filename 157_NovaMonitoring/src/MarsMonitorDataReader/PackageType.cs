/*
 * Kinds of queued message: read or write of data, file or memory.
 */
namespace Nova.Monitoring.MarsMonitorDataReader
{
    //消息队列类型
    internal enum PackageType
    {
        ReadData,
        WirteData,
        ReadFile,
        WirteFile,
        ReadMem,
        WirteMem,
    }
}
