// Stand-in for the player device access layer (see PlayerDevice.cs): screen backup and terminal paths.
namespace Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public interface IRecoverScreenOperation
    {
        void SetBackups(string sn, TerminalPathInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError);

        void GetTerminalPathInfo(string sn, Pathype info, Action<ResultInfo<TerminalPathInfo>> onSuccess, Action<ResultInfo<object>> onError);

        void SetNotifyScreenConfigResult(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError);
    }

    public class RecoverScreenOperation : IRecoverScreenOperation
    {
        public void SetBackups(string sn, TerminalPathInfo info, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetBackups", info, onSuccess, onError);
        }

        public void GetTerminalPathInfo(string sn, Pathype info, Action<ResultInfo<TerminalPathInfo>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetTerminalPathInfo", info, onSuccess, onError);
        }

        public void SetNotifyScreenConfigResult(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "SetNotifyScreenConfigResult", null, onSuccess, onError);
        }
    }

    public class TerminalPathInfo
    {
        public string TerminalPath { get; set; }
    }

    public enum Pathype
    {
        RecoverScreen,
        TestScreenBgPath
    }
}
