/*
 * Bundles a port name, module ID, type count, FirstSenderSN, sender name and EquipmentInfo list
 * into one object; the constructor sets every value, and the properties only read them.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.Message.Server
{
    public class ConnectEquipmentEventArgs
    {
        public ushort ModuleID { get { return _moduleID; } }
        public string PortName { get { return _portName; } }
        public int EquipTypeCount { get { return _equipTypeCount; } }
        public string FirstSenderSN { get { return _firstSenderSN; } }
        public string SenderName { get { return _senderName; } }
        public List<EquipmentInfo> EquipmentInfoList { get { return _equipmentInfoList; } }

        /// <summary>
        /// Field initializers run before the constructor body, which replaces each of these
        /// defaults.
        /// </summary>
        private ushort _moduleID = 65535;
        private string _portName = "";
        private int _equipTypeCount = 0;
        private string _firstSenderSN = String.Empty;
        private string _senderName = String.Empty;
        private List<EquipmentInfo> _equipmentInfoList = new List<EquipmentInfo>();

        public ConnectEquipmentEventArgs(string portName, ushort moduleID, int equipTypeCount, string firstSenderSN, string senderName, List<EquipmentInfo> equipmentInfoList)
        {
            this._portName = portName;
            this._moduleID = moduleID;
            this._equipTypeCount = equipTypeCount;
            this._firstSenderSN = firstSenderSN;
            // The caller's list is stored by reference, not copied, so later changes to it show
            // through EquipmentInfoList, and a null argument stays null.
            this._equipmentInfoList = equipmentInfoList;
            this._senderName = senderName;
        }
    }
}
