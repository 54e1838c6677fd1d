/*
 * Lets the user pick one main screen and one backup screen from a single shared screen list.
 * isMainTab records which role is being chosen. The two tab commands reset every row's checked and
 * enabled state for that role, and the item command keeps one row checked and stores its name in
 * MainScreen or BackupScreen. Screens that already have a configuration stay disabled throughout.
 * A search command rebuilds RcvCrdListFilter from the full list.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.MonitorDB;
using Monitor.View.Mode;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.View.DataConvert;
using System.Windows.Automation;

namespace Monitor.View.ComponentAdd
{
    public class UC_TabScreenListViewModel : ViewModelBase
    {
        private ObservableCollection<ListItem> _rcvCrdListFilter;
        MonitorConfigConvert convert = new MonitorConfigConvert();
        private List<ListItem> _rcvCardList = new List<ListItem>();
        /// <summary>
        /// Only the two tab commands change this; SelectItemCheckbox writes MainScreen when it is
        /// true and BackupScreen when it is false.
        /// </summary>
        private bool isMainTab = true;

        private string _curSelectStr;

        /// <summary>
        /// 已配置包含的显示屏
        /// </summary>
        private List<ScreenAddress> _addressList = new List<ScreenAddress>();

        /// <summary>
        /// Uses the same source and enable rule as the plain screen list, but also keeps the
        /// configured addresses in _addressList so the tab switches can hold those rows disabled.
        /// </summary>
        public UC_TabScreenListViewModel()
        {
            var monitorDBManager = Monitor.Ioc.Ioc.Get<IMonitorDBManagerService>();
            var infos = monitorDBManager.GetSystemScreenInfos();
            if (infos != null)
            {
                foreach (var info in infos)
                {
                    bool have=ConfigClass.HaveConfig(info.Address);
                    if(have)
                    {
                        _addressList.Add(info.Address);
                    }
                    _rcvCardList.Add(new ListItem(false, info.Address,!have));
                }
            }
        }

        public List<ListItem> RcvCrdList
        {
            get { return _rcvCardList; }
            set
            {
                SetProperty<List<ListItem>>(ref _rcvCardList, value);
            }
        }

        public ObservableCollection<ListItem> RcvCrdListFilter
        {
            get 
            {
                // Built lazily the first time it is read. The collection is new, but its ListItem
                // objects are the same instances as in _rcvCardList, so checking a row in the
                // filtered view changes that row in RcvCrdList too.
                return _rcvCrdListFilter ?? (_rcvCrdListFilter =new ObservableCollection<ListItem>(_rcvCardList));
            }
            set
            {
                SetProperty<ObservableCollection<ListItem>>(ref _rcvCrdListFilter, value);
            }
        }

        /// <summary>
        /// Written only when a main screen is checked; unchecking clears MainScreen but leaves this
        /// address as it was.
        /// </summary>
        public ScreenAddress MainScreenAddr { get; set; }

        public delegate void OnScreenSelectedEventHandler(List<AlarmLevel> alarmLevels);

        public event OnScreenSelectedEventHandler OnScreenSelectedEvent;

        public delegate void SelectScreenHandle(string screenName);

        /// <summary>
        /// Receives the chosen name for the active role, or null when the clicked row was
        /// unchecked.
        /// </summary>
        public event SelectScreenHandle SelectScreenEvent;

        public string MainScreen { get; internal set; }

        public string BackupScreen { get; internal set; }

        public ICommand ItemSelected
        {
            get
            {
                return new RelayCommand<object>(o => SelectItemCheckbox(o), p => { return true; });
            }
        }

        public System.Windows.Input.ICommand MainScreenClick
        {
            get
            {
                return new RelayCommand<object>(o => SelectMainScreen(o), p => { return true; });
            }
        }

        public System.Windows.Input.ICommand BackupScreenClick
        {
            get
            {
                return new RelayCommand<object>(o => BackupMainScreen(o), p => { return true; });
            }
        }

        public System.Windows.Input.ICommand SearchTextChangedCommand
        {
            get
            {
                return new RelayCommand<object>(o => SearchTextChanged(o), p => { return true; });
            }
        }

        public void SearchTextChanged(object search)
        {
            // The filtered collection is replaced inside the application dispatcher, on the UI
            // thread.
            Application.Current.Dispatcher.Invoke(() =>
            {

                if (!string.IsNullOrEmpty(search.ToString()))
                {
                    // Matching is a case-sensitive substring test on Text. For example, search
                    // "A1" keeps "Screen A1" but not "screen a1".
                    RcvCrdListFilter = new ObservableCollection<ListItem>(_rcvCardList.Where(item => item.Text.Contains(search.ToString())).ToList());
                }
                else
                {
                    RcvCrdListFilter = new ObservableCollection<ListItem>(_rcvCardList);
                }

            });
        }

        void SelectItemCheckbox(object obj)
        {
            if (obj != null)
            {
                var listItem = obj as ListItem;
                // Single selection: the clicked row keeps its own IsSelected value and every other
                // enabled row is unchecked, while disabled rows are left alone. Rows are matched
                // by Text, so two rows with the same name would both follow the click.
                RcvCrdList.ForEach(item =>
                {
                    //选择
                    if (item.Text == listItem.Text)
                    {
                        item.IsSelected = listItem.IsSelected;
                    }
                    else
                    {
                        if (item.IsEnable && item.IsSelected)
                        {
                            item.IsSelected = false;
                        }
                    }
                });

                if (isMainTab)
                {
                    if (listItem.IsSelected)
                    {
                        MainScreen = listItem.Text;
                        // The address is looked up again by name in RcvCrdList, which holds the
                        // clicked row's instance.
                        MainScreenAddr = RcvCrdList.FirstOrDefault(p => p.ScreenAddress.Name == MainScreen).ScreenAddress;
                    }
                    else
                    {
                        MainScreen = null;
                    }
                    SelectScreenEvent?.Invoke(MainScreen);
                }
                else
                {
                    if (listItem.IsSelected)
                    {
                        BackupScreen = listItem.Text;
                    }
                    else
                    {
                        BackupScreen = null;
                    }
                    SelectScreenEvent?.Invoke(BackupScreen);
                }
            }
        }

        void SelectMainScreen(object obj)
        {
            // When switching to the main role, configured rows stay disabled. The main choice is
            // shown checked and enabled, and the backup choice is unchecked and disabled, which
            // keeps one screen from being picked for both roles. All other rows are cleared and
            // enabled.
            isMainTab = true;
            if (RcvCrdList == null) return;
            RcvCrdList.ForEach(item =>
            {
                // return ends only this row's lambda, acting as continue within ForEach.
                if (_addressList.Find(c => c.Equals(item.ScreenAddress)) != null)
                {
                    item.IsEnable = false;
                    return;
                }

                if (MainScreen == item.Text)
                {
                    item.IsSelected = true;
                    item.IsEnable = true;
                }
                else if (BackupScreen == item.Text)
                {
                    item.IsSelected = false;
                    item.IsEnable = false;
                }
                else
                {
                    item.IsSelected = false; 
                    item.IsEnable = true;
                }
            });
        }

        void BackupMainScreen(object obj)
        {
            // Mirrors SelectMainScreen with the roles swapped. Example: with MainScreen "S1" and
            // BackupScreen null, S1 becomes unchecked and disabled, and every other unconfigured
            // row is unchecked and enabled.
            isMainTab = false;
            if (RcvCrdList == null) return;
            RcvCrdList.ForEach(item =>
            {
                if (_addressList.Find(c => c.Equals(item.ScreenAddress)) != null)
                {
                    item.IsEnable = false;
                    return;
                }

                if (MainScreen == item.Text)
                {
                    item.IsSelected = false;
                    item.IsEnable = false;
                }
                else if (BackupScreen == item.Text)
                {
                    item.IsSelected = true;
                    item.IsEnable = true;
                }
                else
                {
                    item.IsSelected = false; 
                    item.IsEnable = true;
                }
            });
        }

    }
}
