using System;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 命令：命令码、命令内容，以及发送方和接收方。
    /// </summary>
    [Serializable]
    public class Command
    {
        /// <summary>
        /// Each new command gets its own id, so a reply that carries the id back can be matched to
        /// it.
        /// </summary>
        public Command()
        {
            Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 命令标识
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 命令码
        /// </summary>
        public CommandCode Code { get; set; }

        /// <summary>
        /// 命令内容
        /// </summary>
        public string CommandText { get; set; }

        /// <summary>
        /// 发送方名称
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// 接收方
        /// </summary>
        public TargetType Target { get; set; }

        /// <summary>
        /// 命令说明
        /// </summary>
        public string Description { get; set; }
    }
}
