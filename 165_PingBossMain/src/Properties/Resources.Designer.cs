namespace PingBossMain.Properties
{
    /// <summary>
    /// The images of the online check forms (Resources.resx; blank placeholders).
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
                    resourceMan = new global::System.Resources.ResourceManager("PingBossMain.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap pb_refresh
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pb_refresh"); }
        }

        internal static global::System.Drawing.Bitmap pb_warning
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pb_warning"); }
        }
    }
}
