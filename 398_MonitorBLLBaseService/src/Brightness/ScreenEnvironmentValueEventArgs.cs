/*
 * Carries one screen's ambient light sensor reading: the screen address, whether the reading is
 * valid, and the raw sensor value.
 */
using Monitor.BLL.Common;
using System;

namespace Monitor.BLL.BaseService.Brightness
{
    public class ScreenEnvironmentValueEventArgs : EventArgs
    {
        /// <summary>
        /// 屏地址
        /// </summary>
        public ScreenAddress Address { get;  set; }
        /// <summary>
        /// 传感器值是否有效
        /// </summary>
        public bool IsValid { get;  set; }
        /// <summary>
        /// 传感器值，值应该为0-ushors.max
        /// </summary>
        public int SensorValue { get;  set; }
    }
}
