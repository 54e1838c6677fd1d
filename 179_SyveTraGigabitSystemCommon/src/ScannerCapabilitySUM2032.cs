namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 单串口双动态SUM2032，
    /// 目的:从2081开始,添加MY9366这个芯片的能力.
    /// /功能与SUM2030等价
    /// </summary>
    public class ScannerCapabilitySUM2032 : ScannerCapabilitySUM2030//（SUM2032刷新率60HZ，由1立即补偿扫描板的特性决定频率为60HZ）
    {
    }
}
