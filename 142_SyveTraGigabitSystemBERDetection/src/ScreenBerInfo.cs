/*
 * Groups one screen's name and serial with its scan-board and port-address entries, each kept as
 * lists in a dictionary under a string key.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.BERDetection
{
    /// <summary>
    /// 屏信息。
    /// </summary>
    public class ScreenBerInfo
    {
        /// <summary>
        /// 屏名。
        /// </summary>
        public string ScreenName { get; set; }

        /// <summary>
        /// 屏体SN。
        /// </summary>
        public string ScreenSN { get; set; }

        /// <summary>
        /// 屏下所有扫描板信息字典。
        /// </summary>
        public Dictionary<string, List<ScanBoardRegionInfo>> ScanBoardInfoDic { get; set; }
        /// <summary>
        /// Sender/port address lists per string key, kept alongside the scan-board lists.
        /// </summary>
        public Dictionary<string, List<ScreenPortAddrInfo>> PortAddrInfoDic { get; set; }

    }
}
