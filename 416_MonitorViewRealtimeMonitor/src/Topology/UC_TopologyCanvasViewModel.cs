/*
 * Holds what a topology canvas needs: the rectangle controls to place on it, plus its height and
 * width, with each value assigned through the base class's SetProperty.
 */
using Monitor.View.Utilities.ViewMode;
using System.Collections.ObjectModel;

namespace Monitor.View.RealtimeMonitor.Topology
{
    public class UC_TopologyCanvasViewModel:ViewModelBase
    {
        #region 属性

        /// <summary>
        /// Not initialized, so CanvasDataList stays null until a caller assigns a collection.
        /// </summary>
        private ObservableCollection<UC_Rectangle> _CanvasDataList;
        public ObservableCollection<UC_Rectangle> CanvasDataList
        {
            get { return _CanvasDataList; }
            set
            {
                SetProperty<ObservableCollection<UC_Rectangle>>(ref _CanvasDataList,value);
            }
        }
        
        /// <summary>
        /// Both canvas dimensions start at 0 until set.
        /// </summary>
        private double _CanvasHeight;

        public double CanvasHeight
        {
            get { return _CanvasHeight; }
            set
            {
                SetProperty(ref _CanvasHeight, value);
            }
        }

        private double _CanvasWidth;

        public double CanvasWidth
        {
            get { return _CanvasWidth; }
            set
            {
                SetProperty(ref _CanvasWidth, value);
            }
        }

        #endregion
    }
}
