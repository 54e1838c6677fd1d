/*
 * Keeps a list of per-device monitors keyed by full address and reads them one after another.
 * ReadAllOutDevice starts a chain: ReadNextDevice appends an entry and asks that monitor to read,
 * and OnReadOneOutDevice stores the result, advances a cursor and either starts the next device or
 * hands the collected list to the caller's callback. The cursor, entry list and final callback
 * travel together in a ReadDeviceParams passed as the user token, so each batch carries its own
 * state. Within a batch, the next device starts only after the previous one reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    public class FunctionCardOutDeviceMonitor
    {
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// The order of this list is the read order, and batch steps index into it by position.
        /// </summary>
        private List<IOutDeviceMonitor> _monitorList = new List<IOutDeviceMonitor>();

        public FunctionCardOutDeviceMonitor(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// 添加一个外设
        /// </summary>
        public bool AddOutDevice(OutDeviceType deviceType, OutDeviceAddr deviceAddr)
        {
            // A duplicate address is rejected before any monitor is created, so an address added
            // through this method gets at most one monitor.
            IOutDeviceMonitor monitor = FindExistDevice(deviceAddr, _monitorList);
            if (null != monitor) // 已经存在则返回添加失败
            {
                return false;
            }

            // Only the light-sensor type creates a monitor here.
            if (OutDeviceType.OutDeviceType_LightSensor == deviceType) // 亮度传感器
            {
                ReadOutDeviceParams deviceParam = new ReadOutDeviceParams();
                deviceParam.ServerProxy = _serverProxy;
                deviceParam.DeviceAddr = deviceAddr;
           
                LightSensorMonitor lightSensor = new LightSensorMonitor(deviceParam);
                _monitorList.Add(lightSensor);
            }
            
            return true;
        }

        /// <summary>
        /// 删除外设
        /// </summary>
        public void DeleteOutDevice(OutDeviceAddr deviceAddr)
        {
            IOutDeviceMonitor monitor = FindExistDevice(deviceAddr, _monitorList);
            if (null != monitor)
            {
                _monitorList.Remove(monitor);
            }
        }

        /// <summary>
        /// 读取所有外设数据
        /// </summary>
        public void ReadAllOutDevice(CompletedAllOutDeviceCallback callback)
        {
            ReadDeviceParams readDeviceParams = new ReadDeviceParams();
            readDeviceParams.Callback = callback;
            
            // With no devices, the callback runs at once, synchronously, with an empty list.
            if (0 == _monitorList.Count) // 没有外设直接返回
            {
                callback.Invoke(new List<CompletedAddOutDeviceArgs>());
                return;
            }

            ReadNextDevice(0, readDeviceParams);
           
        }

        /// <summary>
        /// 读取下一个外设的读取
        /// </summary>
        private void ReadNextDevice(int index, object userToken)
        {
            ReadDeviceParams readDeviceParams = userToken as ReadDeviceParams;
            // The index equals readDeviceParams.CurIndex, so the entry appended below sits at that
            // same position in ArgsList.
            IOutDeviceMonitor monitorDevice = _monitorList[index];
            CompletedAddOutDeviceArgs args = new CompletedAddOutDeviceArgs();
            args.DeviceAddr = monitorDevice.DeviceParam.DeviceAddr;
            readDeviceParams.ArgsList.Add(args);

            // If the monitor is busy and returns false, no completion comes, so the entry keeps its
            // default result and the chain moves on to the next device.
            if (!monitorDevice.ReadData(OnReadOneOutDevice, userToken))
            {
                OnReadOneOutDevice(args.Result, userToken);
            }
        }

        /// <summary>
        /// 完成一个外设的读取
        /// </summary>
        private void OnReadOneOutDevice(ReadOutDeviceResult result, object userToken)
        {
            ReadDeviceParams readDeviceParams = userToken as ReadDeviceParams;
            // ReadNextDevice already appended this device's entry, so CurIndex points at it; with
            // three devices, the second completion fills entry 1 and then CurIndex becomes 2.
            CompletedAddOutDeviceArgs curOutDeviceArgs = readDeviceParams.ArgsList[readDeviceParams.CurIndex];
            curOutDeviceArgs.Result = result;

            readDeviceParams.CurIndex++;
            // The bound is the live list count, checked again at each step.
            if (readDeviceParams.CurIndex < _monitorList.Count) // 继续当前的读取
            {
                ReadNextDevice(readDeviceParams.CurIndex, readDeviceParams);
            }
            else // 结束读取
            {
                readDeviceParams.Callback.Invoke(readDeviceParams.ArgsList);
            }
        }

        /// <summary>
        /// 寻找一个存在的设备，不存在则返回NULL
        /// </summary>
        private IOutDeviceMonitor FindExistDevice(OutDeviceAddr deviceAddr, List<IOutDeviceMonitor> monitorList)
        {
            IOutDeviceMonitor foundMonitor = monitorList.Find(monitor =>
                {
                    OutDeviceAddr curDeviceAddr = monitor.DeviceParam.DeviceAddr;
                    // All six address fields must match, and SelectedPort is compared by string
                    // value; two addresses that differ only in OutPortAddr, say 1 and 2, count as
                    // different devices.
                    if (curDeviceAddr.IsDirectConnectPort == deviceAddr.IsDirectConnectPort)
                    {
                        if (curDeviceAddr.SelectedPort == deviceAddr.SelectedPort)
                        {
                            if (curDeviceAddr.SenderIndex == deviceAddr.SenderIndex)
                            {
                                if (curDeviceAddr.PortIndex == deviceAddr.PortIndex)
                                {
                                    if (curDeviceAddr.FunctionCardIndex == deviceAddr.FunctionCardIndex)
                                    {
                                        if (curDeviceAddr.OutPortAddr == deviceAddr.OutPortAddr)
                                            return true;
                                    }

                                }
                            }
                        }

                    }
                    return false;
                });
            return foundMonitor;
        }

        /// <summary>
        /// Per-batch state shared by every step of one ReadAllOutDevice call.
        /// </summary>
        private class ReadDeviceParams
        {
            public int CurIndex = 0;
            public List<CompletedAddOutDeviceArgs> ArgsList = new List<CompletedAddOutDeviceArgs>();
            public CompletedAllOutDeviceCallback Callback = null;
        }
    }
}
