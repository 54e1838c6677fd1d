namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2117 的扫描板能力（双时钟的带载换算在外层 ScannerCapability2117/2017TD 中做）：按 MY9868A 的 PWM 计算（上位机在 PWM 判断时也把 SUM2117 当作 MY9868A）
    /// </summary>
    public class ScannerCapability2117DoubleClock : ScanBoard9868ACapability
    {
    }
}
