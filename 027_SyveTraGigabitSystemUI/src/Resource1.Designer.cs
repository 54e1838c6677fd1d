namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 强类型资源类：读取Resource1.resx中的按钮图片（blank placeholders）。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource1()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SyveTra.GigabitSystem.UI.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 放大
        {
            get
            {
                object obj = ResourceManager.GetObject("放大", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 缩小
        {
            get
            {
                object obj = ResourceManager.GetObject("缩小", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 放大_NewVersion
        {
            get
            {
                object obj = ResourceManager.GetObject("放大_NewVersion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 缩小_NewVersion
        {
            get
            {
                object obj = ResourceManager.GetObject("缩小_NewVersion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap question
        {
            get
            {
                object obj = ResourceManager.GetObject("question", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
