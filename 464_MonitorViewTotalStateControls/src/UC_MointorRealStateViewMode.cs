using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Monitor.BLL.Common;
using Monitor.View.ComponentAdd;
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using Monitor.View.TotalStateControls.BasicsControls;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.TotalStateControls
{
    /// <summary>
    /// View model of one overview tab: a card per screen placed on the tab, filled from the
    /// screen's equipment and refreshed from screen reads and live monitor data. Adding a card
    /// (412's screen picker) or closing one asks the owner (EditCarEvent) to store or remove it
    /// in the saved menu.
    /// </summary>
    public class UC_MointorRealStateViewMode : ViewModelBase
    {
        public delegate void ShowScreenDetailHandle(ScreenAddress screenAddr);
        /// <summary>
        /// A card was clicked: show that screen's detail.
        /// </summary>
        public event ShowScreenDetailHandle ShowScreenDetailEvent;

        public delegate void EditCardHandle(OpreationCard opreate);
        /// <summary>
        /// A card was added or removed; ID is the tab's guid.
        /// </summary>
        public event EditCardHandle EditCarEvent;

        /// <summary>
        /// The guid of the tab (menu) the cards belong to.
        /// </summary>
        public string VMGuid { get; set; }

        private ObservableCollection<UserControl> _partList = new ObservableCollection<UserControl>();
        public ObservableCollection<UserControl> PartList
        {
            get { return _partList; }
            set { SetProperty(ref _partList, value); }
        }

        /// <summary>
        /// Adds the card of a saved screen; a screen without config shows no equipment yet.
        /// </summary>
        public void InitCard(MonitorInfo info)
        {
            ScreenPart part = new ScreenPart(info.Address);
            ScreenPartViewMode mode = new ScreenPartViewMode();
            part.DataContext = mode;
            if (info.Cofing != null)
            {
                mode.UpdateSurvey(info.Address, info.Cofing);
            }
            part.ScreenDetailEvent += addr => ShowScreenDetailEvent?.Invoke(addr);
            part.OnControlClosed += OnPartClosed;
            PartList.Add(part);
        }

        /// <summary>
        /// The tab's add-card button.
        /// </summary>
        public ICommand AddCardCommand
        {
            get { return new RelayCommand<object>(OnAddCard); }
        }

        /// <summary>
        /// Opens the screen picker over the main window; on OK the picked screen is stored as a
        /// card of this tab and shown.
        /// </summary>
        private void OnAddCard(object obj)
        {
            AddScreenWindow window = new AddScreenWindow();
            window.Owner = Application.Current.MainWindow;
            if (window.ShowDialog() != true)
            {
                return;
            }
            ScreenAddress screen = ((UC_TabScreenListViewModel)window.DataContext).MainScreenAddr;
            EditCarEvent?.Invoke(new OpreationCard
            {
                OpreateType = Opreate.Add,
                ID = VMGuid,
                CardType = MainCardType.RealMonitor,
                Screen = screen
            });
            InitCard(new MonitorInfo { Address = screen, Cofing = ScreenCollectInfo.GetScreenConfig(screen) });
        }

        private void OnPartClosed(object sender, EventArgs e)
        {
            ScreenPart part = (ScreenPart)sender;
            PartList.Remove(part);
            EditCarEvent?.Invoke(new OpreationCard
            {
                OpreateType = Opreate.Remove,
                ID = VMGuid,
                CardType = MainCardType.RealMonitor,
                Screen = part._screenAddr
            });
        }

        public void RemoveAllPart()
        {
            PartList.Clear();
        }

        /// <summary>
        /// Fills every card again from its screen's current config.
        /// </summary>
        public void UpdateCards()
        {
            foreach (ScreenPart part in PartList.OfType<ScreenPart>())
            {
                MonitorConfig config = ScreenCollectInfo.GetScreenConfig(part._screenAddr);
                if (config != null)
                {
                    ((ScreenPartViewMode)part.DataContext).UpdateSurvey(part._screenAddr, config);
                }
            }
        }

        /// <summary>
        /// A screen was read: its cards take its senders and scan boards (on the UI thread, as
        /// the cards build their status bars).
        /// </summary>
        public void UpdateScreen(SystemScreenInfo screen, MonitorConfig config)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                foreach (ScreenPart part in PartList.OfType<ScreenPart>().Where(p => screen.Address.Equals(p._screenAddr)))
                {
                    ((ScreenPartViewMode)part.DataContext).UpdateScreenSurvey(screen, config);
                }
            }));
        }

        /// <summary>
        /// Live monitor data of a screen: its cards take the alarm states.
        /// </summary>
        public void UpdateScreenData(ScreenMonitorData monitorData, MonitorConfig config)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                foreach (ScreenPart part in PartList.OfType<ScreenPart>().Where(p => monitorData.Screen.Equals(p._screenAddr)))
                {
                    ((ScreenPartViewMode)part.DataContext).UpdataAlarmData(monitorData, config);
                }
            }));
        }

        /// <summary>
        /// The screens placed on this tab.
        /// </summary>
        public List<ScreenAddress> GetTagScreenAddr()
        {
            return PartList.OfType<ScreenPart>().Select(p => p._screenAddr).ToList();
        }
    }
}
