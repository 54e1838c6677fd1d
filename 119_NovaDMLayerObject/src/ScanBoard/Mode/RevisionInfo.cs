using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// 升级库，所有文件显示需要使用到的信息。
    /// </summary>
    [Serializable]
    public class RevisionInfo
    {
        /// <summary>
        /// Id。
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 发送卡型号。
        /// </summary>
        public string boxType { get; set; }
        /// <summary>
        /// 接收卡厂家。
        /// </summary>
        public string manufacture { get; set; }

        /// <summary>
        /// 分辨率
        /// </summary>
        public string resolution { get; set; }
        /// <summary>
        /// 点间距。
        /// </summary>
        public string pointInterval { get; set; }
        /// <summary>
        /// 驱动芯片类型。
        /// </summary>
        public string driverChip { get; set; }
        /// <summary>
        /// 接收卡类型。
        /// </summary>
        public string receiveCardType { get; set; }
        /// <summary>
        /// 硬件版次号、模组版号。
        /// </summary>
        public string revision { get; set; }
        /// <summary>
        /// 创建人。
        /// </summary>
        public string author { get; set; }

        /// <summary>
        /// 固件版本号。
        /// </summary>
        public string firmwareVersion { get; set; }
        /// <summary>
        /// 固件描述路径。
        /// </summary>
        public string descriptionFilePath { get; set; }
        /// <summary>
        /// 固件大小。
        /// </summary>
        public string fileSize { get; set; }
        /// <summary>
        /// 固件路径。
        /// </summary>
        public string filePath { get; set; }
        /// <summary>
        /// 恢复出厂固件程序Id。
        /// </summary>
        public int firmwareProgramInfoId { get; set; }
        /// <summary>
        /// 发布类型。
        /// </summary>
        public int pulishType { get; set; }
        /// <summary>
        /// 适用环境。
        /// </summary>
        public string envirInfo { get; set; }
        /// <summary>
        /// 修订内容。
        /// </summary>
        public string reviseContent { get; set; }
        /// <summary>
        /// 创建人uid。
        /// </summary>
        public string createUid { get; set; }
        /// <summary>
        /// 创建时间。
        /// </summary>
        public DateTime createTime { get; set; }
        /// <summary>
        /// 更新时间。
        /// </summary>
        public DateTime updateTime { get; set; }
    }

    /// <summary>
    /// Wrapper for a JSON listing of revisions: a "total" count and a "value" list. Nothing here
    /// checks that the count matches the list length.
    /// </summary>
    public class NCPAllRevisionInfo
    {
        [JsonProperty(PropertyName = "total")]
        public int Total { get; set; }
        [JsonProperty(PropertyName = "value")]
        public List<RevisionInfo> AllRevisionInfo { get; set; }
    }
}
