/*
 * Check box with a caption, built directly on Control rather than CheckBox, so it has no click
 * handling, Checked events or three-state value of its own. IsChecked, the caption text, its width
 * and an optional tip with its visibility are plain dependency properties for a style keyed by
 * this type to use. The static constructor redirects the default style lookup to NovaCheckBox.
 */
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaCheckBox : Control
    {
        static NovaCheckBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaCheckBox), new FrameworkPropertyMetadata(typeof(NovaCheckBox)));
        }

        public static readonly DependencyProperty DescProp = DependencyProperty.Register(
            "Desc", typeof(string),
            typeof(NovaCheckBox),
            new FrameworkPropertyMetadata(new PropertyChangedCallback((s, e) =>
            {

            })));

        /// <summary>
        /// A plain bool that defaults to false; nothing in this class flips it, so any toggling
        /// comes through a binding or an assignment.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProp = DependencyProperty.Register(
            "IsChecked", typeof(bool),
            typeof(NovaCheckBox),
            new PropertyMetadata(false));

        /// <summary>
        /// GridLength is the type used by grid column and row definitions; the Auto default sizes
        /// to content, while a fixed or star value lines several captions up.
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

        // The description tip of the chip pages (158): a text shown beside the description when
        // DescTipVisibility is Visible.
        public static readonly DependencyProperty DescTipProp = DependencyProperty.Register(
            "DescTip", typeof(string), typeof(NovaCheckBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Collapsed by default, so the tip is hidden unless this is set to Visible.
        /// </summary>
        public static readonly DependencyProperty DescTipVisibilityProp = DependencyProperty.Register(
            "DescTipVisibility", typeof(Visibility), typeof(NovaCheckBox), new PropertyMetadata(Visibility.Collapsed));

        public string DescTip
        {
            get { return (string)GetValue(DescTipProp); }
            set { SetValue(DescTipProp, value); }
        }

        public Visibility DescTipVisibility
        {
            get { return (Visibility)GetValue(DescTipVisibilityProp); }
            set { SetValue(DescTipVisibilityProp, value); }
        }
    }
}
