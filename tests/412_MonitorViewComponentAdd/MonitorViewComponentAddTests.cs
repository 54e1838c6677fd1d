using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Monitor.BLL.BaseService;
using Monitor.HWAccesser;
using Monitor.View.ComponentAdd;
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.MonitorViewComponentAdd
{
    public class MonitorViewComponentAddTests
    {
        [Fact]
        public void ChoosingATimeRangeClearsTheOneChosenBefore()
        {
            UC_DuringTimeViewModel during = new UC_DuringTimeViewModel { CurDayChecked = true };

            during.AWeekChecked = true;

            Assert.False(during.CurDayChecked);
            Assert.True(during.AWeekChecked);
        }

        [Fact]
        public void TheNewCardsPickerListsTheSystemsScreensAndAScreenOnATabCannotBePickedAgain()
        {
            // The container's screen service has read one port with two screens.
            ScreenInfoService screens = global::Monitor.Ioc.Ioc.Get<ScreenInfoService>();
            ScreenInfoManager manager = (ScreenInfoManager)typeof(ScreenInfoService).GetField("_manager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screens);
            manager.UpDataScreenInfos(new List<OriginalScreenInfo> { new OriginalScreenInfo { Com = "COM3", FirstSenderSN = "AB12", LEDDisplayInfoList = new List<ILEDDisplayInfo> { new StandardLEDDisplayInfo(), new StandardLEDDisplayInfo() } } });
            string tab = Guid.NewGuid().ToString();
            MenuOperation.AddMenu(tab, tab);
            try
            {
                // AddScreenWindow: the first screen is checked, then OK; the tab stores the card as 408's OpreateData does.
                UC_TabScreenListViewModel picker = new UC_TabScreenListViewModel();
                Assert.Equal(new[] { "COM3-0", "COM3-1" }, picker.RcvCrdListFilter.Select(i => i.Text));
                picker.RcvCrdList[0].IsSelected = true;
                picker.ItemSelected.Execute(picker.RcvCrdList[0]);
                Assert.Equal("COM3-0", picker.MainScreen);
                MenuOperation.AddScreenConfig(tab, new CardInformation { CardType = MainCardType.RealMonitor, Screen = picker.MainScreenAddr });

                Assert.Equal(new[] { false, true }, new UC_TabScreenListViewModel().RcvCrdList.Select(i => i.IsEnable));
            }
            finally
            {
                MenuOperation.RemoveMenu(tab, tab);
                manager.UpDataScreenInfos(null);
            }
        }
    }
}
