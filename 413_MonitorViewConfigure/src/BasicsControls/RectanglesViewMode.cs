/*
 * Backs the rectangle selection window. It builds one RectangleItem per screen topology entry,
 * keeps those items in PathList and the current selection in SelectPathList, and rescales all item
 * geometry when the slider moves. DarwRectang must run first: it stores the screen address and
 * monitor type, sets the title and MaxValue, and fills PathList. The window's drag selection then
 * calls SelectThem, and the commands set or reset the MointorCount text of the items. Selected
 * items are painted with one brush and the others with another.
 */
using Monitor.BLL.Common;
using Monitor.View.DataConvert.Config;
using Monitor.View.Mode;
using Monitor.View.Mode.Configure;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Monitor.View.Configure.BasicsControls
{
  public  class RectanglesViewMode:ViewModelBase

    {

        #region property

        /// <summary>
        /// Items shown in the window; DarwRectang appends to it without clearing it first.
        /// </summary>
        private ObservableCollection<RectangleItem> _pathList = new ObservableCollection<RectangleItem>();

        public ObservableCollection<RectangleItem> PathList
        {
            get { return _pathList; }
            set { SetProperty(ref _pathList, value, "PathList"); }
        }

        /// <summary>
        /// Currently selected items, each painted with the select brush while listed here; Contains
        /// checks keep any item from being listed twice.
        /// </summary>
        private List<RectangleItem> _selectpathList = new List<RectangleItem>();



        public List<RectangleItem> SelectPathList
        {
            get { return _selectpathList; }
            set { SetProperty(ref _selectpathList, value, () => SelectPathList); }
        }

        private int _selcetCount;
        public int SelcetCount
        {
            get { return _selcetCount; }
            set { SetProperty(ref _selcetCount, value, () => SelcetCount); }
        }

        private string _windowTitle;

        public string WindowTitle
        {
            get { return _windowTitle; }

            set { SetProperty(ref _windowTitle, value, () => WindowTitle); }
        }

        /// <summary>
        /// Zoom in percent; the default of 100 matches the Pct of 1 set in the constructor.
        /// </summary>
        private double _sliderValue = 100;

        public double SliderValue
        {
            get { return _sliderValue; }
            set
            {
                // Only a changed value triggers rescaling, so assigning the same value again does
                // nothing.
                if (_sliderValue != value)
                {
                    SetProperty(ref _sliderValue, value, () => SliderValue);
                    OnSliderValuesChanged(value);
                }
            }
        }

        /// <summary>
        /// Scale factor equal to SliderValue / 100. It is used to lay out the items and by the
        /// window to hit-test the dragged box.
        /// </summary>
        public double Pct { get; private set; }

        private int _maxValue;



        public int MaxValue
        {
            get { return _maxValue; }
            set { SetProperty(ref _maxValue, value, () => MaxValue); }
        }

        #endregion

        #region fild

        private Brush _defaultColor = Brushes.AliceBlue;

        private Brush _selectColor = Brushes.LemonChiffon;

        private ScreenAddress _screenAddress;

        private SystemMonitorType _type = SystemMonitorType.Const_MonitorCard;

        #endregion
        public RectanglesViewMode()
        {
            Pct = 1;
        }

       
        /// <summary>
        /// 保存
        /// </summary>
        public ICommand SaveAllCommand
        {
            get
            {
                // Each read of the property builds a new command, and that command can always
                // execute.
                return new RelayCommand<Object>(SaveAllSetting, check => true);
            }
        }
        public void SaveAllSetting(Object obj)
        {
            if (_screenAddress != null && PathList?.Count > 0)
            {

            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        public ICommand SelectAllCommand
        {
            get
            {
                return new RelayCommand<Object>(SelectedAll, check => true);
            }
        }
        /// <summary>
        /// 设置
        /// </summary>
        public ICommand SetCommand
        {
            get
            {
                return new RelayCommand<Object>(SetSetting, check => true);
            }
        }
        public void SetSetting(Object obj)
        {
            // Copies SelcetCount as text into the MointorCount of every selected item, so 3
            // becomes "3"; unselected items keep their value.
            SelectPathList?.ForEach(item => item.MointorCount = SelcetCount.ToString());

        }

        /// <summary>
        /// 恢复
        /// </summary>
        public ICommand RecoveryAllCommand
        {
            get
            {
                return new RelayCommand<Object>(RecoveryAllSetting, check => true);
            }
        }
        public void RecoveryAllSetting(Object obj)
        {

            if (PathList?.Count > 0)
            {
                foreach (var item in PathList)
                {
                    // Sets the count text of every item to "0", whether selected or not.
                    item.MointorCount = "0";
                }
            }
        }
 
        public void DarwRectang(List<SystemScreenTopology> topologys, ScreenAddress screenAddress, SystemMonitorType type, List<RectangleItem> items)
        {
            _screenAddress = screenAddress;
            // The type must be stored before SetUIData runs, because SetUIData reads it to pick
            // the title and MaxValue.
            _type = type;
            SetUIData();
            MonitorItemDataConvert dataConvert = new MonitorItemDataConvert();
            if (topologys?.Count > 0)
            {
                foreach (var item in topologys)
                {
                    // Each item starts unscaled: RecWidth and RecHeight equal the topology size,
                    // the margin places it at (X, Y), and it gets the default brush.
                    var panelItem = new RectangleItem
                    {
                        Height = item.Height,
                        Width = item.Width,
                        X = item.X,
                        Y=item.Y,
                        RecHeight = item.Height,
                        RecWidth = item.Width,
                        GridThickness = new Thickness(item.X, item.Y, 0, 0),
                        RectangleColor = _defaultColor,
                        SelectAllCommand = SelectAllCommand,
                        SenderIndex=item.SenderIndex,
                        PortIndex=item.PortIndex,
                        ConnectIndex=item.ConnectIndex,
                    };
                    // A passed-in item with the same SenderIndex, PortIndex and ConnectIndex
                    // carries its MointorCount over; with no match, the new item keeps its initial
                    // value.
                    var result = items.Find(c => c.SenderIndex == panelItem.SenderIndex && c.PortIndex == panelItem.PortIndex && c.ConnectIndex == panelItem.ConnectIndex);
                    if (result != null)
                        panelItem.MointorCount = result.MointorCount;
                    PathList.Add(panelItem);
                }
            }
        }

        private void SetUIData()
        {
            // Builds the title from two localized resource strings joined by a hyphen and sets
            // MaxValue to 1, 4, 8 or 8 depending on the type; any other type leaves both
            // unchanged.
            switch (_type)
            {
                case SystemMonitorType.Const_MonitorCard:
                    WindowTitle = GetResource("MonitorAdvanceSetting", "") + "-" + GetResource("MonitorCard", "");
                    MaxValue = 1;
                    break;
                case SystemMonitorType.Const_Fan:
                    WindowTitle = GetResource("MonitorAdvanceSetting", "") + "-" + GetResource("Fans", "");
                    MaxValue = 4;
                    break;
                case SystemMonitorType.Const_Network:
                    WindowTitle = GetResource("MonitorAdvanceSetting", "") + "-" + GetResource("PowerSupply", "");
                    MaxValue = 8;
                    break;
                case SystemMonitorType.Const_ExternalFanTray:
                    WindowTitle = GetResource("MonitorAdvanceSetting", "") + "-" + GetResource("MultipPowerBackup", "");
                    MaxValue = 8;
                    break;
                default:
                    break;
            }
        }

        private void OnSliderValuesChanged(double sliderValue)
        {
            lock (this)
            {
                // Rescales every item from its unscaled size and position. A slider value of 50
                // gives Pct 0.5, so Width 200 becomes RecWidth 100 and X 40 becomes a left margin
                // of 20. Sizes are rounded to whole numbers by Convert.ToInt32; positions are not
                // rounded.
                Pct = sliderValue/100;
                foreach (var item in PathList)
                {
                   
                    item.RecHeight = Convert.ToInt32(item.Height * Pct);
                    item.RecWidth = Convert.ToInt32(item.Width * Pct);
                    item.GridThickness = new Thickness(item.X * Pct, item.Y * Pct, 0, 0);
                }
            }
        }

        #region draw rectangle

        private bool CtrlPressed()
        {
            return (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
        }

        private bool MouseLeftDown()
        {
            return Mouse.LeftButton == MouseButtonState.Pressed;
        }
        /// <summary>
        /// 全选
        /// </summary>
        private void SelectedAll(object o)
        {
            if (PathList != null)
            {
                // Adds and paints every item that is not yet selected. Items already selected stay
                // selected, since nothing is cleared first.
                foreach (var item in PathList)
                {
                    if (!SelectPathList.Contains(item))
                    {
                        item.RectangleColor = _selectColor;
                        SelectPathList.Add(item);
                    }
                }
            }
        }
        public void SelectThem(IEnumerable<RectangleItem> selectedItems)
        {

            // Without Ctrl held, the previous selection is repainted with the default brush and
            // emptied, so the new box replaces it; with Ctrl held, the new items are added to it.
            if (SelectPathList != null && !CtrlPressed())
            {
                SelectPathList.ForEach(item => item.RectangleColor = _defaultColor);
                SelectPathList.Clear();
            }

            // Items already in the selection are skipped, so overlapping Ctrl selections never
            // list an item twice.
            foreach (var item in selectedItems)
            {
                if (!SelectPathList.Contains(item))
                {
                    item.RectangleColor = _selectColor;
                    SelectPathList.Add(item);
                }
            }
        }


        #endregion




    }
}
