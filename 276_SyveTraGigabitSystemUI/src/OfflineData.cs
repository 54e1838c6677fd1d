using System;
using LCT.DataManager.XcenterBusiness.Model;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;
using Nova.Xml.Serialization;
using Nova.Xml;
using SyveTra.GigabitSystem.ProtocolEnum;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 脱机数据信息
    /// </summary>
    public class OfflineData
    {
        /// <summary>
        /// 是否选中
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
        /// 设备类型名称
        /// </summary>
        [JsonIgnore]
        public string DeviceTypeText { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateAt { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public OfflineDataStatus Status { get; set; }

        /// <summary>
        /// 自动生成的情况下的状态
        /// </summary>
        public OfflineDataStatus StatusAuto { get; set; }

        /// <summary>
        /// 状态名称
        /// </summary>
        [JsonIgnore]
        public string StatusText { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 完整路径
        /// </summary>
        [JsonIgnore]
        public string FullPath { get; set; }

        /// <summary>
        /// Screens this package is bound to. Unlike Selected, DeviceTypeText, StatusText and
        /// FullPath, this list has no JsonIgnore, so it is written to and read from the saved JSON.
        /// It has no initializer, so it stays null on a new instance and after loading JSON that
        /// lacks the field. Callers must check for null before iterating or adding.
        /// </summary>
        public List<ScreenBind> UuidList { get; set; }


    }
}
