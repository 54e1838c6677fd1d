namespace SyveTra.GigabitSystem.Monitor.Message
{
    /// <summary>
    /// 监控消息的处理结果
    /// </summary>
    public class MsgResultBase
    {
        public MsgResultBase(bool isSucess)
        {
            IsSucess = isSucess;
        }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSucess { get; set; }
    }
}
