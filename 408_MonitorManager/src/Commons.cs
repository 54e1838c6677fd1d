/*
 * Describes one button in the screen control as a bindable item: an id, a name, a resource key
 * whose text becomes the label, an image path, a visibility, a selected flag and a command.
 * Visibility and Selected are set through the base class's SetProperty, while the other values are
 * plain auto-properties. CloseableButtonOption adds a delete command and the screen address that
 * the button stands for.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Communicate;
using Monitor.HWAccesser.Common;
using Monitor.Manager.BasicsControls;
using Monitor.View.Configure;
using System.Windows;

namespace Monitor.Manager
{
    /// <summary>
    /// 屏幕控件的按键选项
    /// </summary>
    public class ButtonOption : View.Utilities.ViewMode.ViewModelBase
    {
        /// <summary>
        /// 是否是显示状态
        /// </summary>
        private Visibility _visibility;
        /// <summary>
        /// 是否选中状态
        /// </summary>
        private bool _selected;

        /// <summary>
        /// 按键ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 按键名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 按键资源KEY
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        /// 按键图片路径
        /// </summary>
        public string ImageResource { get; set; }

        /// <summary>
        /// 按键资源KEY对应的字符串
        /// </summary>
        public string Content 
        {
            get
            {
                try
                {
                    // The text is looked up in the application resources on each read. If the
                    // lookup or ToString throws, for example when the key is absent and the lookup
                    // yields null, the getter returns an empty string.
                    return System.Windows.Application.Current.Resources[ResourceKey].ToString();
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 是否是显示状态
        /// </summary>
        public Visibility Visibility
        {
            get { return _visibility; }
            set { SetProperty(ref _visibility, value); }
        }

        /// <summary>
        /// 是否选中状态
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set { SetProperty(ref _selected, value); }
        }

        /// <summary>
        /// 按键命令
        /// </summary>
        public System.Windows.Input.ICommand Command { get; set; }

        /// <summary>
        /// 屏幕控件的按键选项构造函数
        /// </summary>
        public ButtonOption()
        {
            // A new option starts out visible until a caller hides it.
            Visibility = Visibility.Visible;
        }
    }

    /// <summary>
    /// 可以关闭（删除）功能的按键选项
    /// </summary>
    public class CloseableButtonOption : ButtonOption
    {
        /// <summary>
        /// 关闭（删除）功能按键命令
        /// </summary>
        public System.Windows.Input.ICommand DeleteButtonCommand { get; set; }

        /// <summary>
        /// 屏幕地址
        /// </summary>
        public ScreenAddress ScreenAddress { get; set; }
    }
}
