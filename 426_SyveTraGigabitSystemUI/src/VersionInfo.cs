namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 程序文件夹 LCTDictionary.xml 中的一组程序：名称、各程序文件名和板卡型号（十六进制文本）。
    /// Each field holds the element of the same name without "FileName" (Name, SenderMCU, SenderFPGA,
    /// SenderAnotherFPGA, ScanBoardFPGA, ScanBoardModel, SenderModel), the keywords 119 lists for this file.
    /// </summary>
    public class VersionInfo
    {
        public string Name = "";
        public string SenderMCUFileName = "";
        public string SenderFPGAFileName = "";
        public string SenderAnotherFPGAFileName = "";
        public string ScanBoardFPGAFileName = "";
        public string ScanBoardModel = "";
        public string SenderModel = "";
    }
}
