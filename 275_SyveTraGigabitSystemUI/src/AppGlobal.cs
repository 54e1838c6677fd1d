using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 程序范围内共用的提示文字
    /// </summary>
    public static class AppGlobal
    {
        /// <summary>
        /// 错误提示框的标题（当前语言表中的 "ErrorCaption"，表中没有时为“错误”）
        /// </summary>
        public static string ErrorCaption
        {
            get
            {
                string caption;
                if (!CustomTransform.GetLanguageString("ErrorCaption", Frm_CorrectionConfig.HsLangTable, out caption))
                {
                    caption = "错误";
                }
                return caption;
            }
        }
    }
}
