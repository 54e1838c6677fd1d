/*
 * Backs the screen-detail page: a row of closeable buttons, one per configured screen, plus a
 * topology panel for the chosen screen. InitilizeControl builds the buttons, marks the one
 * matching the requested address and shows that screen. After that, button clicks reselect a
 * button and reshow its screen, and the back command raises JumpBackEvent so the owner can leave
 * the page.
 */
using Monitor.BLL.Common;
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using Monitor.View.RealtimeMonitor.Topology;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Monitor.Manager.BasicsControls
{
    public class UC_ScreenTabViewMode : ViewModelBase
    {
        public UC_ScreenTabViewMode()
        {
        }

        private ObservableCollection<CloseableButtonOption> _menuItems;
        public ObservableCollection<CloseableButtonOption> MenuItems
        {
            get { return _menuItems; }
            set { SetProperty(ref _menuItems, value); }
        }

        #region 上边标题跳转的内容

        private UserControl _controlModel;
        public UserControl ControlModel
        {
            get { return _controlModel; }
            set { SetProperty(ref _controlModel, value); }
        }

        #endregion

        #region 返回到代理商页面
        public delegate void JumpBackHandle();
        public event JumpBackHandle JumpBackEvent;
        #endregion

        public void InitilizeControl(ScreenAddress screenAddr)
        {
            var screenInfoList = ScreenCollectInfo.GetConfigScreenInfo();
            // Without a configured screen list, the buttons and the panel are left as they were.
            if (screenInfoList == null)
            {
                return;
            }
            // The button list is rebuilt on every call, replacing any earlier buttons.
            MenuItems = new ObservableCollection<CloseableButtonOption>();
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                CloseableButtonOption button = new CloseableButtonOption();
                button.ScreenAddress = screenInfoList[i].ScreenAddress;
                button.ID = screenInfoList[i].ScreenAddress.ScreenGuid;
                button.Name = screenInfoList[i].ScreenAddress.Name;
                button.ResourceKey = "RealState";
                button.Command = ButtonClicked;
                // Buttons are matched by Equals on the address; when no address matches, no button
                // starts selected, but that screen is still shown.
                if (screenAddr.Equals(screenInfoList[i].ScreenAddress))
                {
                    button.Selected = true;
                }
                MenuItems.Add(button);
            }
            ScreenClicked(screenAddr);
        }

        public ICommand ButtonClicked
        {
            get { return new RelayCommand<object>(OnStateBtnClicked); }
        }
        private void OnStateBtnClicked(object obj)
        {
            ScreenAddress addr = (ScreenAddress)obj;
            try
            {
                // Every button's Selected flag is reset, so only buttons whose address compares
                // equal to the clicked one stay selected.
                MenuItems.ToList().ForEach(bt => bt.Selected = bt.ScreenAddress == addr);
            }
            catch (Exception)
            {

            }
            ScreenClicked(addr);
        }

        private void ScreenClicked(ScreenAddress screenAddr)
        {
            // A new panel is created when none exists or when ControlModel holds another kind of
            // control. Otherwise the same panel is reused across clicks, and its address is
            // updated before ClickButton runs.
            if (ControlModel == null)
            {
                ControlModel = new UC_TopologyPanle();
            }
            if (!(ControlModel is UC_TopologyPanle))
            {
                ControlModel = new UC_TopologyPanle();
            }
            ((UC_TopologyPanleViewMode)ControlModel.DataContext).UpdateScreenAddress(screenAddr);
            ((UC_TopologyPanle)ControlModel).ClickButton();
        }

        public ICommand BackClicked
        {
            get { return new RelayCommand<object>(OnBackBtnClicked); }
        }

        private void OnBackBtnClicked(object obj)
        {
            // With no subscriber, the back command does nothing.
            if (JumpBackEvent != null)
            {
                JumpBackEvent();
            }
        }
    }
}
