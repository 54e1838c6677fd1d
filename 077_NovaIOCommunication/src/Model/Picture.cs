namespace Nova.IO.Communication.Model
{
    /// <summary>
    /// 定制图片
    /// </summary>
    public class Picture
    {
        /// <summary>
        /// 图片类型，值4为logo，值5代表背景，值6代表发布端logo，值7 代表接收端logo，值 8屏幕开关控制三合一图片
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// U盘上传的图片 
        /// </summary>
        public string file { get; set; }

        /// <summary>
        /// 数据库中的图片路径 
        /// </summary>
        public string path { get; set; }

        /// <summary>
        /// 平台上visitor用的静态URL
        /// </summary>
        public string staticUrl { get; set; }
    }
}
