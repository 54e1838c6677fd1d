/*
 * Gives a ribbon menu item its hover look and links it to an optional NovaPopupMenu. Entering the
 * item highlights it and opens the popup. Leaving through a side edge or the top strip hides the
 * popup, while leaving elsewhere keeps the highlight as long as the popup is open. When the popup
 * reports that it has closed, the item returns to its normal brushes. The split-line column is
 * kept as wide as the item is tall.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// NovaRibbonButton.xaml 的交互逻辑
    /// </summary>
    public partial class NovaRibbonButton:UserControl
    {
        /// <summary>
        /// Reset to false on every mouse enter. Nothing in this class sets it to true.
        /// </summary>
        public bool IsLeaveWindow = false;

        SolidColorBrush foreBrushNormal = new SolidColorBrush(Colors.Black);

        /// <summary>
        /// Ribbon对象
        /// </summary>
        internal NovaRibbon ribbon { get;  set; }

        private SolidColorBrush bgBrushMouseMove;

        private SolidColorBrush borderBrushNormal;

        private SolidColorBrush bgBrushNormal;

        private SolidColorBrush foreBrushMouseMove;

        private Thickness borderFocusThickness;

        private Thickness borderNormalThickness;

        private NovaPopupMenu popupMenu;

        private GridLength splitLineWidth;

        public NovaRibbonButton()
        {
            InitializeComponent();

            Init();
        }

        private bool isMenuSet = false;

        /// <summary>
        /// 为Ribbon菜单项指定一个弹出菜单(NovaPopupMenu)
        /// </summary>
        /// <param name="popup"></param>
        public void SetPopupMenu(NovaPopupMenu popup)
        {
            // Only the first popup is accepted, and later calls are ignored. This also keeps the
            // close handler from being subscribed more than once.
            if (isMenuSet) return;
            isMenuSet = true;
            popupMenu = popup;
            popupMenu._parent = this;

            // A false flag means the popup has closed, so the item drops its highlight even if the
            // pointer never left through a hiding edge.
            popupMenu.NovaEvShowStateChanged += (s, flag) =>
            {
                if (!flag)
                {
                    Background = bgBrushNormal;
                    BorderThickness = borderNormalThickness;
                    Foreground = foreBrushNormal;
                }
            };
        }

        /// <summary>
        /// 菜单项文本
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("NovaAttribute")]
        [System.ComponentModel.DisplayName("项文本")]
        public string Text
        {
            get=>textBlock.Text;
            set=> textBlock.Text = value;
        }

        /// <summary>
        /// 菜单项图标
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("NovaAttribute")]
        [System.ComponentModel.DisplayName("图标")]
        public ImageSource Icon
        {
            get => icon.Source;
            set => icon.Source = value;
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Matching the column width to the height keeps the split-line area square. For
            // example, a 40-high button gets a 40-wide column.
            splitLineWidth = new GridLength(sizeInfo.NewSize.Height);
            splitLine.Width = splitLineWidth;
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            base.OnContextMenuOpening(e);
        }

        private void OnMouseEnter(object sender, MouseEventArgs args)
        {
            IsLeaveWindow = false;
            Background = bgBrushMouseMove;
            BorderThickness = borderFocusThickness;
            Foreground = foreBrushMouseMove;
            if (popupMenu != null)
            {
                popupMenu.Show();
            }
        }

        /// <summary>
        /// Does nothing, not even reset the visuals, when no popup menu has been set.
        /// </summary>
        public void Hide()
        {
            if (popupMenu != null)
            {
                Background = bgBrushNormal;
                BorderThickness = borderNormalThickness;
                Foreground = foreBrushNormal;
                popupMenu.Hide();
            }
        }

        public void OnMouseLeave(object sender, MouseEventArgs args)
        {
            // Leaving within 1 unit of the left or right edge, or at Y ≤ 15, hides the popup. For
            // example, with a 120-wide button, leaving at X=119.5 hides it, but leaving downward
            // at X=60 does not. The highlight then follows whether the popup is still open.
            var pos = args.GetPosition(this);
            
            if (pos.X <= 1 || pos.X >= this.ActualWidth - 1)
            {
                Hide();
            }
            if (pos.Y <= 15)
            {
                Hide();
            }
            
            if (popupMenu != null && popupMenu.IsOpen == true)
            {
                Background = bgBrushMouseMove;
                BorderThickness = borderFocusThickness;
                Foreground = foreBrushMouseMove;
            }
            else
            {
                Background = bgBrushNormal;
                BorderThickness = borderNormalThickness;
                Foreground = foreBrushNormal;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs args)
        {
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
        }

        private void Init()
        {
            // ActualHeight is still 0 during construction, so the column starts at zero width
            // until OnRenderSizeChanged sets it.
            splitLineWidth = new GridLength(this.ActualHeight);
            splitLine.Width = splitLineWidth;

            borderFocusThickness = new Thickness(0.2);
            borderNormalThickness = new Thickness(0);
            bgBrushMouseMove = new SolidColorBrush(Color.FromArgb(255, 230, 243, 255));
            borderBrushNormal = new SolidColorBrush(Color.FromArgb(255, 177, 204, 231));

            foreBrushMouseMove = new SolidColorBrush(Color.FromArgb(255, 27, 149, 255));
            bgBrushNormal = new SolidColorBrush(Colors.Transparent);

            Background = bgBrushNormal;
            BorderBrush = borderBrushNormal;

            // The handlers are attached through AddHandler at construction rather than through
            // XAML.
            this.AddHandler(Control.MouseEnterEvent, new MouseEventHandler(OnMouseEnter));
            this.AddHandler(Control.MouseLeaveEvent, new MouseEventHandler(OnMouseLeave));
            this.AddHandler(Control.MouseMoveEvent, new MouseEventHandler(OnMouseMove));
        }
    }
}
