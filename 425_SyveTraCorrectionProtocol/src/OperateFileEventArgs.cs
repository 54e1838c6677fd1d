namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 文件操作请求: the command group and command, the additional information and the file path.
    /// </summary>
    public class OperateFileEventArgs : CorrectionEventArgs
    {
        public byte Group { get; set; }

        public byte Cmd { get; set; }

        public string AddInfo { get; set; } = "";

        public string FilePath { get; set; } = "";
    }
}
