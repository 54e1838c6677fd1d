// Stand-in for the player device access layer (see PlayerDevice.cs): board program update.
namespace Novc.Platform.DAL.Player.Access.SyveTra.HardWareProgramUpdate
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class ScanBoardProgramUpdate
    {
        public void StartScanBoardProgramUpdate(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "StartScanBoardProgramUpdate", null, onSuccess, onError);
        }

        public void EndScanBoardProgramUpdate(string sn, Action<ResultInfo<object>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "EndScanBoardProgramUpdate", null, onSuccess, onError);
        }
    }
}
