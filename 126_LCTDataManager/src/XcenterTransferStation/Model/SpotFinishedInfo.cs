/*
 * Models a spot-check result in three nested levels: per-screen SpotResult entries, each holding
 * its cabinets, and each cabinet holding its modules. Newtonsoft.Json binds every member by the
 * name in its JsonProperty attribute. Each list is created empty at construction, so a reply that
 * omits a list still yields an empty collection. A reply that sends an explicit null for a list
 * sets it to null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LCT.DataManager.XcenterTransferStation.Model
{
    /// <summary>
    /// SpotResults is a public field, not a property; Newtonsoft.Json still reads and writes it
    /// under the name "items".
    /// </summary>
    public class SpotFinishedInfo
    {
        [JsonProperty("items")]
        public List<SpotResult> SpotResults = new List<SpotResult>();
    }

    /// <summary>
    /// 巡检结果
    /// </summary>
    public class SpotResult
    {
        [JsonProperty("screenId")]
        public string ScreenId { get; set; }

        /// <summary>
        /// The start and end times arrive as plain long numbers and are not converted here, so any
        /// unit handling falls to the code that reads them.
        /// </summary>
        [JsonProperty("detectionStartTime")]
        public long DetectionStartTime { get; set; }

        [JsonProperty("detectionEndTime")]
        public long DetectionEndTime { get; set; }

        /// <summary>
        /// 巡检结果
        /// -1 = SCREEN_NOT_FOUND 屏不存在
        /// -2 = TASK_NOT_FOUND 任务不存在
        /// -3 = SCREEN_NOT_ONLINE 屏幕未在线
        /// -4 = REMAINING_TIME_NOT_SUFFICIENT 剩余时间不足
        /// -5 = DETECTION_FAILED 检测失败
        /// -6 = GRAY_IMAGE 灰色画面
        /// 0 = SUCCESS 检测成功
        /// 1 = DETECTING 正在检测
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        /// <summary>
        /// Free text from the sender; only Status carries the coded outcome, so branch on Status
        /// rather than on this text.
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// 总点数
        /// </summary>
        [JsonProperty("totalPoint")]
        public int TotalPoint { get; set; }

        /// <summary>
        /// 总错点数
        /// </summary>
        [JsonProperty("errorTotalPoint")]
        public int ErrorTotalPoint { get; set; }

        /// <summary>
        /// 红色总错点数
        /// </summary>
        [JsonProperty("errorTotalRedPoint")]
        public int ErrorTotalRedPoint { get; set; }

        /// <summary>
        /// 绿色总错点数
        /// </summary>
        [JsonProperty("errorTotalGreenPoint")]
        public int ErrorTotalGreenPoint { get; set; }

        /// <summary>
        /// 蓝色总错点数
        /// </summary>
        [JsonProperty("errorTotalBluePoint")]
        public int ErrorTotalBluePoint { get; set; }

        /// <summary>
        /// 虚拟红灯总错点数
        /// </summary>
        [JsonProperty("errorTotalVirtualRedPoint")]
        public int ErrorTotalVirtualRedPoint { get; set; }

        /// <summary>
        /// Per-cabinet breakdown of the screen totals above; nothing here checks that the cabinet
        /// sums match TotalPoint or ErrorTotalPoint.
        /// </summary>
        [JsonProperty("cabinetList")]
        public List<SpotCabinetInfo> CabinetList { get; set; }

        /// <summary>
        /// Creating the list here means a result built in code, or parsed without "cabinetList",
        /// can be iterated at once.
        /// </summary>
        public SpotResult()
        {
            CabinetList = new List<SpotCabinetInfo>();
        }
    }

    /// <summary>
    /// 巡检-箱体信息
    /// </summary>
    public class SpotCabinetInfo
    {
        [JsonProperty("cabinetId")]
        public int CabinetId { get; set; }

        /// <summary>
        /// The JSON name "outputCardIndex" is bound to SenderIndex, so renaming either side breaks
        /// the mapping.
        /// </summary>
        [JsonProperty("outputCardIndex")]
        public int SenderIndex { get; set; }

        [JsonProperty("portIndex")]
        public int PortIndex { get; set; }

        [JsonProperty("connectIndex")]
        public int ConnectIndex { get; set; }

        /// <summary>
        /// This flag is parsed alongside the module counts but does not gate them;
        /// ErrorTotalVirtualRedPoint is read whether it is true or false.
        /// </summary>
        [JsonProperty("isSupportVirtualRed")]
        public bool IsSupportVirtualRed { get; set; }

        [JsonProperty("moduleList")]
        public List<SpotModuleInfo> ModuleList { get; set; }

        /// <summary>
        /// As in SpotResult, the constructor creates ModuleList so cabinets without "moduleList" in
        /// the JSON still hold an empty list.
        /// </summary>
        public SpotCabinetInfo()
        {
            ModuleList = new List<SpotModuleInfo>();
        }
    }

    /// <summary>
    /// 巡检-模组信息
    /// </summary>
    public class SpotModuleInfo
    {
        /// <summary>
        /// 总点数
        /// </summary>
        [JsonProperty("totalPoint")]
        public int TotalPoint { get; set; }

        /// <summary>
        /// 总错点数
        /// </summary>
        [JsonProperty("errorTotalPoint")]
        public int ErrorTotalPoint { get; set; }

        /// <summary>
        /// 红色总错点数
        /// </summary>
        [JsonProperty("errorTotalRedPoint")]
        public int ErrorTotalRedPoint { get; set; }

        /// <summary>
        /// 蓝色总错点数
        /// </summary>
        [JsonProperty("errorTotalBluePoint")]
        public int ErrorTotalBluePoint { get; set; }

        /// <summary>
        /// 绿色总错点数
        /// </summary>
        [JsonProperty("errorTotalGreenPoint")]
        public int ErrorTotalGreenPoint { get; set; }

        /// <summary>
        /// 虚拟红灯总错点数
        /// </summary>
        [JsonProperty("errorTotalVirtualRedPoint")]
        public int ErrorTotalVirtualRedPoint { get; set; }

        /// <summary>
        /// 横坐标
        /// </summary>
        [JsonProperty("x")]
        public int X { get; set; }

        /// <summary>
        /// 纵坐标
        /// </summary>
        [JsonProperty("y")]
        public int Y { get; set; }
    }
}
