using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The member of UC_LEDScreen_Multiply that Form_LEDScreenConfig (team B) reads when it saves
    /// the system configuration file.
    /// </summary>
    public partial class UC_LEDScreen_Multiply
    {
        /// <summary>
        /// 当前屏体的同步视频信息：one entry per sending card, built from the screens as laid out now.
        /// </summary>
        public List<SyncVideoData> GetVideoSyncData()
        {
            SetSendVideoSyncData_PingBoss(LedDisplayList);
            return new List<SyncVideoData>(_syncVideoData.Values);
        }
    }
}
