namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 数据操作请求: the command group and command, the additional information and the data.
    /// </summary>
    public class OperateDataEventArgs : CorrectionEventArgs
    {
        public byte Group { get; set; }

        public byte Cmd { get; set; }

        public string AddInfo { get; set; } = "";

        public byte[] Data { get; set; }
    }
}
