namespace Nova.IO.Communication.Model
{
    /// <summary>
    /// 发送端自定义信息
    /// </summary>
    public class Custom
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string label { get; set; }

        /// <summary>
        /// 默认value是 软件名称，Userver页面可设置，会返回该请求
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// 值0 代表未定义，值1代表软件名称，值2代表发布端名称, 值3代表接收端名称
        /// </summary>
        public int order { get; set; }
    }
}
