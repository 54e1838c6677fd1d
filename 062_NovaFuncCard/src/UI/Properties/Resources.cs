namespace Nova.FuncCard.UI.Properties
{
    /// <summary>
    /// 界面图片资源（Resources.resx；NoticeInfo 为空白占位图）
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Nova.FuncCard.UI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 提示信息图标
        /// </summary>
        internal static global::System.Drawing.Bitmap NoticeInfo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NoticeInfo"); }
        }
    }
}
