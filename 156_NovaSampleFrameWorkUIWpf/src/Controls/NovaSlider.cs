/*
 * Extends the standard Slider with a RainbowEffectEnabled dependency property, which defaults to
 * false. It also points the default style key at NovaSlider so that a theme style keyed by this
 * type is applied. Nothing in this class reads the property value.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// 继承自系统的Slide控件
    /// </summary>
    public class NovaSlider: Slider
    {
        /// <summary>
        /// NovaSlider控件创建的依赖属性
        /// </summary>
        public static readonly DependencyProperty RainbowEffectEnabledProperty;

        static NovaSlider()
        {
            RainbowEffectEnabledProperty = DependencyProperty.Register("RainbowEffectEnabled", typeof(bool), typeof(NovaSlider));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaSlider), new FrameworkPropertyMetadata(typeof(NovaSlider)));
        }

        /// <summary>
        /// NovaSlider控件的依赖属性。是否启用彩虹效果。
        /// </summary>
        [Category("NovaAttributes")]
        public bool RainbowEffectEnabled
        {
            get => (bool)GetValue(RainbowEffectEnabledProperty);
            set
            {
                SetValue(RainbowEffectEnabledProperty, value);
            }
        }
    }
}
