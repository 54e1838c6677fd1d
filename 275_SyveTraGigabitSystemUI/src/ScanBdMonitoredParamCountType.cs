namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控卡上风扇/电源数目的配置方式
    /// </summary>
    public enum ScanBdMonitoredParamCountType
    {
        /// <summary>未统计(每次统计前清成此值)</summary>
        Nulll,
        /// <summary>所有接收卡数目相同(SameCount)</summary>
        Same,
        /// <summary>每张接收卡分别配置(CountDicOfScanBd)</summary>
        Different
    }
}
