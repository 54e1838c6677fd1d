namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 单串口双动态MY9266
    /// </summary>
    public class ScannerCapabilityMY9269 : ScannerCapabilityMY9266
    {
    }
}
