/*
 * Visualisation text stored by one sender card on a comm port, held as a dictionary from an int
 * key to a string. Clone creates a new instance and fills it through CopyTo. CopyTo copies the
 * port and index and rebuilds the dictionary, sharing only the strings themselves.
 */
using System;
using System.Collections.Generic;
using Nova.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    /// <summary>
    /// 记录发送卡存储的可视化接收卡信息
    /// </summary>
    public class SenderVisioninfo
    {
        /// <summary>
        /// 克隆当前实体
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            SenderVisioninfo senderVisioninfo=new SenderVisioninfo();
            this.CopyTo(senderVisioninfo);
            return senderVisioninfo;
        }

        /// <summary>
        /// 实体复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // A target of another type makes the cast throw InvalidCastException; only null
            // returns false.
            SenderVisioninfo senderVisioninfo = (SenderVisioninfo)obj;
            if (senderVisioninfo == null)
            {
                return false;
            }
            else
            {
                senderVisioninfo.CommPort = this.CommPort;
                senderVisioninfo.SenderIndex = this.SenderIndex;
                senderVisioninfo.SenderVisioninfoList = new SerializableDictionary<int, string>();

                // Keys are copied in the source's enumeration order; a null source dictionary
                // throws here.
                foreach (var item in this.SenderVisioninfoList.Keys)
                {
                    senderVisioninfo.SenderVisioninfoList.Add(item, this.SenderVisioninfoList[item]);
                }
                return true;
            }
        }

        public string CommPort = "";
        public byte SenderIndex = 0;
        /// <summary>
        /// 键代表第几个发送卡,值为一个以(break)结尾的相应发送卡连接的接收卡可视化信息字符串。
        /// </summary>
        public SerializableDictionary<int, string> SenderVisioninfoList = new SerializableDictionary<int, string>();
    }
}
