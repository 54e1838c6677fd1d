using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// Lookless control pairing a description label with a checked state; its look comes entirely
    /// from the theme style found through the default style key.
    /// </summary>
    public class NovaCheckBox : Control
    {
        static NovaCheckBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaCheckBox), new FrameworkPropertyMetadata(typeof(NovaCheckBox)));
        }

        /// <summary>
        /// The change callback is empty, so setting Desc only triggers the template's own bindings.
        /// </summary>
        public static readonly DependencyProperty DescProp = DependencyProperty.Register(
            "Desc", typeof(string),
            typeof(NovaCheckBox),
            new FrameworkPropertyMetadata(new PropertyChangedCallback((s, e) =>
            {

            })));

        public static readonly DependencyProperty IsCheckedProp = DependencyProperty.Register(
            "IsChecked", typeof(bool),
            typeof(NovaCheckBox),
            new PropertyMetadata(false));

        /// <summary>
        /// Auto width lets the description column size to its text unless a fixed or star width is
        /// given.
        /// </summary>
        public static readonly DependencyProperty DescWidthProp = DependencyProperty.Register(
            "DescWidth", typeof(GridLength), typeof(NovaCheckBox),
            new PropertyMetadata(GridLength.Auto));

        public bool IsChecked
        {
            get
            {
                return (bool)GetValue(IsCheckedProp);
            }
            set
            {
                SetValue(IsCheckedProp, value);
            }
        }

        public string Desc
        {
            get
            {
                return (string)GetValue(DescProp);
            }
            set
            {
                SetValue(DescProp, value);
            }
        }

        public GridLength DescWidth
        {
            get
            {
                return (GridLength)GetValue(DescWidthProp);
            }
            set
            {
                SetValue(DescWidthProp, value);
            }
        }
    }
}
