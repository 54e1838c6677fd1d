/*
 * Decides whether the card behind a serial port name has one of the module IDs listed in IsHMode.
 * IsSupport looks up the port in the server proxy's EquipmentTable and passes that entry's
 * ModuleID to IsHMode. IsHMode compares the ID against a fixed list of NSCardType values, some
 * named and some cast from plain integers. A missing proxy, table or port entry gives false rather
 * than an exception.
 */
using SyveTra.Message.Client;
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正模式一些属性信息
    /// </summary>
    public class CorrectModeInfo
    {
        /// <summary>
        /// 判断串口号关联的驱动卡是否为H卡
        /// </summary>
        /// <param name="selectedPortName">串口名</param>
        /// <param name="_serverProxy"></param>
        /// <returns></returns>
        public static bool IsSupport(string selectedPortName, ILCTServerBaseProxy _serverProxy)
        {
            // The && chain short-circuits left to right. EquipmentTable is read only when the
            // proxy exists, and the indexer runs only after ContainsKey succeeds. Reordering these
            // checks could throw on a null proxy or an unknown port. The table is looked up twice,
            // once by ContainsKey and once by the indexer.
            return _serverProxy != null && _serverProxy.EquipmentTable != null
                && _serverProxy.EquipmentTable.ContainsKey(selectedPortName) && IsHMode(_serverProxy.EquipmentTable[selectedPortName].ModuleID);
        }
        /// <summary>
        /// 是否属于N-H系列
        /// </summary>
        /// <param name="ModuleID">驱动卡型号</param>
        /// <returns></returns>
        private static bool IsHMode(ushort ModuleID)
        {
            // Each clause converts one enum value to ushort and compares it with ModuleID. The
            // result is true on the first match and false for any value not listed, including 0.
            // Named members and integer casts are treated alike, since only the numeric value is
            // compared. Supporting another card means adding one more clause to this chain.
            return ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N10_H37))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N10_H38))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H36))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H37))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H39))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H40))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H41))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H42))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H43))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H44))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H45))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H46))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H47))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H48))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H49))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H50))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H51))
                           || ModuleID.Equals(Convert.ToUInt16(Common.NSCardType.N5_H52))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25116))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25117))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25108))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25134))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25107))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25136))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25092))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)31562))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25093))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25100))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25101))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25109))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25103))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25118))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25105))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25111))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25110))
                           || ModuleID.Equals(Convert.ToUInt16((Common.NSCardType)25102));
        }
    }
}
