/*
 * Holds one scan board's monitoring snapshot: screen index, connection flags, ValueInfo readings,
 * board properties and region, card status enums, fan and voltage lists, per-module info, raw
 * status byte arrays and version strings. CopyTo writes this snapshot into an existing
 * ScannerMonitorData. It reuses the target's nested objects and lists, and it clones the byte
 * arrays and modules so neither side shares them. Clone builds a fresh instance and copies into
 * it. The nested objects and lists are created at declaration, and CopyTo relies on that when it
 * writes into the target's.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板监控的各项监控指标的数据
    /// </summary>
    [Serializable()]
    public class ScannerMonitorData : ICopy, ICloneable
    {
        /// <summary>
        /// 由于一个监控可能管理同时管理多个屏体，所以需要填写屏体索引
        /// </summary>
        public byte ScreenIndex = 0;

        /// <summary>
        /// 是否连接了监控卡
        /// </summary>
        public bool IsConnectMC = false;
        /// <summary>
        /// Kept apart from IsConnectMC; CopyTo carries both.
        /// </summary>
        public bool IsConnectHubMC = false;

        /// <summary>
        /// Declared without an initializer. CopyTo writes their IsValid and Value members one at a
        /// time on the target.
        /// </summary>
        public ValueInfo TemperatureOfScanCard;
        public ValueInfo HumidityOfScanCard;
        public ValueInfo VoltageOfScanCard;

        public ValueInfo TemperatureOfMonitorCard;
        public ValueInfo HumidityOfMonitorCard;


        /// <summary>
        /// Created at declaration so CopyTo can copy into the target's instance. If the source's
        /// instance is null, CopyTo gives the target a new default one instead.
        /// </summary>
        public ScanBoardPropertyForMonitor ScanBdPorpertyInfo = new ScanBoardPropertyForMonitor();

        /// <summary>
        /// Also created at declaration. CopyTo passes the target's instance to this object's
        /// CopyTo, so both sides must be non-null.
        /// </summary>
        public ScanBoardRegionInfo SBRegionInfo = new ScanBoardRegionInfo();

        public WorkStatusType WorkStatus = WorkStatusType.WorkOK;
        public MSRvCardStatusType MSRvCardStatus = MSRvCardStatusType.CardOk;
        public MSRvCardWorkType MSRvCardWork = MSRvCardWorkType.MasterWork;
        
        public bool IsMasterCard = true;

        /// <summary>
        /// 监控卡各个风扇的速度监控
        /// </summary>
        public List<ValueInfo> FanSpeedOfMonitorCardCollection = new List<ValueInfo>();
        /// <summary>
        /// 烟雾报警的监控
        /// </summary>
        public SmokeAlarmInfo SmokeWarn;
        /// <summary>
        /// 监控卡各个工作电压的监控
        /// </summary>
        public List<ValueInfo> VoltageOfMonitorCardCollection = new List<ValueInfo>();
        /// <summary>
        /// 模组强弱电的监控
        /// </summary>
        public List<OneModuleInfo> ModuleInfoList = new List<OneModuleInfo>();

        /// <summary>
        /// 各扫描卡的状态
        /// </summary>
        public byte GeneralStatusData = 0;
        /// <summary>
        /// 总开关AD
        /// </summary>
        public byte[] AnalogInputBytes = null;

        /// <summary>
        /// 模组强弱电状态
        /// </summary>
        public byte[] ModuleStatusBytes = null;

        /// <summary>
        /// 监控卡的状态
        /// </summary>
        public byte[] MonitorDataBytes = null;

        /// <summary>
        /// 交换组开启
        /// </summary>
        public bool MonitorGroupSwapEnable = false;

        //交换组信息
        public byte[] MonitorGroupData = null;

        //扫描板的信息
        public string ScanBordMCUVersionName = null;
        /// <summary>
        /// Version and id strings are copied by reference, which is enough because strings cannot
        /// be changed in place.
        /// </summary>
        public string ScanBordFPGAVersionName = null;
        public string ScanBordMoudId = null;


        /// <summary>
        /// 后备电源掉电状态
        /// </summary>
        public byte[] MonitorScanBdBackPowerDataBytes = null;

        /// <summary>
        /// 如果混合主从卡后，则需要指定主卡和从卡的状态。
        /// </summary>
        public bool IsRedu = false;

        /// <summary>
        /// 对自身对象进行赋值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Null or another type returns false before anything on the target changes.
            if (!(obj is ScannerMonitorData))
            {
                return false;
            }
            ScannerMonitorData otherObj = (ScannerMonitorData)obj;
            otherObj.ScreenIndex = this.ScreenIndex;
            otherObj.WorkStatus = this.WorkStatus;
            otherObj.IsConnectMC = this.IsConnectMC;
            otherObj.IsConnectHubMC = this.IsConnectHubMC;
            // Writes into the target's existing ValueInfo members field by field instead of
            // replacing them. The smoke warning's two fields are copied the same way.
            otherObj.TemperatureOfScanCard.IsValid = this.TemperatureOfScanCard.IsValid;
            otherObj.TemperatureOfScanCard.Value = this.TemperatureOfScanCard.Value;
            otherObj.HumidityOfScanCard.IsValid = this.HumidityOfScanCard.IsValid;
            otherObj.HumidityOfScanCard.Value = this.HumidityOfScanCard.Value;
            otherObj.VoltageOfScanCard.IsValid = this.VoltageOfScanCard.IsValid;
            otherObj.VoltageOfScanCard.Value = this.VoltageOfScanCard.Value;
            otherObj.TemperatureOfMonitorCard.IsValid = this.TemperatureOfMonitorCard.IsValid;
            otherObj.TemperatureOfMonitorCard.Value = this.TemperatureOfMonitorCard.Value;
            otherObj.HumidityOfMonitorCard.IsValid = this.HumidityOfMonitorCard.IsValid;
            otherObj.HumidityOfMonitorCard.Value = this.HumidityOfMonitorCard.Value;
            otherObj.SmokeWarn.IsValid = this.SmokeWarn.IsValid;
            otherObj.SmokeWarn.IsSmokeAlarm = this.SmokeWarn.IsSmokeAlarm;


            // The fan list is emptied here and refilled further down, after the region, version,
            // status and property copies, so the target ends with exactly the source's fan
            // entries.
            otherObj.FanSpeedOfMonitorCardCollection.Clear();


            this.SBRegionInfo.CopyTo(otherObj.SBRegionInfo);
            otherObj.ScanBordMCUVersionName = this.ScanBordMCUVersionName;
            otherObj.ScanBordFPGAVersionName = this.ScanBordFPGAVersionName;
            otherObj.ScanBordMoudId = this.ScanBordMoudId;


            otherObj.MSRvCardStatus = this.MSRvCardStatus;
            otherObj.IsMasterCard = this.IsMasterCard;
            otherObj.MSRvCardWork = this.MSRvCardWork;
            otherObj.IsRedu = this.IsRedu;


            otherObj.MonitorGroupSwapEnable = this.MonitorGroupSwapEnable;

            if (this.MonitorGroupData == null)
            {
                otherObj.MonitorGroupData = null;
            }
            else
            {
                otherObj.MonitorGroupData = (byte[])this.MonitorGroupData.Clone();
            }


            // A null source property object gives the target a fresh default one, so this step
            // never leaves the target's instance null.
            if (this.ScanBdPorpertyInfo != null)
            {
                this.ScanBdPorpertyInfo.CopyTo(otherObj.ScanBdPorpertyInfo);
            }
            else
            {
                otherObj.ScanBdPorpertyInfo = new ScanBoardPropertyForMonitor();
            }
            for (int i = 0; i < this.FanSpeedOfMonitorCardCollection.Count; i++)
            {
                // Each entry becomes a new ValueInfo with IsValid and Value copied, so the
                // target's list holds its own entries.
                ValueInfo infoValue = new ValueInfo();
                infoValue.IsValid = this.FanSpeedOfMonitorCardCollection[i].IsValid;
                infoValue.Value = this.FanSpeedOfMonitorCardCollection[i].Value;
                otherObj.FanSpeedOfMonitorCardCollection.Add(infoValue);
            }

            // Voltages are cleared and refilled the same way, so entries from an earlier copy into
            // the same target don't pile up.
            otherObj.VoltageOfMonitorCardCollection.Clear();
            for (int i = 0; i < this.VoltageOfMonitorCardCollection.Count; i++)
            {
                ValueInfo infoValue = new ValueInfo();
                infoValue.IsValid = this.VoltageOfMonitorCardCollection[i].IsValid;
                infoValue.Value = this.VoltageOfMonitorCardCollection[i].Value;
                otherObj.VoltageOfMonitorCardCollection.Add(infoValue);
            }

            otherObj.ModuleInfoList.Clear();
            for (int i = 0; i < this.ModuleInfoList.Count; i++)
            {
                // OneModuleInfo.Clone also clones each module's status bytes, so module edits on
                // one side don't reach the other. A null entry in the source list would throw
                // here.
                otherObj.ModuleInfoList.Add((OneModuleInfo)this.ModuleInfoList[i].Clone());
            }
            otherObj.GeneralStatusData = this.GeneralStatusData;
            // Each raw byte array is cloned when present and set to null when absent. The target
            // therefore never shares an array with the source and never keeps a stale array of its
            // own.
            if (this.AnalogInputBytes == null)
            {
                otherObj.AnalogInputBytes = null;
            }
            else
            {
                otherObj.AnalogInputBytes = (byte[])this.AnalogInputBytes.Clone();
            }
            if (this.ModuleStatusBytes == null)
            {
                otherObj.ModuleStatusBytes = null;
            }
            else
            {
                otherObj.ModuleStatusBytes = (byte[])this.ModuleStatusBytes.Clone();
            }
            if (this.MonitorDataBytes == null)
            {
                otherObj.MonitorDataBytes = null;
            }
            else
            {
                otherObj.MonitorDataBytes = (byte[])this.MonitorDataBytes.Clone();
            }
            if (this.MonitorScanBdBackPowerDataBytes == null)
            {
                otherObj.MonitorScanBdBackPowerDataBytes = null;
            }
            else
            {
                otherObj.MonitorScanBdBackPowerDataBytes = (byte[])this.MonitorScanBdBackPowerDataBytes.Clone();
            }

            return true;
        }

        /// <summary>
        /// 生成当前对象的克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // CopyTo on a fresh instance passes the type check, so Clone returns a copy whose
            // lists, byte arrays and modules are separate from this object's.
            ScannerMonitorData cloneObj = new ScannerMonitorData();
            bool bRet = this.CopyTo(cloneObj);
            if (bRet == false)
            {
                return null;
            }
            return cloneObj;
        }
    }
}
