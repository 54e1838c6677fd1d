/*
 * Icon-capable variant of the hover/pressed-brush button: besides the same styling dependency
 * properties, it carries a Geometry icon, the icon's brush and its visibility, and it greys the
 * icon while the control is disabled. The constructor subscribes to IsEnabledChanged. On each
 * switch to disabled, the current IconNormalColor is stashed in a private field and replaced by
 * gray; on the switch back, the stashed brush is written again. The static constructor points the
 * default style lookup at NovaButtonEx, and FocusVisualStyle is left as inherited.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Nova.SampleFrameWork.Utilities;

using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaButtonEx : Button
    {
        /// <summary>
        /// Metadata defaults are shared by all instances that have no value of their own; each of
        /// the foreground default brushes below is a single object created at class load.
        /// </summary>
        public static readonly DependencyProperty BackgroundMouseOverProperty = DependencyProperty.Register("BackgroundMouseOver", typeof(System.Windows.Media.Brush),
        typeof(NovaButtonEx), new PropertyMetadata(Brushes.White));

        public static readonly DependencyProperty BackgroundMouseDownProperty = DependencyProperty.Register("BackgroundMouseDown", typeof(System.Windows.Media.Brush),
            typeof(NovaButtonEx), new PropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ForegroundMouseOverProperty = DependencyProperty.Register("ForegroundMouseOver", typeof(System.Windows.Media.Brush),
            typeof(NovaButtonEx), new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0x00, 0x88, 0xFF))));


        public static readonly DependencyProperty ForegroundMouseDownProperty = DependencyProperty.Register("ForegroundMouseDown", typeof(System.Windows.Media.Brush),
            typeof(NovaButtonEx), new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0x00, 0x88, 0xFF))));

        public static readonly DependencyProperty BordergroundMouseOverProperty = DependencyProperty.Register("BordergroundMouseOver", typeof(System.Windows.Media.Brush),
             typeof(NovaButtonEx), new PropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty BordergroundMouseDownProperty = DependencyProperty.Register("BordergroundMouseDown", typeof(System.Windows.Media.Brush),
             typeof(NovaButtonEx), new PropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty ContentDecorationsProperty =
            DependencyProperty.Register("ContentDecorations", typeof(System.Windows.TextDecorationCollection), typeof(NovaButtonEx), new PropertyMetadata(null));

        public static readonly DependencyProperty IconProperty
            = DependencyProperty.Register("Icon", typeof(string), typeof(NovaButtonEx));

        /// <summary>
        /// 20d must stay a double literal to match the registered type; a default of the wrong type
        /// makes registration throw.
        /// </summary>
        public static readonly DependencyProperty IconSizeProperty
            = DependencyProperty.Register("IconSize", typeof(double), typeof(NovaButtonEx), new PropertyMetadata(20d));


        public static readonly DependencyProperty CornerRadiusProperty =
                DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(NovaButtonEx), new PropertyMetadata(new CornerRadius(1)));

        /// <summary>
        /// Default spacing is left 0, top 1, right 3, bottom 1, in device-independent units.
        /// </summary>
        public static readonly DependencyProperty IconMarginProperty =
                DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(NovaButtonEx), new PropertyMetadata(new Thickness(0, 1, 3, 1)));


        public NovaButtonEx()
        {
            // Subscribed per instance; the event fires only when the effective IsEnabled changes,
            // which includes changes inherited from a parent being disabled.
            IsEnabledChanged += NovaButtonEx_IsEnabledChanged;
        }

        /// <summary>
        /// Holds the icon brush that was in effect just before the last switch to disabled; it
        /// stays null until the first disable.
        /// </summary>
        private Brush IconNormalColorBak;
        /// <summary>
        /// e.NewValue is the boxed new IsEnabled. Example: IconNormalColor is Red; disabling stores
        /// Red here and shows Gray, and enabling writes Red back. A brush assigned to
        /// IconNormalColor while the control is disabled is overwritten on re-enable, and if the
        /// first change seen is to enabled, the backup is still null, so null is written.
        /// </summary>
        void NovaButtonEx_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (Convert.ToBoolean(e.NewValue))
            {
                IconNormalColor = IconNormalColorBak;
            }
            else
            {
                // The backup must be taken before Gray is written; otherwise the gray brush itself
                // would be saved and re-enabling could not bring the earlier brush back.
                IconNormalColorBak = IconNormalColor;
                // Written as a local value, so it takes precedence over style setters for
                // IconNormalColor.
                IconNormalColor = Brushes.Gray;
            }
        }

        static NovaButtonEx()
        {
            // Implicit style lookup uses the NovaButtonEx key rather than Button's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaButtonEx), new FrameworkPropertyMetadata(typeof(NovaButtonEx)));
        }

        public Brush IconNormalColor
        {
            get { return (Brush)GetValue(IconNormalColorProperty); }
            set { SetValue(IconNormalColorProperty, value); }
        }

        /// <summary>
        /// The default icon brush is Brushes.Blue; this is the value the enable handler first saves
        /// and later restores.
        /// </summary>
        public static readonly DependencyProperty IconNormalColorProperty =
            DependencyProperty.Register("IconNormalColor", typeof(Brush), typeof(NovaButtonEx), new PropertyMetadata(Brushes.Blue));

        /// <summary>
        /// Null by default, meaning there is no icon shape until one is assigned.
        /// </summary>
        public static readonly DependencyProperty IconGeometryProperty =
            DependencyProperty.Register("IconGeometry", typeof(Geometry), typeof(NovaButtonEx), new PropertyMetadata(null));

        public Geometry IconGeometry
        {
            get { return (Geometry)GetValue(IconGeometryProperty); }
            set { SetValue(IconGeometryProperty, value); }
        }

        /// <summary>
        /// Collapsed by default, so the icon stays hidden until IconVisible is set to Visible.
        /// </summary>
        public static readonly DependencyProperty IconVisibleProperty =
            DependencyProperty.Register("IconVisible", typeof(Visibility), typeof(NovaButtonEx), new PropertyMetadata(Visibility.Collapsed));

        public Visibility IconVisible
        {
            get { return (Visibility)GetValue(IconVisibleProperty); }
            set { SetValue(IconVisibleProperty, value); }
        }

        

        /// <summary>
        /// Like the wrappers below, this only forwards to the property store; bindings and styles
        /// write the dependency property directly, so code added in these accessors would not run
        /// for them.
        /// </summary>
        public Brush BackgroundMouseOver
        {
            get
            {
                return (Brush)GetValue(BackgroundMouseOverProperty);
            }
            set
            {
                SetValue(BackgroundMouseOverProperty, value);
            }
        }

        public Brush BackgroundMouseDown
        {
            get
            {
                return (Brush)GetValue(BackgroundMouseDownProperty);
            }
            set
            {
                SetValue(BackgroundMouseDownProperty, value);
            }
        }

        public Brush ForegroundMouseOver
        {
            get
            {
                return (Brush)GetValue(ForegroundMouseOverProperty);
            }
            set
            {
                SetValue(ForegroundMouseOverProperty, value);
            }
        }

        public Brush ForegroundMouseDown
        {
            get
            {
                return (Brush)GetValue(ForegroundMouseDownProperty);
            }
            set
            {
                SetValue(ForegroundMouseDownProperty, value);
            }
        }

        public Brush BordergroundMouseOver
        {
            get
            {
                return (Brush)GetValue(BordergroundMouseOverProperty);
            }
            set
            {
                SetValue(BordergroundMouseOverProperty, value);
            }
        }

        public Brush BordergroundMouseDown
        {
            get
            {
                return (Brush)GetValue(BordergroundMouseDownProperty);
            }
            set
            {
                SetValue(BordergroundMouseDownProperty, value);
            }
        }

        public CornerRadius CornerRadius
        {
            get
            {
                return (CornerRadius)GetValue(CornerRadiusProperty);
            }
            set
            {
                SetValue(CornerRadiusProperty, value);
            }
        }

        public Thickness IconMargin
        {
            get
            {
                return (Thickness)GetValue(IconMarginProperty);
            }
            set
            {
                SetValue(IconMarginProperty, value);
            }
        }
        public double IconSize
        {
            get
            {
                return (double)GetValue(IconSizeProperty);
            }
            set
            {
                SetValue(IconSizeProperty, value);
            }
        }
        public TextDecorationCollection ContentDecorations
        {
            get
            {
                return (TextDecorationCollection)GetValue(ContentDecorationsProperty);
            }
            set
            {
                SetValue(ContentDecorationsProperty, value);
            }
        }

    }
}
