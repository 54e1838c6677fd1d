namespace Monitor.View.DataConvert
{
    /// <summary>
    /// Holds the sender text for the master and slave serial ports, as two independent strings.
    /// </summary>
    public class SenderRudes
    {
        /// <summary> 主串口发送  </summary>
        public string MasterComSender { get; set; }

        /// <summary> 从串口发送  </summary>
        public string SlaveComSender { get; set; }
    }
}
