namespace SyveTra.GigabitSystem.UI.NcpFileModel
{
    /// <summary>
    /// NCP 包中一个箱体文件的基本信息（按文件名存放；在线校正页只把它作为解析结果带出）
    /// </summary>
    public class BaseInfo
    {
        public string name { get; set; }

        public string manufacture { get; set; }

        public string cardModel { get; set; }
    }
}
