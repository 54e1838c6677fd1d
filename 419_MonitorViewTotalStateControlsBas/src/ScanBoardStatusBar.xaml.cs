using System.Windows.Controls;

namespace Monitor.View.TotalStateControls.BasicsControls
{
    /// <summary>
    /// The scan-board bar of a screen part (the sibling of SendCardStatusBar): its DataContext is
    /// the ScanBoardStatusBarViewMode that ScreenPartViewMode fills.
    /// </summary>
    public partial class ScanBoardStatusBar : UserControl
    {
        public ScanBoardStatusBar()
        {
            this.InitializeComponent();
            this.DataContext = new ScanBoardStatusBarViewMode();
        }
    }
}
