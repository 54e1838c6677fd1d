/*
 * Code-behind for a paging control tied to a DataGrid. Setting TargetDataGrid stores the grid and
 * then calls RegisterEvents, and CurrentPageIndex holds the current page number.
 */
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// Interaction logic for NovaQueryPagesControl.xaml
    /// </summary>
    public partial class NovaQueryPagesControl : UserControl
    {        
        private DataGrid targetDataGrid = null;
        public NovaQueryPagesControl()
        {
            InitializeComponent();
        }


        public DataGrid TargetDataGrid
        {
            get { return targetDataGrid; }
            set
            {
                targetDataGrid = value;
                // Runs on every assignment, even when the same grid or null is assigned again.
                RegisterEvents();
            }
        }
        public int CurrentPageIndex { get; set; }
        
        private void RegisterEvents()
        {            

        }

        private void TurnPageTo(int index)
        {
        }
    }
}
