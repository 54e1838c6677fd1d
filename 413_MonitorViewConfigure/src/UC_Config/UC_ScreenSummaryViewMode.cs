/*
 * Holds the screens for a combo box and the selected screen. Each Screen assignment raises
 * SelectChangeEvent, which UIScreenModel turns into a ScreenChange call.
 */
using Monitor.BLL.Common;
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;
using System.Collections.Generic;
using System.Windows;

namespace Monitor.View.Configure.UC_Config
{
    public class UC_ScreenSummaryViewMode : ViewModelBase
    {
        private List<ScreenInfo> _screenCombox = new List<ScreenInfo>();
        public List<ScreenInfo> ScreenCombox
        {
            get
            {
                return _screenCombox;
            }

            set
            {
                SetProperty(ref _screenCombox, value);
            }
        }

        private ScreenInfo _screen;
        public ScreenInfo Screen
        {
            get
            {
                return _screen;
            }

            set
            {
                SetProperty(ref _screen, value);
                // The event is raised after SetProperty on every assignment, even when the same
                // screen is assigned again.
                SelectChangeEvent?.Invoke();
            }
        }
        public delegate void SelectChangeHandle();
        public event SelectChangeHandle SelectChangeEvent;

        /// <summary>
        /// Selects the first screen in the list. A null or empty list clears the selection to null,
        /// and that still raises SelectChangeEvent.
        /// </summary>
        public void SetSelectScreen()
        {
            if (ScreenCombox?.Count > 0)
            {
                Screen = ScreenCombox[0];
            }
            else
            {
                Screen = null;
            }
        }

    }
}
