/*
 * Represents one tab of the monitoring home page: the guid and title it is saved under, whether
 * its button is selected, whether its title is being edited, and the commands its buttons run.
 * Each instance builds its own real-state control and keeps that control's DataContext as its view
 * model, which is where the tab's cards live. The commands are left null here; the owning view
 * model fills them in.
 */
using Monitor.View.Utilities.ViewMode;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Monitor.Manager.BasicsControls
{
    public class MainItemInfo : ViewModelBase
    {
        public MainItemInfo()
        {
            MenuItemControl = new View.TotalStateControls.UC_MointorRealState();
            MenuItemMode = (View.TotalStateControls.UC_MointorRealStateViewMode)MenuItemControl.DataContext;
        }

        public string GuidStr { get; set; }

        private bool _selectBtn;
        public bool SelcetBtn
        {
            get { return _selectBtn; }
            set { SetProperty(ref _selectBtn, value); }
        }

        private string _titleName;
        public string TitleName
        {
            get { return _titleName; }
            set { SetProperty(ref _titleName, value); }
        }

        public  UserControl MenuItemControl { get; set; }

        public View.TotalStateControls.UC_MointorRealStateViewMode MenuItemMode { get; set; }

        public ICommand SelectCommand { get; set; }

        public ICommand RefreshCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        public ICommand RenameCommand { get; set; }

        public ICommand SaveNameCommand { get; set; }

        private bool _isEdited=false;
        public bool IsEdited
        {
            get { return _isEdited; }
            set { SetProperty(ref _isEdited, value); }
        }
    }
}
