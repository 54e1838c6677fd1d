using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.MonitorDB
{
    /// <summary>
    /// 监视数据管理服务: the screens' latest monitor data, kept from the notify messages, and the
    /// events the views follow.
    /// </summary>
    public interface IMonitorDBManagerService
    {
        event EventHandler<MonitorDBReceiveSenderMonitorEventArgs> OnReceiveScreenSenderMonitor;

        event EventHandler<MonitorDBReceiveScanBDMonitorEventArgs> OnReceiveScanBDMonitor;

        event EventHandler<MonitorDBReceiveScreenMonitorDataEventArgs> OnReceiveScreenMonitor;

        event EventHandler<MonitorDBScreenChangeEventArgs> OnSystemScreenChange;

        event EventHandler<MonitorDBScreenReadComplateEventArgs> OnSystemScreenReadComplate;

        event EventHandler<MonitorScreenSpotCheakEventArgs> OnScreenSpotCheakComplate;

        List<ScreenMonitorData> GetALLScreenMonitorDatas();

        ScreenMonitorData GetScreenMonitorData(ScreenAddress address);

        List<SystemScreenInfo> GetSystemScreenInfos();

        SystemScreenInfo GetSystemScreenInfo(ScreenAddress address);

        List<SystemRudeInfo> GetSystemRudeInfo(ScreenAddress address);

        List<SystemSenderInfo> GetSystemScreenSenderInfos(ScreenAddress address);

        List<FunctionCardLoction> GetSystemScreenFunction(ScreenAddress address);

        ScreenSpotCheakData GetScreenSpotCheakResultInfo(ScreenAddress address);

        ScanBDBrightness GetSystemScreenBrightness(ScreenAddress address);

        EnvironmentBrightness GetSystemScreenEnvironmentBrightness(ScreenAddress address);
    }
}
