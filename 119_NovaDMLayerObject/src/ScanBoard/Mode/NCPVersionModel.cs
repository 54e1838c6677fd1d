using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// NCP版本更改记录包括ID，箱体形态等信息。
    /// </summary>
    [Serializable]
    public class RevisionInfo
    {
        /// <summary>
        /// NCP更改记录ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 箱体形态
        /// </summary>
        public string boxType { get; set; }
        /// <summary>
        /// 厂商名称
        /// </summary>
        public string manufacture { get; set; }
        /// <summary>
        /// 分辨率
        /// </summary>
        public string resolution { get; set; }
        /// <summary>
        /// 点间距
        /// </summary>
        public string pointInterval { get; set; }
        /// <summary>
        /// 驱动芯片
        /// </summary>
        public string driverChip { get; set; }
        /// <summary>
        /// 接收卡型号
        /// </summary>
        public string receiveCardType { get; set; }

        /// <summary>
        /// 修订版本号
        /// </summary>
        public string revision { get; set; }
        /// <summary>
        /// 作者
        /// </summary>
        public string author { get; set; }
        /// <summary>
        /// 控制卡版本
        /// </summary>
        public string firmwareVersion { get; set; }
        /// <summary>
        /// 描述文件路径（相对路径）
        /// </summary>
        public string descriptionFilePath { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public string fileSize { get; set; }
        /// <summary>
        /// 固件文件路径（相对路径）
        /// </summary>
        public string filePath { get; set; }
        /// <summary>
        /// NCP文件的子ID
        /// </summary>
        public int firmwareProgramInfoId { get; set; }
        /// <summary>
        /// 发布类型 0--内部发布，1--外部发布
        /// </summary>
        public int pulishType { get; set; }
        /// <summary>
        /// 环境信息
        /// </summary>
        public string envirInfo { get; set; }
        /// <summary>
        /// 版本更改内容
        /// </summary>
        public string reviseContent { get; set; }
        /// <summary>
        /// 登录用户ID
        /// </summary>
        public string createUid { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }
        /// <summary>
        /// 版本更改时间
        /// </summary>
        public DateTime updateTime { get; set; }
    }

    /// <summary>
    /// Maps a JSON object whose "total" and "value" keys fill these two properties. Each element of
    /// "value" binds to RevisionInfo. Those property names already match their JSON keys, because
    /// Newtonsoft.Json matches names case-insensitively by default, so they need no JsonProperty
    /// attribute. createTime and updateTime must parse as DateTime.
    /// </summary>
    public class NCPAllRevisionInfo
    {
        /// <summary>
        /// 总条数
        /// </summary>
        [JsonProperty("total")]
        public int Total { get; set; }

        /// <summary>
        /// 所有总条数数据
        /// </summary>
        [JsonProperty("value")]
        public List<RevisionInfo> AllRevisionInfo { get; set; }
    }
}
