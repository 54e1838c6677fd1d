// Stand-in for the player device access layer (see PlayerDevice.cs): hardware monitoring settings.
namespace Novc.Platform.DAL.Player.Access.SyveTra.HWConfig
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class SetHWConfig
    {
        public void SetHWConfigInfo(string sn, HWConfigInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetHWConfigInfo", info, onSuccess, onError);
        }
    }

    public class HWConfigInfo
    {
        public string SN { get; set; }

        public byte MonitoringType { get; set; }

        public ParameterMonitoringConfig[] ConfigTable { get; set; }
    }

    public class ParameterMonitoringConfig
    {
        public byte ConfigType { get; set; }

        public bool MonitoringEnable { get; set; }

        public byte ParamType { get; set; }

        public int GeneralParam { get; set; }

        public ParameterExtendedConfig[] AdvParam { get; set; }

        public int ExtendParam { get; set; }
    }

    public class ParameterExtendedConfig
    {
        public string ReceiveCardId { get; set; }

        public int ParamContent { get; set; }
    }
}
