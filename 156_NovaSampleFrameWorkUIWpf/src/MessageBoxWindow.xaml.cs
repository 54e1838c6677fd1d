/*
 * Code-behind for a window whose content is defined in its XAML markup; the constructor only loads
 * that markup.
 */
using System.Windows;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// MessageBoxWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MessageBoxWindow : Window
    {
        public MessageBoxWindow()
        {
            InitializeComponent();
        }
    }
}
