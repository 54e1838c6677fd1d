namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5125A 的扫描板能力：按 MBI5166 系列的灰度表计算（ScannerCapability5166 按 MBI5125A 查表）
    /// </summary>
    public class ScannerCapability5125 : ScannerCapability5166
    {
    }
}
