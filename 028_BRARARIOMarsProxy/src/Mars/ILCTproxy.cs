/*
 * Defines what a device proxy offers: tracking Equipment, reading and writing device memory by
 * 32-bit address, reporting registration state, restarting, and switching automatic controller
 * detection. MARSProxy implements it as a singleton.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using BRARARIO.MarsProxy.Mode;
using System;
using System.Collections.Generic;

namespace BRARARIO.MarsProxy.Mars
{
    public interface ILCTProxy
    {
        bool Add(Equipment equipment);
        bool Remove(Equipment equipment);
        /// <summary>
        /// By default this targets port 0 and card 0 with a 300 ms timeout. A false result means
        /// the write was not confirmed as successful.
        /// </summary>
        bool WriteData(byte[] data, uint address, Equipment equipment, byte portNum = 0, ushort cardIndex = 0, int timeout = 300, string tag = "");
        bool ReadData(out byte[] data, uint address, int readLength, Equipment equipment, byte portNum = 0, ushort cardIndex = 0, int timeout = 300, string tag = "", byte senderIndex = 0);

        /// <summary>
        /// Nullable: null means no underlying message proxy exists yet.
        /// </summary>
        bool? IsOnline { get; }
        bool ResetProxy();
        bool OpenRefresh(bool isOpen);

        Action<bool, Equipment> EquipmentAct { get; set; }
        List<Equipment> Equipments { get; set; }
        LCTServerMessageProxy Proxy { get; set; }
        Dictionary<string, EquipmentInfo> EquipmentTable { get; set; }
        void AutoDetectEnable(bool enable);
        bool ConnectController(string port);
    }
}
