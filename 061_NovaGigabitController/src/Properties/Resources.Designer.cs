namespace Nova.GigabitController.Properties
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Nova.GigabitController.Properties.Resources", typeof(Resources).Assembly);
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
        /// 工具栏背景
        /// </summary>
        /// <summary>The build's version text (a PLACEHOLDER: no file of the tree gives it).</summary>
        internal static string BUILD_VERSION
        {
            get
            {
                return ResourceManager.GetString("BUILD_VERSION", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap 注册
        {
            get
            {
                object obj = ResourceManager.GetObject("注册", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 注册_eng
        {
            get
            {
                object obj = ResourceManager.GetObject("注册_eng", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
            internal static global::System.Drawing.Bitmap littleYellowPoint
        {
            get
            {
                object obj = ResourceManager.GetObject("littleYellowPoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
}
}
