namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5124 新OE方式的扫描板能力：按 MBI5166 系列的灰度表计算（ScannerCapability5166 按 MBI5124A 等芯片查表）
    /// </summary>
    public class ScannerCapability5124New : ScannerCapability5166
    {
    }
}
