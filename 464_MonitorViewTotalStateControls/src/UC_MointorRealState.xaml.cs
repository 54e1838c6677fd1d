using System.Windows.Controls;

namespace Monitor.View.TotalStateControls
{
    /// <summary>
    /// One overview tab: the cards (ScreenPart) of the screens placed on it.
    /// </summary>
    public partial class UC_MointorRealState : UserControl
    {
        public UC_MointorRealState()
        {
            InitializeComponent();
            // The tab (408's MainItemInfo) reads its UC_MointorRealStateViewMode from the DataContext.
            DataContext = new UC_MointorRealStateViewMode();
        }
    }
}
