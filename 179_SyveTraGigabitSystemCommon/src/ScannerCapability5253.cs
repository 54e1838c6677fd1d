namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5253 的扫描板能力：与 MBI5153 的计算相同（5253B 也由 5153 派生，只改其清黑行算法）
    /// </summary>
    public class ScannerCapability5253 : ScannerCapability5153
    {
    }
}
