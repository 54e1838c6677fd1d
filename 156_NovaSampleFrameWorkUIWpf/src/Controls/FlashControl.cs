/*
 * Describes one tile for a template: its image, BUS column, device number, size, start position
 * and data count, plus two bool flags for check and selection state. All of these are dependency
 * properties that bindings can drive. ColIndex, RowIndex and AllDataGroupNumBer are plain CLR
 * properties instead. Code can set them, but they raise no change notifications and cannot be
 * binding targets. The class has no logic of its own, and its look comes from a theme style keyed
 * by its type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class FlashControl : Control
    {
        /// <summary>
        /// Points default style lookup at a theme resource keyed by typeof(FlashControl), where the
        /// tile's template is expected.
        /// </summary>
        static FlashControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FlashControl),
                new FrameworkPropertyMetadata(typeof(FlashControl)));
        }

        /// <summary>
        /// Registered without metadata, so Image is null until a source is assigned.
        /// </summary>
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image", typeof(ImageSource), typeof(FlashControl));

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public static readonly DependencyProperty BUSProperty = DependencyProperty.Register("BUS", typeof(int), typeof(FlashControl));

        /// <summary>
        /// BUS列
        /// </summary>
        public int BUS
        {
            get { return (int)GetValue(BUSProperty); }
            set { SetValue(BUSProperty, value); }
        }

        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register("Index", typeof(int), typeof(FlashControl));

        /// <summary>
        /// 器件编号
        /// </summary>
        public int Index
        {
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }

        public static readonly DependencyProperty FlashWidthProperty = DependencyProperty.Register("FlashWidth", typeof(int), typeof(FlashControl));

        public int FlashWidth
        {
            get { return (int)GetValue(FlashWidthProperty); }
            set { SetValue(FlashWidthProperty, value); }
        }

        public static readonly DependencyProperty FlashHeigthProperty = DependencyProperty.Register("FlashHeigth", typeof(int), typeof(FlashControl));

        public int FlashHeigth
        {
            get { return (int)GetValue(FlashHeigthProperty); }
            set { SetValue(FlashHeigthProperty, value); }
        }

        public static readonly DependencyProperty DataNumberProperty = DependencyProperty.Register("DataNumber", typeof(int), typeof(FlashControl));

        public int DataNumber
        {
            get { return (int)GetValue(DataNumberProperty); }
            set { SetValue(DataNumberProperty, value); }
        }

        /// <summary>
        /// IsCheck and IsSelect are independent flags. Nothing in this class keeps them in step or
        /// clears one when the other changes.
        /// </summary>
        public static readonly DependencyProperty IsCheckProperty = DependencyProperty.Register("IsCheck", typeof(bool), typeof(FlashControl));

        public bool IsCheck
        {
            get { return (bool)GetValue(IsCheckProperty); }
            set { SetValue(IsCheckProperty, value); }
        }

        /// <summary>
        /// Both start at -1, a value that no zero-based row or column index takes. Because they are
        /// plain auto-properties, bindings and styles cannot set or observe them.
        /// </summary>
        public int ColIndex { get; set; } = -1;
        public int RowIndex { get; set; } = -1;

        /// <summary>
        /// Each instance gets its own empty list at construction. The setter can replace that list,
        /// and a null would be stored as given.
        /// </summary>
        public List<int> AllDataGroupNumBer { get; set; } = new List<int>();

        public static readonly DependencyProperty FlashStartXProperty = DependencyProperty.Register("FlashStartX", typeof(int), typeof(FlashControl));

        public int FlashStartX
        {
            get { return (int)GetValue(FlashStartXProperty); }
            set { SetValue(FlashStartXProperty, value); }
        }

        public static readonly DependencyProperty FlashStartYProperty = DependencyProperty.Register("FlashStartY", typeof(int), typeof(FlashControl));

        public int FlashStartY
        {
            get { return (int)GetValue(FlashStartYProperty); }
            set { SetValue(FlashStartYProperty, value); }
        }

        public static readonly DependencyProperty IsSelectProperty = DependencyProperty.Register("IsSelect", typeof(bool), typeof(FlashControl));

        public bool IsSelect
        {
            get { return (bool)GetValue(IsSelectProperty); }
            set { SetValue(IsSelectProperty, value); }
        }
    }
}
