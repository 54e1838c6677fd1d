namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 文件密文信息的一行 (the grid columns bind these property names). Written for the build: no
    /// file holds it.
    /// </summary>
    public class FileData
    {
        public string SenderSN { get; set; }

        public string authorizedString { get; set; }

        public string Remark { get; set; }

        public FileData(string senderSN, string authorizedString, string remark)
        {
            SenderSN = senderSN;
            this.authorizedString = authorizedString;
            Remark = remark;
        }
    }
}
