/*
 * Runs the main window of an image-quality tool and holds the shared state its buttons use. The
 * constructor picks the UI language and starts a background loop that polls IPv4 addresses every
 * few seconds. In LCT start-image mode it can auto-connect to a named Mars controller through
 * Discovery. It also wires a scrolling-title timer, a closing guard, and a device-change handler.
 * That handler reads engine switches and colour gamut from the selected device into the
 * ON_OFF_State singleton and the right panel's view model. Import stores an ImageEngineCollectInfo
 * on MainWindowVM. Export, send and save then read that object back from the DataContext, so
 * import (or whatever else fills it) must come first. The field flag ties the auto-connect wait,
 * its found-controller callback and the title click together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Interface;
using Common.ImageQuality.Enum;
using ImageQualityEngine;
using ImageQualityEngine.MVVM;
using Language;
using System.Timers;
using ImageQualityWindow.MVVM;
using ImageQuality;
using Common.Log;
using System.Collections.ObjectModel;
using Common.Public;
using CommonApplication = Frame.CustomCommon.CommonApplication;
using Common.Controls;
using Controls.MessageBox;
using Nova.Base.SplashToWPF;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Commom.Helper;
using Nova.SampleFrameWork.Utilities;
using ScanBoardAccessor;
using Common.Params;
using Discovery;
using Singleton;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Event;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerNetworkLayer;
using Common.Public.Models;
using Nova.DMLayer.Object;
using Nova.DeviceManager;
using Nova.SampleFrameWork;
using Nova.DeviceManager.MVVM;
using Nova.SILayer.FourthGenerationNetworkLayer;
using ProtocalLibComomon;
using BRARARIO.ControllerMode.NetWork;
using BRARARIO.MarsProxy.Mars;


namespace ImageQualityWindow
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Becomes the window's DataContext. Import, export, send and save all cast DataContext
        /// back to MainWindowVM, and its state flag asks the timer to reset the title text.
        /// </summary>
        private MainWindowVM vm = new MainWindowVM();
        /// <summary>
        /// Starts true and is cleared only by a click on the device name. Once false, the
        /// auto-connect loop stops at its next check, and the found-controller callback no longer
        /// overwrites the title.
        /// </summary>
        private bool flag=true;
        /// <summary>
        /// Drives the title marquee. System.Timers.Timer raises Elapsed on a thread-pool thread,
        /// which is why the handler marshals every control access through the Dispatcher.
        /// </summary>
        System.Timers.Timer RunningTimer = new System.Timers.Timer();
        /// <summary>
        /// Threshold for scrolling: the title rotates only while this value exceeds deviceName's
        /// measured width minus 10. For example, a width of 200 needs a value above 190.
        /// </summary>
        public double textblockWidth=0;
        /// <summary>
        /// Holds deviceName.ActualWidth as re-measured on every timer tick.
        /// </summary>
        public double textblock=0;
        public MainWindow( )
        {

            // Set first, before any language or control setup in this constructor.
            Common.Params.ConstValue.Instance.IsCabinetTool = false;
            // ProgramConfig is dereferenced directly, so ReadConfigFile must have filled it before
            // this window is built. A saved language other than zh-CN is switched to from zh-CN
            // and recorded as CurLang. For example, "en-US" leads to UpdateLanguage("zh-CN",
            // "en-US") and CurLang "en-US". A missing or zh-CN value leaves Chinese.
            if (Common.Params.ConstValue.ProgramConfig.LastLangExtern != null)
            {
                if (Common.Params.ConstValue.ProgramConfig.LastLangExtern != "zh-CN")
                {
                    LanguageHelper.UpdateLanguage("zh-CN", Common.Params.ConstValue.ProgramConfig.LastLangExtern);
                    Common.Params.ConstValue.CurLang = Common.Params.ConstValue.ProgramConfig.LastLangExtern;
                }
                else
                {
                    Common.Params.ConstValue.CurLang = "zh-CN";  //默认语言
                }
            }
            else
            {
                Common.Params.ConstValue.CurLang = "zh-CN";  //默认语言
            }
            // Makes SharpZipLib use the UTF-8 code page by default, so zip entry names written by
            // export are encoded as UTF-8.
            ICSharpCode.SharpZipLib.Zip.ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
       
            
            this.InitializeComponent();
            // Fire-and-forget task that refreshes the IPv4 address list. The sleep sits in
            // finally, so each pass waits 3000 ms whether or not the call throws.
            Task task = Task.Run(() =>
            {
                while (true)
                {
                    try
                    {
                        NetWorkOperUtils.GetIpV4Strs();
                    }
                    finally
                    {
                        System.Threading.Thread.Sleep(3000);
                    }
                }
            });
            // ControlName is both the text shown in the title and the reference the marquee
            // compares against to detect one full rotation.
            ConstValue.Instance.ControlName = LangStrResource.ModeBase.GetLangStrEx("正在同步设备信息...", "Device_Syncronizing");
            // The proxy is reset before its Equipments list is searched for the configured port
            // below.
            LCTMarsServerProxy.Instance.ResetProxy();
            deviceName.IsEnabled = true;
            
            //LCT标定母版采集图片
            if (CommonApplication.ConstValue.isLCTStartImage)
            {
                if (CommonApplication.ConstValue.IsDemoTest)
                {
                    // A disabled control cannot raise Click, so in demo mode flag can never be
                    // cleared and the fixed port name stays shown.
                    deviceName.IsEnabled = false;
                    deviceName.Text = "COM99";
                }
                else
                {
                    // Auto-connect runs only when a device name was configured.
                    if (!string.IsNullOrEmpty(CommonApplication.ConstValue.DeviceName))
                    {

                        // Records whether the named port was found and a scan started. That
                        // decides whether the listener is kept and whether the splash stays open
                        // with a new status or is closed.
                        bool closeWindow = false;
                        // The listener is registered before the scan begins, so a
                        // FoundMarsController event raised during DoScanLCT reaches
                        // OnMarsControllerScanCompleted.
                        NormalSingleton<Discovery.Discovery>.Instance.AddEventListener(CustomEventEnum.FoundMarsController, OnMarsControllerScanCompleted);
                        // The wait runs off the UI thread; the splash and every control update go
                        // through Dispatcher.Invoke.
                        Task.Run(() =>
                        {
                            Dispatcher.Invoke(() =>
                            {
                                Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("正在同步设备信息...", "Device_Syncronizing");
                                Splasher.Show(typeof(WaitWindow), false, null);
                            });
                            try
                            {
                                // Polls up to 30 times, one second apart, for the configured port
                                // to appear among the proxy's equipments. It gives up early once
                                // flag is cleared. For example, if the port appears on the fifth
                                // check, the scan starts after about 4 s of sleeping and the loop
                                // breaks.
                                for (int i = 0; i < 30 && flag; i++)
                                {
                                    //指定的mars设备存在，就执行搜索
                                    if (LCTMarsServerProxy.Instance.Equipments.Exists(r => r.PortName.Equals(CommonApplication.ConstValue.DeviceName)))
                                    {
                                        // Only starts the scan. Its result arrives later through
                                        // the event handled by OnMarsControllerScanCompleted.
                                        NormalSingleton<Discovery.Discovery>.Instance.DoScanLCT(CommonApplication.ConstValue.DeviceName);
                                        closeWindow = true;
                                        break;
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                }
                            }
                            catch
                            {
                                // An exception while waiting closes the splash and is swallowed;
                                // the finally block below still runs.
                                Splasher.Close();

                            }
                            finally
                            {
                                // Without a started scan no found event is expected, so the
                                // listener is removed here rather than by the callback.
                                if (!closeWindow)
                                {
                                    NormalSingleton<Discovery.Discovery>.Instance.RemoveEventListener(CustomEventEnum.FoundMarsController, OnMarsControllerScanCompleted);
                                }
                                // This check can run before the found callback has selected
                                // anything. In that case the title asks for a manual selection
                                // while the splash stays open with the card-discovery status;
                                // otherwise the splash is closed.
                                if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
                                {
                                    Dispatcher.Invoke(() =>
                                    {
                                        ConstValue.Instance.ControlName = LangStrResource.ModeBase.GetLangStrEx("请刷新并选择设备!", "Device_RefreshAndSelect");
                                        deviceName.Text = ConstValue.Instance.ControlName;
                                        if (closeWindow)
                                        {
                                            Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("正在发现接收卡...", "Device_FoundCards");
                                        }
                                        else
                                        {
                                            Splasher.Close();
                                        }
                                    });
                                }
                            }
                        });
                    }
                }
            }

        
                     
            // The local keeps the device-manager singleton. The device-change handler below
            // captures it, and a non-null value is required there before gamut names get coverage
            // percentages.
            DeviceManagerWindow temp = Nova.DeviceManager.DeviceManagerWindow.Instance;
            this.DataContext = vm;
         
            // Preselects the sixth entry of the collect-rate combo box.
            cb_collectHz.SelectedIndex = 5;
            // The delegate is attached only if the left panel's DataContext implements
            // IImaeQuality. It forwards requested rates to the light gun's SwitchHz.
            IImaeQuality data = leftImageQuality.DataContext as IImaeQuality;
            if (data != null) data.CollectHz = d => CA410.LightGunCommon.Instance.SwitchHz(d);

            //控制卡名称显示滑动
            RunningTimer.Interval = 150;
            // Rotates the title text on each tick of the 150 ms interval set above.
            RunningTimer.Elapsed += new ElapsedEventHandler(RunningTimer_Elapsed);

            //启动定时器
            RunningTimer.Start();

            // Setting Cancel keeps the window open while collection runs. Otherwise the window is
            // hidden, and a background task stops the controller and receiver-card scans,
            // refreshes tray icons and ends the process with exit code 0.
            this.Closing += (s, e) =>
            {

                // Assumes the left panel's DataContext is an ImageQualityLeft_VM; any other type
                // makes this cast throw.
                if (((ImageQualityLeft_VM)leftImageQuality.DataContext).CollectStatusPro != CollectStatus.StopCollect)
                {
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("请先停止采集。", "pleaseStopCollect"), NovaMessageBoxImage.Information);
                    e.Cancel = true;
                }
                else
                {
                    if (Application.Current.MainWindow != null)
                        Application.Current.MainWindow.Visibility = Visibility.Hidden;
               
                    Task.Run(() =>
                    {
                        NormalSingleton<XxControllerScanService>.Instance.StopScan();
                        Nova.SampleFrameWork.Common.NormalSingleton<ReceiverCardScanService>.Instance.StopScan();
                        // The Mars server is closed only outside LCT start-image mode.
                        if (!CommonApplication.ConstValue.isLCTStartImage)
                        {
                            LCTMarsServerProxy.Instance.CloseServer();
                        }
                        KillProcessHelper.RefreshTrayIcon();
                        KillProcessHelper.RefreshNotifyIcon();
                        Environment.Exit(0);
                    });
                }

            };

            // Runs on each device change and pulls the engine state from the first selected device
            // into ON_OFF_State and the right panel's view model.
            Nova.DeviceManager.MVVM.DeviceManagerWindowViewModel.Instance.DeviceChangeEvent += () =>
            {
                try
                {
                    // IsEditing stays true for the whole read and is reset in finally, even when a
                    // read throws.
                    Common.Params.ConstValue.Instance.IsEditing = true;
                    {
                        if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList != null && NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count > 0)
                        {
                            // Each read returns a result and a value. A state field changes only
                            // when its result is Sucess, so a failed read keeps the previous
                            // value.
                            Tuple<PackageResult, bool> read18bitSwitch = ImageQualityCommon.Instance.ImageQualityCommand.GetScannerXBitEN();
                            Tuple<PackageResult, bool> readGrayCoefficient = ImageQualityCommon.Instance.ImageQualityCommand.GetGrayCoefficientEN();

                            if (read18bitSwitch.Item1 == PackageResult.Sucess)
                            {
                                ON_OFF_State.Instance.IsXbitEN = read18bitSwitch.Item2;
                            }
                            if (readGrayCoefficient.Item1 == PackageResult.Sucess)
                            {
                                ON_OFF_State.Instance.IsGrayCoefficientEN = readGrayCoefficient.Item2;
                            }
                            // Differs from read18bitSwitch only by case: the lowercase-b variable
                            // holds the XBit enable read, and this one holds the 18-bit switch
                            // read.
                            var read18BitSwitch = ImageQualityCommon.Instance.ImageQualityCommand.Read18bitSwitc();
                            if (read18BitSwitch.Item1 == PackageResult.Sucess)
                            {
                                ON_OFF_State.Instance.Bit18Switch = read18BitSwitch.Item2;
                            }
                            // The log records each Item2 whether or not its read succeeded.
                            Common.Log.LogHelper.WriteLog(new Common.Log.MsgInfo() { Content = string.Format("画质引擎开关状态获取完成，{0},{1},{2}", read18bitSwitch.Item2, readGrayCoefficient.Item2, read18BitSwitch.Item2), FileNamePath = Common.Log.PathEnum.System });
                        
                            // On success the first returned byte becomes ColorIndex. On failure
                            // the index falls back to 0, which later selects the Key 0 entry.
                            var dataReadResult = ImageQualityCommon.Instance.ImageQualityCommand.ReadColorGamutIndex();
                            if (dataReadResult.Item1)
                            {
                                ON_OFF_State.Instance.ColorIndex = dataReadResult.Item2[0];
                            }
                            else
                            {
                                ON_OFF_State.Instance.ColorIndex = 0;
                            }
                            // Coefficients come from the first selected equipment only. colorGamut
                            // stays null unless the read succeeds and is converted.
                            var colorDataResult = ImageQualityCommon.Instance.ImageQualityCommand.ReadColorGamutCoefficient(NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0]);
                            ColorGamut colorGamut = null;
                            ColorGamut colorGamutResult= new ColorGamut();
                            bool resultColorGamut = false;
                            if (colorDataResult != null && colorDataResult.Item1)
                            {
                                resultColorGamut = ImageQualityHelper.GetColorGamutFromCoefficient(colorDataResult.Item2, out colorGamut, out colorGamutResult);
                            }
                            var mainWindowVM = leftImageQuality.DataContext as ImageQualityLeft_VM;
                            if (mainWindowVM != null)
                            {
                                // Uses the right-hand panel of the first collect model. An empty
                                // CollectModels list throws here, and the catch below logs it.
                                var colorUI = mainWindowVM.CollectModels[0].UserControl.DataContext as ImageQualityRight_VM;
                                if (colorUI != null)
                                {
                                    // Entries with Key above 0 are target gamuts. Their display
                                    // name gets the LED gamut's coverage, for example Item2 0.9534
                                    // gives "Name(95.34%)". Entries with Key 0 or below take the
                                    // device's LED gamut as their value.
                                    foreach (var v in colorUI.ColourGamut_ItemSource)
                                    {
                                        if (v.Key > 0)
                                        {
                                            Tuple<double, double> colorGamutCompare = ColorManagerCoefConvert.GetICCgamutCoverge(new LEDColorGamutInfo() { LEDColorGamnut = colorGamut, TargetColorGamnut = (ColorGamut)v.Value });

                                            if (temp != null)
                                            {
                                                v.DispalyName = ((ColorGamut)v.Value).Name + "(" + (colorGamutCompare.Item2 * 100).ToString("N2") + "%)";
                                            }
                                        }
                                        else
                                        {
                                            v.Value = colorGamut;
                                        }
                                    }
                                    // Selects the entry matching the device's gamut index, falling
                                    // back to the Key 0 entry when none matches.
                                    KeyAndValue select = colorUI.ColourGamut_ItemSource.FirstOrDefault(x => x.Key == ON_OFF_State.Instance.ColorIndex);

                                    // Created when missing so that LEDColorGamnut can be assigned
                                    // below without a null target.
                                    if (colorUI.LedColorGamutInfo == null)
                                    {
                                        colorUI.LedColorGamutInfo = new LEDColorGamutInfo();
                                    }
                                    if (select != null)
                                    {
                                        colorUI.SelectColourGamut = select;
                                    }
                                    else
                                    {
                                        colorUI.SelectColourGamut = colorUI.ColourGamut_ItemSource.FirstOrDefault(x => x.Key == 0);
                                    }
                                    // The LED gamut is pushed into the panel only when the
                                    // coefficient conversion reported success and produced a
                                    // gamut.
                                    if (resultColorGamut && colorGamut != null)
                                    {
                                        colorUI.LedColorGamutInfo.LEDColorGamnut = colorGamut;
                                        colorUI.InitLEDColorGamut();
                                    }
                                }
                            }
                            // Send is enabled when at least one of the two function flags is set.
                            btnSend.IsEnabled = ConstFunctionList.Instance.FineGrayScale3 || ConstFunctionList.Instance.ColorControl2;
                            Common.Log.LogHelper.WriteLog(new Common.Log.MsgInfo() { Content = "画质引擎色域状态获取完成，" + string.Join(" ", colorDataResult.Item2), FileNamePath = Common.Log.PathEnum.System });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only logged, with its message and no stack trace, and is
                    // not rethrown.
                    Common.Log.LogHelper.WriteLog(new Common.Log.MsgInfo() { Content = "画质引擎开关状态获取异常：" + ex.Message, FileNamePath = Common.Log.PathEnum.System });
                }
                finally
                {
                    Common.Params.ConstValue.Instance.IsEditing = false;
                }
            };
        }
        /// <summary>
        /// One-shot handler for a found Mars controller. It removes itself first, so later found
        /// events do not repeat the selection. On the UI thread it marks the configured name as the
        /// last connection device, refreshes the device list, and confirms the selection.
        /// </summary>
        void OnMarsControllerScanCompleted(ICustomEvent evt)
        {
            NormalSingleton<Discovery.Discovery>.Instance.RemoveEventListener(CustomEventEnum.FoundMarsController, OnMarsControllerScanCompleted);
            this.Dispatcher.Invoke(() =>
            {
                // Set before the refresh and the confirm command, which run right after it.
                NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice = CommonApplication.ConstValue.DeviceName;
                DeviceManagerWindowViewModel.Instance.OnAfterRefreshOrLoad();

                DeviceManagerWindowViewModel.Instance.ConfirmSelectionsCommand.Execute(null);
                // Skipped once the user has clicked the title, so a manual choice is not replaced
                // by the configured name.
                if (flag)
                {
                    ConstValue.Instance.ControlName = CommonApplication.ConstValue.DeviceName;
                    deviceName.Text = CommonApplication.ConstValue.DeviceName;
                }
            });
        }

        /// <summary>
        /// 定时器更改文字    
        /// </summary>
        private void RunningTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Dispatcher.Invoke returns when the async lambda reaches its first await, so the tick
            // does not block for the 1 s or 2 s pauses.
            this.Dispatcher.Invoke(async () =>
            {
                textblock = deviceName.ActualWidth;
                // Scrolls only when the threshold field exceeds the measured width minus 10 and
                // the text is non-empty, since Substring(0, 1) needs one character.
                if (textblockWidth > textblock - 10 && deviceName.Text != "")
                {
                    string TemPwas = deviceName.Text;
                    // Rotates the first character to the end, for example "ABCD" becomes "BCDA".
                    // When the text matches ControlName again after a full cycle, the timer pauses
                    // for 2 s.
                    string temp1 = deviceName.Text.Substring(0, 1);
                    deviceName.Text = (deviceName.Text).Remove(0, 1) + "";
                    deviceName.Text += temp1[0];
                    if (deviceName.Text == ConstValue.Instance.ControlName)
                    {
                        // Stopping the timer keeps new ticks from rotating the text during the
                        // pause; Start resumes them afterwards.
                        RunningTimer.Stop();
                        await Task.Delay(2000);
                        RunningTimer.Start();
                    }
                }
                // vm.state requests a reset. After a 1 s pause the title is restored to
                // ControlName and the request is cleared.
                if (vm.state)
                {
                    RunningTimer.Stop();
                    await Task.Delay(1000);
                    deviceName.Text = ConstValue.Instance.ControlName;
                    vm.state = false;
                    RunningTimer.Start();
                }
            }
            );
        }

        /// <summary>
        /// Fills the static ProgramConfig that the constructor reads. A missing file or a failed
        /// load both leave a default ToolConfig, so ProgramConfig is non-null after this call.
        /// </summary>
        public static void ReadConfigFile()
        {
            if (!File.Exists(Common.Params.ConstPathValue.APPLICATION_CONFIG_FILE))
            {
                ConstValue.ProgramConfig = new ToolConfig();
                return;
            }
            // On failure the out value is replaced by a default below, so a partial load never
            // stays in ProgramConfig.
            bool result = ToolConfig.LoadConfigFile(Common.Params.ConstPathValue.APPLICATION_CONFIG_FILE, out ConstValue.ProgramConfig);
            if (!result)
            {
                ConstValue.ProgramConfig = new ToolConfig();
            }
        }

      

        #region 事件
        private void btnminclick(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }


        /// <summary>
        /// Uses the same shutdown path as the window's Closing handler, with one extra step first:
        /// the hardware lock is released for the device whose Ip equals the last connection device.
        /// </summary>
        private void btncloseclick(object sender, RoutedEventArgs e)
        {
            if (((ImageQualityLeft_VM)leftImageQuality.DataContext).CollectStatusPro != CollectStatus.StopCollect)
            {
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("请先停止采集。", "pleaseStopCollect"), NovaMessageBoxImage.Information);
                return;
            }
            if (Application.Current.MainWindow != null)
                Application.Current.MainWindow.Visibility = Visibility.Hidden;
            
            Task.Run(() =>
            {
                // Find returns null when no device info has that Ip, and the unlock is then
                // skipped.
                var deviceInfo = NormalSingleton<XxDeviceInfoManagerService>.Instance.DeviceInfoList.Find(r => r.Ip.Equals(NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice));
                if (deviceInfo != null)
                {
                    NormalSingleton<XxControllerHwController>.Instance.SetHwLock(deviceInfo.Ip, HwlockMode.Unlocked, "");
                }

                NormalSingleton<XxControllerScanService>.Instance.StopScan();
                Nova.SampleFrameWork.Common.NormalSingleton<ReceiverCardScanService>.Instance.StopScan();
                if (!CommonApplication.ConstValue.isLCTStartImage)
                {
                    LCTMarsServerProxy.Instance.CloseServer();
                }
                KillProcessHelper.RefreshTrayIcon();
                KillProcessHelper.RefreshNotifyIcon();
                Environment.Exit(0);
            });
           
        }

        /// <summary>
        /// DragMove runs only with the left button pressed. The event is marked handled in every
        /// case, so no parent element sees the mouse-down.
        /// </summary>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
            e.Handled = true;
        }


        /// <summary>
        /// Rebuilds the collect models as a single mode at the chosen rate. The rate is converted
        /// through text with the current culture, for example a Value of 60 gives "60" and then
        /// 60f. A non-numeric value throws. Each call creates a fresh ImageQualityRight control, so
        /// the previous right-panel state is dropped.
        /// </summary>
        private void ComboBox_SelectionChanged(KeyAndValue temp)
        {
            if (temp == null)
                return;
            KeyAndValue s;
            if (temp != null)
            {
                s = temp;
                {
                    ObservableCollection<CollectModel> list = new ObservableCollection<CollectModel>();
                    list.Add(new CollectModel()
                    {
                        CollectHz = System.Convert.ToSingle((s.Value).ToString()),
                        ModeName = "模式1",
                        UserControl = new ImageQualityRight(),
                        IsCheck = true,
                    });

                    // CollectModels is replaced before SelectCollectModel is pointed at its only
                    // entry and Init is called, so Init sees the new list.
                    var vm = (ImageQualityLeft_VM)leftImageQuality.DataContext;
                    vm.CollectModels = list;
                    var model = ((ImageQualityLeft_VM)leftImageQuality.DataContext);
                    model.SelectCollectModel = model.CollectModels[0];
                    model.Init();
                }
            }

        }

        /// <summary>
        /// Same rebuild as the KeyAndValue overload. Selections that are not KeyAndValue are
        /// ignored, and the cast assumes the event's original source is a ComboBox.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var x = ((ComboBox)e.OriginalSource).SelectedItem;
            if (x == null)
                return;
            KeyAndValue s;
            if (x as KeyAndValue != null)
            {
                s = x as KeyAndValue;
                {
                    ObservableCollection<CollectModel> list = new ObservableCollection<CollectModel>();
                    list.Add(new CollectModel()
                    {
                        CollectHz = System.Convert.ToSingle((s.Value).ToString()),
                        ModeName = "模式1",
                        UserControl = new ImageQualityRight(),
                        IsCheck = true,
                    });

                    var vm = (ImageQualityLeft_VM)leftImageQuality.DataContext;
                    vm.CollectModels = list;
                    var model = ((ImageQualityLeft_VM)leftImageQuality.DataContext);
                    model.SelectCollectModel = model.CollectModels[0];
                    model.Init();
                }
            }
        }


        /// <summary>
        /// Loads a .nrf or .vglcx file into a new ImageEngineCollectInfo. It pushes that info into
        /// the right panel, marks the mode complete only with both an LED gamut and fine grey data,
        /// and stores it on both MainWindowVM and the left view model for export and send.
        /// </summary>
        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Filter = LangStrResource.ModeBase.GetLangStrEx("画质文件", "Device_ImageConfig") + "(*.nrf/*.vglcx)|*.nrf;*.vglcx";

                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                Nova.Base.SplashToWPF.Splasher.Show(typeof(Nova.Base.SplashToWPF.WaitWindow), false, null);
                Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("开始导入", "Cabinet_StartImport");
                Nova.DMLayer.Object.PreciseGrayscaleCoef temp;
                // A false return shows the file-error message; an exception goes to the catch,
                // which also logs the stack trace.
                if (Nova.PDLayer.Plugins.ChipCommon.Helper.ImageQualityHelper.LoadImageQualityFile(openFileDialog.FileName, out temp))
                {

                    ImageEngineCollectInfo import = new ImageEngineCollectInfo();

                    import.ColorGamutInfo = new LEDColorGamutInfo();
                    import.ImageQualityConfig = new ImageQualityConfig();
                    // Fine grey data is kept only when the red coefficients are non-empty. The
                    // green, blue and magnitude arrays are copied as they are.
                    if (temp != null && temp.RGrayCoefData != null && temp.RGrayCoefData.Length > 0)
                    {
                        import.FineGrayInfo = new LEDFineGrayInfo();
                        import.FineGrayInfo.RGrayCoeffs = temp?.RGrayCoefData;
                        import.FineGrayInfo.GGrayCoeffs = temp?.GGrayCoefData;
                        import.FineGrayInfo.BGrayCoeffs = temp?.BGrayCoefData;
                        import.FineGrayInfo.Magnitudes = temp?.Magnitude;
                    }
                    if (temp.LEDColorGamnut != null)
                    {
                        import.ColorGamutInfo.LEDColorGamnut = ColorManagerDataConvert.ConvertGamutExtendToColorGamut(temp.LEDColorGamnut);
                    }
                    if (temp.TargetColorGamnut != null)
                    {
                        import.ColorGamutInfo.TargetColorGamnut = ColorManagerDataConvert.ConvertGamutExtendToColorGamut(temp.TargetColorGamnut);
                    }
                    if (!string.IsNullOrEmpty(temp.LEDBrightInfo))
                    {
                        import.LEDBrightInfo = JsonHelper.FromJson<LEDBrightInfo>(temp.LEDBrightInfo);
                    }
                    // The file's gamut list replaces the config's only when it has more than one
                    // entry. Because the list is shared by reference, renaming its first entry
                    // through temp also renames it in import.
                    if (temp.ColourGamut_ItemSource.Count > 1)
                    {
                        import.ImageQualityConfig.ColourGamut_ItemSource = temp.ColourGamut_ItemSource;
                        if (import.ImageQualityConfig.ColourGamut_ItemSource.Count > 0)
                        {
                            temp.ColourGamut_ItemSource[0].DispalyName = LangStrResource.ModeBase.GetLangStrEx("原始色域", "img_OriginGamut");
                        }
                    }
                    var vm = (ImageQualityLeft_VM_exe)leftImageQuality.DataContext;
                    // ColorGamutInfo is always non-null here because it is created above, so the
                    // gamut result is always passed to the right panel.
                    if (import.ColorGamutInfo != null) ((ImageQualityRight_VM)vm.SelectCollectModel.UserControl.DataContext).ReturnResurt(new ImageQualityEngine.Collection.ColorGamutCollect(), import);
                    if (import.LEDBrightInfo != null) ((ImageQualityRight_VM)vm.SelectCollectModel.UserControl.DataContext).ReturnResurt(new ImageQualityEngine.Collection.BrightnessCollect(), import.LEDBrightInfo, "");
                    // For example, a file with an LED gamut but no red grey coefficients leaves
                    // FineGrayInfo null and marks the mode incomplete.
                    if (import.ColorGamutInfo != null && import.ColorGamutInfo.LEDColorGamnut != null && import.FineGrayInfo != null)
                        vm.SelectCollectModel.IsComplete = true;
                    else
                        vm.SelectCollectModel.IsComplete = false;
                    Splasher.Close();
                    ((MainWindowVM)this.DataContext).imageEngineCollectInfo = import;
                    // The same object is stored on both view models, so later edits through either
                    // one are seen by export and send.
                    vm.imageEngineCollectInfo = import;
                    ((ImageQualityRight_VM)vm.SelectCollectModel.UserControl.DataContext).InitHisCollect();
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("导入成功", "Burn_ImportSuccess"), NovaMessageBoxImage.Information);


                }
                else
                {
                    Splasher.Close();
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("画质文件错误,导入失败", "img_quiltyFileErrorImportFailed"), NovaMessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo() { Content = "画质引擎文件导入失败：" + ex.Message + ex.StackTrace, FileNamePath = Common.Log.PathEnum.Tiploglog });

                Splasher.Close();
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("画质文件错误,导入失败", "img_quiltyFileErrorImportFailed"), NovaMessageBoxImage.Information);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ImageQualityLeft_VM_exe)leftImageQuality.DataContext).SaveData();
                ImageEngineCollectInfo export = ((MainWindowVM)this.DataContext).imageEngineCollectInfo;

                if (export != null && ((ImageQualityLeft_VM_exe)leftImageQuality.DataContext).SelectCollectModel.IsComplete != null)
                {
                    string path = "";
                    var saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                    saveFileDialog.Filter = LangStrResource.ModeBase.GetLangStrEx("画质引擎文件", "img_ImageFile") + "(*.vglcx)|*.vglcx";
                    saveFileDialog.DefaultExt = ".vglcx";
                    if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    path = saveFileDialog.FileName;
                    Nova.Base.SplashToWPF.Splasher.Show(typeof(Nova.Base.SplashToWPF.WaitWindow), false, null);
                    Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("开始导出", "img_StartExport");
                    // Export continues only when ImageLuminanceIllegal returns true. A false
                    // result shows the warning and returns, and finally closes the splash.
                    if (!(export != null && ImageQualityValueHelper.ImageLuminanceIllegal(export)))
                    {
                        NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("画质引擎亮度或者色域的亮度存在非法值，请检查。", "ColorNumberLightErr"), NovaMessageBoxImage.Warning);
                        return;
                    }
                    // Maps entry names to UTF-8 bytes. Each name is added at most once, so Add
                    // cannot meet a duplicate key.
                    Dictionary<string, byte[]> dicData = new Dictionary<string, byte[]>();

                    // Gamut entries are written only when the LED gamut has a red point; the JSON
                    // entry and the cfg text are produced together.
                    if (export.ColorGamutInfo != null && export.ColorGamutInfo.LEDColorGamnut != null && export.ColorGamutInfo.LEDColorGamnut.RedPoint != null)
                    {
                        //nicc
                        string strNicc = JsonHelper.ToJson(export.ColorGamutInfo, false);

                        //.cfg 
                        var list = export.ImageQualityConfig.ColourGamut_ItemSource;
                        // Writes one element per non-null gamut, named by its Name as it stands.
                        // It holds red, green, blue and white items, each with luminance and x and
                        // y rounded to 4 places, for example 0.640049 becomes 0.64. string.Format
                        // uses the current culture's decimal separator.
                        StringBuilder builder = new StringBuilder("<ColorGamutInfo>\r\n");
                        foreach (var item in list)
                        {
                            //判断是否为空
                            if(item.Value!=null)
                            { 
                            builder.Append("<" + ((ColorGamut)item.Value).Name + ">\r\n");
                            builder.Append("<RedItem>\r\n");
                            builder.Append("<LedColor>RedLed</LedColor>\r\n");
                            builder.Append(string.Format("<LedLum>{0}</LedLum>\r\n", Math.Round(((ColorGamut)item.Value).RedPoint.Lum, 4)));
                            builder.Append(string.Format("<LedCx>{0}</LedCx>\r\n", Math.Round(((ColorGamut)item.Value).RedPoint.X, 4)));
                            builder.Append(string.Format("<LedCy>{0}</LedCy>\r\n", Math.Round(((ColorGamut)item.Value).RedPoint.Y, 4)));
                            builder.Append("</RedItem>\r\n");
                            builder.Append("<GreenItem>\r\n");
                            builder.Append("<LedColor>GreenLed</LedColor>\r\n");
                            builder.Append(string.Format("<LedLum>{0}</LedLum>\r\n", Math.Round(((ColorGamut)item.Value).GreenPoint.Lum, 4)));
                            builder.Append(string.Format("<LedCx>{0}</LedCx>\r\n", Math.Round(((ColorGamut)item.Value).GreenPoint.X, 4)));
                            builder.Append(string.Format("<LedCy>{0}</LedCy>\r\n", Math.Round(((ColorGamut)item.Value).GreenPoint.Y, 4)));
                            builder.Append("</GreenItem>\r\n");
                            builder.Append("<BlueItem>\r\n");
                            builder.Append("<LedColor>BlueLed</LedColor>\r\n");
                            builder.Append(string.Format("<LedLum>{0}</LedLum>\r\n", Math.Round(((ColorGamut)item.Value).BluePoint.Lum, 4)));
                            builder.Append(string.Format("<LedCx>{0}</LedCx>\r\n", Math.Round(((ColorGamut)item.Value).BluePoint.X, 4)));
                            builder.Append(string.Format("<LedCy>{0}</LedCy>\r\n", Math.Round(((ColorGamut)item.Value).BluePoint.Y, 4)));
                            builder.Append("</BlueItem>\r\n");
                            builder.Append("<WhiteItem>\r\n");
                            builder.Append("<LedColor>WhiteLed</LedColor>\r\n");
                            builder.Append(string.Format("<LedLum>{0}</LedLum>\r\n", Math.Round(((ColorGamut)item.Value).WhitePoint.Lum, 4)));
                            builder.Append(string.Format("<LedCx>{0}</LedCx>\r\n", Math.Round(((ColorGamut)item.Value).WhitePoint.X, 4)));
                            builder.Append(string.Format("<LedCy>{0}</LedCy>\r\n", Math.Round(((ColorGamut)item.Value).WhitePoint.Y, 4)));
                            builder.Append("</WhiteItem>\r\n");                          
                                builder.Append("</" + ((ColorGamut)item.Value).Name + ">\r\n");                            
                        }
                        }
                        builder.Append("</ColorGamutInfo>");

                        if (!string.IsNullOrEmpty(strNicc)) dicData.Add("niccpath.nicc", Encoding.UTF8.GetBytes(strNicc));
                        dicData.Add("colorgamut2.cfg", Encoding.UTF8.GetBytes(builder.ToString()));
                    }


                    // The grey entry is written only when at least one magnitude exists.
                    if (export.FineGrayInfo != null && export.FineGrayInfo.Magnitudes != null && export.FineGrayInfo.Magnitudes.Count() > 0)
                    {
                        string strMagnitudes = JsonHelper.ToJson(export.FineGrayInfo, true);
                        if (!string.IsNullOrEmpty(strMagnitudes)) dicData.Add("graypath.gray", Encoding.UTF8.GetBytes(strMagnitudes));
                    }



                    if (export.LEDBrightInfo != null) dicData.Add("brightpath.bright", Encoding.UTF8.GetBytes(JsonHelper.ToJson(export.LEDBrightInfo, false)));

                    // All collected entries go into one compressed byte array, which is written to
                    // the chosen path.
                    byte[] dataCompressed = ZipUtils.CompressionData(dicData, null, 0, Encoding.UTF8);
                    Nova.SampleFrameWork.Utilities.Helper.FileHelper.WriteFileFromBytes(path, dataCompressed);
                    Nova.Base.SplashToWPF.Splasher.Close();
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("导出完成。", "exportexcel_finish"), NovaMessageBoxImage.Information);
                }
                else
                {
                    Nova.Base.SplashToWPF.Splasher.Close();
                    NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("导出错误，未做色域或灰度采集。", "img_ExportErrorNoGamautOrGray"));
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown to the user and also logged.
                NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("导出异常：", "img_ExportError") + ex.Message);
                LogHelper.WriteLog(new MsgInfo() { Content = "画质引擎文件导出异常：" + ex.Message, FileNamePath = Common.Log.PathEnum.Tiploglog });
            }
            finally
            {
                Nova.Base.SplashToWPF.Splasher.Close();
            }
        }

        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            if (CommonApplication.ConstValue.IsDemoTest)
            {
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("发送成功", "CabinetStr_SendSucess"), NovaMessageBoxImage.Information);
                return;
            }
            if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
            {
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("请先选择设备。", "img_PlsSelectDeviceFirst"), NovaMessageBoxImage.Information);
                return;
            }
            ImageEngineCollectInfo send = ((MainWindowVM)this.DataContext).imageEngineCollectInfo;

            if (send == null)
            {
                NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("请先进行导入", "imgquality_PleaseImport"));
                return;
            }

            if (send.FineGrayInfo == null)
            {
                NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("未进行灰度标定", "imgquality_NoGray"));
                return;
            }

            // The red, green and blue coefficient arrays go up together in one call, in that
            // order.
            if (ImageQualityCommon.Instance.ImageQualityCommand.UpLoadGrayCoefficient(new Tuple<byte[], byte[], byte[]>(send.FineGrayInfo.RGrayCoeffs, send.FineGrayInfo.GGrayCoeffs, send.FineGrayInfo.BGrayCoeffs)) != PackageResult.Sucess)
            {
                NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("上传精细灰度系数失败！", "img_UpMagicGrayFailed"));
                return;
            }

            if (ImageQualityCommon.Instance.ImageQualityCommand.UpLoadGrayMagnitude(send.FineGrayInfo.Magnitudes) != PackageResult.Sucess)
            {
                NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("上传Magnitude系数失败！", "img_UpMgDataFailed"));
                return;
            }
            // With no brightness data, the grey upload alone counts as a complete send.
            if (send.LEDBrightInfo == null)
            {
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("发送成功", "CabinetStr_SendSucess"), NovaMessageBoxImage.Information);
                return;
            }
            // Read-modify-write: the whole block is read from the first selected equipment, four
            // bytes are patched, and the whole block is sent back, so every other byte keeps its
            // device value. The block must hold at least 464 bytes.
            var sentTo = ImageQualityCommon.Instance.ImageQualityCommand.ReadScanSoftWareSpace(NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0]);
            if (!sentTo.Item1 || sentTo.Item2 == null || !sentTo.Item2.Any())
            {
                LogHelper.WriteLog(new MsgInfo() { Content = "亮度读取软件空间失败" });
                return;
            }
            // The cast to UInt16 is unchecked: a brightness above 65535 wraps, and a fractional
            // value is truncated, so 1200.9 is sent as 1200. LEDBrightInfo was checked for null
            // above, since import only fills it when the file held brightness data.
            var peakMax = BitConverter.GetBytes((UInt16)send.LEDBrightInfo.PeakBrightness);
            // Peak brightness goes to offsets 460–461 and max brightness to 462–463, in
            // BitConverter's byte order. On a little-endian machine 1200 (0x04B0) puts 0xB0 at 460
            // and 0x04 at 461.
            sentTo.Item2[460] = peakMax[0];
            sentTo.Item2[461] = peakMax[1];
            var Max = BitConverter.GetBytes((UInt16)send.LEDBrightInfo.MaxBrightness);
            sentTo.Item2[462] = Max[0];
            sentTo.Item2[463] = Max[1];

            if (ImageQualityCommon.Instance.ImageQualityCommand.SendDataToScanSoftWareSpace(sentTo.Item2) != PackageResult.Sucess)
            {
                LogHelper.WriteLog(new MsgInfo() { Content = "亮度下发至软件空间错误" });
                return;
            }
            NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("发送成功", "CabinetStr_SendSucess"), NovaMessageBoxImage.Information);
        }

        /// <summary>
        /// 固化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (CommonApplication.ConstValue.IsDemoTest)
            {
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("固化成功。", "CabinetStr_SolidifySucess"), NovaMessageBoxImage.Information);
                return;
            }
            if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
            {
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("请先选择设备。", "img_PlsSelectDeviceFirst"), NovaMessageBoxImage.Information);
                return;
            }
            Nova.Base.SplashToWPF.Splasher.Show(typeof(Nova.Base.SplashToWPF.WaitWindow), false, null);
            Nova.Base.SplashToWPF.Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("开始发送", "CabinetStr_Sending");

            // Other connection modes skip straight to the generic call below.
            if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Mars)
            {
                if (ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SolidParam(true, null, false, new byte[4] { 0, 1, 0, 0 }) != PackageResult.Sucess)
                {
                    // The splash shown above is closed before every message, on failure and
                    // on success.
                    Nova.Base.SplashToWPF.Splasher.Close();
                    NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("固化失败。", "CabinetStr_SolidifyFail"));
                    return;
                }
            }
            else if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.NetworkTab || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.XXSER)
            {
                if (ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SolidParam(true, null, false, new byte[] { 0x05 }) != PackageResult.Sucess)
                {
                    Nova.Base.SplashToWPF.Splasher.Close();
                    NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("固化失败。", "CabinetStr_SolidifyFail"));
                    return;
                }
            }

            if (ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SolidParam(true, null, false, null) != PackageResult.Sucess)
            {
                Nova.Base.SplashToWPF.Splasher.Close();
                NovaMessageBox.ShowError(LangStrResource.ModeBase.GetLangStrEx("固化失败。", "CabinetStr_SolidifyFail"));
                return;
            }
            Nova.Base.SplashToWPF.Splasher.Close();
            NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("固化成功。", "CabinetStr_SolidifySucess"), NovaMessageBoxImage.Information);
        }

        /// <summary>
        /// The change is one-way: nothing in this class sets flag back to true.
        /// </summary>
        private void deviceName_Click(object sender, RoutedEventArgs e)
        {
            flag = false;
        }

        /// <summary>
        /// Saves through the left view model only when imported info and a selected collect model
        /// both exist. Otherwise nothing is shown.
        /// </summary>
        private void btnSava2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ImageEngineCollectInfo import = ((MainWindowVM)this.DataContext).imageEngineCollectInfo;
                if (import != null)
                {
                    var ctlVM = (ImageQualityLeft_VM_exe)leftImageQuality.DataContext;
                    if (ctlVM != null && ctlVM.SelectCollectModel != null)
                    {
                        if (ctlVM.SaveData())
                        {
                            NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("保存成功。", "CabinetStr_SaveSucess"), NovaMessageBoxImage.Information);

                        }
                        else
                        {
                            NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("保存失败。", "CabinetStr_SaveFail"), NovaMessageBoxImage.Information);

                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown with their message and logged; nothing is rethrown.
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("保存异常:", "CabinetStr_SaveEx") + ex.Message, NovaMessageBoxImage.Information);
                LogHelper.WriteLog(new MsgInfo() { Content = "保存异常" + ex.Message, FileNamePath = Common.Log.PathEnum.Tiploglog });

            }
        }
        #endregion
    }
}
