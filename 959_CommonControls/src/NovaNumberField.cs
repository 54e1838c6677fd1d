using System.Windows;

namespace Common.Controls
{
    /// <summary>
    /// The number field of the chip pages (Common.Controls): the framework's NovaNumberField with
    /// the caption as a dependency property (NumberFieldDescProperty, so the pages can tie it to a
    /// language resource), a title tip, and SetControlMaxValue.
    /// </summary>
    public class NovaNumberField : Nova.SampleFrameWork.UI.Wpf.Controls.NovaNumberField
    {
        public static readonly DependencyProperty NumberFieldDescProperty = DependencyProperty.Register(
            "NumberFieldDesc", typeof(string), typeof(NovaNumberField),
            new PropertyMetadata(null, (d, e) => ((Nova.SampleFrameWork.UI.Wpf.Controls.NovaNumberField)d).NumberFieldDesc = e.NewValue as string));

        public static readonly DependencyProperty TitleTipProperty = DependencyProperty.Register(
            "TitleTip", typeof(string), typeof(NovaNumberField), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TitleTipVisibilityProperty = DependencyProperty.Register(
            "TitleTipVisibility", typeof(Visibility), typeof(NovaNumberField), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>The caption (the framework field's NumberFieldDesc, kept in step).</summary>
        public new string NumberFieldDesc
        {
            get { return (string)GetValue(NumberFieldDescProperty); }
            set { SetValue(NumberFieldDescProperty, value); }
        }

        public string TitleTip
        {
            get { return (string)GetValue(TitleTipProperty); }
            set { SetValue(TitleTipProperty, value); }
        }

        public Visibility TitleTipVisibility
        {
            get { return (Visibility)GetValue(TitleTipVisibilityProperty); }
            set { SetValue(TitleTipVisibilityProperty, value); }
        }

        /// <summary>
        /// Sets the maximum, and brings the value down to it when it lies above (a maximum below
        /// the minimum is raised to the minimum).
        /// </summary>
        public void SetControlMaxValue(decimal maxValue)
        {
            if (maxValue < MinValue)
            {
                maxValue = MinValue;
            }
            MaxValue = maxValue;
            if (Value > maxValue)
            {
                Value = maxValue;
            }
        }
    }
}
