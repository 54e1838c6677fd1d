namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 连接设备结果 (handed to ConnectEquipmentCallBack)
    /// </summary>
    public class ConnectEquipmentResult
    {
    }
}
