using SyveTra.GigabitSystem.Common;
using Protocol = SyveTra.GigabitSystem.ProtocolEnum.Protocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系统操作配置文件类型
    /// </summary>
    public enum OperatConfigFileType
    {
        /// <summary>
        /// Values follow declaration order from 0, so NoSet is 1 and Unknown is 2. Inserting a
        /// member shifts every value after it.
        /// </summary>
        IsSet=0,NoSet,Unknown
    }
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageLevel
    {
        /// <summary>
        /// 错误
        /// </summary>
        Error=0,
        /// <summary>
        /// 报警
        /// </summary>
        Alarm
    }
}
