/*
 * Plain data record for one operation log entry; every property is publicly settable, and nothing
 * here validates or fills it.
 */
using System.Windows.Forms;

namespace Nova.Monitoring.Common
{
    public class OperationsLog
    {
        public LogType OperationType { get; set; }
        public string Content { get; set; }
        public int Timestamp { get; set; }
        public string SerialNumber { get; set; }

        // 操作来源
        public string Source { get; set; }

        // 触发条件
        public string TriggeCondition { get; set; }
    }
}
