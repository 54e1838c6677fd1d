using System;
using SyveTra.GigabitSystem.Common;

namespace Nova.FuncCard.Files
{
    /// <summary>
    /// 一次电源操作记录（写入自定义电源操作日志）
    /// </summary>
    public class OnePowerOperInfo
    {
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime StartTime;

        /// <summary>
        /// 电源路序号，从0开始
        /// </summary>
        public int WayIndex;

        /// <summary>
        /// 该路电源的备注
        /// </summary>
        public string PowerNote = "";

        /// <summary>
        /// 操作类型：启动/停止
        /// </summary>
        public PowerOperateType OperType;

        /// <summary>
        /// 操作结果
        /// </summary>
        public OperResult OperRes;
    }
}
