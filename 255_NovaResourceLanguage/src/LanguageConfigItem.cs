namespace Nova.Resource.Language
{
    /// <summary>
    /// 语言文件：MultiLanguageUtils.ReadLanguageResource(文件名) 为能读入的语言文件给出一项，否则为null。
    /// </summary>
    public class LanguageConfigItem
    {
        public LanguageConfigItem(string langResFile)
        {
            LangResFile = langResFile;
        }

        /// <summary>
        /// 语言文件路径
        /// </summary>
        public string LangResFile { get; private set; }
    }
}
