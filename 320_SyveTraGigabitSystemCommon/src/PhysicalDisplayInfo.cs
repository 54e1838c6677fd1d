/*
 * Holds one physical screen as built by ConstructPhysicalDisplaynInfo: its name, its serial, the
 * LED entries it uses grouped by port, the matching per-port screen indexes, and a copy of the
 * super display it came from, or null for a single LED screen.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 物理屏显示信息结构描述类
    /// </summary>
    public class PhysicalDisplayInfo
    {
        /// <summary>
        /// 物理屏序列号：如果是逻辑屏，则直接为逻辑屏的序列号；如果不是逻辑屏，则为搜索到的控制器中的通信口对应的序列号列表
        /// </summary>
        public String PhysicalScreenSN = string.Empty;

        /// <summary>
        /// 物理屏名称：与对应的LED屏控制器对象中的显示屏的名称一致
        /// </summary>
        public string PhysicalScreenName = "";

        /// <summary>
        /// 物理屏信息字典：搜索到的控制器信息字典 &lt;CommPort,LEDScreenInfoList&gt;,如果第一个控制器控制多个控制器，则一屏有多个控制器信息
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> LedInfoDic = null;

        /// <summary>
        /// Per port, the sender screen index of each entry in the LedInfoDic list under the same
        /// key, at the same position; the builder always fills both dictionaries together.
        /// </summary>
        public Dictionary<string, List<byte>> CurConfigLedInfoIndexDic = null;

        /// <summary>
        /// 逻辑屏组成信息结构
        /// </summary>
        public SupperDisplayInfo ScreenCombineInfo = null;
    }
}
