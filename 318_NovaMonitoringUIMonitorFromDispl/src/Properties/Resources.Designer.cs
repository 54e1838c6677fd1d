namespace Nova.Monitoring.UI.MonitorFromDisplay.Properties
{
    /// <summary>
    /// 强类型资源类：读取Properties/Resources.resx中的资源。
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

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Nova.Monitoring.UI.MonitorFromDisplay.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// 定位图标（空白占位图）
        /// </summary>
        internal static global::System.Drawing.Bitmap mapMarker
        {
            get
            {
                object obj = ResourceManager.GetObject("mapMarker", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
