using System.Windows;
using System.Windows.Controls;

namespace Monitor.View.ComponentAdd
{
    /// <summary>
    /// Picks the screen of a new overview card (written: the picker had no view): the system's
    /// screens from UC_TabScreenListViewModel, a screen already on a tab shown disabled; OK closes
    /// with DialogResult true once one is checked (its MainScreenAddr).
    /// </summary>
    public partial class AddScreenWindow : Window
    {
        public AddScreenWindow()
        {
            InitializeComponent();
        }

        private void Search_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((UC_TabScreenListViewModel)DataContext).SearchTextChangedCommand.Execute(((TextBox)sender).Text);
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // MainScreen is cleared when the checked screen is unchecked (MainScreenAddr is not).
            if (((UC_TabScreenListViewModel)DataContext).MainScreen != null)
            {
                DialogResult = true;
            }
        }
    }
}
