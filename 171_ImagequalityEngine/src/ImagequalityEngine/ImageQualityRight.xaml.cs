/*
 * Code-behind for a WPF panel that plots per-color gray-line measurements and passes image-quality
 * settings on to a view model. Callers hand samples to SetChat, which queues them; a background
 * task started in the constructor drains that queue every 20 ms, adds each sample to a history
 * list and has the UI thread redraw the curve for that color. The lock on the queue object also
 * guards the history list when it is added to or cleared. Event handlers for sliders, text boxes
 * and toggles send gain, color temperature, 22bit, grayscale and speed-up settings through the
 * view model or shared singletons, checking capability data read from the first selected device.
 * Dispose ends the polling loop, disposes the view model and removes the language-change handler.
 */
using Common.ImageQuality.CommonData;
using Common.Log;
using Common.Params;
using ImageQualityEngine.MVVM;
using LangStrResource;
using Singleton;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Collections.ObjectModel;
using Common.Public.Models;
using Common.Controls;
using System.Windows.Threading;
using Common.ImageQuality.Enum;
using Controls.MessageBox;
using System.Threading;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using ChipCommon.Model;
using KeyAndValue = Common.Public.Models.KeyAndValue;

namespace ImageQualityEngine
{
    /// <summary>
    /// ImageQualityRight.xaml 的交互逻辑
    /// </summary>
    public partial class ImageQualityRight : UserControl, IDisposable
    {
        /// <summary>
        /// 图像引擎控制器
        /// </summary>
        ImageQualityRight_VM viewMode = null;

