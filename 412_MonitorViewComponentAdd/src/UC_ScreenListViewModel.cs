/*
 * Builds a checkable list of system screens and keeps SelectedScreenList, a list of screen names,
 * in step with the check boxes. The constructor gets the monitor database service from the IoC
 * container and wraps each screen address in an unchecked ListItem. It disables rows whose screen
 * already has a configuration according to ConfigClass.HaveConfig. The AllSelected and
 * ItemSelected commands then add or remove names as rows are checked.
 */
using Monitor.BLL.Service.MonitorDB;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.View.ComponentAdd
{
    public class UC_ScreenListViewModel : ViewModelBase
    {
        public List<string> SelectedScreenList { get; set; } = new List<string>();

        public UC_ScreenListViewModel()
        {
            var monitorDBManager = Monitor.Ioc.Ioc.Get<IMonitorDBManagerService>();
            var infos = monitorDBManager.GetSystemScreenInfos();
            // When no screen infos come back, ScreenList stays null and SelectAllCheckbox returns
            // at once.
            if(infos!=null)
            {
                ScreenList = new List<ListItem>();
                foreach (var info in infos)
                {
                    var have=ConfigClass.HaveConfig(info.Address);
                    ScreenList.Add(new ListItem(false, info.Address,!have));
                }
            }
        }

        private List<ListItem> _ScreenList;
        public List<ListItem> ScreenList
        {
            get { return _ScreenList; }
            set
            {
                SetProperty<List<ListItem>>(ref _ScreenList, value);
            }
        }

        /// <summary>
        /// A new RelayCommand is built on each get, and it can always execute.
        /// </summary>
        public System.Windows.Input.ICommand AllSelected
        {
            get
            {
                return new RelayCommand<object>(o => SelectAllCheckbox(o), p => { return true; });
            }
        }

        /// <summary>
        /// 选择所有屏
        /// </summary>
        /// <param name="obj"></param>
        void SelectAllCheckbox(object obj)
        {
            if (ScreenList == null) return;
            // Only a bool acts. True marks every row selected, disabled rows included, and adds
            // their names; false clears them. Any other argument changes nothing.
            if (obj is bool isSelected)
            {
                ScreenList.ForEach(item =>
                {
                    item.IsSelected = isSelected;
                    if (isSelected && !SelectedScreenList.Contains(item.Text))
                    {
                        SelectedScreenList.Add(item.Text);
                    }
                    else if (!isSelected)
                    {
                        SelectedScreenList.Remove(item.Text);
                    }
                });
            }
        }

        public System.Windows.Input.ICommand ItemSelected
        {
            get
            {
                return new RelayCommand<object>(o => SelectItemCheckbox(o), p => { return true; });
            }
        }

        void SelectItemCheckbox(object obj)
        {
            // Reads item.IsSelected as it stands when the command runs. A name is added only if
            // absent and removed only if present, so the list holds no duplicates.
            if (obj == null) return;
            var item = obj as ListItem;
            if (item.IsSelected && !SelectedScreenList.Contains(item.Text))
            {
                SelectedScreenList.Add(item.Text);
            }
            else if (!item.IsSelected && SelectedScreenList.Contains(item.Text))
            {
                SelectedScreenList.Remove(item.Text);
            }
        }
    }
}
