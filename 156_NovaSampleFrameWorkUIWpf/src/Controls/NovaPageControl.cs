/*
 * A templated page host that shows one UIElement inside the template's Grid named controlGrid,
 * writes Category into the TextBlock named catelogyText, and turns clicks on the TextBlock named
 * tb_Back into the BackButtonClicked event. Set stores the element and category and pushes them
 * into those parts at once if the template is already applied. OnApplyTemplate finds the parts and
 * pushes whatever Set stored earlier, so the two may come in either order. ReturnButtonVisibility
 * and IsPageEmpty read the parts directly and need the template applied first.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class  NovaPageControl : Control
    {
        private string _category = string.Empty;
        private Grid controlGrid = null;
        private TextBlock catelogyText = null;
        private TextBlock tb_Back = null;
        /// <summary>
        /// Held outside the template so it survives a template reapplication and can be added to
        /// the new controlGrid.
        /// </summary>
        private UIElement innerElement = null;
        private bool _IsInited = false;
        static NovaPageControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaPageControl), new FrameworkPropertyMetadata(typeof(NovaPageControl)));
        }
        /// <summary>
        /// NovaPageControl类的构造函数
        /// </summary>
        /// <param name="catelogy">所在页名称</param>
        public NovaPageControl(string catelogy = "Category")
        {
            this.Category = catelogy;
        }

        /// <summary>
        /// 数值NovaPageControl对应的目录
        /// </summary>
        [Category("NovaAttributes"), DisplayName("目录名称"), Bindable(true)]
        public string Category
        {
            get
            {         
                return _category;
            }
            set
            {
                _category = value;
            }
        }
        /// <summary>
        /// 返回页面按钮是否显示
        /// </summary>
        public Visibility ReturnButtonVisibility
        {
            // Needs tb_Back to exist, so use it only after OnApplyTemplate has found it in the
            // template.
            get { return this.tb_Back.Visibility; }
            set { this.tb_Back.Visibility = value; }
        }
        /// <summary>
        /// 获取当前页面内容是否为空页面
        /// </summary>
        public bool IsPageEmpty
        {
            get { return controlGrid.Children.Count == 0; }
        }
        /// <summary>
        /// 设置PageControl控制件，进行控制的布局
        /// </summary>
        /// <param name="element"></param>
        public void Set(UIElement element, string catelogy)
        {
            Category = catelogy;
            innerElement = element;
            SetControl();
            // If Set runs before the template is applied, the back text is not shown, because
            // OnApplyTemplate then carries over Hidden.
            if (tb_Back != null)
            {
                this.tb_Back.Visibility = System.Windows.Visibility.Visible;
            }
        }
        /// <summary>
        /// 获得页面控制类内部的布局文件
        /// </summary>
        public UIElement Content
        {
            get
            {
                return innerElement;
            }
        }
        /// <summary>
        /// 当点击返回键的事件触发
        /// </summary>
        public event MouseButtonEventHandler BackButtonClicked;
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The previous back TextBlock's visibility is carried over to the new one; before the
            // first apply it defaults to Hidden.
            Visibility backVisibility = tb_Back != null ? tb_Back.Visibility : Visibility.Hidden;
            // On reapply the old grid is emptied so innerElement can be added to the new grid,
            // since an element can have only one visual parent.
            if (_IsInited && controlGrid != null) controlGrid.Children.Clear();
            _IsInited = true;
            catelogyText = this.GetVisualChilds<TextBlock>().FirstOrDefault(x => x.Name == "catelogyText");
            // Assumes the template contains catelogyText; FontSize is set without a null check.
            catelogyText.FontSize = 18;
            controlGrid = this.GetVisualChilds<Grid>().FirstOrDefault(x => x.Name == "controlGrid");
            tb_Back = this.GetVisualChilds<TextBlock>().FirstOrDefault(x => x.Name == "tb_Back");
            if (tb_Back != null)
            {
                tb_Back.Visibility = backVisibility;
                tb_Back.PreviewMouseLeftButtonDown += (s, e) =>
                {
                    BackButtonClicked?.Invoke(this, e);
                };
            }
            SetControl();
        }
        /// <summary>
        /// 设置当前页上显示的控制类标签
        /// </summary>
        private void SetControl()
        {
            if (controlGrid != null && innerElement != null)
            {
                controlGrid.Children.Clear();
                controlGrid.Children.Add(innerElement);
            }

            if (catelogyText != null)
            {
                catelogyText.Text = Category;
            }
        }
    }
}
