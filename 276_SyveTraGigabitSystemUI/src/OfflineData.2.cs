using SyveTra.GigabitSystem.Common;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.UI
{

    /// <summary>
    /// One saved offline diagnostic record; only members without JsonIgnore go into the stored
    /// JSON.
    /// </summary>
    public class OfflineData
    {
        /// <summary>
        /// Selection is display state only; it is not saved and reads back as false.
        /// </summary>
        [JsonIgnore]
        public bool Selected { get; set; }
        
        /// <summary>
        /// 序列号
        /// </summary>
        public string SN { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public NSCardType DeviceType { get; set; }
        /// <summary>
        /// 设备类型文本
        /// </summary>
        [JsonIgnore]
        public  string DeviceTypeText { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime CreateAt { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public OfflineDataStatus Status { get; set; }
        /// <summary>
        /// 状态(自动判断)
        /// </summary>
        public OfflineDataStatus StatusAuto { get; set; }
        /// <summary>
        /// 状态文本
        /// </summary>
        [JsonIgnore]
        public string StatusText { get; set; }

        public string FilePath { get; set; }
        /// <summary>
        /// FullPath is not saved, so after loading from JSON it is null until set again.
        /// </summary>
        [JsonIgnore]
        public string FullPath { get; set; }
    }

}
