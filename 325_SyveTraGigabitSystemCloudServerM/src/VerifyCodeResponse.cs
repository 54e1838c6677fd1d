namespace SyveTra.GigabitSystem.CloudServerManager
{
    public class VerifyCodeResponse
    {
        /// <summary>
        /// 验证码ID
        /// </summary>
        public string key { get; set; }
        /// <summary>
        /// 验证码图像路径
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// ture生成成功：flase生成失败
        /// </summary>
        public bool status { get; set; }
    }
}
