/*
 * Event data that carries one ColorRestoreOperate value; the constructor sets it, and the property
 * can still replace it afterwards.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class ColorRestoreOperateInfoEventArgs : EventArgs
    {
        private ColorRestoreOperate _colorResOperate;

        public ColorRestoreOperate ColorResOperate
        {
            get { return _colorResOperate; }
            set { _colorResOperate = value; }
        }

        public ColorRestoreOperateInfoEventArgs(ColorRestoreOperate colorResOperate)
        {
            _colorResOperate = colorResOperate;
        }
    }
}
