/*
 * Provides a window title bar and menu ribbon: it lays out ribbon buttons, raises NovaEv events
 * when one is pressed or hovered, and drags, closes, minimizes or simulates maximizing the window
 * given in UseRibbonWindow. Maximizing does not use Window.WindowState. It saves the window
 * position and the size of an inner content element (sizeContent), then pins the window near the
 * top-left and stretches that element to the primary screen size. The next toggle puts the saved
 * values back. The minimize, maximize and close handlers are attached on Loaded to template
 * borders whose names contain "winBtn", so the template must be applied before they can work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Nova.SampleFrameWork.Utilities;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaRibbon : ItemsControl
    {
        /// <summary>
        /// Registered with no default metadata, so the value-typed properties (ItemWidth, LogoSize)
        /// default to 0.0 until set.
        /// </summary>
        public static readonly DependencyProperty TitleProperty;

        public static readonly DependencyProperty LogoProperty;

        public static readonly DependencyProperty TitleFontProperty;

        public static readonly DependencyProperty ItemWidthProperty;

        public static readonly DependencyProperty LogoSizeProperty;

        /// <summary>
        /// Set on the first Loaded so a later Loaded (for example after re-adding to the visual
        /// tree) does not attach the window button handlers twice.
        /// </summary>
        private bool _IsInited;

        private Window useRibbonWindow;

        /// <summary>
        /// Size and position captured just before a simulated maximize; they are written back on
        /// the next toggle, and stay 0 if no maximize has happened yet.
        /// </summary>
        private double lastWindowNormalHeight;

        private double lastWindowNormalWidth;

        private double lastWindowNormalLeft;

        private double lastWindowNormalTop;

        /// <summary>
        /// Simulated state toggled only by the maximize button and double-click; it is separate
        /// from the window's own WindowState, which stays Normal during a simulated maximize.
        /// </summary>
        private WindowState currentWindowState;

        [Bindable(true)]
        [Category("NovaAttributes")]
        [Description("上下文菜单的触发展示方式")]
        public EnumContextMenuTriggerMode PopupTriggerMode { get; set; } = EnumContextMenuTriggerMode.MouseDown;

        public NovaEAEventHandler<NovaRibbonButton> NovaEvRibbonButtonMouseDown { get; private set; } = new NovaEAEventHandler<NovaRibbonButton>();


        public NovaEAEventHandler<NovaRibbonButton> NovaEvRibbonButtonMouseEnter { get; private set; } = new NovaEAEventHandler<NovaRibbonButton>();

        /// <summary>
        /// The element whose Width and Height are changed to simulate maximizing; it stays null,
        /// and maximizing only flips currentWindowState, if the window setter finds no candidate.
        /// </summary>
        private FrameworkElement sizeContent = null;

        private bool _showLineBelowRibbon = false;

        /// <summary>
        /// Overriding the default style key makes WPF look up the theme style keyed by NovaRibbon
        /// instead of the ItemsControl style.
        /// </summary>
        static NovaRibbon()
        {
            TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(NovaRibbon));
            LogoProperty = DependencyProperty.Register("Logo", typeof(ImageSource), typeof(NovaRibbon));
            // Register: 注册。用于控件依赖属性的注册，注册参数首先为注册的属性名字。其次参数为：值类型，属性所属的对象类型
            TitleFontProperty = DependencyProperty.Register("TitleFont", typeof(FontFamily), typeof(NovaRibbon));
            ItemWidthProperty = DependencyProperty.Register("ItemWidth", typeof(double), typeof(NovaRibbon));
            LogoSizeProperty = DependencyProperty.Register("LogoSize", typeof(double), typeof(NovaRibbon));
            // OverrideMatadata: 重载原属性的默认配置。通过FrameworelementProperty来进行访问
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaRibbon), new FrameworkPropertyMetadata(typeof(NovaRibbon)));
        }

        public NovaRibbon()
        {
            Init();
        }
        public Window UseRibbonWindow
        {
            get => useRibbonWindow;
            // Picks the element to resize for simulated maximizing. If the window holds a Viewbox,
            // the first non-Viewbox element under the first Viewbox is used, so the unscaled
            // content is resized rather than the Viewbox. Otherwise the first non-Window visual
            // child is used. Assigning null, or finding nothing, leaves the previous sizeContent
            // in place.
            set
            {
                useRibbonWindow = value;
                if (useRibbonWindow != null)
                {
                    var vbs = UseRibbonWindow.GetVisualChilds<Viewbox>();
                    if (vbs != null && vbs.Count > 0)
                    {
                        var trueSizeWindowContent = vbs[0].GetVisualChilds<FrameworkElement>().FirstOrDefault((x) => { return !(x is Viewbox); });
                        if (trueSizeWindowContent != null)
                        {
                            sizeContent = trueSizeWindowContent;
                        }
                    }
                    else
                    {
                        var child = useRibbonWindow.GetVisualChild<FrameworkElement>((x) => !(x is Window));
                        if (child is FrameworkElement fe)
                        {
                            sizeContent = fe;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 菜单项的默认宽度
        /// </summary>
        [Category("NovaAttributes")]
        public double ItemWidth
        {
            get => (double)GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }

        /// <summary>
        /// 图标尺寸
        /// </summary>
        [Category("NovaAttributes")]
        public double LogoSize
        {
            get => (double)GetValue(LogoSizeProperty);
            set => SetValue(LogoSizeProperty, value);
        }

        /// <summary>
        /// 窗口图表
        /// </summary>
        [Category("NovaAttributes")]
        public ImageSource Logo
        {
            get => (ImageSource)GetValue(LogoProperty);
            set => SetValue(LogoProperty, value);
        }

        /// <summary>
        /// 窗口标题
        /// </summary>
        [Category("NovaAttributes")]
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// 标题字体
        /// </summary>
        [Category("NovaAttributes")]
        public FontFamily TitleFont
        {
            get => (FontFamily)GetValue(TitleFontProperty);
            set => SetValue(TitleFontProperty, value);
        }

        /// <summary>
        /// 当前Ribbon上的所有按钮(NovaRibbonButton)
        /// </summary>
        [Category("NovaAttributes")]
        public List<NovaRibbonButton> RibbonButtons
        {
            // Builds a new list on each call, keeping only NovaRibbonButton items. The loop casts
            // every item to UIElement, so all items must be UIElements.
            get
            {
                List<NovaRibbonButton> rbs = new List<NovaRibbonButton>();
                foreach (UIElement item in Items)
                {
                    if (item is NovaRibbonButton rb)
                    {
                        rbs.Add(rb);
                    }
                }
                return rbs;
            }
        }

        /// <summary>
        /// 是否展示Ribbon的下部阴影线
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        [System.ComponentModel.DisplayName("是否展示Ribbon下部阴影线")]
        public bool ShowLineBelowRibbon
        {
            get => _showLineBelowRibbon;
            // Only the bottom edge gets a 1-unit border when enabled. The value goes into a plain
            // property, so there is no change notification.
            set
            {
                _showLineBelowRibbon = value;
                if (_showLineBelowRibbon)
                {
                    mainBorderThickness = new Thickness(0, 0, 0, 1);
                }
                else
                {
                    mainBorderThickness = new Thickness(0);
                }
            }
        }

        /// <summary>
        /// Ribbon最右侧的窗体菜单栏(最小化、最大化、关闭)的宽度
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        [Description("设置Ribbon窗体菜单栏的宽度")]
        public double WindowsOptionsAreaWidth { get; set; }

        /// <summary>
        /// 向Ribbon添加一个菜单项(NovaRibbonButton)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T AddItem<T>() where T : FrameworkElement, new()
        {
            T t = new T();
            Items.Add(t);
            return t;
        }

        /// <summary>
        /// 向Ribbon添加多个菜单项(NovaRibbonButton)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items"></param>
        public void SetItems<T>(IEnumerable<T> items) where T : FrameworkElement, new()
        {
            // Each item gets the current ItemWidth (0.0 if it was never set), a back-reference
            // when it is a NovaRibbonButton, and handlers that forward MouseDown and MouseEnter to
            // the virtual On... methods. Calling this again adds further items and does not
            // replace the existing ones.
            foreach (T item in items)
            {
                item.Width = ItemWidth;
                if (item is NovaRibbonButton ribbonButton)
                {
                    ribbonButton.ribbon = this;
                }
                Items.Add(item);
                item.MouseDown += (s, e) =>
                {
                    OnRibbonButtonMouseDown(s, e);
                };
                item.MouseEnter += (s, e) =>
                {
                    OnRibbonButtonMouseEnter(s, e);
                };
            }

        }

        internal Thickness mainBorderThickness { get; set; }

        /// <summary>
        /// Raises the event only for a pressed left button on a NovaRibbonButton sender. Right or
        /// middle clicks on a button are ignored.
        /// </summary>
        protected virtual void OnRibbonButtonMouseDown(object sender, MouseButtonEventArgs args)
        {
            if (args.LeftButton == MouseButtonState.Pressed)
            {
                if (sender is NovaRibbonButton rb)
                {
                    NovaEvRibbonButtonMouseDown.Raise(rb);
                }
            }
        }

        protected virtual void OnRibbonButtonMouseEnter(object s, MouseEventArgs e)
        {
            if (s is NovaRibbonButton rb)
            {
                NovaEvRibbonButtonMouseEnter.Raise(rb);
            }
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Toggles the simulated maximize. Maximizing saves the content size and window position,
        /// then moves the window to (5,5) and sets the content to the primary screen size minus 5.
        /// For example, a 1920x1040 full-screen area gives 1915x1035. Restoring writes back the
        /// saved values. A NaN Width that was saved (auto size) goes back to auto sizing.
        /// </summary>
        protected internal virtual void OnMaxWindowButtonMouseDown(object sender, MouseButtonEventArgs args)
        {
            if (args.LeftButton == MouseButtonState.Pressed)
            {
                if (UseRibbonWindow != null)
                {
                    if (currentWindowState == WindowState.Maximized)
                    {
                        currentWindowState = WindowState.Normal;
                        if (sizeContent != null)
                        {
                            sizeContent.Width = lastWindowNormalWidth;
                            sizeContent.Height = lastWindowNormalHeight;
                            UseRibbonWindow.Left = lastWindowNormalLeft;
                            UseRibbonWindow.Top = lastWindowNormalTop;
                        }
                    }
                    else
                    {
                        currentWindowState = WindowState.Maximized;
                        if (sizeContent != null)
                        {
                            lastWindowNormalWidth = sizeContent.Width;
                            lastWindowNormalHeight = sizeContent.Height;

                            lastWindowNormalLeft = UseRibbonWindow.Left;
                            lastWindowNormalTop = UseRibbonWindow.Top;
                            UseRibbonWindow.Left = 5;
                            UseRibbonWindow.Top = 5;
                            sizeContent.Width = SystemParameters.FullPrimaryScreenWidth-5;
                            sizeContent.Height = SystemParameters.FullPrimaryScreenHeight-5;
                        }
                    }
                }
            }
        }

        protected internal virtual void OnMinWindowButtonMouseDown(object sender, MouseButtonEventArgs args)
        {
            if (args.LeftButton == MouseButtonState.Pressed)
            {
                if (UseRibbonWindow != null)
                {
                    UseRibbonWindow.WindowState = WindowState.Minimized;
                    // The simulated maximize state is kept, so after restoring from the taskbar the
                    // next maximize click restores the saved normal bounds.
                }
            }
        }

        protected internal virtual void OnCloseButtonMouseDown(object sender, MouseButtonEventArgs args)
        {
            if (args.LeftButton == MouseButtonState.Pressed)
            {
                if (UseRibbonWindow != null)
                {
                    UseRibbonWindow.Close();
                }
            }
        }

        /// <summary>
        /// Returns early when the pointer is over a ribbon button, so double-clicking a button does
        /// not toggle the window. The toggle logic matches OnMaxWindowButtonMouseDown.
        /// UseRibbonWindow is not checked here, because the only caller in Init checks it first.
        /// </summary>
        protected virtual void OnRibbonDoubleClick(object sender, MouseButtonEventArgs args)
        {
            if (UIHelper.GetElementUnderMouse<NovaRibbonButton>() != null) return;
            if (args.LeftButton == MouseButtonState.Pressed)
            {
                if (args.ClickCount >= 2)
                {
                    if (currentWindowState == WindowState.Maximized)
                    {
                        currentWindowState = WindowState.Normal;
                        if (sizeContent != null)
                        {
                            sizeContent.Width = lastWindowNormalWidth;
                            sizeContent.Height = lastWindowNormalHeight;
                            UseRibbonWindow.Left = lastWindowNormalLeft;
                            UseRibbonWindow.Top = lastWindowNormalTop;
                        }
                    }
                    else
                    {
                        currentWindowState = WindowState.Maximized;
                        if (sizeContent != null)
                        {
                            lastWindowNormalWidth = sizeContent.Width;
                            lastWindowNormalHeight = sizeContent.Height;
                            lastWindowNormalLeft = UseRibbonWindow.Left;
                            lastWindowNormalTop = UseRibbonWindow.Top;
                            UseRibbonWindow.Left = 5;
                            UseRibbonWindow.Top = 5;
                            sizeContent.Width = SystemParameters.FullPrimaryScreenWidth- 5;
                            sizeContent.Height = SystemParameters.FullPrimaryScreenHeight- 5;
                        }
                    }
                }
            }
        }

        private void Init()
        {
            // A single left press starts DragMove. A second press of a double-click goes to
            // OnRibbonDoubleClick instead, because DragMove would swallow the click sequence.
            this.MouseDown += (s, e) =>
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    if (UseRibbonWindow != null)
                    {
                        if (e.ClickCount >= 2)
                        {
                            OnRibbonDoubleClick(s, e);
                        }
                        else
                        {
                            UseRibbonWindow?.DragMove();
                        }
                    }
                }
            };
            this.Loaded += (s, e) =>
                        {
                            if (_IsInited == true)
                            {
                                return;
                            }
                            _IsInited = true;

                            // Names are matched with Contains, and the part after the first six
                            // characters selects the action. For example, "winBtnMaxWindow" gives
                            // "MaxWindow". A name with nothing after those six characters, or with
                            // any other suffix, matches no case and gets no handler.
                            List<Border> border = this.GetVisualChilds<Border>().Where(x => x.Name.Contains("winBtn")).ToList();
                            foreach (Border b in border)
                            {
                                string btnEvName = b.Name.Substring(6);
                                switch (btnEvName)
                                {
                                    case "MinWindow":
                                        b.MouseDown += (sc, ec) =>
                                        {
                                            OnMinWindowButtonMouseDown(sc, ec);
                                            // Marking the event handled stops it from bubbling to
                                            // the ribbon's own MouseDown handler. Without this,
                                            // pressing a window button would also start DragMove.
                                            ec.Handled = true;
                                        };
                                        break;
                                    case "MaxWindow":
                                        b.MouseDown += (sc, ec) =>
                                        {
                                            OnMaxWindowButtonMouseDown(sc, ec);
                                            ec.Handled = true;
                                        };
                                        break;
                                    case "CloseWindow":
                                        b.MouseDown += (sc, ec) =>
                                        {
                                            OnCloseButtonMouseDown(sc, ec);
                                            ec.Handled = true;
                                        };
                                        break;
                                }
                            }
                        };
        }
    }
}
