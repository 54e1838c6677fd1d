/*
 * Splits a module data reply into one OneModuleInfo per entry of a FlashTopology supplied earlier.
 * Each record is 22 bytes plus 2 per group: byte 0 is the connection flag, bytes 1 and 2 the
 * temperature, byte 3 the power, bytes 4 to 7 a little-endian count divided by 60 into WorkTime
 * (for example, 3600 gives 60), and bytes 22 onward the status bytes. InitFlashTopologyConfig must
 * run before FromPackage. Without topology entries, FromPackage returns false and adds nothing.
 */
using System;
using System.Collections.Generic;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using ServerProxy;

namespace SyveTra.GigabitSystem.Monitor
{
    public class ScanBDSmartModelState: ScanBDMonitorItemBase
    {
        public List<OneModuleInfo> ModuleInfoList { get; set; } = new List<OneModuleInfo>();
        /// <summary>
        /// Fixed size of each record's header, which comes before its per-group status bytes.
        /// </summary>
        readonly int ModuleBaseCount = 22;

        public ScanBDSmartModelState() : base(ScanBDReadTypes.SmartModuel_Monitor)
        {
        }


        public FlashTopology FlashPTopology { get; private set; }

        /// <summary>
        /// Bit 7 of the byte marks the reading as valid.
        /// </summary>
        private bool InfoIsValid(int data)
        {
            if ((data & 0x80) == 0x80)
                return true;
            else
                return false;
        }

        public void InitFlashTopologyConfig(FlashTopology flashPTopology)
        {
            FlashPTopology = flashPTopology;
        }

        public override bool FromPackage(SdkReadRequestData pack)
        {
            var data = pack.ReadData;
            // Record lengths come only from the topology, so without it the reply cannot be split.
            if (FlashPTopology == null || FlashPTopology.FlashTopologyAndMeaasges.Count == 0)
            {
                return false;
            }
            int len = 0;
            int startindex = 0;
            for (int i = 0; i < FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
            {
                var ftm = FlashPTopology.FlashTopologyAndMeaasges[i];

                OneModuleInfo smartvalue = new OneModuleInfo();
                smartvalue.TemperInfo = new ValueInfo();
                smartvalue.PowerInfo = new ValueInfo();

                // For example, GroupNumInModule = 3 gives a 28-byte record with 6 status bytes.
                len = ModuleBaseCount + ftm.GroupNumInModule*2;
                smartvalue.ModuleStatusBytes = new byte[len - ModuleBaseCount];


                byte[] item = new byte[len]; //字段数  不能去读取前已知 二代智慧驱动模式存储大小偏小
                // The reply must hold the sum of all record lengths. Otherwise Array.Copy throws
                // ArgumentException.
                Array.Copy(data, startindex, item, 0, len);
                //链接状态            
                if (item[0] != 0)
                {
                    // Any nonzero byte 0 marks the module as connected.
                    smartvalue.IsConnectModule = true;
                }

                //温度
                smartvalue.TemperInfo.IsValid = InfoIsValid(item[1]);
                // Temperature is counted in half degrees, with bit 0 of byte 1 as the sign. For
                // example, byte 1 = 0x81 and byte 2 = 50 give a valid reading of -25.0.
                smartvalue.TemperInfo.Value = 0.5f * item[2];
                if ((item[1] & 0x01) == 0x01)
                {
                    smartvalue.TemperInfo.Value = -smartvalue.TemperInfo.Value;
                }

                //功率
                smartvalue.PowerInfo.IsValid = InfoIsValid(item[3]);
                // The low 7 bits count tenths. For example, 0x8F gives a valid reading of 15 * 0.1
                // = 1.5.
                smartvalue.PowerInfo.Value = (item[3]&0x7F) * 0.1f;

                //工作时长
                smartvalue.WorkTime = (item[4] + (item[5] << 8) + (item[6] << 16) + (item[7] << 24))/60;
                Array.Copy(item, ModuleBaseCount, smartvalue.ModuleStatusBytes, 0, smartvalue.ModuleStatusBytes.Length);
                  
                // The list is never cleared, so a second FromPackage call on the same object adds
                // further records.
                ModuleInfoList.Add(smartvalue);

                // Moves to the next record. Offsets follow topology order.
                startindex += len;
            }
            return true;
        }
    }
}
