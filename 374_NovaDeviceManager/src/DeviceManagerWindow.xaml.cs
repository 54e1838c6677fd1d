/*
 * Code-behind for a WPF device manager dialog. It passes user actions from the equipment grid, the
 * port grid, the buttons and the menus to the shared DeviceManagerWindowViewModel, and keeps very
 * little state of its own. Most action handlers follow one order. They return early unless
 * IsRefreshingButtonEnable is set, clear IsRefreshing, run ConfirmSelectionsCommand, and then run
 * the action command; per-device actions also switch SelectedEquipmentManager.IsBroadcast off
 * around the command and restore it afterwards. The window is hidden rather than closed. A Win32
 * message hook flags the system close command so that the Closing handler cancels it and hides the
 * window, and every hide path ends in OnClosed. Two flags, srcEvBanFlag here and EvBanFlag on the
 * view model, suppress the Checked events that the code raises itself, so that selection changes
 * do not feed back into each other.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Common.Controls;
using GalaSoft.MvvmLight.Command;
using Controls.MessageBox;
using Nova.Base.SplashToWPF;
using Nova.DeviceManager.MVVM;
using Nova.DeviceManager.Model;
using Nova.SampleFrameWork.Log;
using Singleton;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using LangStrResource;

namespace Nova.DeviceManager
{
    /// <summary>
    /// DeviceManagerWindow
    /// </summary>
    public partial class DeviceManagerWindow
    {
        /// <summary>
        ///   指定表格头行的checkbox控件
        /// </summary>
        private CheckBox cb_Header; //指定表格头行的checkbox
        /// <summary>
        /// Set in cbPort_Initialized and also given to the view model; the port handlers below
        /// return early while it is still null.
        /// </summary>
        private CheckBox cb_Port; //指定表格头行的checkbox

        /// <summary>
        /// Built lazily on the first get. The setter can replace the stored window or clear it with
        /// null, and the next get then creates a new one.
        /// </summary>
        public static DeviceManagerWindow Instance
        {
            get
            {
                if (_instance == null) _instance = new DeviceManagerWindow();
                return _instance;
            }
            set { _instance = value; }
        }

        /// <summary>
        /// Points at the view model singleton rather than a per-window object, so any window built
        /// by the constructor shares the same selection and command state.
        /// </summary>
        private DeviceManagerWindowViewModel _viewModel;
        public DeviceManagerWindowViewModel ViewModel => _viewModel;

        /// <summary>
        /// Raised from the view model's cabinet-file result handler only when the read succeeded,
        /// with the folder id it reports; the window hides itself right after raising it.
        /// </summary>
        public Action<bool, string> ReadCabinetFileFinishEvent;

#pragma warning disable CS0108
        /// <summary>
        /// Used as the log tag in OnStartupLoad.
        /// </summary>
        private static string Tag = "DeviceManagerWindow";
        private static DeviceManagerWindow _instance = null;
        /// <summary>
        /// Set by WindowProc when the system close command arrives and consumed by
        /// deviceManagerWindow_Closing, which resets it, so it covers only the next close.
        /// </summary>
        private bool isCloseCancel = false;

        public DeviceManagerWindow()
        {
#pragma warning restore CS0108
            InitializeComponent();
            ResizeMode = ResizeMode.NoResize;
            // The view model must be in place before the grids are handed to it and before the
            // handlers below subscribe to its events.
            _viewModel = DeviceManagerWindowViewModel.Instance;
            _viewModel.SetDataGrid(EquipmentList);
            _viewModel.SetDataGridPort(PortList);
            // Lets a left press anywhere on the window drag it. DragMove throws if the left button
            // is no longer down when it runs, which is why the call is wrapped.
            this.MouseDown += (s, e) =>
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    try
                    {
                        this.DragMove();
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                }
            };

            // 监听VM的IsAllChecked属性变化
            _viewModel.PropertyChanged += (s, e) =>
            {
                // Mirrors the view model's IsAllChecked onto the header checkbox. srcEvBanFlag is
                // raised around the assignment so that OnSelectAllHeaderChecked ignores the
                // Checked event it fires and does not send the value back into
                // FormatBrushSelectAllCommand.
                if (e.PropertyName == nameof(DeviceManagerWindowViewModel.IsAllChecked))
                    if (cb_Header != null)
                    {
                        srcEvBanFlag = true;
                        cb_Header.IsChecked = _viewModel.IsAllChecked;
                        srcEvBanFlag = false;
                    }
            };

            this.DataContext = _viewModel;

            // The HwndSource exists only once the window has a native handle, so the message hook
            // is added on Loaded rather than in the constructor.
            this.Loaded += (a, b) =>
            {
                HwndSource source = (HwndSource) HwndSource.FromDependencyObject(this);
                source.AddHook(WindowProc);
            };

            _viewModel.ReadCabinetFileReaultEvent += (res, folderID) =>
            {
                // Restores the broadcast setting that btnReadCabinetFile_Click saved in
                // _isBroadcast; this runs on success and on failure, because the read finishes
                // through this event and not in the click handler.
                Singleton.NormalSingleton<BRARARIO.ControllerMode.Equipment.SelectedEquipmentManager>.Instance.IsBroadcast = _isBroadcast;
                if (res)
                {
                    try
                    {
                        ReadCabinetFileFinishEvent?.Invoke(res, folderID);
                        // Closes the dialog the same way the OK button does; passing null
                        // arguments works because Btn_OKWindow_MouseDown tests e before using it.
                        Btn_OKWindow_MouseDown(null, null);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.Message);
                        // ignore
                    }
                }
            };
        }

        public void OnShow()
        {
        }

        private void OnClosed()
        {
            // Every path that hides the window, whether Cancel, OK, the close button or the
            // cancelled system close, ends here so the view model learns of it.
            _viewModel.OnWindowsClosed();
        }

        /// <summary>
        /// Cancel按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CancelWindow_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Hiding keeps the single instance reusable. Unlike OK and the close button, Cancel
            // does not run ConfirmSelectionsCommand.
            this.Visibility = Visibility.Collapsed;
            OnClosed();
        }

        /// <summary>
        /// 选择主控选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectionDeviceCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            // IsLoading stays true until DeviceManagerWindow_OnLoaded clears it, so selection
            // changes made while the window first loads are ignored.
            if (_viewModel.IsLoading)
            {
                return;
            }

            if (this.ControllerListCombox.Items.Count == 0)
            {
                return;
            }

            _viewModel.IsRefreshing = false;
            // The background task only marshals back with Dispatcher.Invoke, so the command runs
            // on the UI thread after this SelectionChanged handler has returned.
            System.Threading.Tasks.Task.Run(() =>
            {
                this.Dispatcher.Invoke(() => { _viewModel.SelectConnectionDeviceCommand?.Execute(null); });
            });
        }

        /// <summary>
        /// FlashMonitor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFlashMonitor_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            _viewModel.IsRefreshing = false;
            // Confirms the current selection before the command, as most action handlers here do,
            // so the command acts on it.
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            // The window is re-enabled as soon as Execute returns, so input is blocked only for
            // the synchronous part of the command.
            this.IsEnabled = false;
            _viewModel.FlashMonitorCommand?.Execute(null);
            this.IsEnabled = true;
        }

        /// <summary>
        /// 清除误码数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClearBitError_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            // Before the modal error-bit window opens, each row gets a ControlName: the custom
            // name when its equipment is an MxControllerEquipment, otherwise the text shown in the
            // controller combo box.
            foreach (var item in _viewModel.EquipmentManagerModel.EquipmentModelList)
            {
                var controller = item.equipment as BRARARIO.ControllerMode.Equipment.MxControllerEquipment;
                item.ControlName = controller != null ? controller.ControllerCustomName : ControllerListCombox.Text;
            }

            ErrorBitTestWindow window = new ErrorBitTestWindow();
            window.ShowDialog();
        }

        /// <summary>
        /// 刷新寻找设备列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonRefresh_Click(object sender, RoutedEventArgs e)
        {
            // The wait window is shown with a localized status text before discovery starts.
            Nova.Base.SplashToWPF.Splasher.Show(typeof(Nova.Base.SplashToWPF.WaitWindow),false);
            Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("设备刷新中...", "Device_Refreshing");
            _viewModel.RefreshNetworkEquipemntDiscoverCommand?.Execute(null);
        }

        /// <summary>
        /// 刷新寻找设备列表
        /// </summary>
        public void Refresh()
        {
            // Reuses the click handler, which does not read its arguments, so null is enough.
            this.ButtonRefresh_Click(null, null);
        }

        #region 页面组件事件

        private void TableHeaderComboBox_Initialized(object sender, EventArgs e)
        {
            // Captured when the header checkbox is created; handlers that touch it return early
            // until this has run.
            cb_Header = sender as CheckBox;
        }

        /// <summary>
        /// 设备选择弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCellLinkLabelMouseDown(object sender, MouseButtonEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            //强行设置非广播
            var temp = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
            // The clicked TextBlock's text is the command parameter.
            _viewModel.CellLinkLabelCallbackCommand?.Execute((sender as TextBlock).Text);

            //恢复广播设置
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = temp;
        }

        /// <summary>
        /// 设备选择自动取消选中框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectEquipmentUnChecked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 设备选择选中框选中发生的事件.
        /// 1.实现选中框的单选
        /// 2.更新已选中的设备的数量
        /// 3.保存选中的设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectEquipmentChecked(object sender, RoutedEventArgs e)
        {
            if (_viewModel.IsRefreshing || _viewModel.IsLoading)
            {
                return;
            }

            // EvBanFlag is raised below while this method re-checks the radio button itself, so
            // the Checked event that raises returns here instead of recursing.
            if (_viewModel.EvBanFlag)
            {
                return;
            }

            var radioBtn = sender as RadioButton;
            // Keeps the choice single: every row is cleared first, then only the sender is checked
            // again. After that, the selected count is updated and ProcessLastSelect runs.
            foreach (var item in _viewModel.EquipmentManagerModel.EquipmentModelList)
            {
                item.IsSelected = false;
            }

            _viewModel.EvBanFlag = true;
            radioBtn.IsChecked = true;
            _viewModel.EvBanFlag = false;
            _viewModel.UpdateEquipmentNumCommand?.Execute(null);
            _viewModel.ProcessLastSelect();
        }

        /// <summary>
        /// OK窗体按钮，点击后保存选择的设备并关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OKWindow_MouseDown(object sender, System.Windows.RoutedEventArgs e)
        {
            // Confirms, hides, and marks the event handled so it does not route further; e is null
            // when the method is called from the cabinet-file result handler.
            _viewModel.ConfirmSelectionsCommand?.Execute(null);
            this.Visibility = Visibility.Collapsed;
            if (e != null)
            {
                e.Handled = true;
            }
            OnClosed();
        }

        /// <summary>
        /// Raised while the code itself changes the header checkbox, so that
        /// OnSelectAllHeaderChecked can ignore those changes.
        /// </summary>
        private bool srcEvBanFlag = false; // 防循环掩码
        #endregion

        /// <summary>
        /// 关闭窗口，并确认选择的设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CloseWindow_Click(object sender, RoutedEventArgs e)
        {
            // Has the same effect as OK except that it hides the window before confirming and does
            // not mark the event handled.
            this.Visibility = Visibility.Collapsed;
            _viewModel.ConfirmSelectionsCommand?.Execute(null);
            OnClosed();
        }

        /// <summary>
        /// 设备选择选中框选中发生的事件.
        /// 1.实现选中框的单选
        /// 2.更新已选中的设备的数量
        /// 3.保证选中的设备排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEquipmentClick(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            _viewModel.IsRefreshing = false;
            var chb = sender as RadioButton;
            // Acts only when the radio button ends up checked and select-all mode is off; it then
            // reuses OnSelectEquipmentChecked, which does not read its event arguments.
            if (chb.IsChecked.Value)
            {
                if (_viewModel.IsSelectAllEquipMent)
                {
                    return;
                }

                this.OnSelectEquipmentChecked(sender, null);
            }
        }

        /// <summary>
        /// 表格头的checkbox被点击的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectAllHeaderClick(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            // Only stops refreshing; the select-all work itself runs in OnSelectAllHeaderChecked.
            _viewModel.IsRefreshing = false;
        }

        /// <summary>
        /// 关闭操作事件，屏蔽掉执行任务的时间保护关闭请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceManagerWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Example: the user clicks the close button, WindowProc sets the flag, and this
            // handler cancels the close, clears the flag and hides the window. A close that does
            // not come from that system command finds the flag false and really closes.
            if (isCloseCancel)
            {
                e.Cancel = true;
                // 标准模式下， 改为隐藏窗体，不是关闭窗体，因为窗体会恢复， 关闭事件只触发一次
                isCloseCancel = false;
                this.Visibility = Visibility.Collapsed;
                OnClosed();
            }
        }

        /// <summary>
        /// 回调函数，检测系统关闭窗口的消息，完成透出事件处理
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Always returns zero and never sets handled, so every message still reaches the
            // default handling; the session-end messages are matched but nothing is done for them.
            switch (msg)
            {
                case 0x0011: //WM_QUERYENDSESSION
                case 0x0016: //WM_ENDSESSION
                    break;
                case 0x0112: //WM_SYSCOMMAND, Window close button
                    // Masking with 0xfff0 drops the low four bits, which Windows uses internally
                    // in the WM_SYSCOMMAND wParam; for example, 0xF061 becomes 0xF060 and still
                    // matches.
                    if ((LOWORD((int) wParam) & 0xfff0) == 0xF060)
                        isCloseCancel = true;
                    break;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Keeps the low 16 bits; for example, 0x0001F060 becomes 0xF060.
        /// </summary>
        private int LOWORD(int n)
        {
            return n & 0xffff;
        }

        private void DeviceManagerWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Clearing IsLoading here lets ConnectionDeviceCombox_SelectionChanged start reacting
            // to the combo box.
            this._viewModel.IsLoading = false;
        }

        private void DeviceManagerWindow_OnInitialized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the device state at program start and logs the resulting selected-equipment
        /// summary before and after the view model call.
        /// </summary>
        public void OnStartupLoad()
        {
            DefaultLogger.Instance.Log(Tag, "启动程序加载设备管理器");
            this._viewModel.OnStartupLoad();
            DefaultLogger.Instance.Log(Tag, "" + Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ToLogString());
        }


        private void buttonUpdate_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            _viewModel.IsRefreshing = false;
            // The window is disabled only while the update call runs synchronously.
            this.IsEnabled = false;
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            ViewModel.CellLinkLabelUpdateClickedBtn();
            this.IsEnabled = true;
        }

        private void btnUpdateRestart_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不使能情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            //强行设置非广播
            var temp = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
            var menuName = "";
            // The sender's Name picks the action inside CellLinkLabelCallbackCommand; a sender
            // that is neither a NovaButton nor a MenuItem leaves the name empty.
            if (sender is NovaButton)
            {
                menuName = ((NovaButton)sender).Name;
            }
            else if (sender is MenuItem) 
            {
                menuName = ((MenuItem)sender).Name;
            }
            // For "btn_restart" the window is disabled and not re-enabled here; for any other name
            // it is re-enabled as soon as the command returns.
            if (menuName.Equals("btn_restart"))
            {
                this.IsEnabled = false;
            }
            _viewModel.CellLinkLabelCallbackCommand?.Execute(menuName);
            if (!menuName.Equals("btn_restart"))
            {
                this.IsEnabled = true;
            }

            //恢复广播设置
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = temp;
        }

        private void btnRestart_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不使能情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            // Disables the window before restarting all devices and does not re-enable it in this
            // handler.
            this.IsEnabled = false;
            _viewModel.RestartAllCommand?.Execute(null);
        }

        private void btnUplaodFile_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            //强行设置非广播
            var temp = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
            var menuName = "";
            // Same name lookup as btnUpdateRestart_Click, but without disabling the window.
            if (sender is NovaButton)
            {
                menuName = ((NovaButton)sender).Name;
            }
            else if (sender is MenuItem) 
            {
                menuName = ((MenuItem)sender).Name;
            }
            _viewModel.CellLinkLabelCallbackCommand?.Execute(menuName);
            //恢复广播设置
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = temp;
        }

        private void btnCabLoc_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            //强行设置非广播
            var temp = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
            var menuName = "";
            if (sender is NovaButton)
            {
                menuName = ((NovaButton)sender).Name;
            }
            else if(sender is MenuItem) 
            {
                menuName = ((MenuItem)sender).Name;
            }
            // The window is disabled only for the synchronous part of the locate command.
            this.IsEnabled = false;
            _viewModel.CellLinkLabelCallbackCommand?.Execute(menuName);
            this.IsEnabled = true;
            //恢复广播设置
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = temp;
        }

        private void NovaButton_Click(object sender, RoutedEventArgs e)
        {
            var novaBtn = sender as NovaButton;
            if (novaBtn != null)
            {
                // Opens the button's context menu; when it has more than three items, the fourth
                // (index 3) takes its visibility from FileReadVisibility, so a menu with four
                // items shows or hides its last entry.
                novaBtn.ContextMenu.IsOpen = true;
                if (novaBtn.ContextMenu.Items.Count > 3)
                {
                    var label = novaBtn.ContextMenu.Items[3] as MenuItem;
                    label.Visibility = _viewModel.FileReadVisibility;
                }
            }
        }

        private void tgBtn_Mapping_Checked(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不使能情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            // There are three outcomes. With no selected equipment, the user is told to select
            // receiving cards; with a direct connection, a warning is shown; in either case the
            // toggle is reset. Otherwise, MappingCommand receives the toggle state. The IsChecked
            // tests mean that turning the toggle off in the first two cases shows nothing.
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
            {
                if (tgBtn_Mapping.IsChecked.Value)
                {
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("请先选择接收卡", "Dev_PlsSelectCards"), NovaMessageBoxImage.Information);
                    tgBtn_Mapping.IsChecked = false;
                }
            }
            else if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode ==
                     EquipmentConnectionMode.DirectConnection)
            {
                if (tgBtn_Mapping.IsChecked.Value)
                {
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("当前箱体不支持此功能", "Device_NoSupportTip"), NovaMessageBoxImage.Warning);
                    tgBtn_Mapping.IsChecked = false;
                }
            }
            else
            {
                _viewModel.IsRefreshing = false;
                ViewModel.MappingCommand?.Execute(tgBtn_Mapping.IsChecked);
            }
        }

        private void EquipmentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection is ignored, so equipmentUIModel keeps the last selected row.
            if ((sender as DataGrid).SelectedItem != null)
            {
                ViewModel.equipmentUIModel = (sender as DataGrid).SelectedItem as EquipmentUIModel;
            }
        }

        private void btn_FlashDetail_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;
            // The detail command runs only when the button shows one of the two localized status
            // texts; any other content does nothing.
            if ((sender as Button).Content.Equals(LangStrResource.ModeBase.GetLangStrEx("故障", "Device_FlashNoWrong")) ||
                (sender as Button).Content.Equals(LangStrResource.ModeBase.GetLangStrEx("正常", "Device_FlashNormal")))
            {
                ViewModel.FlashDetailCommand?.Execute(null);
            }
        }

        private void brushBtn_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            _viewModel.IsRefreshing = false;

            _viewModel.FormatBrushReadDataCommand?.Execute(null);
        }

        private void btn_Exit_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.FormatBrushExitCommand?.Execute(null);
        }

        private void brushBtnStart_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.FormatBrushStartCommand?.Execute(null);
        }


        private void OnSelectAllHeaderChecked(object sender, RoutedEventArgs e)
        {
            // Returns when the change came from the view model mirror in the constructor or from
            // btn_BrushSingleSelected_Checked, and reacts only to the user's own header clicks.
            if (srcEvBanFlag)
            {
                return;
            }

            _viewModel.FormatBrushSelectAllCommand?.Execute((sender as CheckBox).IsChecked);
        }

        private void btn_BrushSingleSelected_Checked(object sender, RoutedEventArgs e)
        {
            // Suppresses the header Checked events that the single-select command may cause while
            // it runs.
            srcEvBanFlag = true;
            _viewModel.FormatBrushSelectSingleCommand?.Execute(null);
            srcEvBanFlag = false;
        }

        private void EquipmentList_OnItemsChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (cb_Header == null)
            {
                return;
            }

            // When ItemsCount differs from ItemSourceAll.Count and the brush read is incomplete,
            // the header is disabled and unchecked and a single piece of equipment is selected.
            // For example, with 10 source items and 4 counted, the header is locked. When the
            // counts match, a checked header re-applies select-all before it is enabled again.
            if (EquipmentList.ItemsCount != EquipmentList.ItemSourceAll.Count && !_viewModel.IsBrushReadComplete)
            {
                cb_Header.IsEnabled = false;
                cb_Header.IsChecked = false;
                _viewModel.SelectedOneEquip();
            }
            else
            {
                if (cb_Header.IsChecked.Value)
                {
                    //在切换页的时候 全选后就改为整体选中
                    _viewModel.FormatBrushSelectAllCommand?.Execute(cb_Header.IsChecked);
                }

                cb_Header.IsEnabled = true;
            }
        }

        private void EquipmentList_OnRemoveAllFilterClicked(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (cb_Header == null)
            {
                return;
            }

            // Clearing all filters only re-enables the header checkbox; its checked state is left
            // unchanged.
            cb_Header.IsEnabled = true;
        }

        private void EquipmentList_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void VerStatistics_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.VerStatisticsCommand.Execute(null);
        }

        /// <summary>
        /// 切换子卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_childCards_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected child card is passed to the command as its string form.
            if ((sender as ComboBox).SelectedItem != null)
                _viewModel.SelectChildCardCommand.Execute((sender as ComboBox)?.SelectedItem.ToString());
        }

        private void btnBreak_Click(object sender, RoutedEventArgs e)
        {
            // Finds the device whose IP equals the last selected connection device; nothing
            // happens when there is none.
            XxDeviceInfo temp =
                NormalSingleton<BRARARIO.ControllerNetworkLayer.XxDeviceInfoManagerService>.Instance.DeviceInfoList.Find(
                    (r) => r.Ip.Equals(NormalSingleton<SelectedEquipmentManager>.Instance
                        .LastSelectConnectionDevice));
            if (temp != null)
            {
                // Puts that device's hardware lock into AutoSwitch mode with an empty third
                // argument.
                LockState state =
                    NormalSingleton<BRARARIO.ControllerNetworkLayer.XxControllerHwController>.Instance.SetHwLock(temp.Ip,
                        HwlockMode.AutoSwitch, "");
                // With no current selection in the combo box, the entry is left as it is.
                ComboBoxItem controllerSelectedItem=ControllerListCombox.SelectedItem as ComboBoxItem;
                ConnectionDeviceUIModel curConnectDevice =
                    DeviceManagerWindowViewModel.Instance.EquipmentManagerModel.ConnectionDeviceList.Find(
                        x => x.Info == temp.Ip);
                // Only when the combo box's selected item is tagged with this device does the
                // entry get its label reset and become selectable again. The combo selection and
                // LastSelectConnectionDevice are then cleared, and the cleared state is confirmed.
                if (controllerSelectedItem != null && controllerSelectedItem.Tag.ToString().Equals(curConnectDevice.Info))
                {
                    controllerSelectedItem.Content = curConnectDevice.ToString();
                    controllerSelectedItem.IsEnabled = true;
                    ControllerListCombox.SelectedIndex = -1;
                    NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice = "";
                    DeviceManagerWindowViewModel.Instance.ConfirmSelectionsCommand.Execute(null);
                }
            }
        }

        #region 端口与箱体文件
        /// <summary>
        /// Holds the broadcast setting saved by btnReadCabinetFile_Click until the view model's
        /// cabinet-file result event restores it.
        /// </summary>
        private bool _isBroadcast;
        private void PortList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as DataGrid).SelectedItem != null)
            {
                // As with the equipment grid, a cleared selection keeps the last port.
                ViewModel.EquipPort = (sender as DataGrid).SelectedItem as EquipPortModel;
                
            }
        }

        private void PortList_OnRemoveAllFilterClicked(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (cb_Port == null)
            {
                return;
            }
            // After the filters are cleared, one port is selected again.
            ViewModel.SelectOnePort();
        }

        private void cbPort_Initialized(object sender, EventArgs e)
        {
            cb_Port = sender as CheckBox;
            // The view model keeps its own reference to the port header checkbox.
            ViewModel.cb_Port = cb_Port;
        }

        private void port_CabLocate_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            _viewModel.CellLinkLabelCabLocateClickedPort();
        }

        private void port_update_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            // Disables the window for the port update; it is not re-enabled in this handler.
            this.IsEnabled = false;
            _viewModel.CellLinkLabelUpdateClickedPort();
        }

        private void port_restart_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }
            // Restarts through the same callback command as the equipment menu, with a fixed
            // "btn_restart" name, and leaves the window disabled.
            this.IsEnabled = false;
            _viewModel.CellLinkLabelCallbackCommand?.Execute("btn_restart");
        }

        private void cb_Port_Click(object sender, RoutedEventArgs e)
        {
            if (cb_Port == null)
            {
                return;
            }
            // Passes the checkbox's new checked state to select or clear all ports.
            ViewModel.SelectAllPort((sender as CheckBox).IsChecked.Value);
        }

        private void cabinetFileList_OnItemsChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (cb_Port == null)
            {
                return;
            }
            // When the cabinet file list changes, the ports are filtered first and then one is
            // selected, so the selection comes from the filtered set.
            ViewModel.FilterPort();
            ViewModel.SelectOnePort();
        }
        private void btnReadCabinetFile_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            try
            {
                ViewModel.ConfirmSelectionsCommand?.Execute(null);
                _viewModel.IsRefreshing = false;
                //强行设置非广播
                _isBroadcast = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
                Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
                var name = "";
                if (sender is NovaButton)
                {
                    name = ((NovaButton) sender).Name;
                }
                else if (sender is MenuItem)
                {
                    name = ((MenuItem) sender).Name;
                }
                // The name of the clicked button or menu item picks the read action in the view
                // model.
                _viewModel.CellLinkLabelCallbackCommand?.Execute(name);
            }
            catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                //ignore
            }
        }

        private void btnUpLoadFile_Click(object sender, RoutedEventArgs e)
        {
            //界面还没有初始化或者不可用的情况下忽略事件处理
            if (!_viewModel.IsRefreshingButtonEnable)
            {
                return;
            }

            ViewModel.ConfirmSelectionsCommand?.Execute(null);
            // Disables the window before uploading to all devices; it is not re-enabled in this
            // handler.
            this.IsEnabled = false;
            _viewModel.UpLoadFileToAllCommand?.Execute(null);
        }
        #endregion
    }
}
