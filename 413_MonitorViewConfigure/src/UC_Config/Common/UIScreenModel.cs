/*
 * Base view model that owns a screen-summary control and keeps its screen list current. The
 * constructor builds UC_ScreenSummary, takes its view model and subscribes ScreenChange to its
 * selection event, so an overriding subclass reacts to every Screen assignment. GetScreenInfo
 * reloads the screen list under a lock and moves the selection when the selected screen has gone.
 */
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Monitor.View.Configure.UC_Config.Common
{
    public class UIScreenModel : ViewModelBase
    {
        public UIScreenModel()
        {
            _screenSummary = new UC_ScreenSummary();
            // The cast throws if the control's DataContext is not a UC_ScreenSummaryViewMode.
            _screenSummaryViewMode = (UC_ScreenSummaryViewMode)_screenSummary.DataContext;
            _screenSummaryViewMode.SelectChangeEvent += ScreenChange;
        }

        object _screenLockObj = new object();
        private UC_ScreenSummary _screenSummary;
        public UC_ScreenSummary ScreenSummaryMode
        {
            get
            {
                return _screenSummary;
            }

            set
            {
                SetProperty(ref _screenSummary, value);
            }
        }
        private UC_ScreenSummaryViewMode _screenSummaryViewMode;
        public UC_ScreenSummaryViewMode ScreenSummaryViewMode
        {
            get
            {
                return _screenSummaryViewMode;
            }

            set
            {
                SetProperty(ref _screenSummaryViewMode, value);
            }
        }

        public List<ScreenInfo> ScreenAddrList { get; set; }

        public virtual void ScreenChange()
        {

        }

        public void GetScreenInfo()
        {
            lock (_screenLockObj)
            {
                var screenList= ScreenCollectInfo.GetAllScreenInfo();
                var seleScreen= _screenSummaryViewMode?.Screen;
                // With no screens found, the existing combo list and selection are left as they
                // were.
                if (screenList == null || screenList.Count() == 0)
                    return;
                if (screenList.Contains(seleScreen)==false)
                {
                    // The selection change is queued on the UI dispatcher and runs after
                    // ScreenCombox is assigned below; when it runs, it raises SelectChangeEvent
                    // and so calls ScreenChange.
                    Application.Current.Dispatcher.InvokeAsync(() => { _screenSummaryViewMode.Screen = screenList?.FirstOrDefault(); });
                }
                _screenSummaryViewMode.ScreenCombox = screenList;
            }

        }
    }

}
