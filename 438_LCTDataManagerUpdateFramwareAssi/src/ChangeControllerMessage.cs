namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 更换控制器消息（串口通信时）
    /// </summary>
    public class ChangeControllerMessage : UpdateMessage
    {
        /// <summary>
        /// 备份路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 当前连接串口ID
        /// </summary>
        public string CurrentPortName { get; set; }
    }
}
