/*
 * Cache record of the equipment-manager screen's connection choices. CacheId names it in the
 * cache.
 */
using Nova.SampleFrameWork.Cache;
using Nova.SampleFrameWork.Log;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 设备管理界面缓存对象
    /// </summary>
    public class EquipmentManagerUICacheModel : IJsonFormatter
    {
        /// <summary>
        /// 缓存对象Id
        /// </summary>
        public const string CacheId = "EquipmentManagerUICacheModel";
        
        /// <summary>
        /// 连接模式
        /// </summary>
        public string ConnectionMode { get; set; }

        /// <summary>
        /// 连接指定网卡时，用户选中的网卡
        /// </summary>
        public string SelectedConnectionDevice { get; set; }
        
        /// <summary>
        /// 连接指定设备时，用户选中的设备
        /// </summary>
        public List<string> SelectedEquipmentIdList { get; set; }
        
        /// <summary>
        /// Defaults are connection mode "1", an empty selected device and an empty id list. A fresh
        /// record therefore holds no null members.
        /// </summary>
        public EquipmentManagerUICacheModel()
        {
            ConnectionMode = "1";
            SelectedConnectionDevice = "";
            SelectedEquipmentIdList = new List<string>();
        }
    }
}
