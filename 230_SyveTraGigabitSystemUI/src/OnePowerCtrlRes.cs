using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一路电源的控制结果
    /// </summary>
    public class OnePowerCtrlRes : ICloneable
    {
        public CtrlPowerAddrInfo CurCtrlPowerAddr { get; set; }

        public SendCtrlInfoResult CtrlResult { get; set; } = SendCtrlInfoResult.Unknown;

        public object Clone()
        {
            OnePowerCtrlRes res = new OnePowerCtrlRes();
            res.CurCtrlPowerAddr = CurCtrlPowerAddr == null ? null : (CtrlPowerAddrInfo)CurCtrlPowerAddr.Clone();
            res.CtrlResult = CtrlResult;
            return res;
        }
    }
}
