/*
 * Defines what the batch reader needs from a device monitor: its type, its address and proxy, and
 * a read that reports through a callback.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    public interface IOutDeviceMonitor
    {
        OutDeviceType Type { get; }

        /// <summary>
        /// 读取该外设的参数
        /// </summary>
        ReadOutDeviceParams DeviceParam { get;}
        /// <summary>
        /// 读取数据
        /// </summary>
        bool ReadData(ReadOutDeviceCallback callback, object userToken);

    }
}
