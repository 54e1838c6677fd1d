/*
 * Keeps a process-wide table that pairs each cached device's short serial with a long serial read
 * from a temp file, and translates serials in both directions. MakeSNMapping_Common16With20
 * rebuilds the table from DeviceProxy.EquipmentTable, so DeviceProxy must be set and
 * SNManager2022Enable true before it runs. UpdateSNMapping_Common16With20 then attaches a MAC to
 * matching entries. Both lookups return their input when no mapping is found, and every method
 * logs and swallows exceptions.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;
using Nova.Monitoring.MarsMonitorDataReader;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.Monitoring
{
    public class SNManager2022_Del
    {
        /// <summary>
        /// Checked by three methods; GetLen20SNbyLen16SN ignores it and reads whatever the table
        /// holds.
        /// </summary>
        public static bool SNManager2022Enable = false;

        public static LCTServerCacheProxy DeviceProxy;

        /// <summary>
        /// 设备列表 16位SN对应20位SN
        /// </summary>
        public static Dictionary<string, Sn16MappingSn20Model> Common16With20 = new Dictionary<string, Sn16MappingSn20Model>();

        public static void MakeSNMapping_Common16With20()
        {
            try
            {
                if (!SNManager2022Enable)
                {
                    return;          //控制 不统一屏幕 密钥数据
                }
                // The table is replaced before anything is read, so if both files are empty or
                // missing it stays empty and every lookup returns its input.
                Common16With20 = new Dictionary<string, Sn16MappingSn20Model>();
                var mydevices = DeviceProxy.EquipmentTable;//缓存了设备
                // The _NEW file wins whenever it has any line; the _UDP file is read only when
                // _NEW yields nothing, and the two are never merged.
                List<string> list = PingBossHelper.ReadFileContext("sn16mappingsn20_NEW", ConstValue.TEMP_FOLDER);//获取未被绑定的数据
                if (list == null || list.Count == 0)
                {
                    list = PingBossHelper.ReadFileContext("sn16mappingsn20_UDP", ConstValue.TEMP_FOLDER);//获取未被绑定的数据
                    if (list == null || list.Count == 0)
                    {
                        return;
                    }
                }
                foreach (var item in mydevices)
                {
                    bool exist = false;
                    // Devices sharing the same FirstSenderSN share one key, so the last device
                    // enumerated decides its entry.
                    string sn16 = item.Value.FirstSenderSN;//最初Sender的SN  即使多个接收卡 数据传输也不变 只有Sender卡改变才变
                    foreach (var orilist in list)
                    {
                        // Each line is expected as "short@long"; a line without '@' or with an
                        // empty short part is skipped.
                        string[] str = orilist.Split('@');
                        if (str.Length < 2 || str[0].Length == 0)
                        {
                            continue;
                        }
                        // The match is a substring test, so one stored short serial can match
                        // several records and a device can match several lines; a later match for
                        // the same key replaces the earlier entry.
                        if (sn16.Contains(str[0]))
                        {
                            // Example: the line "12@9999" matches a device whose sn16 is "A12B",
                            // giving SN16 "A12B" and SN20 "9999".
                            Common16With20[sn16] = new Sn16MappingSn20Model() { SN16 = sn16, SN20 = str[1] };
                            exist = true;
                        }
                    }
                    if (!exist)
                    {
                        // An unmatched device maps to itself, so either lookup on its serial
                        // returns that same serial.
                        Common16With20[sn16] = new Sn16MappingSn20Model() { SN16 = sn16, SN20 = sn16 };
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception mid-loop leaves the new table partly filled, since it was already
                // assigned.
                LogHelper.WriteLog($"MakeSNMapping_Common16With20 Error:" + ex.ToString(), "SNManager2022");
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
            }
        }

        public static void UpdateSNMapping_Common16With20(string sn, string mac)
        {
            try
            {
                if (!SNManager2022Enable)
                {
                    return;
                }
                if (Common16With20 != null && Common16With20.Count > 0)
                {
                    foreach (var item in Common16With20)
                    {
                        // Matching on either side means every entry whose SN20 equals sn gets the
                        // MAC. Only the entry objects change, so the dictionary is not modified
                        // while it is enumerated.
                        if (item.Value.SN16.Equals(sn) || item.Value.SN20.Equals(sn))
                        {
                            item.Value.MAC = mac;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"UpdateSNMapping_Common16With20 Error:" + ex.ToString(), "SNManager2022");
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
            }
        }

        /// <summary>
        /// 获取16位SN
        /// </summary>
        /// <param name="len20SN"></param>
        /// <returns></returns>
        public static string GetLen16SNbyLen20SN(string len20SN)
        {
            try
            {
                if (!SNManager2022Enable)
                {
                    return len20SN;
                }
                // With no match, FirstOrDefault yields a default pair whose Value is null, so
                // reading SN16 throws and the catch returns len20SN. With several matches, the
                // first in enumeration order wins.
                return Common16With20.Where(m => m.Value.SN20.Equals(len20SN)).FirstOrDefault().Value.SN16;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"GetLen16SNbyLen20SN Error:" + ex.ToString(), "SNManager2022");
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
                return len20SN;
            }
        }

        /// <summary>
        /// 获取20位SN
        /// </summary>
        /// <param name="len16SN"></param>
        /// <returns></returns>
        public static string GetLen20SNbyLen16SN(string len16SN)
        {
            try
            {
                // A null len16SN makes TryGetValue throw, and the catch then returns that null.
                if (Common16With20.TryGetValue(len16SN, out var val))
                {
                    return val.SN20;
                }
                else
                {
                    return len16SN;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"GetLen20SNbyLen16SN Error:" + ex.ToString(), "SNManager2022");
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
                return len16SN;
            }
        }
    }
}
