/*
 * Records the redundancy state of one sender on a communication port as a map from int keys to
 * RedundantStateType. CopyTo sets the port and index on the target and gives it a new dictionary
 * with the same pairs, and Clone builds a new instance and fills it that way.
 */
using System;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SenderRedundantStateInfo
    {
        public Object Clone()
        {
            SenderRedundantStateInfo senderRedundantStateInfo = new SenderRedundantStateInfo();
            CopyTo(senderRedundantStateInfo);
            return senderRedundantStateInfo;
        }
        public bool CopyTo(Object obj)
        {
            // A direct cast is used, so a non-null object of another type throws
            // InvalidCastException, and only null returns false.
            SenderRedundantStateInfo senderRedundantStateInfo = ((SenderRedundantStateInfo)obj);
            if (senderRedundantStateInfo == null) 
            { 
                return false; 
            }
            senderRedundantStateInfo.CommPort = CommPort;
            senderRedundantStateInfo.SenderIndex = SenderIndex;
            senderRedundantStateInfo.RedundantStateTypeList = new SerializableDictionary<int, RedundantStateType>();
            foreach (int item in RedundantStateTypeList.Keys)
            {
                senderRedundantStateInfo.RedundantStateTypeList.Add(item, RedundantStateTypeList[item]);
            }
            return true;
        }
        public byte SenderIndex;
        public string CommPort = "";
        public SerializableDictionary<int,RedundantStateType> RedundantStateTypeList = new SerializableDictionary<int, RedundantStateType>();
    }
}
