namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 双串口双动态MY9266
    /// </summary>
    public class ScannerCapabilityMY9366 : ScannerCapabilityMY9266
    {
    }
}
