// Stand-in for the player device access layer (see PlayerDevice.cs): function card settings.
namespace Novc.Platform.DAL.Player.Access.SyveTra.FunCardInfoConfig
{
    using System;
    using System.Collections.Generic;
    using Novc.Platform.DAL.Player.Access.Common;

    public class FunCardInfoSet
    {
        public void SetFunCardInfo(string sn, FunCardInfoList info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetFunCardInfo", info, onSuccess, onError);
        }

        public void GetFunCardInfo(string sn, Action<ResultInfo<FunCardInfoList>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetFunCardInfo", null, onSuccess, onError);
        }
    }

    public class FunCardInfoList
    {
        public List<FunCardInfo> FunCardList { get; set; }
    }

    public class FunCardInfo
    {
        // What 062's function-card pages send and read back: the card's sender port and place on it,
        // its power outputs and its peripherals.
        public int PortIndex { get; set; }
        public int ConnectIndex { get; set; }
        public List<PowerBeanInfo> PowerBeanList { get; set; }
        public List<ExDeviceBeanInfo> ExDeviceBeanList { get; set; }
    }

    public class PowerBeanInfo
    {
        public int PowerIndex { get; set; }
        public string PowerType { get; set; }
        public int PowerState { get; set; }
    }

    public class ExDeviceBeanInfo
    {
        public int DeviceIndex { get; set; }
        public int DeviceType { get; set; }
    }
}
