namespace CloudConfigManager.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the tree's folder and file icons (cloud,
    /// local, needs update), the download icon and the offline picture (blank placeholders).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CloudConfigManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap folderupdate
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("folderupdate", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap folderlocal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("folderlocal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap foldercloud
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("foldercloud", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap fileupdate
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("fileupdate", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap filelocal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("filelocal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap filecloud
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("filecloud", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap icon_download
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_download", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap error
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("error", resourceCulture))); }
        }
    }
}
