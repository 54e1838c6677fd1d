/*
 * Button subclass whose only setup steps are in its two constructors: the static constructor
 * redirects the default style lookup to NovaButton, and the instance constructor turns off the
 * focus rectangle. Everything else is stored styling: hover and pressed brushes for background,
 * foreground and border, plus corner radius, icon size and margin, an icon string and text
 * decorations, all kept as dependency properties that a style keyed by this type can bind to.
 * Nothing in the class reads these values; the wrappers only forward to the dependency property
 * store.
 */
using System.Windows;
using System.Windows.Controls;
using Nova.SampleFrameWork.Utilities;

using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaButton : Button
    {
        /// <summary>
        /// Default values given in PropertyMetadata are shared by every NovaButton that has no
        /// value of its own; Brushes.White and Brushes.Black are the library's frozen brushes.
        /// </summary>
        public static readonly DependencyProperty BackgroundMouseOverProperty = DependencyProperty.Register("BackgroundMouseOver", typeof(System.Windows.Media.Brush),
            typeof(NovaButton), new PropertyMetadata(Brushes.White));

        public static readonly DependencyProperty BackgroundMouseDownProperty = DependencyProperty.Register("BackgroundMouseDown", typeof(System.Windows.Media.Brush),
            typeof(NovaButton), new PropertyMetadata(Brushes.White));

        /// <summary>
        /// This default SolidColorBrush is created once, when the class loads, and is the same
        /// object for every instance whose ForegroundMouseOver is unset; ForegroundMouseDown gets a
        /// separate brush with the same opaque colour.
        /// </summary>
        public static readonly DependencyProperty ForegroundMouseOverProperty = DependencyProperty.Register("ForegroundMouseOver", typeof(System.Windows.Media.Brush),
            typeof(NovaButton), new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0x00, 0x88, 0xFF))));
        

        public static readonly DependencyProperty ForegroundMouseDownProperty = DependencyProperty.Register("ForegroundMouseDown", typeof(System.Windows.Media.Brush),
            typeof(NovaButton), new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0x00, 0x88, 0xFF))));

        public static readonly DependencyProperty BordergroundMouseOverProperty = DependencyProperty.Register("BordergroundMouseOver", typeof(System.Windows.Media.Brush),
             typeof(NovaButton), new PropertyMetadata(Brushes.Black));
        
        public static readonly DependencyProperty BordergroundMouseDownProperty = DependencyProperty.Register("BordergroundMouseDown", typeof(System.Windows.Media.Brush),
             typeof(NovaButton), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// A null default means no decorations until one is set; the collection type accepts values
        /// such as TextDecorations.Underline.
        /// </summary>
        public static readonly DependencyProperty ContentDecorationsProperty =
            DependencyProperty.Register("ContentDecorations", typeof(System.Windows.TextDecorationCollection), typeof(NovaButton), new PropertyMetadata(null));

        /// <summary>
        /// Registered without metadata, so Icon starts as null, and the class has no CLR wrapper
        /// for it.
        /// </summary>
        public static readonly DependencyProperty IconProperty
            = DependencyProperty.Register("Icon", typeof(string), typeof(NovaButton));

        /// <summary>
        /// 20d keeps the literal a double; an int literal would not match the registered double
        /// type, and registration would throw.
        /// </summary>
        public static readonly DependencyProperty IconSizeProperty
            = DependencyProperty.Register("IconSize", typeof(double), typeof(NovaButton), new PropertyMetadata(20d));

        public static readonly DependencyProperty CornerRadiusProperty =
                DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(NovaButton), new PropertyMetadata(new CornerRadius(1)));

        /// <summary>
        /// Thickness takes left, top, right, bottom, so the default leaves 3 units to the right of
        /// the icon and 1 above and below it.
        /// </summary>
        public static readonly DependencyProperty IconMarginProperty =
                DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(NovaButton), new PropertyMetadata(new Thickness(0, 1, 3, 1)));

        public NovaButton()
        {
            // Assigned as a local value, which ranks above style setters, so keyboard focus draws
            // no focus rectangle even if a style sets FocusVisualStyle.
            FocusVisualStyle = null;
        }

        static NovaButton()
        {
            // Makes WPF look up the implicit style keyed by typeof(NovaButton) instead of the one
            // for Button; without this, the control would render with the stock Button template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaButton), new FrameworkPropertyMetadata(typeof(NovaButton)));
        }

        /// <summary>
        /// Like every wrapper below, this only forwards to GetValue/SetValue; bindings, styles and
        /// animations write the dependency property directly, so code placed in these accessors
        /// would not run for them.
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
