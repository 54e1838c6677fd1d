namespace Nova.Windows.Forms
{
    /// <summary>
    /// 自定义消息框
    /// </summary>
    public static class CustomMessageBox
    {
        /// <summary>
        /// 消息框按钮文字所用的语言文件名
        /// </summary>
        public static string LangFileName = "";
    }
}
