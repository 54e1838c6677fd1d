using System;
using System.Collections.Generic;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 显示屏信息: the screen's index, the communication port it hangs on and its receiving cards.
    /// </summary>
    [Serializable]
    public class DisplayScreenInfo
    {
        /// <summary>
        /// 显示屏索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 通讯口
        /// </summary>
        public string CommPort { get; set; }

        /// <summary>
        /// 接收卡信息列表
        /// </summary>
        public List<MrvInfo> MrvInfoList { get; set; } = new List<MrvInfo>();
    }
}
