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
    }
}
