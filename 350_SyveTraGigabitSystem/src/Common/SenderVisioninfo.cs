/*
 * Keeps a map from int keys to strings for one sender and port, copied the same way as the
 * redundancy record. A second small class holds a sender index, a port index and a Rectangle area.
 */
using System;
using System.Drawing;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SenderVisioninfo
    {
        public Object Clone()
        {
            SenderVisioninfo senderVisioninfo = new SenderVisioninfo();
            CopyTo(senderVisioninfo);
            return senderVisioninfo;
        }
        public bool CopyTo(Object obj)
        {
            SenderVisioninfo senderVisioninfo = ((SenderVisioninfo)obj);
            if (senderVisioninfo == null) 
            { 
                return false; 
            }
            senderVisioninfo.CommPort = CommPort;
            senderVisioninfo.SenderIndex = SenderIndex;
            // The target gets a new dictionary, so adding or removing keys on the clone leaves
            // this object's map unchanged.
            senderVisioninfo.SenderVisioninfoList = new SerializableDictionary<int, string>();
            foreach (int item in SenderVisioninfoList.Keys)
            {
                senderVisioninfo.SenderVisioninfoList.Add(item, SenderVisioninfoList[item]);
            }
            return true;
        }
        public byte SenderIndex;
        public string CommPort = "";
        public SerializableDictionary<int,string> SenderVisioninfoList = new SerializableDictionary<int, string>();
    }
    public class SenderPortLoadedAreaInfo
    {
        public byte SenderIndex;
        public byte PortIndex;
        /// <summary>
        /// Rectangle is a value type, so assigning it copies the area.
        /// </summary>
        public Rectangle LoadedArea;
    }
}
