namespace Nova.SampleFrameWork.Log.Log4net
{
    /// <summary>
    /// 库的种类（箱体库、模组库）
    /// </summary>
    public enum LibraryType
    {
        /// <summary>
        /// 箱体库
        /// </summary>
        Cabinet,
        /// <summary>
        /// 模组库
        /// </summary>
        Module,
    }
}
