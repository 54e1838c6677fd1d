/*
 * Code-behind for a user control whose whole content is defined in its XAML; the constructor only
 * loads that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Win32;
namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// NovaColorPicker.xaml 的交互逻辑
    /// </summary>
    public partial class NovaColorPicker : UserControl
    {
        public NovaColorPicker()
        {
            InitializeComponent();
        }
    }
}
