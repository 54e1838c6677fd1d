namespace Nova.Resource.Language
{
    /// <summary>
    /// 公共提示文字 (written for the build: the tree does not hold this class; only the texts its
    /// callers use). Each holds its Chinese default until a caller sets the text of the current
    /// language.
    /// </summary>
    public static class LanguageMessage
    {
        /// <summary>
        /// 放弃当前调节、恢复默认设置前的确认
        /// </summary>
        public static string Message_ConisderUseDefaultSetting { get; set; } = "是否放弃当前调节，恢复为默认设置？";
    }
}
