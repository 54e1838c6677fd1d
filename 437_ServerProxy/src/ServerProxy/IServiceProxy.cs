using System;
using System.Collections.Generic;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace ServerProxy
{
    /// <summary>
    /// 服务代理
    /// </summary>
    public interface IServiceProxy
    {
        /// <summary>
        /// 设备信息表
        /// </summary>
        Dictionary<string, EquipmentInfo> EquipmentTable { get; }

        /// <summary>
        /// Returns whether the request was accepted. A queuing implementation can return true
        /// before the device replies.
        /// </summary>
        bool SendRequestReadData(PackageRequestReadData pack);

        bool SendRequestReadFile(PackageRequestReadFile pack);

        bool SendRequestWriteData(PackageRequestWriteData pack);

        bool SendRequestWriteFile(PackageRequestWriteFile pack);

        bool ServiceIsRegister();
        /// <summary>
        /// 串口重连
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        bool ConnectEquipment(string com);

        /// <summary>
        /// While caching is enabled, requests are kept and not sent until caching is disabled.
        /// </summary>
        void SetCacheEnable();

        void SetCacheDisable();

        /// <summary>
        /// Together with SetRealProxy, gets or replaces the object behind this proxy, typed as
        /// object.
        /// </summary>
        object GetRealProxy();

        void SetRealProxy(object proxy);
        /// <summary>
        /// 设置为模拟模式
        /// </summary>
        void SetDomeModel();
        /// <summary>
        ///清除模拟模式
        /// </summary>
        void ClearDomeModel();

        /// <summary>
        /// 下位机回应事件
        /// </summary>
        event EventHandler<DeviceComplateEventArgs> OnDeviceComplate;
        /// <summary>
        /// 新上线
        /// </summary>
        event EventHandler<DeviceConnectEventArgs> OnNewDeviceOnline;

        /// <summary>
        /// 下线
        /// </summary>
        event EventHandler<DeviceConnectEventArgs> OnDeviceOffline;
        /// <summary>
        /// 服务未启动
        /// </summary>
        event EventHandler<ServiceErrorEventArgs> OnServiceError;
        /// <summary>
        /// 服务启动成功
        /// </summary>
        event EventHandler<ServiceErrorEventArgs> OnServiceOk;
    }
}
