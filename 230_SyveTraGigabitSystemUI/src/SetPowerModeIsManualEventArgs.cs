/*
 * Event data that carries a function card address, stored as the result of FCAddr.Clone(). A null
 * argument throws NullReferenceException when the event data is built.
 */
using System;
using Nova.FuncCard.Files;

namespace SyveTra.GigabitSystem.UI
{
    public class SetPowerModeIsManualEventArgs : System.EventArgs
    {
        private FuncCardAddrInfo _fcAddr;
        public FuncCardAddrInfo CurFCAddr
        {
            get { return _fcAddr; }
        }

        public SetPowerModeIsManualEventArgs(FuncCardAddrInfo FCAddr)
        {
            _fcAddr = FCAddr.Clone();
        }
    }
}
