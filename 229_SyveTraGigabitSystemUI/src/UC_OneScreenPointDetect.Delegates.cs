/*
 * Declares the public NotifyMonitoringCfgChangedEventHandler, which carries one string, and
 * private delegate signatures for UI actions of the per-screen point-detection control. These
 * cover progress display, button enabling, pause/continue, row error refresh, message boxes and
 * driver-type updates, in the shape Control.Invoke or BeginInvoke takes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public delegate void NotifyMonitoringCfgChangedEventHandler(string str);

    //每一个屏幕对应的一级测点UI
    public partial class UC_OneScreenPointDetect : UserControl
    {
        #region 代理
        private delegate void CloseProcessFormDele();

        private delegate void RefreshDataGridViewErrorDisplayDele(int rowIndex);

        private delegate void SetDetectedButtonEnableDele(bool enableDTButon, bool enablePauseStop);

        private delegate void SetScannerToViewDele(ScanBoardRegionInfo scanBdInfo, Point location, Size size);

        private delegate void ShowContinueOrPauseDele(bool showContinue);

        /// <summary>
        /// This is the only delegate here with a return value. A caller invoking it gets the
        /// DialogResult from the message box back.
        /// </summary>
        private delegate DialogResult ShowCustomMessageDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType);

        /// <summary>
        /// Besides the show/hide flag, it takes the parent control and the bounds, so one call can
        /// place the progress control and also show or hide it.
        /// </summary>
        private delegate void ShowProcessCtrlDele(bool isShow, Control parent, Point location, Size size);

        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        private delegate void ShowUIInfoDele(bool isShow, String text, String textKey);

        private delegate void StartOrStopProcessCtrlDele(bool bStart);

        private delegate void UpdateUIByDriverTypeDele(ChipType chipType);
        #endregion
    }
}
