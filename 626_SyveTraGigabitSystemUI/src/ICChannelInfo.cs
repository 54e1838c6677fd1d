/*
 * Plain data holder: per-channel booleans plus an integer flag, no behavior.
 */
using System.Collections.Generic;


namespace SyveTra.GigabitSystem.UI
{
    //IC通道列表
    public class ICChannelInfo
    {
        /// <summary>
        /// Null until a caller assigns a list.
        /// </summary>
        public List<bool> Channel;
        public int Flag;
    }
}
