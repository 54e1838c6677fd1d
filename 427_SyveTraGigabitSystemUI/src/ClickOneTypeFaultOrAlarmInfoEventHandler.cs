using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 单击预览界面中某个屏的故障(告警)信息
    /// </summary>
    /// <param name="displayName">屏名称</param>
    /// <param name="curType">监控类型</param>
    public delegate void ClickOneTypeFaultOrAlarmInfoEventHandler(string displayName, MonitorDisplayType curType);
}
