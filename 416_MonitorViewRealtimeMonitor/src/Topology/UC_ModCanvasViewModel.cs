using System.Collections.ObjectModel;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// The module rectangles drawn inside one topology cell (UC_ModCanvas) and the size of that
    /// area, which follows the cell's size.
    /// </summary>
    public class UC_ModCanvasViewModel : ViewModelBase
    {
        private ObservableCollection<UC_ModuleRect> _moduleList = new ObservableCollection<UC_ModuleRect>();
        public ObservableCollection<UC_ModuleRect> ModuleList
        {
            get { return _moduleList; }
            set { SetProperty(ref _moduleList, value, "ModuleList"); }
        }

        private double _modHeight;
        public double ModHeight
        {
            get { return _modHeight; }
            set { SetProperty(ref _modHeight, value, "ModHeight"); }
        }

        private double _modWidth;
        public double ModWidth
        {
            get { return _modWidth; }
            set { SetProperty(ref _modWidth, value, "ModWidth"); }
        }
    }
}