        /// <summary>
        /// Feeds one measurement to the polling task; it only queues it, and the actual drawing
        /// happens later in the constructor's background loop. Any exception here is logged and not
        /// rethrown.
        /// </summary>
        public void SetChat(GrayLineDataModel grayLineDataModel)
        {
            try
            {
                // A NoLight sample acts as a full reset: pending samples are dropped and all four
                // curves are emptied, and the sample itself is never queued.
                if (grayLineDataModel.ColorType == LEDColorType.NoLight)
                {
                    lock (quenues)
                    {
                        quenues.Clear();
                    }
                    // The history list and the line controls are only touched on the UI thread
                    // here, so the clear and the empty plots happen together before control
                    // returns.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        lock (quenues)
                        {
                            meauureModels.Clear();
                        }
                        /// 初始化显示
                        line1.Plot(new int[] { }, new int[] { });
                        line2.Plot(new int[] { }, new int[] { });
                        line3.Plot(new int[] { }, new int[] { });
                        line4.Plot(new int[] { }, new int[] { });
                    }));
                    return;
                }
                lock (quenues)
                {
                    quenues.Enqueue(grayLineDataModel);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "图标绘制错误:" + ex.Message
                });

            }
        }

        /// <summary>
        /// 人眼计算模型队列
        /// </summary>
        Queue<GrayLineDataModel> quenues = new Queue<GrayLineDataModel>();

        /// <summary>
        /// 释放标记位
        /// </summary>
        bool isDisposable = true;

        /// <summary>
        /// 资源标记位
        /// </summary>
        bool _isDisposed = false;

        /// <summary>
        /// History of every sample dequeued so far, across all colors; each color's curve is drawn
        /// by filtering this list on ColorType.
        /// </summary>
        private List<GrayLineDataModel> meauureModels = new List<GrayLineDataModel>();

        /// <summary>
        /// Starts the polling task first, then creates the view model, sets DataContext and builds
        /// the XAML tree.
        /// </summary>
        public ImageQualityRight()
        {
            Task.Run(() =>
            {
                try
                {
                    // Runs until Dispose clears isDisposable; the flag is only checked once per
                    // pass, so the loop can finish its current sample before stopping.
                    while (isDisposable)
                    {
                        GrayLineDataModel grayLineDataModel = null;
                        // The unlocked Count check only avoids taking the lock when idle; the
                        // count is checked again inside the lock because SetChat may clear the
                        // queue in between.
                        if (quenues.Count > 0)
                        {
                            lock (quenues)
                            {
                                if (quenues.Count > 0)
                                    grayLineDataModel = quenues.Dequeue();
                            }
                            if (grayLineDataModel != null)
                            {
                                lock (quenues)
                                {
                                    meauureModels.Add(grayLineDataModel);
                                }

                                // Each sample updates just the curve for its own color; the four
                                // branches are the same apart from the color fields, the line
                                // control, and the white branch's else.
                                if (grayLineDataModel.ColorType == LEDColorType.RedLight)
                                {
                                    // These LINQ queries are deferred, so they read the history
                                    // list when Plot and Max enumerate them on the UI thread,
                                    // after any removal below, not at this point.
                                    var x = from y in meauureModels
                                            where y.ColorType == LEDColorType.RedLight
                                            select y.RedX;
                                    var y1 = from y in meauureModels
                                             where y.ColorType == LEDColorType.RedLight
                                             select y.RedY;
                                    // A sample at (0,0) marks a restart for this color: every
                                    // earlier red point with both coordinates nonzero is removed,
                                    // leaving only points with a zero coordinate, this one
                                    // included. Example: history (10,20), (30,40), then (0,0)
                                    // leaves just (0,0), so the replot right after draws that
                                    // point and sets both chart extents to 0.
                                    if (grayLineDataModel.RedX == 0d && grayLineDataModel.RedY == 0d)
                                    {
                                        this.Dispatcher.Invoke(new Action(() =>
                                        {
                                            meauureModels.RemoveAll(r => r.ColorType == LEDColorType.RedLight && r.RedX != 0 && r.RedY != 0);
                                            line1.Plot(new int[] { }, new int[] { });
                                        }));
                                    }
                                    // Runs for every red sample, including the (0,0) marker;
                                    // PlotHeight and PlotWidth become the largest Y and X among
                                    // the red points still in the history.
                                    this.Dispatcher.Invoke(new Action(() =>
                                    {
                                        line1.Plot(x, y1);
                                        chart.PlotHeight = y1.Max();

                                        chart.PlotWidth = x.Max();
                                    }));
                                }
                                if (grayLineDataModel.ColorType == LEDColorType.BlueLight)
                                {
                                    // Like the red queries, these are deferred and run after
                                    // the removal below.
                                    var x = from y in meauureModels
                                            where y.ColorType == LEDColorType.BlueLight
                                            select y.BlueX;
                                    var y1 = from y in meauureModels
                                             where y.ColorType == LEDColorType.BlueLight
                                             select y.BlueY;
                                    if (grayLineDataModel.BlueX == 0d && grayLineDataModel.BlueY == 0d)
                                    {
                                        this.Dispatcher.Invoke(new Action(() =>
                                        {
                                            meauureModels.RemoveAll(r => r.ColorType == LEDColorType.BlueLight && r.BlueX != 0 && r.BlueY != 0);
                                            line2.Plot(new int[] { }, new int[] { });
                                        }));
                                    }
                                    this.Dispatcher.Invoke(new Action(() =>
                                    {
                                        line2.Plot(x, y1);
                                        chart.PlotHeight = y1.Max();
                                        chart.PlotWidth = x.Max();
                                    }));
                                }
                                if (grayLineDataModel.ColorType == LEDColorType.GreenLight)
                                {
                                    var x = from y in meauureModels
                                            where y.ColorType == LEDColorType.GreenLight
                                            select y.GreenX;
                                    var y1 = from y in meauureModels
                                             where y.ColorType == LEDColorType.GreenLight
                                             select y.GreenY;
                                    if (grayLineDataModel.GreenX == 0d && grayLineDataModel.GreenY == 0d)
                                    {
                                        this.Dispatcher.Invoke(new Action(() =>
                                        {
                                            meauureModels.RemoveAll(r => r.ColorType == LEDColorType.GreenLight && r.GreenX != 0 && r.GreenY != 0);
                                            line3.Plot(new int[] { }, new int[] { });
                                        }));
                                    }
                                    this.Dispatcher.Invoke(new Action(() =>
                                    {
                                        line3.Plot(x, y1);
                                        chart.PlotHeight = y1.Max();
                                        chart.PlotWidth = x.Max();
                                    }));
                                }
                                if (grayLineDataModel.ColorType == LEDColorType.WhiteLight)
                                {
                                    var x = from y in meauureModels
                                            where y.ColorType == LEDColorType.WhiteLight
                                            select y.WhiteX;
                                    var y1 = from y in meauureModels
                                             where y.ColorType == LEDColorType.WhiteLight
                                             select y.WhiteY;
                                    // Unlike red, blue and green, a white (0,0) sample only clears
                                    // the white curve and is not replotted, because the redraw
                                    // sits in the else branch.
                                    if (grayLineDataModel.WhiteX == 0d && grayLineDataModel.WhiteY == 0d)
                                    {
                                        this.Dispatcher.Invoke(new Action(() =>
                                        {
                                            meauureModels.RemoveAll(r => r.ColorType == LEDColorType.WhiteLight && r.WhiteX != 0 && r.WhiteY != 0);
                                            line4.Plot(new int[] { }, new int[] { });
                                        }));
                                    }
                                    else
                                    {
                                        // Example: white points (5,8) and (12,3) give PlotWidth 12
                                        // and PlotHeight 8.
                                        this.Dispatcher.Invoke(new Action(() =>
                                        {
                                            line4.Plot(x, y1);
                                            chart.PlotHeight = y1.Max();
                                            chart.PlotWidth = x.Max();
                                        }));
                                    }

                                }
                            }
                        }
                        // Sets the polling rate; one sample is handled per pass, so at most about
                        // 50 samples a second are drawn.
                        Thread.Sleep(20);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(new MsgInfo()
                    {
                        Content = "曲线绘制异常:" + ex.Message
                    });
                }
            });
            // The cabinet-tool flag chooses which view model type backs the panel, and every
            // handler below goes through this one instance.
            if (ConstValue.Instance.IsCabinetTool)
                viewMode = new ImageQualityRight_VM();
            else
                viewMode = new ImageQualityRight_VM_exe();
            // DataContext is set before InitializeComponent so XAML bindings resolve against the
            // view model as soon as they are created.
            DataContext = viewMode;
            InitializeComponent();
            // chart only exists after InitializeComponent, so this setting has to come after it.
            chart.IsAutoFitEnabled = true;
            // Removing before adding keeps the handler subscribed exactly once, even if this code
            // runs more than once for the same instance.
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
            ConstValue.SwitchLanguage += UpdateSwitchLanguage;

        }

        /// <summary>
        /// The disposing argument is not read, so the finalizer and Dispose() do the same steps;
        /// _isDisposed makes every call after the first do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                // Clearing this flag is how the background loop is told to exit.
                isDisposable = false;
                this._isDisposed = true;

                if (this.viewMode != null)
                {
                    ((IDisposable)this.viewMode).Dispose();
                }
                ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
            }
        }

        ~ImageQualityRight()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }

        /// <summary>
        /// Suppressing finalization after the cleanup means the finalizer will not run
        /// Dispose(false) a second time.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Handles language switches: it relabels column 1 of both grids and refreshes the bound
        /// text of txtIsSupport, so each grid needs at least two columns.
        /// </summary>
        void UpdateSwitchLanguage()
        {
            var list = ColorGrid.Columns;
            list[1].Header = ModeBase.GetLangStrEx("亮度", "img_Bright");
            var l2 = Grid2.Columns;
            l2[1].Header = ModeBase.GetLangStrEx("亮度", "img_Bright");
            //更新支持或不支持
            var eBind = txtIsSupport.GetBindingExpression(TextBlock.TextProperty);
            // UpdateTarget makes the binding read its source again, so the supported/unsupported
            // text is shown in the new language without a property-change notice.
            eBind.UpdateTarget();
        }


        /// <summary>
        /// Removes the item that belongs to the clicked row's delete button, then renumbers the
        /// keys so that each Key equals its position again.
        /// </summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<KeyAndValue> collection = this.comboBox.ItemsSource as ObservableCollection<KeyAndValue>;
            Button btn = sender as Button;
            collection.Remove((KeyAndValue)btn.DataContext);
            ObservableCollection<KeyAndValue> keyValue = new ObservableCollection<KeyAndValue>();
            // Example: keys 0,1,2 with key 1 deleted become two items with keys 0 and 1; values
            // and display names are copied unchanged.
            int i = 0;
            foreach (KeyAndValue item in collection)
            {
                keyValue.Add(new KeyAndValue() { Key = i, Value = item.Value, DispalyName = item.DispalyName });
                i++;
            }
            // The renumbered copies were built first, so clearing the old collection loses
            // nothing; the combo box is then bound to a new collection.
            collection.Clear();
            collection = new ObservableCollection<KeyAndValue>(keyValue);
            comboBox.ItemsSource = collection;
            // The selection always goes back to the first item after a delete.
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Gain is sent only when the drag ends or focus leaves, not on every value change while
        /// dragging.
        /// </summary>
        private void DyEngine_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            viewMode.SendGain(viewMode.StrengLevel);
        }

        private void DyEngine_LostFocus(object sender, RoutedEventArgs e)
        {
            viewMode.SendGain(viewMode.StrengLevel);
        }

        #region 22bit+和灰度系数
        /// <summary>
        /// 是否开启了22bit模式
        /// </summary>
        private void bit_Click(object sender, RoutedEventArgs e)
        {
            // 22bit is flipped on every click; when the button ends up unchecked, grayscale is
            // also turned off and sent, so grayscale cannot stay on without 22bit.
            ON_OFF_State.Instance.IsXbitEN = !ON_OFF_State.Instance.IsXbitEN;
            if(btnBit22.IsChecked.Value == false)
            {
                btnGray.IsChecked = false;
                ON_OFF_State.Instance.IsGrayCoefficientEN = false;
                viewMode.SendGrayscale.Execute(null);
            }                      
        }

        /// <summary>
        /// Copies cb_mg's current IsChecked onto both toggles, so it follows whatever state the box
        /// is in, then sends 22bit before grayscale.
        /// </summary>
        private void Action()
        {
            btnBit22.IsChecked = cb_mg.IsChecked;
            btnGray.IsChecked = cb_mg.IsChecked;
            viewMode.Send22bit.Execute(null);
            viewMode.SendGrayscale.Execute(null);
        }
        /// <summary>
        /// 一键22bit加灰度
        /// </summary>     
        private void cb_mg_Checked(object sender, RoutedEventArgs e)
        {
            // The cabinet tool applies the change right away; otherwise the first selected
            // device's capabilities decide whether the user must confirm first.
            if (ConstValue.Instance.IsCabinetTool)
            {
                Action();
            }
            else
            {
                //请求soc功能点
                if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("请先选择设备。", "img_PlsSelectDeviceFirst"), NovaMessageBoxImage.Warning);
                    cb_mg.IsChecked = false;
                    return;
                }
                // Only the first selected device is checked, and the list must not be empty before
                // this indexing, which is why the selection check comes first.
                var ImageQualityCommonDatas = ImageQuality.ImageQualityCommon.Instance.ImageQualityCommand.ReadScanBoardCapabilityParamData(NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0]);
                // A failed capability read does not block the change: both settings are applied
                // without asking.
                if (ImageQualityCommonDatas.Item1 == false)
                {
                    Action();
                }
                else
                {
                    // Only when the first capability byte is 0xff or 0xfe does the user get the
                    // confirmation about losing custom Gamma; cancelling unticks the box and sends
                    // nothing.
                    byte[] Data = ImageQualityCommonDatas.Item2;
                    //是否3c,以及是否22bit sdk
                    if (Data[0] == 0xff || Data[0] == 0xfe)
                    {
                        //提示2
                        if (NovaMessageBox.Show(ModeBase.GetLangStrEx("开启22bit+后，自定义Gamma会失效。请确认是否开启？（后续可通过关闭22bit+来恢复自定义Gamma）", "open22bitTip"), MessageBoxButton.OKCancel))
                        {
                            Action();
                        }
                        else
                        {
                            cb_mg.IsChecked = false;
                        }
                    }
                    else
                    {
                        Action();
                    }
                }
            }
        }

        /// <summary>
        /// 是否开启了灰度
        /// </summary>
        private void Grayscale_Click(object sender, RoutedEventArgs e)
        {
            // Only flips the shared flag; no command is sent here.
            ON_OFF_State.Instance.IsGrayCoefficientEN = !ON_OFF_State.Instance.IsGrayCoefficientEN;
        }
        #endregion

        /// <summary>
        /// Capturing the mouse keeps sending mouse events to the Path while the pointer moves
        /// outside it, until OperateMouseUp releases it.
        /// </summary>
        private void OperateMouseDown(object sender, MouseButtonEventArgs e)
        {
            Path path = sender as Path;
            path.CaptureMouse();
        }

        private void OperateMouseUp(object sender, MouseButtonEventArgs e)
        {
            Path path = sender as Path;
            path.ReleaseMouseCapture();
        }

        private void chart_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void chart_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }


        /// <summary>
        /// If Enter has just sent the value, the next drag-complete or focus loss only clears
        /// isTrgger and does not send it again. Example: type a value and press Enter (sent, flag
        /// set), then leave the box (flag cleared, nothing sent).
        /// </summary>
        private void ColorTempture_LostFocus(object sender, DragCompletedEventArgs e)
        {
            if (isTrgger)
            {
                isTrgger = false;
            }
            else
                viewMode.SendColorTempture(viewMode.ColorTemptureValue);
        }

        /// <summary>
        /// Same rule as the drag-complete overload, for focus loss.
        /// </summary>
        private void ColorTempture_LostFocus(object sender, RoutedEventArgs e)
        {
            if (isTrgger)
            {
                isTrgger = false;
            }
            else
                viewMode.SendColorTempture(viewMode.ColorTemptureValue);
        }

        /// <summary>
        /// Callers on any thread can switch the tab; Invoke runs the change on the UI thread and
        /// waits until it is done.
        /// </summary>
        public void SetTabItemIndex(int index)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.tabItemColor.SelectedIndex = index;
            }));
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Set when Enter has already sent the color temperature, and cleared by the next
        /// ColorTempture_LostFocus so that one edit is sent once.
        /// </summary>
        bool isTrgger = false;
        private void ColorTempturew_PreviewLeyDowm(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                viewMode.SendColorTempture(viewMode.ColorTemptureValue);
                // Marking Enter handled stops it from going on to other handlers.
                e.Handled = true;
                isTrgger = true;
            }
        }

        /// <summary>
        /// Passes the control that raised the event as the command parameter; both the focus-loss
        /// and Enter handlers check viewMode for null first.
        /// </summary>
        private void ColorTemptureOverwriteAxis_LostFocus(object sender, RoutedEventArgs e)
        {
            if (viewMode != null)
            {
                viewMode.SynSettingCommand.Execute(sender);
            }
        }

        private void ColorTemptureOverwriteAxis_PreviewLeyDowm(object sender, KeyEventArgs e)
        {
            if (viewMode != null && e.Key == Key.Return)
            {
                viewMode.SynSettingCommand.Execute(sender);
            }
        }

        /// <summary>
        /// Sends on mouse release without looking at isTrgger.
        /// </summary>
        private void ColorTempture_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (viewMode != null)
            {
                viewMode.SendColorTempture(viewMode.ColorTemptureValue);
            }
        }

        /// <summary>
        /// Copies the shared 18-bit switch state into the view model's Send18Bit.
        /// </summary>
        private void bit18_Checked(object sender, RoutedEventArgs e)
        {
            viewMode.Send18Bit = ON_OFF_State.Instance.Bit18Switch;
        }

        /// <summary>
        /// Reads IsChecked instead of assuming checked, so it handles both states. Turning speed-up
        /// on must pass every check below in order; any failure shows a warning, logs why, unticks
        /// the box and returns without changing IsSpeedUp.
        /// </summary>
        private void isSpeedUp_Checked(object sender, RoutedEventArgs e)
        {
            if (isSpeedUp.IsChecked.Value == true)//开启加速功能
            {
                #region 判断是否存在启动定校功能的必要条件，无需判断协议类型，必要条件芯片定好后，协议已经确定
                if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("请先选择设备。", "img_PlsSelectDeviceFirst"), NovaMessageBoxImage.Warning);
                    isSpeedUp.IsChecked = false;
                    return;
                }
                // Old and Unknown connection modes are turned away before the device is queried.
                if(NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode== EquipmentConnectionMode.Old || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Unknown)
                {
                    NovaMessageBox.Show("暂不支持加速功能。", NovaMessageBoxImage.Warning);
                    LogHelper.WriteLog(new MsgInfo() { Content = "仅支持3代协议。" });
                    isSpeedUp.IsChecked = false;
                    return;
                }
                // Unlike cb_mg_Checked, a null result or failed read here blocks the feature.
                var ImageQualityCommonDatas = ImageQuality.ImageQualityCommon.Instance.ImageQualityCommand.ReadScanBoardCapabilityParamData(NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0]);
                if (ImageQualityCommonDatas==null || ImageQualityCommonDatas.Item1 == false)
                {
                    NovaMessageBox.Show("暂不支持加速功能。", NovaMessageBoxImage.Warning);
                    LogHelper.WriteLog(new MsgInfo() { Content = "获取功能列表失败。" });
                    isSpeedUp.IsChecked = false;
                    return;
                }
                // Byte 12 holds the chip id unless it is 255; then the id is the Int16 at offset
                // 503, in the machine's byte order, plus 255. Example: byte 12 = 32 gives 32; byte
                // 12 = 255 with an Int16 of 10 gives 265. The second case needs at least 505
                // bytes.
                int chipId = 0;
                if (ImageQualityCommonDatas.Item2[12] != 255)
                    chipId = ImageQualityCommonDatas.Item2[12];
                else
                    chipId = BitConverter.ToInt16(ImageQualityCommonDatas.Item2, 503) + 255;
                // An id of 0 is treated as failure to get the chip id.
                if(chipId==0)
                {
                    NovaMessageBox.Show("暂不支持加速功能。", NovaMessageBoxImage.Warning);
                    LogHelper.WriteLog(new MsgInfo() { Content = "芯片Id获取失败。" });
                    isSpeedUp.IsChecked = false;
                    return;
                }
                ArrayChipMarker arrayChipMarker = ArrayChipMarker.Instance;
                List<ChipConfig> MarkerList = arrayChipMarker.GetChipInfo();
                // The chip must appear in the chip list with a non-empty NumberOfCoincidenceAddr.
                var chipCong = MarkerList.Find(x => x.ChipCode == chipId);
                if(chipCong==null||string.IsNullOrEmpty(chipCong.NumberOfCoincidenceAddr))
                {
                    isSpeedUp.IsChecked = false;
                    NovaMessageBox.Show("暂不支持加速功能。", NovaMessageBoxImage.Warning);
                    LogHelper.WriteLog(new MsgInfo() { Content = "芯片不支持获取失败。"});
                    return;
                }
                // That setting must split on '_' into exactly three parts: "A_B_C" passes, "A_B"
                // or "A_B_C_D" is rejected.
                string[] list= chipCong.NumberOfCoincidenceAddr.Split('_');
                if (list.Length != 3)
                {
                    NovaMessageBox.Show("暂不支持加速功能。", NovaMessageBoxImage.Warning);
                    LogHelper.WriteLog(new MsgInfo() { Content = "芯片配置有误。" });
                    isSpeedUp.IsChecked = false;
                    return;
                }
                #endregion
                // Set only after every check has passed.
                ImageQualityConstConfigValue.Instance.IsSpeedUp = true;
            }
            else//关闭加速功能
            {
                // Turning off needs no device checks.
                ImageQualityConstConfigValue.Instance.IsSpeedUp = false;
            }
        }

        /// <summary>
        /// Sends the slider's color temperature when the left button is released.
        /// </summary>
        private void Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            viewMode.SendColorTempture(viewMode.ColorTemptureValue);
        }
    }
}
