/*
 * Reads and resets each device's cumulative error rate and pushes the results into the equipment
 * UI models. A System.Timers.Timer calls RefreshErrorBit on a fixed interval over the view model's
 * whole equipment list. StartRefreshErrorBitTimer also refreshes once at once, and
 * StopRefreshErrorBitTimer halts the polling. OnClearErrorBit first calls EnableErrorBit, which
 * empties each model's history and sends the enable command, then calls RefreshErrorBit to read
 * the new values back. Both reading and writing pick the protocol from the connection mode held by
 * the SelectedEquipmentManager singleton, not from the device itself.
 */
using Nova.DeviceManager.Model;
using Nova.SampleFrameWork.Common;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.NetWork;
using ProtocalLibComomon;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Singleton;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// 设备工具监视者，提供设备运行参数的变动通知（如单板错误码）
    /// </summary>
    public class EquipmentMonitorInfo
    {
        /// <summary>
        ///  
        /// </summary>
        /// <param name="viewModel">设备工具视图模型</param>
        internal EquipmentMonitorInfo(DeviceManagerWindowViewModel viewModel)
        {
            _viewModel = viewModel;
            // The timer starts disabled with a 10000 ms interval, so nothing polls until
            // StartRefreshErrorBitTimer runs. Elapsed is raised on a thread-pool thread, so the
            // timed refresh runs off the UI thread.
            _refreshErrorBitTimer = new System.Timers.Timer();
            this._refreshErrorBitTimer.Interval = 10000;
            _refreshErrorBitTimer.Enabled = false;
            _refreshErrorBitTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnRefreshErrorBitTimerElapsed);
        }

        /// <summary>
        /// 启动刷新ErrorBit定时器
        /// </summary>
        /// <param name="second">刷新间隔</param>
        public void StartRefreshErrorBitTimer(int second)
        {
            // The timer is stopped before the interval changes and restarted after it. The
            // argument goes straight into Interval, which System.Timers.Timer reads in
            // milliseconds and which must be above zero or the assignment throws.
            _refreshErrorBitTimer.Stop();
            _refreshErrorBitTimer.Interval = second;
            _refreshErrorBitTimer.Start();
            // An immediate read fills the display without waiting one full interval.
            RefreshErrorBit(_viewModel.EquipmentManagerModel.EquipmentModelList);
        }

        public void StopRefreshErrorBitTimer()
        {
            _refreshErrorBitTimer.Stop();
        }

        /// <summary>
        /// 刷新ErrorBit定时器到时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRefreshErrorBitTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The list is reread from the view model on each tick, so devices added since the last
            // tick are included.
            RefreshErrorBit(_viewModel.EquipmentManagerModel.EquipmentModelList);
        }

        /// <summary>
        /// 清除错误统计值。91：开启检测累计错误率；92：开启检测累计错误率并清除所有累计值。
        /// </summary>
        public void OnClearErrorBit(EquipmentUIModel equipmentUIModelTemp = null)
        {
            // Any exception from the enable or the refresh is swallowed, and the property-change
            // notice is then skipped.
            try
            {
                ObservableCollection<EquipmentUIModel> equipmentUIModelList = null;
                // A null argument means every listed device; otherwise a one-element collection
                // lets the same list-based methods handle a single device.
                if (equipmentUIModelTemp == null)
                    equipmentUIModelList = _viewModel.EquipmentManagerModel.EquipmentModelList;
                else
                    equipmentUIModelList = new ObservableCollection<EquipmentUIModel>() { equipmentUIModelTemp };

                // Enabling empties each model's ListErrorCode and sends the clear command, so the
                // refresh that follows starts a fresh history.
                _viewModel.GetEquipmentMonitorInfo().EnableErrorBit(true, equipmentUIModelList);

                _viewModel.GetEquipmentMonitorInfo().RefreshErrorBit(equipmentUIModelList);
                // Listeners must match the literal name "OnClearErrorBit" to react to a finished
                // clear.
                _viewModel.RaisePropertyChanged("OnClearErrorBit");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新Error Bit，异常时显示“- -”
        /// </summary>
        /// <param name="equipmentUIModelList">待刷新参数的设备模型集合</param>
        public bool RefreshErrorBit(ObservableCollection<EquipmentUIModel> equipmentUIModelList)
        {
            // Returns false without any device I/O for a null or empty list.
            if (equipmentUIModelList == null || equipmentUIModelList.Count == 0)
            {
                return false;
            }
            try
            {
                // Collects every device that resolved, whether or not its read succeeded; only its
                // size is used, for the return value.
                List<AbstractEquipment> equipmentList = new List<AbstractEquipment>();
                foreach (EquipmentUIModel equipment in equipmentUIModelList)
                {
                    // Models whose Id does not map to a device are skipped with no display change.
                    AbstractEquipment equipmentNow = global::Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipment(equipment.Id);
                    if (equipmentNow == null)
                    {
                        continue;
                    }

                    // An exception during one device's read is caught below. It shows the error
                    // state for that device, and the loop moves on to the next.
                    try
                    {
                    // The mode comes from the selected-equipment singleton, not from this device.
                    EquipmentConnectionMode connectionMode = global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode;
                    //设备为网口发送方式
                    switch(connectionMode)
                    {
                        case EquipmentConnectionMode.NET_SCANBOARD:
                            {
                                // Reads 3 bytes from a fixed scan-board address with a 3000 ms
                                // timeout.
                                ProtocalLibComomon.PackageReadResult resultPackage = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(
                                new ThirdGenProtocolLib.PackageRequestV3
                                {
                                    Length = 3,
                                    ScanboardAddr = 0x0200014A,
                                }, false, equipmentNow, 3000);

                                if (resultPackage.State == ProtocalLibComomon.PackageResult.CorrectWithDat  
                                            && resultPackage.Data != null
                                            && resultPackage.Data.Length == 3)
                                {
                                    // A first byte of 5 marks a valid reading, and bytes 1 and 2
                                    // then hold a 16-bit little-endian count. Example: {5, 0x34,
                                    // 0x12} gives (0x12 << 8) + 0x34 = 4660.
                                    if (resultPackage.Data[0] == 5)
                                    {
                                        (equipmentNow as MxControllerEquipment).CumulativeErrorRate = (resultPackage.Data[2] << 8) + resultPackage.Data[1];
                                        // Each good reading is appended with its timestamp, so the
                                        // history grows on every refresh until
                                        // EnableErrorBit(true) clears it.
                                        equipment.ListErrorCode.Add(new Tuple<DateTime, int>(DateTime.Now, equipmentNow.CumulativeErrorRate));
                                        equipment.RefreshErrorCodeStr(equipmentNow.CumulativeErrorRate);
                                    }
                                    else
                                    {
                                        //未捕捉到ErrorInfo
                                        equipmentNow.CumulativeErrorRate = 0;
                                        equipment.RefreshErrorCodeStr(null);
                                    }
                                }
                                else//异常时显示“- -”
                                {
                                    // The device's CumulativeErrorRate keeps its previous value
                                    // here; only the display changes.
                                    equipment.RefreshErrorCodeStr(-1);
                                }
                                break;
                            }
                        default://第四代
                            {
                                // Modes above NET_SCANBOARD leave the model untouched; only lower
                                // enum values get the fourth-generation read.
                                if (connectionMode > EquipmentConnectionMode.NET_SCANBOARD)
                                {
                                    break;
                                }
                                // Reads 32 bytes from tag 73 with no offset and a 1000 ms timeout.
                                ProtocalLibComomon.PackageReadResult resultPackage = Nova.SampleFrameWork.Common.NormalSingleton<FourthGenProtocolLib.DataAccessor>.Instance.ReadData(
                               new FourthGenProtocolLib.PackageRequestV4
                               {
                                   Length = 32,
                                   TagAddr = 73,
                                   Offset = -1,//没有偏移量
                               }, false, equipmentNow, 1000);

                                if (resultPackage.State == ProtocalLibComomon.PackageResult.CorrectWithDat
                                    && resultPackage.Data != null
                                    && resultPackage.Data.Length >= 32)
                                {
                                    // Bytes 15 to 18 form a 32-bit little-endian value. Example:
                                    // bytes 15..18 = {0x10, 0x27, 0, 0} give 0x2710 = 10000. If
                                    // byte 18 is 0x80 or more, the int comes out negative.
                                    equipmentNow.CumulativeErrorRate = (resultPackage.Data[18] << 24) + (resultPackage.Data[17] << 16) + (resultPackage.Data[16] << 8) + resultPackage.Data[15];
                                    // A negative value is stored as 0 and shown as null, the same
                                    // display as the third-generation case with no error info. It
                                    // is not added to the history.
                                    if (equipmentNow.CumulativeErrorRate < 0)
                                    {
                                        equipmentNow.CumulativeErrorRate = 0;//值异常时为0
                                        equipment.RefreshErrorCodeStr(null);
                                    }
                                    else
                                    {
                                        equipment.ListErrorCode.Add(new Tuple<DateTime, int>(DateTime.Now, equipmentNow.CumulativeErrorRate));
                                        equipment.RefreshErrorCodeStr(equipmentNow.CumulativeErrorRate);
                                    }
                                }
                                else//异常时显示“- -”
                                {
                                    equipment.RefreshErrorCodeStr(-1);
                                }
                                break;
                            }//default结束
                    }//switch结束
                    }
                    catch
                    {
                        equipment.RefreshErrorCodeStr(-1);
                    }

                    // Added even after a failed read, so a true result only means at least one
                    // model resolved to a device.
                    equipmentList.Add(equipmentNow);
                }

                if (equipmentList.Count == 0)
                {
                    return false;
                }
                return true;

            }
            catch
            {
                // An exception outside a single device's read ends the whole refresh and the
                // remaining devices are not read.
                return false;
            }
        }

        /// <summary>
        /// 启动检测累计错误率。91：开启检测累计错误率；92：开启检测累计错误率并清除所有累计值
        /// </summary>
        /// <param name="isEnable">是否开启检测累计错误率</param>
        /// <param name="equipmentUIModelList">待刷新参数的设备模型集合</param>
        public bool EnableErrorBit(bool isEnable, ObservableCollection<EquipmentUIModel> equipmentUIModelList)
        {
            // Returns false with no command sent for a null or empty list.
            if (equipmentUIModelList == null || equipmentUIModelList.Count == 0)
            {
                return false;
            }

            List<AbstractEquipment> equipmentList = new List<AbstractEquipment>();
            foreach (EquipmentUIModel equipment in equipmentUIModelList)
            {
                AbstractEquipment equipmentNow = global::Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetEquipment(equipment.Id);
                if (equipmentNow == null)
                {
                    continue;
                }
                // Only enabling empties the stored history; disabling keeps it.
                if (isEnable)
                {
                    equipment.ListErrorCode.Clear();
                }
                EquipmentConnectionMode connectionMode = global::Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode;
                //清除错误统计值                                                     
                switch (connectionMode)
                {
                    case EquipmentConnectionMode.NET_SCANBOARD:
                        {
                            // The third-generation command writes the single byte 5 to a fixed
                            // address with a 2000 ms timeout; isEnable does not change it.
                            ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(new ThirdGenProtocolLib.PackageRequestV3()
                            {
                                DataThree = new byte[1] { 5 },
                                ScanboardAddr = 0x01000076,
                                AfterTimeout = 100,
                            }, false, new List<AbstractEquipment>() { equipmentNow }, false, 2000, false);
                            break;
                        }
                    default://4代
                        {
                            // As in RefreshErrorBit, modes above NET_SCANBOARD get no command.
                            // Otherwise, enabling writes 0xAAAA5555 to tag 72 as four bytes in the
                            // machine's byte order, and disabling writes the single byte 0.
                            if (connectionMode > EquipmentConnectionMode.NET_SCANBOARD)
                            {
                                break;
                            }
                            //[1]asynMarkStatisticsEnable
                            //<-1>关闭
                            //<0x5555AAAA>关闭
                            //<0xAAAAFFFF>关闭
                            //<1>开启检测累计错误率
                            //<0xAAAA5555>开启检测累计错误率并清除所有累计值
                            Nova.SampleFrameWork.Common.NormalSingleton<FourthGenProtocolLib.DataAccessor>.Instance.SendData(
                                new FourthGenProtocolLib.PackageRequestV4
                                {
                                    DataFour = isEnable ? BitConverter.GetBytes(0xAAAA5555u) : new byte[] { 0 },
                                    TagAddr = 72,
                                    Offset = -1,
                                    Timeout = 0,
                                }, false, new List<AbstractEquipment>() { equipmentNow }, false, 2000, false);
                            break;
                        }
                }//switch结束
            }
            // Every path returns false, even after commands are sent, so callers get no success
            // signal from the result.
            return false;
        }

        #region 设置控件模型

        /// <summary>
        /// Source of the equipment list for every timed refresh and for OnClearErrorBit called with
        /// no argument.
        /// </summary>
        private DeviceManagerWindowViewModel _viewModel;


        #endregion

        #region 自动刷新变量

        /// <summary>
        /// 刷新ErrorBit定时器
        /// </summary>
        private System.Timers.Timer _refreshErrorBitTimer = null;


        #endregion
    }
}
