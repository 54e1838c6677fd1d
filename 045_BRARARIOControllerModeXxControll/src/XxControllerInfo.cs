/*
 * Gathers what is known about one controller: its detail record, IP settings, two pairs of cabinet
 * lists, the model and connection mode, and a preview lock state. GetReceiverCardInfo looks up a
 * receiver card by id in the basic and detailed lists and returns both entries. It searches only
 * CabinetBaseinfoList and CabinetInfoList, never the ...All lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRARARIO.ControllerMode.XxController
{
    public class XxControllerInfo
    {
        public ControllerDetailInfo ControllerInfo { get; set; }

        /// <summary>
        /// IpAddressData is not created by default, unlike LockState, so it is null until assigned.
        /// </summary>
        public IpAddressData IpAddressData { get; set; }

        /// <summary>
        /// 卡基本信息
        /// </summary>
        public List<JsonCabinetBasicProp> CabinetBaseinfoList { get; set; }

        /// <summary>
        /// 卡基本信息(用于上传设备进度显示使用)
        /// </summary>
        public List<JsonCabinetBasicProp> CabinetBaseinfoListAll { get; set; }
        /// <summary>
        /// 该卡的详细信息
        /// </summary>
        public List<JsonCabinetInfo> CabinetInfoList { get; set; }

        /// <summary>
        /// 该卡的详细信息(用于上传设备进度显示使用)
        /// </summary>
        public List<JsonCabinetInfo> CabinetInfoListAll { get; set; }

        /// <summary>
        /// 设备的连接方式
        /// </summary>
        public EquipmentConnectionMode ConnectionMode { get; set; }

        /// <summary>
        /// 设备机型ID
        /// </summary>
        public ushort ModelId { get; set; }
        public bool IsUserver { get; set; }
        /// <summary>
        /// Returns false only when either searched list is null or empty; otherwise it returns true
        /// even if no element matches, leaving that out value null. Each search stops at the first
        /// element whose id equals receiverCardId, and the two searches are independent. For
        /// example, with the id present only in CabinetBaseinfoList, the result is true with
        /// cabinetBaseinfo set and cabinetInfo null.
        /// </summary>
        public bool GetReceiverCardInfo(ulong receiverCardId, out JsonCabinetBasicProp cabinetBaseinfo, out JsonCabinetInfo cabinetInfo)
        {
            // Both out values are set to null first, as C# requires before any return.
            cabinetBaseinfo = null;
            cabinetInfo = null;
            if(this.CabinetBaseinfoList == null || this.CabinetBaseinfoList.Count == 0)
            {
                return false;
            }
            if(this.CabinetInfoList == null || this.CabinetInfoList.Count == 0)
            {
                return false;
            }
            foreach (var item in this.CabinetBaseinfoList)
            {
                if(item.Id == receiverCardId)
                {
                    cabinetBaseinfo = item;
                    break;
                }
            }
            foreach (var item in this.CabinetInfoList)
            {
                if(item.ID == receiverCardId)
                {
                    cabinetInfo = item;
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// 预览锁定状态，用于区分可发送控制包和可发送预览包的状态控制
        /// </summary>
        public LockState LockState { get; set; } = new LockState();
    }

    public class DeviceCapability
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        [JsonProperty(PropertyName = "deviceType")]
        public int DeviceType { get; set; }

        /// <summary>
        /// 是否支持亮度调节
        /// </summary>
        [JsonProperty(PropertyName = "ABL")]
        public bool ABL { get; set; }
    }

    /// <summary>
    /// Dns is an array, so several servers can be listed; the other three fields are single
    /// strings.
    /// </summary>
    public class IpAddressData
    {
        /// <summary>
        /// 控制器IP
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }
        /// <summary>
        /// 掩码
        /// </summary>
        [JsonProperty(PropertyName = "netmask")]
        public string Netmask { get; set; }
        /// <summary>
        /// 网关
        /// </summary>
        [JsonProperty(PropertyName = "gateway")]
        public string Gateway { get; set; }
        /// <summary>
        /// dns
        /// </summary>
        [JsonProperty(PropertyName = "dns")]
        public string[] Dns { get; set; }
    }

    public class LockState
    {
        /// <summary>
        /// 控制器锁定状态
        /// </summary>
        [JsonProperty(PropertyName = "locked")]
        public byte Locked { get; set; }

        /// <summary>
        /// IP地址(Locked==1,string.Empty)
        /// </summary>
        [JsonProperty(PropertyName = "ip")]
        public string Ip { get; set; }
    }
}
