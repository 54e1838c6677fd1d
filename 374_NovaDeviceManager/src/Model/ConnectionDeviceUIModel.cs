/*
 * Describes one connectable device entry and builds the text a device list shows for it. ToString
 * chooses between Desc alone and "Desc / Info" based on the connection mode, the lock state, and
 * whether Info repeats Desc.
 */
using Common.Params;
using System;
using System.Linq;

using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.NetWork;
using Nova.SampleFrameWork.ApplicationCore;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;

using BRARARIO.ControllerMode.Equipment;
namespace Nova.DeviceManager.Model
{
    /// <summary>
    /// 连接设备模型
    /// </summary>
    public class ConnectionDeviceUIModel
    {
        public string LockedIp { get; set; }

        /// <summary>
        /// 设备描述，如：网络端口
        /// </summary>
        public string Desc
        {
            get;
            private set;
        }  = "";

        public string Info { get; set; } = "";

        /// <summary>
        /// ip是否被主机锁定，1表示被锁定，0表示未被锁定
        /// </summary>
        public byte Locked { get; set; } = 0;

        /// <summary>
        /// 连接方式
        /// </summary>
        public EquipmentConnectionMode ConnectionMode { get; set; } = EquipmentConnectionMode.USB_C3;

        /// <summary>
        /// 是否已经和主机建立关系
        /// </summary>
        public bool IsUserver { get; set; } = false;

        /// <summary>
        /// 连接设备模型
        /// </summary>
        /// <param name="connectionMode"></param>
        /// <param name="desc"></param>
        /// <param name="info"></param>
        public ConnectionDeviceUIModel(EquipmentConnectionMode connectionMode, string desc, string info
            , byte locked = 0
            ,string lockedIp = null)
        {
            ConnectionMode = connectionMode;
            Desc = desc;
            Info = info;
            Locked = locked;
            LockedIp = lockedIp;

        }

        /// <summary>
        /// 上位机界面用户看到内容
        /// 列表条目内容=Desc + “/” + Info
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string retStr = "";
            // A lock counts as held elsewhere only when Locked is 1, LockedIp is not empty, and
            // LockedIp is not one of this machine's IPv4 addresses. Such an entry shows "Desc /
            // Info" even when the two are equal, unless it is USB_C3.
            if (Locked == 1 && LockedIp != "" && !NetWorkOperUtils.GetLocalIpV4List().Contains(LockedIp))
            {
                // USB_C3 entries show Desc alone in both branches.
                if (ConnectionMode == EquipmentConnectionMode.USB_C3)
                {
                    retStr =  Desc;
                }
                else
                {
                    retStr = Desc + " / " + Info;
                }
            }
            else
            {
                if (ConnectionMode == EquipmentConnectionMode.USB_C3)
                {
                    retStr =  Desc;
                }
                else
                {
                    try
                    {
                        // Example: Desc "COM3" with Info "COM3" shows "COM3", while Info "ready"
                        // shows "COM3 / ready". A null Info throws here, and the catch leaves the
                        // result as an empty string.
                        if (Info.Equals(Desc))
                        {
                            retStr =  Desc;
                        }
                        else
                        {
                            retStr =  Desc + " / " + Info;
                        }
                    }
                    catch(Exception)
                    {
                    }
                }
            }
            return retStr;
        }
    }
}
