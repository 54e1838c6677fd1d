namespace Nova.IO.Communication.Model
{
    /// <summary>
    /// 请求自定义型号
    /// </summary>
    public class CustomModel
    {   
        /// <summary>
        /// 型号名称
        /// </summary>
        public string label { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        public string value { get; set; }
    }
}
