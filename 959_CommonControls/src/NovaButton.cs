using System.Windows;

namespace Common.Controls
{
    /// <summary>
    /// Corner style of a chip-page button (NovaButton.IsVer). No values are in the tree beyond
    /// the one the pages use; numbered in order.
    /// </summary>
    public enum ButtonStyle
    {
        Normal,
        HalfRadius,
        Radius,
    }

    /// <summary>
    /// The button of the chip pages (Common.Controls): the framework's NovaButton with its
    /// caption as Text (shown as the content) and a corner style (IsVer; HalfRadius rounds the
    /// corners by half the height).
    /// </summary>
    public class NovaButton : Nova.SampleFrameWork.UI.Wpf.Controls.NovaButton
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(NovaButton),
            new PropertyMetadata(null, (d, e) => ((NovaButton)d).Content = e.NewValue));

        public static readonly DependencyProperty IsVerProperty = DependencyProperty.Register(
            "IsVer", typeof(ButtonStyle), typeof(NovaButton),
            new PropertyMetadata(ButtonStyle.Normal, (d, e) => ((NovaButton)d).ApplyCorner()));

        public NovaButton()
        {
            SizeChanged += (s, e) => ApplyCorner();
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public ButtonStyle IsVer
        {
            get { return (ButtonStyle)GetValue(IsVerProperty); }
            set { SetValue(IsVerProperty, value); }
        }

        private void ApplyCorner()
        {
            switch (IsVer)
            {
                case ButtonStyle.HalfRadius:
                    CornerRadius = new CornerRadius(ActualHeight > 0 ? ActualHeight / 2 : 4);
                    break;
                case ButtonStyle.Radius:
                    CornerRadius = new CornerRadius(4);
                    break;
            }
        }
    }
}
