/*
 * Shows the error-bit monitoring window for the devices held by the shared
 * DeviceManagerWindowViewModel singleton, which is also its DataContext. Most action handlers
 * follow one pattern: return if IsRefreshingButtonEnable is false, stop the view model's
 * refreshing, run ConfirmSelectionsCommand, then run a view-model command named by the clicked
 * control. Error-bit clearing and refreshing go through GetEquipmentMonitorInfo(), with
 * ErrorBitVM.IsRefreshing paused around each call. The DataGrid selection is kept in
 * equipmentUIModelSelected, which the single-device clear, test-frame toggle and detail dialog all
 * act on.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Nova.DeviceManager.MVVM;
using Nova.DeviceManager.Model;
using Nova.DMLayer;
using BRARARIO.MarsProxy;
using System.Windows.Threading;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode;
using Common.Controls;
using Singleton;
using System.Windows.Media.Animation;
using SyveTra.GigabitSystem;
using Nova.DMLayer.Object;
using LangStrResource;
using ProgramInfo;

namespace Nova.DeviceManager
{
    /// <summary>
    /// Interaction logic for ErrorBitTestWindow.xaml
    /// </summary>
    public partial class ErrorBitTestWindow : Window
    {
        #region 成员属性
        /// <summary>
        /// Taken from DeviceManagerWindowViewModel.Instance, so flags such as IsRefreshing,
        /// IsLoading and EvBanFlag are shared with any other code using that instance.
        /// </summary>
        private DeviceManagerWindowViewModel _viewModel;
        // 该属性公布给其他包。前台界面仅绑定该属性。
        public DeviceManagerWindowViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
        }

        #endregion
        /// <summary>
        /// 当前选中的设备对象
        /// </summary>
        public EquipmentUIModel equipmentUIModelSelected = null;

        #region 构造函数

        public ErrorBitTestWindow()
        {
            InitializeComponent();

            _viewModel = DeviceManagerWindowViewModel.Instance;
            // Fills ViewTestString on every device before binding, so the toggle button text
            // matches each device's IsViewTest.
            foreach (var outScreenEquipmentModel in _viewModel.EquipmentManagerModel.EquipmentModelList)
            {
                RefreshText(outScreenEquipmentModel);
            }
            this.MouseDown += (s, e) => {
                if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
                {
                    try
                    {
                        // DragMove throws if the left button is no longer pressed when it runs;
                        // the empty catch ignores that.
                        this.DragMove();    //实现窗口移动
                    }
                    catch (Exception)
                    {
                    }
                }
            };
            //关联前台
            this.DataContext = _viewModel;
        }

        #endregion


        #region 控件相关的事件

        // 选择主控连接方式（回读模式）：以太网/串口、
        private void ConnectionDeviceCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised while the window is still loading, or while refresh buttons
            // are disabled, are ignored, so binding the combo box does not start a reconnection.
            if (!_viewModel.IsRefreshingButtonEnable || _viewModel.IsLoading)
            {
                return;
            }
            _viewModel.IsRefreshing = false;
            // The command still runs on the UI thread via Dispatcher.Invoke, but queuing it from a
            // pool thread lets this SelectionChanged handler finish first.
            Task.Run(() =>
            {
                this.Dispatcher.Invoke(() =>
                {
                    _viewModel.SelectConnectionDeviceCommand?.Execute(null);
                });
            });
        }

        /// <summary>
        /// Flash监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFlashMonitor_Click(object sender, RoutedEventArgs e)
        {
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }
            _viewModel.IsRefreshing = false;
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            // The window stays disabled only while FlashMonitorCommand runs synchronously on the
            // UI thread.
            this.IsEnabled = false;
            _viewModel.FlashMonitorCommand?.Execute(null);
            this.IsEnabled = true;
        }

        private void ButtonClearBitError_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ErrorBitVM.IsRefreshing = false;
            // Passing null here, unlike btnSingleClear which passes the selected device, and
            // pausing ErrorBitVM refreshing around the call.
            _viewModel.GetEquipmentMonitorInfo().OnClearErrorBit(null);
            _viewModel.ErrorBitVM.IsRefreshing = true;
        }

        private void ButtonRefresh_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ErrorBitVM.IsRefreshing = false;
            // The whole device list is passed, so every device's error bits are refreshed in one
            // call.
            _viewModel.GetEquipmentMonitorInfo().RefreshErrorBit(_viewModel.EquipmentManagerModel.EquipmentModelList);
            _viewModel.ErrorBitVM.IsRefreshing = true;
        }


        /// <summary>
        /// 点击链接标签，执行对应命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCellLinkLabelMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            // The shared broadcast flag is saved, forced off while the command runs, and restored
            // afterwards; the label's text is the command parameter.
            bool isBroadcast = NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
            _viewModel.CellLinkLabelCallbackCommand?.Execute(((TextBlock)sender).Text);
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = isBroadcast;
        }

        /// <summary>
        /// 选中设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectEquipmentChecked(object sender, RoutedEventArgs e)
        {
            // Checks made while refreshing or loading are ignored.
            if (_viewModel.IsRefreshing || _viewModel.IsLoading)
            {
                return;
            }
            // EvBanFlag guards against re-entry: setting rb.IsChecked below raises Checked again,
            // and that nested call returns here.
            if (_viewModel.EvBanFlag == true)
            {
                return;
            }
            RadioButton rb = sender as RadioButton;
            // Every model is unselected before the sender is rechecked, leaving the clicked row as
            // the one checked.
            foreach (EquipmentUIModel model in _viewModel.EquipmentManagerModel.EquipmentModelList)
            {
                model.IsSelected = false;
            }
            _viewModel.EvBanFlag = true;
            rb.IsChecked = true;
            _viewModel.EvBanFlag = false;
            _viewModel.UpdateEquipmentNumCommand?.Execute(null);
            _viewModel.ProcessLastSelect();

        }


        /// <summary>
        /// 窗口加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceManagerWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Clearing IsLoading here is what lets the selection handlers above start acting.
            _viewModel.IsLoading = false;
        }

        /// <summary>
        /// 窗口初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceManagerWindow_OnInitialized(object sender, EventArgs e)
        {
        }

        private void buttonUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }
            _viewModel.IsRefreshing = false;
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            // Unlike the label handlers, this one leaves the broadcast flag unchanged.
            ViewModel.CellLinkLabelUpdateClickedBtn();
        }

        private void btnUpdateRestart_Click(object sender, RoutedEventArgs e)
        {
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            bool isBroadcast = NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;

            // The handler is shared by a button and a menu item; whichever raised it supplies its
            // Name as the command parameter.
            var name = (sender is NovaButton) ? (sender as NovaButton).Name : (sender as MenuItem).Name;

            _viewModel.CellLinkLabelCallbackCommand?.Execute(name);
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = isBroadcast;
        }
        private void btnUpdateRcfgx_Click(object sender, RoutedEventArgs e)
        {
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            bool isBroadcast = NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;

            // Same sequence as btnUpdateRestart_Click; only the control's Name differs.
            var name = (sender is NovaButton) ? (sender as NovaButton).Name : (sender as MenuItem).Name;

            _viewModel.CellLinkLabelCallbackCommand?.Execute(name);
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = isBroadcast;
        }
        private void btnCabLoc_Click(object sender, RoutedEventArgs e)
        {
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            // Casts directly to NovaButton and leaves the broadcast flag untouched.
            _viewModel.CellLinkLabelCallbackCommand?.Execute(((NovaButton)sender).Name);
        }
        private void NovaButton_Click(object sender, RoutedEventArgs e)
        {
            NovaButton b = sender as NovaButton;

            if (b != null)
            {
                // A click opens the button's context menu instead of running an action directly.
                b.ContextMenu.IsOpen = true;
            }
        }


        #endregion
        private void EquipmentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection leaves the previously selected device in place.
            if (((sender as DataGrid).SelectedItem) != null)
            {
                equipmentUIModelSelected = ((sender as DataGrid).SelectedItem) as EquipmentUIModel;
            }
        }

        private void chkAutoRefresh_Checked(object sender, RoutedEventArgs e)
        {
            // Manual refresh and clear stay disabled while the timer runs, and the interval box is
            // locked so the running period matches it.
            minNum.IsEnabled = false;
            btnRefresh.IsEnabled = false;
            btnClear.IsEnabled = false;
            // The interval is in minutes and converted to milliseconds: a value of 2 gives 2 × 60
            // × 1000 = 120000.
            _viewModel.GetEquipmentMonitorInfo().StartRefreshErrorBitTimer((int)(minNum.Value * 60 * 1000));
        }

        private void chkAutoRefresh_Unchecked(object sender, RoutedEventArgs e)
        {

            minNum.IsEnabled = true;
            btnRefresh.IsEnabled = true;
            btnClear.IsEnabled = true;
            _viewModel.GetEquipmentMonitorInfo().StopRefreshErrorBitTimer();
        }

        private void btnSingleClear(object sender, RoutedEventArgs e)
        {
            _viewModel.ErrorBitVM.IsRefreshing = false;
            // Clears only the device selected in the grid, with ErrorBitVM refreshing paused
            // around the call.
            _viewModel.GetEquipmentMonitorInfo().OnClearErrorBit(equipmentUIModelSelected);
            _viewModel.ErrorBitVM.IsRefreshing = true;
        }

        private void btnSingleViewClick(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a selected device or when its equipment is not an
            // AbstractEquipment.
            if (equipmentUIModelSelected == null)
            {
                return;
            }
            AbstractEquipment equipment = equipmentUIModelSelected.equipment as AbstractEquipment;
            if (equipment == null)
            {
                return;

            }
            // The flag is toggled before sending; if the send throws it is toggled back.
            equipmentUIModelSelected.IsViewTest = !equipmentUIModelSelected.IsViewTest;
            try
            {
                // The device's connection mode is copied to the shared SelectedEquipmentManager
                // before either send.
                NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode = equipment.ConnectionMode;

                // After the toggle, true sends SendTestFrame with 3 as its first argument; false
                // sends SendNomalTestFrame to return to normal output.
                if (equipmentUIModelSelected.IsViewTest)
                {
                    var result = ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SendTestFrame(3,
                    new List<AbstractEquipment>() { equipment }, false);

                }
                else
                {
                    var result = ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SendNomalTestFrame(new List<AbstractEquipment>() { equipment }, false);

                }
            }
            catch
            {
                // Restores IsViewTest so the flag still reflects the last frame that was sent
                // without error.
                equipmentUIModelSelected.IsViewTest = !equipmentUIModelSelected.IsViewTest;
            }
            RefreshText(equipmentUIModelSelected);
        }
        private void RefreshText(Nova.DeviceManager.Model.EquipmentUIModel equipmentUIModel)
        {
            // The text names what the next click does: while IsViewTest is true it offers normal
            // display, otherwise the test display.
            equipmentUIModel.ViewTestString = equipmentUIModel.IsViewTest ? LangStrResource.ModeBase.GetLangStrEx("正常显示", "Device_NormalScreen") : LangStrResource.ModeBase.GetLangStrEx("打屏显示", "Device_SendTestScreen");
        }

        private void ErrorBitDetailClick(object sender, RoutedEventArgs e)
        {
            // The trend dialog opens only for a selected device that has at least one error code;
            // it is modal and topmost.
            if (equipmentUIModelSelected != null && equipmentUIModelSelected.ListErrorCode != null && equipmentUIModelSelected.ListErrorCode.Count > 0)
            {
                Form_ErrorBitTrend form_ErrorBitTrend = new Form_ErrorBitTrend(equipmentUIModelSelected, equipmentUIModelSelected.ListErrorCode);
                form_ErrorBitTrend.Topmost = true;
                form_ErrorBitTrend.ShowDialog();
            }
        }

        private void deviceManagerWindow_Closed(object sender, EventArgs e)
        {
            _viewModel.OnWindowsClosed();
        }
        private void btn_closewindow_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void deviceManagerWindow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible == true)
            {
                // Each time the window becomes visible the view model re-applies the current
                // language.
                _viewModel.ChangeLan();
            }
        }
    }
}
