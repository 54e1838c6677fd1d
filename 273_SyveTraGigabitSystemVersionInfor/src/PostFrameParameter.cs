namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 发送帧参数：the card a frame goes to and the result it carries back
    /// </summary>
    public class PostFrameParameter
    {
        public string ComPort { get; set; }

        public byte SenderIndex { get; set; }

        public byte PortIndex { get; set; }

        public ushort ScannerIndex { get; set; }

        public CompletedLoadProgramResult CompletedLoadProgramResult { get; set; }
    }
}
