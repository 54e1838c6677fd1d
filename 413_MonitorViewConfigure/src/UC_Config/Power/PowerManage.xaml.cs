/*
 * Dialog window whose button closes it with a true result; all its content comes from its XAML
 * markup.
 */
#region namespace

using System.Windows;

#endregion

namespace Monitor.View.Configure.UC_Config.Power
{
    /// <summary>
    /// PowerManage.xaml 的交互逻辑
    /// </summary>
    public partial class PowerManage : Window
    {
        public PowerManage()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true.
            DialogResult = true;
        }
    }
}
