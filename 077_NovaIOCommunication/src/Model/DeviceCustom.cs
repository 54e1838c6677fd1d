namespace Nova.IO.Communication.Model
{
    /// <summary>
    /// 子卡自定义信息
    /// </summary>
    public class DeviceCustom
    {
        /// <summary>
        /// 类型， 值5代表发布端名称， 值6代表发布端型号， 值7代表接收端名称， 值8代表接收端型号 值9控制开关SDK值
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 默认类型为4的是发布端名称，类型为5的是发布端型号
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// 值0 代表未定义，值1代表软件名称，值2代表发布端名称, 值3代表接收端名称
        /// </summary>
        public int order { get; set; }
    }
}
