/*
 * Carries the settings of one check view as bindable dependency properties: a width, a height, a
 * start X and Y, and the four bad-point counts also found on BadPointStatisticsControl. It adds a
 * Visibility that a template can use for the per-colour counts. The static constructor points the
 * control at a theme style keyed by its own type, so its look comes from that style's template.
 * The class itself holds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class FlashCheck : Control
    {
        /// <summary>
        /// Makes WPF look up this control's default style in theme resources under the key
        /// typeof(FlashCheck), where its template is expected to be found.
        /// </summary>
        static FlashCheck()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FlashCheck),
                new FrameworkPropertyMetadata(typeof(FlashCheck)));
        }

        public static readonly DependencyProperty FlashWidthProperty = DependencyProperty.Register("FlashWidth", typeof(int), typeof(FlashCheck));

        public int FlashWidth
        {
            get { return (int)GetValue(FlashWidthProperty); }
            set { SetValue(FlashWidthProperty, value); }
        }

        /// <summary>
        /// The registered name is spelled FlashHeigth. XAML bindings and setters must use that
        /// exact spelling to reach this property.
        /// </summary>
        public static readonly DependencyProperty FlashHeigthProperty = DependencyProperty.Register("FlashHeigth", typeof(int), typeof(FlashCheck));

        public int FlashHeigth
        {
            get { return (int)GetValue(FlashHeigthProperty); }
            set { SetValue(FlashHeigthProperty, value); }
        }

        public static readonly DependencyProperty FlashStartXProperty = DependencyProperty.Register("FlashStartX", typeof(int), typeof(FlashCheck));

        public int FlashStartX
        {
            get { return (int)GetValue(FlashStartXProperty); }
            set { SetValue(FlashStartXProperty, value); }
        }

        public static readonly DependencyProperty FlashStartYProperty = DependencyProperty.Register("FlashStartY", typeof(int), typeof(FlashCheck));

        public int FlashStartY
        {
            get { return (int)GetValue(FlashStartYProperty); }
            set { SetValue(FlashStartYProperty, value); }
        }

        /// <summary>
        /// These four counts are registered with FlashCheck as owner. They are therefore separate
        /// properties from the same-named ones on BadPointStatisticsControl, and no value is shared
        /// between the two controls.
        /// </summary>
        public static readonly DependencyProperty BadLightNumProperty = DependencyProperty.Register("BadLightNum", typeof(int), typeof(FlashCheck));

        public int BadLightNum
        {
            get { return (int)GetValue(BadLightNumProperty); }
            set { SetValue(BadLightNumProperty, value); }
        }

        public static readonly DependencyProperty BadRedNumProperty = DependencyProperty.Register("BadRedNum", typeof(int), typeof(FlashCheck));

        public int BadRedNum
        {
            get { return (int)GetValue(BadRedNumProperty); }
            set { SetValue(BadRedNumProperty, value); }
        }

        public static readonly DependencyProperty BadGreenNumProperty = DependencyProperty.Register("BadGreenNum", typeof(int), typeof(FlashCheck));

        public int BadGreenNum
        {
            get { return (int)GetValue(BadGreenNumProperty); }
            set { SetValue(BadGreenNumProperty, value); }
        }

        public static readonly DependencyProperty BadBlueNumProperty = DependencyProperty.Register("BadBlueNum", typeof(int), typeof(FlashCheck));

        public int BadBlueNum
        {
            get { return (int)GetValue(BadBlueNumProperty); }
            set { SetValue(BadBlueNumProperty, value); }
        }

        /// <summary>
        /// Typed as Visibility rather than bool. With no metadata its default is
        /// Visibility.Visible, the enum's zero value, so anything bound to it stays shown until a
        /// value is set.
        /// </summary>
        public static readonly DependencyProperty IsShowRGBBadPointProperty = DependencyProperty.Register("IsShowRGBBadPoint", typeof(Visibility), typeof(FlashCheck));

        public Visibility IsShowRGBBadPoint
        {
            get { return (Visibility)GetValue(IsShowRGBBadPointProperty); }
            set { SetValue(IsShowRGBBadPointProperty, value); }
        }
    }
}
