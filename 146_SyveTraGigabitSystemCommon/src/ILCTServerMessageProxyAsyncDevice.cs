/*
 * Declares what callers use to reach asynchronous devices and the controller service: equipment
 * tables, login state and its events, per-device configuration and status queries, and raw request
 * packets. Many members take a device serial number and report through callbacks. For those, the
 * implementation returns true once the request is handed on, so the outcome arrives only through
 * the callback. Members that take a port name or a package with a PortName expect the keys exposed
 * by EquipmentTable.
 */
using Novc.Platform.DAL.Player.Access.ScreenProperties;
using System;
using System.Collections.Generic;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.Care;
using Novc.Platform.DAL.Player.Access.TerminalMonitor;
using Novc.Platform.DAL.Player.Access.Version;
using Novc.Platform.DAL.Player.Access.Model;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Novc.Platform.DAL.Player.Access.SyveTra.SpotInspection;
namespace SyveTra.GigabitSystem.Common
{
    public interface ILCTServerMessageProxyAsyncDevice
    {
        /// <summary>
        /// In the implementation this is the base table filtered so that async-model devices appear
        /// only while logged in; each read also refreshes the port-key map.
        /// </summary>
        Dictionary<string, EquipmentInfo> EquipmentTable { get; }
        /// <summary>
        /// Keyed by device serial; the implementation returns its live dictionary, not a snapshot.
        /// </summary>
        Dictionary<string, LoginedAsyncDeviceInfo> LoginedDevices { get; }
        /// <summary>
        /// Unfiltered snapshot of the base equipment table, including async devices that are not
        /// logged in.
        /// </summary>
        Dictionary<string, EquipmentInfo> OriginalEquipmentTable { get; }
        event EventHandler EquipmentChangeEvent;
        /// <summary>
        /// Raised after a login, logout or session disconnect changes which devices EquipmentTable
        /// shows; subscribing to EquipmentChangeEvent also subscribes here.
        /// </summary>
        event EventHandler NewEquipmentChangeEvent;
        event EventHandler<AsyncDeviceLoginStateChangeEventArgs> OnAsyncDeviceLoginStateChange;
        /// <summary>
        /// Port-taking calls accept keys as EquipmentTable exposes them and translate them back
        /// before reaching the base proxy.
        /// </summary>
        bool CancelServerSend(string portName);
        void ClearLoginedAsyncDevice();
        bool ConnectController(string port);
        bool DeviceVerify(EquipmentInfo einfo);
        void Search();
        bool IsConnect(string sn);
        bool Connect(string sn, Action<bool> connectaction);
        bool Login(string sn, string username, string password, Action<LoginResult> resultAction);
        /// <summary>
        /// Takes no serial: the implementation logs out the first key in LoginedDevices.
        /// </summary>
        bool LogOut();
        bool SetCareConfig(string sn, string username, string url, bool state, Action<ResultInfo<object>> resultAction);
        bool GetCareConfig(string sn, string lang, Action<ResultInfo<CareConfiguation>> onSucess, Action onError);
        void SearchAsyncDeviceByIp(string ip, Action<bool, SearchResult> result);
        bool GetAsyncDeviceMac(string sn, Action<ResultInfo<object>> resultAction);
        bool GetScreenName(string sn, Action<ResultInfo<object>> resultAction);
        bool SetScreenName(string sn, ScreenUserInfo screenUserInfo, Action<ResultInfo<object>> resultAction);
        bool IsAllAsyncDevice();
        bool SendAsyncAcquisitionConfig(string sn, AcquisitionConfig aconfig, Action<SetConfigResult> resultAction);
        bool SendAsynsHWConfig(string sn, HWConfig hconfig, Action<SetConfigResult> resultAction);
        bool SendChangebaudRate(string portName, ServerComBaudRateType baudRate);
        bool SendCombinationRequest(PackageRequestCombination pack);
        bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result);
        bool SendRequestOrder(SpecialPackageRequest pack);
        bool SendRequestReadData(PackageRequestReadData pack);
        bool SendRequestReadFile(PackageRequestReadFile pack);
        bool SendRequestReadMemData(PackageRequestReadMemData pack);
        bool SendRequestWriteData(PackageRequestWriteData pack);
        bool SendRequestWriteFile(PackageRequestWriteFile pack);
        bool SendRequestWriteMemData(PackageRequestWriteMemData pack);
        bool SendSpotInspectionConfig(string sn, SpotInspectionInfo sconfig, Action<SetConfigResult> resultAction);
        bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result);
        bool FindAsyncDeviceByip(string ipAdress);
        void ReleaseSearchResource();
        void GetCpuRate(string sn, Action<ResultInfo<TerminalMonitorParam>> onSucess, Action<ResultInfo<object>> onError);
        void GetMemoryRate(string sn, Action<ResultInfo<TerminalMonitorParam>> onSucess, Action<ResultInfo<object>> onError);
        void GetDiskInfo(string sn, Action<ResultInfo<TerminalDiskInfo>> onSucess, Action<ResultInfo<object>> onError);
        bool GetFirmwareVersion(string sn, Action<GetFirmwareVersionResult> resultAction);
        bool VerifyPackage(string sn, string data);
        /// <summary>
        /// Sends the screen resolution to the asynchronous device; the result comes back through
        /// resultAction.
        /// </summary>
        bool SendResolutionConfig(string sn, Novc.Platform.DAL.Player.Access.SyveTra.ScreenResolution.Resolution rconfig, Action<SetScreenConfigResult> resultAction);
    }
}
