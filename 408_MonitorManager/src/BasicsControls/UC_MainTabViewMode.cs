/*
 * Drives the home page's row of monitoring tabs. At construction it rebuilds one MainItemInfo per
 * saved menu entry and loads each entry's cards into that tab's real-state view model. It then
 * hooks the database service's screen-list and live-data events and asks for a manual monitor
 * refresh. The add, delete, select, rename and refresh commands keep the tab list, the shown
 * control and the saved menu store in step, and every tab's commands point back at handlers here.
 * Screen-list changes update part visibility and cards on every tab, and each live data packet is
 * pushed to every tab.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Communicate.Commands;
using Monitor.BLL.Service.MonitorDB;
using Monitor.Ioc;
using Monitor.Language;
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using Monitor.View.TotalStateControls;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using Monitor.View.TotalStateControls.BasicsControls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Monitor.Manager.BasicsControls
{
    public class UC_MainTabViewMode : ViewModelBase
    {
        #region 定义
        private ObservableCollection<MainItemInfo> _mainItems;
        private int _mainItemsCount;
        private UserControl _selectControl;
        public ObservableCollection<MainItemInfo> MainItems
        {
            get { return _mainItems; }
            set
            {
                SetProperty(ref _mainItems, value);
                if (_mainItems != null)
                {
                    // The count is refreshed here only when the whole collection is replaced;
                    // adding or removing items does not pass through this setter, which is why
                    // UpdateCount is called after those changes.
                    MainItemsCount = MainItems.Count;
                }
            }
        }

        public int MainItemsCount
        {
            get { return _mainItemsCount; }
            set { SetProperty(ref _mainItemsCount, value); }
        }

        public UserControl SelectControl
        {
            get { return _selectControl; }
            set { SetProperty(ref _selectControl, value); }
        }

        /// <summary>
        /// OnAddClick refuses to create a tab once this many exist.
        /// </summary>
        readonly int MaxItemCount = 16;

        /// <summary>
        /// Base for generated tab titles. The constructor replaces it with the localized
        /// HomePageStr resource, and this literal is the fallback.
        /// </summary>
        string defaultStr = "首页";
        #endregion
        /// <summary>
        /// Obtained during field initialization, before the constructor body runs, so InitEvent can
        /// subscribe to it.
        /// </summary>
        private Monitor.BLL.Service.MonitorDB.IMonitorDBManagerService monitorDBManagerService = ScreenCollectInfo.GetManagerService();
        public UC_MainTabViewMode()
        {
            // Tabs are built before the events are hooked and the refresh is requested, so the
            // data that answers the refresh finds a populated tab list.
            defaultStr = base.GetResource("HomePageStr", "首页");
            GetMainItem();
            InitEvent();
            Monitor.Ioc.Ioc.Get<ICommandParamsDispatch>().ManualRefreshMonitor();
        }

        private void GetMainItem()
        {
            List<MenuConfig> monitorItems = MenuOperation.GetAllMenuList();
            // With no saved menus, MainItems stays null and no tab is selected; the first add
            // creates the collection.
            if (monitorItems != null && monitorItems.Count > 0)
            {
                MainItems = new ObservableCollection<MainItemInfo>();
                for (int i = 0; i < monitorItems.Count; i++)
                {
                    MainItemInfo item = new MainItemInfo();
                    item.GuidStr = monitorItems[i].Guid;
                    item.TitleName = monitorItems[i].TitleName;
                    //设置默认事件
                    InitMainItemInfo(item);
                    if (monitorItems[i].CardList != null && monitorItems[i].CardList.Count > 0)
                    {
                        //加载卡片
                        for (int j = 0; j < monitorItems[i].CardList.Count; j++)
                        {
                            // Each saved card becomes a MonitorInfo carrying the screen address
                            // and that screen's current monitor configuration.
                            MonitorInfo parOne = new MonitorInfo();
                            parOne.Address = monitorItems[i].CardList[j].Screen;
                            //设定监控内容
                            parOne.Cofing = ScreenCollectInfo.GetScreenConfig(monitorItems[i].CardList[j].Screen);
                            item.MenuItemMode.InitCard(parOne);
                        }
                    }
                    MainItems.Add(item);
                }
                // Needed because the items were added to a collection that had already gone
                // through the MainItems setter while it was still empty.
                UpdateCount();

                // Index 0 is safe because the loop above added at least one item.
                OnStateBtnClicked(MainItems[0]);
            }
        }

        public ICommand AddClicked
        {
            // Each read returns a new RelayCommand wrapping the same handler.
            get { return new RelayCommand<object>(OnAddClick); }
        }

        private void OnAddClick(object obj)
        {
            // When MainItems is null, the lifted comparison is false, so adding continues and
            // AddMainItem creates the collection.
            if (MainItems?.Count >= MaxItemCount)
            {
                return;
            }
            AddMainItem();
            UpdateCount();
        }

        public ICommand DeleteClicked
        {
            get { return new RelayCommand<object>(OnDeleteClicked); }
        }
        private void OnDeleteClicked(object obj)
        {
            // The tab leaves the list and its parts are cleared before the saved menu entry is
            // removed. If other tabs remain, the first one becomes selected. If none remain,
            // SelectControl is cleared.
            MainItems.Remove((MainItemInfo)obj);
            UpdateCount();
            if (((MainItemInfo)obj).MenuItemMode != null)
            {
                ((MainItemInfo)obj).MenuItemMode.RemoveAllPart();
            }
            MenuOperation.RemoveMenu(((MainItemInfo)obj).GuidStr, ((MainItemInfo)obj).TitleName);
            if(MainItems?.Count > 0)
            {
                OnStateBtnClicked(MainItems[0]);
            }
            else
            {
                SelectControl = null;
            }
        }

        public ICommand ButtonClicked
        {
            get { return new RelayCommand<object>(OnStateBtnClicked); }
        }
        /// <summary>
        /// Tabs are matched by GuidStr. The matching tab's control becomes SelectControl and every
        /// other tab is deselected. If nothing matches, all tabs are deselected and SelectControl
        /// keeps its old value.
        /// </summary>
        private void OnStateBtnClicked(object obj)
        {
            foreach (MainItemInfo item in MainItems)
            {
                if (item.GuidStr == ((MainItemInfo)obj).GuidStr)
                {
                    SelectControl = item.MenuItemControl;
                    item.SelcetBtn = true;
                }
                else
                {
                    item.SelcetBtn = false;
                }
            }
        }

        public ICommand SaveNameCommand
        {
            get { return new RelayCommand<object>(SaveName); }
        }
        private void SaveName(object obj)
        {
            MainItemInfo item = (MainItemInfo)obj;
            // Leaves edit mode and persists TitleName as it already stands on the item.
            item.IsEdited = false;
            //保存名称
            MenuOperation.EditMenu(item.GuidStr, item.TitleName);

        }

        public ICommand RefreshData
        {
            get { return new RelayCommand<object>(RefreshDataSetting); }
        }
        /// <summary>
        /// Refreshes every monitor, while RefreshPageDataSetting limits the refresh to one tab's
        /// screens.
        /// </summary>
        private void RefreshDataSetting(object obj)
        {
            Monitor.Ioc.Ioc.Get<ICommandParamsDispatch>().ManualRefreshMonitor();
        }

        public ICommand RefreshPageClicked
        {
            get { return new RelayCommand<object>(RefreshPageDataSetting); }
        }
        private void RefreshPageDataSetting(object obj)
        {
            MainItemInfo item = (MainItemInfo)obj;
            if (item.MenuItemMode != null)
            {
                List<ScreenAddress> screenIDList = item.MenuItemMode.GetTagScreenAddr();
                // A tab without screen addresses sends no refresh request.
                if (screenIDList?.Count > 0)
                {
                    Monitor.Ioc.Ioc.Get<ICommandParamsDispatch>().ManualRefreshMonitors(screenIDList);
                }
            }
        }

        public ICommand RenamePageClicked
        {
            get { return new RelayCommand<object>(RenamePageDataSetting); }
        }
        private void RenamePageDataSetting(object obj)
        {
            MainItemInfo item = (MainItemInfo)obj;
            // Only switches the tab into edit mode; the new name is stored later by SaveName.
            item.IsEdited = true;
        }

        private void UpdateCount()
        {
            if (MainItems != null)
            {
                MainItemsCount = MainItems.Count;
            }
        }

        #region MenuItemInfo
        private void InitMainItemInfo(MainItemInfo mainItemInfo)
        {
            // Each tab's commands share this view model's handlers and receive the tab itself as
            // the parameter.
            mainItemInfo.MenuItemMode.VMGuid = mainItemInfo.GuidStr;
            mainItemInfo.SelectCommand = ButtonClicked;
            mainItemInfo.RefreshCommand = RefreshPageClicked;
            mainItemInfo.DeleteCommand = DeleteClicked;
            mainItemInfo.RenameCommand = RenamePageClicked;
            mainItemInfo.SaveNameCommand = SaveNameCommand;
            // Detail requests from the tab are re-raised as JumpScreenDetailEvent, and card add or
            // remove operations are written to the menu store by OpreateData.
            mainItemInfo.MenuItemMode.ShowScreenDetailEvent += EnterScreenDetailControl;
            mainItemInfo.MenuItemMode.EditCarEvent += OpreateData;
        }
        private void AddMainItem()
        {
            if (MainItems == null)
            {
                MainItems = new ObservableCollection<MainItemInfo>();
            }
            MainItemInfo mainItemInfo = new MainItemInfo();
            // The title is chosen before the item is added, so numbering starts from the current
            // tab count.
            mainItemInfo.TitleName = Verification(MainItems.Count);
            mainItemInfo.GuidStr = System.Guid.NewGuid().ToString();
            InitMainItemInfo(mainItemInfo);
            MainItems.Add(mainItemInfo);
            // The new tab is selected and then saved under its fresh guid and title.
            OnStateBtnClicked(mainItemInfo);
            MenuOperation.AddMenu(mainItemInfo.GuidStr, mainItemInfo.TitleName);
        }

        /// <summary>
        /// Builds defaultStr plus a number and increments the number until no saved menu has that
        /// title. Example: with a base of "Home", a count of 2 and saved titles Home2 and Home3, it
        /// returns Home4. Titles are checked against MenuOperation.GetInstance(), not against
        /// MainItems.
        /// </summary>
        private string Verification(int count)
        {
            string tempTitleName = defaultStr + count.ToString();
            List<MenuConfig> menuConfigList = MenuOperation.GetInstance();
            if (menuConfigList != null)
            {
                while (menuConfigList.Find(c => c.TitleName == tempTitleName) != null)
                {
                    count++;
                    tempTitleName = defaultStr + count.ToString();
                }
            }
            return tempTitleName;
        }
        #endregion

        #region 事件委托
        public delegate void JumpScreenDetailHandle(ScreenAddress screenAddr);
        /// <summary>
        /// Raised with the address of a screen whose detail view a tab asked to open.
        /// </summary>
        public event JumpScreenDetailHandle JumpScreenDetailEvent;
        #endregion

        #region 实现方法
        public void EnterScreenDetailControl(ScreenAddress screenAddr)
        {
            JumpScreenDetailEvent?.Invoke(screenAddr);
        }
        private void OpreateData(OpreationCard opreate)
        {
            // Only the card type and screen are copied. The operation's ID selects the menu entry,
            // and operations other than Add and Remove change nothing.
            CardInformation card = new CardInformation();
            card.CardType = opreate.CardType;
            card.Screen = opreate.Screen;
            if (opreate.OpreateType == Opreate.Add)
            {
                MenuOperation.AddScreenConfig(opreate.ID, card);
            }
            else if (opreate.OpreateType == Opreate.Remove)
            {
                MenuOperation.RemoveScreenConfig(opreate.ID, card);
            }
        }
        /// <summary>
        /// Asks every tab to re-read its cards.
        /// </summary>
        public void RefreshUIByConfig()
        {
            if (MainItems != null)
            {
                foreach (var item in MainItems)
                {
                    if (item != null)
                    {
                        item.MenuItemMode.UpdateCards();
                    }
                }
            }
        }
        #endregion

        private void InitEvent()
        {
            monitorDBManagerService.OnSystemScreenReadComplate += SystemScreenChangeComplete;
            monitorDBManagerService.OnReceiveScreenMonitor += ReceiveScreenMonitorComplete;
        }

        /// <summary>
        /// 获取屏信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemScreenChangeComplete(object sender, MonitorDBScreenReadComplateEventArgs e)
        {
            var dispatcher = System.Windows.Application.Current.Dispatcher;
            // The event may arrive off the UI thread; in that case the handler re-runs itself on
            // the dispatcher and returns.
            if (!dispatcher.CheckAccess())
            {
                dispatcher.Invoke(new Action(() => SystemScreenChangeComplete(sender, e)));
                return;
            }
            List<SystemScreenInfo> screens = e.Screens;

            // First pass: a ScreenPart on any tab becomes Visible if its address is among the
            // reported screens and Collapsed otherwise. A null screen list collapses every screen
            // part.
            if (MainItems?.Count > 0)
            {
                foreach (var item in MainItems)
                {
                    if (item?.MenuItemMode?.PartList?.Count > 0)
                    {
                        for (int j = 0; j < item.MenuItemMode.PartList.Count; j++)
                        {
                            if (item.MenuItemMode.PartList[j] is ScreenPart)
                            {
                                if (screens?.Find(c => c.Address.Equals((((ScreenPart)item.MenuItemMode.PartList[j])._screenAddr))) == null)
                                {
                                    // Invoke runs synchronously, so j still holds the current
                                    // index when the lambda runs.
                                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                    {
                                        ScreenPartViewMode mode = (ScreenPartViewMode)(((ScreenPart)item.MenuItemMode.PartList[j]).DataContext);
                                        mode.HaveScreen = System.Windows.Visibility.Collapsed;
                                    }));
                                }
                                else
                                {
                                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                    {
                                        ScreenPartViewMode mode = ((ScreenPartViewMode)(((ScreenPart)item.MenuItemMode.PartList[j]).DataContext));
                                        mode.HaveScreen = System.Windows.Visibility.Visible;
                                    }));
                                }
                            }
                        }
                    }
                }
            }

            // Second pass: each reported screen that has a monitor configuration updates the
            // matching cards on every tab. Screens without a configuration are skipped.
            if (screens?.Count > 0 && MainItems != null)
            {
                //一、更新图块
                foreach (var item in screens)
                {
                    MonitorConfig monitorConfig = ScreenCollectInfo.GetScreenConfig(item.Address);
                    if (monitorConfig == null)
                    {
                        continue;
                    }
                    foreach (var menu in MainItems)
                    {
                        if (menu != null)
                        {
                            menu.MenuItemMode.UpdateScreen(item, monitorConfig);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 监控实时数据更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReceiveScreenMonitorComplete(object sender, MonitorDBReceiveScreenMonitorDataEventArgs e)
        {
            // Packets are dropped when there is no data, the screen has no configuration, or no
            // tabs exist. Otherwise every tab receives the packet along with its configuration.
            ScreenMonitorData monitorData = e.Monitor;
            if (monitorData == null)
            {
                return;
            }
            var cardInfo = ScreenCollectInfo.GetScreenConfig(monitorData.Screen);
            if (cardInfo == null || MainItems == null)
            {
                return;
            }
            foreach (var menu in MainItems)
            {
                if (menu != null)
                {
                    menu.MenuItemMode.UpdateScreenData(monitorData, cardInfo);
                }
            }
        }
    }
}
