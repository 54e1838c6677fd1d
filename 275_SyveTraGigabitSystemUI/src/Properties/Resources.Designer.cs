namespace SyveTra.GigabitSystem.UI.Properties
{
    /// <summary>
    /// 强类型资源类：读取Properties/Resources.resx中的图片 (the coefficient-management and RGB-adjust
    /// pages' icons; the tree holds none of the images, so each is a blank placeholder).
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SyveTra.GigabitSystem.UI.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap BlueLum
        {
            get
            {
                object obj = ResourceManager.GetObject("BlueLum", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap GreenLum
        {
            get
            {
                object obj = ResourceManager.GetObject("GreenLum", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RedLum
        {
            get
            {
                object obj = ResourceManager.GetObject("RedLum", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_adjust
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_adjust", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_card
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_card", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_erasure
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_erasure", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_factory
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_factory", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_flash
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_flash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_plate
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_plate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_reset
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_reset", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_save
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap coefficient_update
        {
            get
            {
                object obj = ResourceManager.GetObject("coefficient_update", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
