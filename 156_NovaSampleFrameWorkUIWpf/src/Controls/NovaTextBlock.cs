using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// A read-only parameter line of the chip pages (158's FrequencyMVVM builds one for a
    /// TextBlock parameter): a caption (Desc, DescWidth wide), the value (Text) with its unit, and
    /// an optional description tip. MinValue/MaxValue are carried for the pages that bind limits
    /// to the shown value. Written from its callers; the look is built in code.
    /// </summary>
    public class NovaTextBlock : Control
    {
        public static readonly DependencyProperty DescProp = DependencyProperty.Register(
            "Desc", typeof(string), typeof(NovaTextBlock), new PropertyMetadata(string.Empty, OnLookChanged));

        public static readonly DependencyProperty TextProp = DependencyProperty.Register(
            "Text", typeof(string), typeof(NovaTextBlock),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnLookChanged));

        public static readonly DependencyProperty UnitProp = DependencyProperty.Register(
            "Unit", typeof(string), typeof(NovaTextBlock), new PropertyMetadata(string.Empty, OnLookChanged));

        public static readonly DependencyProperty DescWidthProp = DependencyProperty.Register(
            "DescWidth", typeof(GridLength), typeof(NovaTextBlock), new PropertyMetadata(GridLength.Auto, OnLookChanged));

        public static readonly DependencyProperty DescForegroundProp = DependencyProperty.Register(
            "DescForeground", typeof(Brush), typeof(NovaTextBlock), new PropertyMetadata(Brushes.Black, OnLookChanged));

        public static readonly DependencyProperty TextForegroundProp = DependencyProperty.Register(
            "TextForeground", typeof(Brush), typeof(NovaTextBlock), new PropertyMetadata(Brushes.Black, OnLookChanged));

        public static readonly DependencyProperty DescTipProp = DependencyProperty.Register(
            "DescTip", typeof(string), typeof(NovaTextBlock), new PropertyMetadata(string.Empty, OnLookChanged));

        public static readonly DependencyProperty DescTipVisibilityProp = DependencyProperty.Register(
            "DescTipVisibility", typeof(Visibility), typeof(NovaTextBlock), new PropertyMetadata(Visibility.Collapsed, OnLookChanged));

        public static readonly DependencyProperty TextMaxWidthProp = DependencyProperty.Register(
            "TextMaxWidth", typeof(double), typeof(NovaTextBlock), new PropertyMetadata(double.PositiveInfinity, OnLookChanged));

        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
            "MinValue", typeof(decimal), typeof(NovaTextBlock), new PropertyMetadata(0m));

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
            "MaxValue", typeof(decimal), typeof(NovaTextBlock), new PropertyMetadata(decimal.MaxValue));

        /// <summary>Marks the shown value as out of range: the value is drawn in red.</summary>
        public static readonly DependencyProperty IsErrorProperty = DependencyProperty.Register(
            "IsError", typeof(bool), typeof(NovaTextBlock), new PropertyMetadata(false, OnLookChanged));

        public bool IsError { get => (bool)GetValue(IsErrorProperty); set => SetValue(IsErrorProperty, value); }

        private readonly TextBlock _desc = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        private readonly TextBlock _text = new TextBlock { VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
        private readonly TextBlock _tip = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(6, 0, 0, 0), Foreground = Brushes.Gray };
        private readonly Grid _grid = new Grid();

        public NovaTextBlock()
        {
            _grid.ColumnDefinitions.Add(new ColumnDefinition());
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(_text, 1);
            Grid.SetColumn(_tip, 2);
            _grid.Children.Add(_desc);
            _grid.Children.Add(_text);
            _grid.Children.Add(_tip);
            Template = null;
            AddVisualChild(_grid);
            UpdateLook();
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => _grid;

        protected override Size MeasureOverride(Size constraint)
        {
            _grid.Measure(constraint);
            return _grid.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _grid.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        private static void OnLookChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as NovaTextBlock)?.UpdateLook();
        }

        private void UpdateLook()
        {
            _grid.ColumnDefinitions[0].Width = DescWidth;
            _desc.Text = Desc;
            _desc.Foreground = DescForeground;
            _text.Text = (Text ?? string.Empty) + (Unit ?? string.Empty);
            _text.Foreground = IsError ? Brushes.Red : TextForeground;
            _text.MaxWidth = TextMaxWidth;
            _tip.Text = DescTip;
            _tip.Visibility = DescTipVisibility;
        }

        public string Desc { get => (string)GetValue(DescProp); set => SetValue(DescProp, value); }

        public string Text { get => (string)GetValue(TextProp); set => SetValue(TextProp, value); }

        public string Unit { get => (string)GetValue(UnitProp); set => SetValue(UnitProp, value); }

        public GridLength DescWidth { get => (GridLength)GetValue(DescWidthProp); set => SetValue(DescWidthProp, value); }

        public Brush DescForeground { get => (Brush)GetValue(DescForegroundProp); set => SetValue(DescForegroundProp, value); }

        public Brush TextForeground { get => (Brush)GetValue(TextForegroundProp); set => SetValue(TextForegroundProp, value); }

        public string DescTip { get => (string)GetValue(DescTipProp); set => SetValue(DescTipProp, value); }

        public Visibility DescTipVisibility { get => (Visibility)GetValue(DescTipVisibilityProp); set => SetValue(DescTipVisibilityProp, value); }

        public double TextMaxWidth { get => (double)GetValue(TextMaxWidthProp); set => SetValue(TextMaxWidthProp, value); }

        public decimal MinValue { get => (decimal)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }

        public decimal MaxValue { get => (decimal)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }
    }

    /// <summary>
    /// A text parameter of the chip pages (158's FrequencyMVVM builds one for a TextBox
    /// parameter): a text box whose value is TextBox.Text (TextProp), with the caption (Desc,
    /// DescWidth, DescForeground) the page localizes. Written from its callers.
    /// </summary>
    public class NovaTextField : TextBox
    {
        public static readonly DependencyProperty TextProp = TextProperty;

        public static readonly DependencyProperty DescProp = DependencyProperty.Register(
            "Desc", typeof(string), typeof(NovaTextField), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty DescWidthProp = DependencyProperty.Register(
            "DescWidth", typeof(GridLength), typeof(NovaTextField), new PropertyMetadata(GridLength.Auto));

        public static readonly DependencyProperty DescForegroundProp = DependencyProperty.Register(
            "DescForeground", typeof(Brush), typeof(NovaTextField), new PropertyMetadata(Brushes.Black));

        public string Desc { get => (string)GetValue(DescProp); set => SetValue(DescProp, value); }

        public GridLength DescWidth { get => (GridLength)GetValue(DescWidthProp); set => SetValue(DescWidthProp, value); }

        public Brush DescForeground { get => (Brush)GetValue(DescForegroundProp); set => SetValue(DescForegroundProp, value); }
    }
}
