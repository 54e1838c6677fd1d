using Monitor.View.Dialog;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Monitor.Manager.BasicsControls
{
    /// <summary>
    /// RenameWindow 的内容窗口
    /// </summary>
    public partial class RenameWindow : Window
    {
        /// <summary>
        /// RenameWindow 的内容窗口构造函数
        /// </summary>
        public RenameWindow()
        {
            InitializeComponent();
            textBoxStr.Focus();
        }

        /// <summary>
        /// 完成名称修改处理
        /// </summary>
        /// <param name="sender">来源对象</param>
        /// <param name="e">事件参数</param>
        private void BtnSendData_Click(object sender, RoutedEventArgs e)
        {
            // Only empty text is rejected; a name made of spaces is accepted.
            if (!string.IsNullOrEmpty(GetNameStr()))
            {
                // Setting DialogResult closes a window opened with ShowDialog, which then returns
                // true; on a window shown without ShowDialog it throws.
                DialogResult = true;
            }
            else
            {
                NovaMessageBox.Show("请输入正确的名称");
            }
        }

        /// <summary>
        /// 得到修改后的信息
        /// </summary>
        /// <returns>修改的信息</returns>
        public string GetNameStr()
        {
            return textBoxStr.Text;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender">来源对象</param>
        /// <param name="e">事件参数</param>
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult, so ShowDialog returns false.
            Close();
        }

        /// <summary>
        /// 拖动窗口
        /// </summary>
        /// <param name="sender">来源对象</param>
        /// <param name="e">事件参数</param>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
