using Monitor.HWAccesser.Common;
using MuduleRowLineStatus = SyveTra.GigabitSystem.Monitor.OneModuleErrorInfo;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 智能模组排线状态: the module's row-line check (301's OneModuleErrorInfo)
    /// </summary>
    public class SmartModelFlatCableStatus : SmartModelMonitorItem
    {
        public SmartModelFlatCableStatus()
            : base(SystemMonitorType.SmartModelFlatCableStatus)
        {
        }

        [Monitor.Rule.RuleProperty]
        public MuduleRowLineStatus MuduleRowLineStatus { get; set; }
    }
}
