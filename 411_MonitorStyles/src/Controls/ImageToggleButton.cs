/*
 * A ToggleButton subclass that adds four dependency properties for templates and bindings to read:
 * an image, an info string, and an edit and a delete command. It has no logic of its own. Each CLR
 * property only wraps GetValue and SetValue on its registered property, and all four default to
 * null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Monitor.Styles.Controls
{
    /// <summary>
    /// 自定义按钮
    /// </summary>
    public class ImageToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        /// <summary>
        /// 按钮无特效状态图标
        /// </summary>
        public static readonly DependencyProperty ToggleImagePathProperty = DependencyProperty.Register("ToggleImagePath", 
            typeof(ImageSource), typeof(ImageToggleButton), new PropertyMetadata(null));
        /// <summary>
        /// 设置图标状态栏信息的属性
        /// </summary>
        public static readonly DependencyProperty InfoStrProperty =
            DependencyProperty.Register("InfoStr", typeof(string), typeof(ImageToggleButton), new PropertyMetadata(null));
        /// <summary>
        /// CLR wrapper for ToggleImagePath. Bindings and styles go through ToggleImagePathProperty
        /// directly, so any logic added here would be skipped by them.
        /// </summary>
        public ImageSource ToggleImagePath
        {
            get { return (ImageSource)GetValue(ToggleImagePathProperty); }
            set { SetValue(ToggleImagePathProperty, value); }
        }

        /// <summary>
        /// 图标状态栏信息
        /// </summary>
        public string InfoStr
        {
            get { return (string)GetValue(InfoStrProperty); }
            set { SetValue(InfoStrProperty, value); }
        }

        /// <summary>
        /// The control never invokes this command itself; it only stores whatever ICommand is bound
        /// or set.
        /// </summary>
        public static readonly DependencyProperty EditCommandProperty = DependencyProperty.Register("EditCommand", typeof(ICommand), typeof(ImageToggleButton), new PropertyMetadata(null));
        public ICommand EditCommand
        {
            get { return (ICommand)GetValue(EditCommandProperty); }
            set { SetValue(EditCommandProperty, value); }
        }

        /// <summary>
        /// Like EditCommand, this command is stored with a null default and is never executed by
        /// the class.
        /// </summary>
        public static readonly DependencyProperty DeleteCommandProperty = DependencyProperty.Register("DeleteCommand", typeof(ICommand), typeof(ImageToggleButton), new PropertyMetadata(null));
        public ICommand DeleteCommand
        {
            get { return (ICommand)GetValue(DeleteCommandProperty); }
            set { SetValue(DeleteCommandProperty, value); }
        }

    }
}
