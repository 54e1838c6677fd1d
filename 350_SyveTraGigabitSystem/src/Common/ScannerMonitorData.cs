/*
 * Captures one screen's monitoring snapshot: ids, logical and physical connection state,
 * receiver-card status, struct readings, fan and voltage lists, per-module data, raw byte buffers
 * and nested region and property objects. CopyTo overwrites an existing instance. It clears and
 * refills its lists and clones each byte array and module, so the target shares none of them with
 * the source. SBRegionInfo, and ScanBdPorpertyInfo when non-null, are copied into objects the
 * target already holds, so the target should come from the constructor, as in Clone.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ScannerMonitorData : ICopy, ICloneable
    {
        ///<summary>
        ///   系统编号
        ///</summary>  
        public ushort SenderModuleID;

        /// <summary>
        /// 屏幕序号
        /// </summary>
        public byte ScreenIndex;

        /// <summary>
        /// 屏幕逻辑通讯状态
        /// </summary>
        public WorkStatusType WorkStatus = (WorkStatusType)ConstValue.BLANK_SCANNER;

        /// <summary>
        /// 屏幕物理网络通讯状态
        /// </summary>
        public bool IsConnectMC = false;

        /// <summary>
        /// 屏幕物理集线器联通状态
        /// </summary>
        public bool IsConnectHubMC = false;

        /// <summary>
        /// MSRv卡连接状态
        /// </summary>
        public MSRvCardStatusType MSRvCardStatus;

        /// <summary>
        /// 0:表示从卡,1:表示主卡
        /// </summary>
        public bool IsMasterCard = true;

        /// <summary>
        /// MSRv当前工作状态
        /// </summary>
        public MSRvCardWorkType MSRvCardWork;

        /// <summary>
        /// 扫描卡温度
        /// </summary>
        public ValueInfo TemperatureOfScanCard;

        /// <summary>
        /// 驱动卡湿度
        /// </summary>
        public ValueInfo HumidityOfScanCard;

        /// <summary>
        /// 扫描卡电压
        /// </summary>
        public ValueInfo VoltageOfScanCard;

        /// <summary>
        /// 监控卡温度
        /// </summary>
        public ValueInfo TemperatureOfMonitorCard;

        /// <summary>
        /// 监控卡湿度
        /// </summary>
        public ValueInfo HumidityOfMonitorCard;

        /// <summary>
        /// 烟雾报警
        /// </summary>
        public SmokeAlarmInfo SmokeWarn;

        /// <summary>
        /// 监控卡风扇转速
        /// </summary>
        public List<ValueInfo> FanSpeedOfMonitorCardCollection = new List<ValueInfo>();

        /// <summary>
        /// 监控卡0电压值
        /// </summary>
        public List<ValueInfo> VoltageOfMonitorCardCollection = new List<ValueInfo>();

        /// <summary>
        /// 模组信息
        /// </summary>
        public List<OneModuleInfo> ModuleInfoList = new List<OneModuleInfo>();

        /// <summary>
        /// 屏体总体状态
        /// </summary>
        public byte GeneralStatusData;

        /// <summary>
        /// 模拟量检测原始数据
        /// </summary>
        public byte[] AnalogInputBytes;

        /// <summary>
        /// 模组数据原始数据
        /// </summary>
        public byte[] ModuleStatusBytes;

        /// <summary>
        /// 监控数据原始数据
        /// </summary>
        public byte[] MonitorDataBytes;

        /// <summary>
        /// 监控组侧接收可置换
        /// </summary>
        public bool MonitorGroupSwapEnable = false;

        /// <summary>
        /// 监控组不在接收卡侧的硬件数据,值得检查是否符合规范，不符合规范则为无数据
        /// </summary>
        public byte[] MonitorGroupData = null;

        /// <summary>
        /// 监控的扫描版上软件的verions
        /// </summary>
        public string ScanBordMCUVersionName;

        /// <summary>
        /// 监控的扫描版上FPGA的verions
        /// </summary>
        public string ScanBordFPGAVersionName;

        /// <summary>
        /// 监控的扫描版上MoudId
        /// </summary>
        public string ScanBordMoudId;

        /// <summary>
        /// 配置过程区域
        /// </summary>
        public ScanBoardRegionInfo SBRegionInfo = new ScanBoardRegionInfo();

        /// <summary>
        /// 配置扫描板的硬件ID
        /// </summary>
        public ValueInfo ScanBordHardWareID;

        /// <summary>
        /// 扫描背部电源数量
        /// </summary>
        public ValueInfo MonitorScanBdBackPowerNum;

        /// <summary>
        /// 扫描背部电源数据数据
        /// </summary>
        public byte[] MonitorScanBdBackPowerDataBytes = null;

        /// <summary>
        /// 一般对象都为设计值，为server类，类里面包含了门槛值,获取的是ScanCard存储的属性
        /// </summary>
        public ScanBoardPropertyForMonitor ScanBdPorpertyInfo = new ScanBoardPropertyForMonitor();

        /// <summary>
        /// 是否为冗余
        /// </summary>
        public bool IsRedu;

        /// <summary>
        /// 把自身的属性复制给obj
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>返回值</returns>
        public bool CopyTo(object obj)
        {
            // Null or another type returns false before any field of the target is changed.
            if (!(obj is ScannerMonitorData))
            {
                return false;
            }

            ScannerMonitorData copyObj = (ScannerMonitorData)obj;
            copyObj.SenderModuleID = this.SenderModuleID;
            copyObj.ScreenIndex = this.ScreenIndex;
            copyObj.WorkStatus = WorkStatus;
            copyObj.IsConnectMC = this.IsConnectMC;
            copyObj.IsConnectHubMC = this.IsConnectHubMC;

            // These readings are ValueInfo structs held in fields, so their members can be
            // assigned in place on the target. Copying IsValid and Value one by one matches
            // assigning the whole struct only as long as ValueInfo has just these two members.
            copyObj.TemperatureOfScanCard.IsValid = this.TemperatureOfScanCard.IsValid;
            copyObj.TemperatureOfScanCard.Value = this.TemperatureOfScanCard.Value;

            copyObj.HumidityOfScanCard.IsValid = this.HumidityOfScanCard.IsValid;
            copyObj.HumidityOfScanCard.Value = this.HumidityOfScanCard.Value;

            copyObj.VoltageOfScanCard.IsValid = this.VoltageOfScanCard.IsValid;
            copyObj.VoltageOfScanCard.Value = this.VoltageOfScanCard.Value;

            copyObj.TemperatureOfMonitorCard.IsValid = this.TemperatureOfMonitorCard.IsValid;
            copyObj.TemperatureOfMonitorCard.Value = this.TemperatureOfMonitorCard.Value;

            copyObj.HumidityOfMonitorCard.IsValid = this.HumidityOfMonitorCard.IsValid;
            copyObj.HumidityOfMonitorCard.Value = this.HumidityOfMonitorCard.Value;

            // Only the IsValid and IsSmokeAlarm members of SmokeWarn are carried over.
            copyObj.SmokeWarn.IsValid = this.SmokeWarn.IsValid;
            copyObj.SmokeWarn.IsSmokeAlarm = this.SmokeWarn.IsSmokeAlarm;

            // The back-power count is copied here, while its raw bytes are cloned near the end.
            copyObj.MonitorScanBdBackPowerNum.IsValid = this.MonitorScanBdBackPowerNum.IsValid;
            copyObj.MonitorScanBdBackPowerNum.Value = this.MonitorScanBdBackPowerNum.Value;


            // The fan list is emptied now and refilled further down; clearing first means that
            // calling CopyTo twice on the same target does not double its entries.
            copyObj.FanSpeedOfMonitorCardCollection.Clear();

            // Copies into the target's existing SBRegionInfo object rather than replacing it, so
            // that object must not be null; the result of this CopyTo is ignored.
            this.SBRegionInfo.CopyTo(copyObj.SBRegionInfo);

            // Strings are immutable, so sharing them with the source is enough.
            copyObj.ScanBordMCUVersionName = this.ScanBordMCUVersionName;
            copyObj.ScanBordFPGAVersionName = this.ScanBordFPGAVersionName;
            copyObj.ScanBordMoudId = this.ScanBordMoudId;
            // ScanBordHardWareID is also a ValueInfo, copied here by assigning the whole struct.
            copyObj.ScanBordHardWareID = this.ScanBordHardWareID;

            copyObj.MSRvCardStatus = this.MSRvCardStatus;
            copyObj.IsMasterCard = this.IsMasterCard;
            copyObj.MSRvCardWork = this.MSRvCardWork;
            copyObj.IsRedu = this.IsRedu;

            copyObj.MonitorGroupSwapEnable = this.MonitorGroupSwapEnable;

            // Null stays null; otherwise the copy gets its own array, so byte edits on one side do
            // not reach the other.
            if (MonitorGroupData == null)
            {
                copyObj.MonitorGroupData = null;
            }
            else
            {
                copyObj.MonitorGroupData = (byte[])this.MonitorGroupData.Clone();
            }

            // A non-null source copies into the target's current property object, which must
            // exist. A null source gives the target a new default object, so after CopyTo the
            // target's ScanBdPorpertyInfo is never null.
            if (this.ScanBdPorpertyInfo != null)
            {
                this.ScanBdPorpertyInfo.CopyTo(copyObj.ScanBdPorpertyInfo);
            }
            else
            {
                copyObj.ScanBdPorpertyInfo = new ScanBoardPropertyForMonitor();
            }

            for (int i = 0; i < this.FanSpeedOfMonitorCardCollection.Count; i++)
            {
                // A local struct needs each member assigned before use, which these two lines do
                // before Add copies it into the target list.
                ValueInfo valueInfo;
                valueInfo.IsValid = this.FanSpeedOfMonitorCardCollection[i].IsValid;
                valueInfo.Value = this.FanSpeedOfMonitorCardCollection[i].Value;
                copyObj.FanSpeedOfMonitorCardCollection.Add(valueInfo);
            }

            // Cleared for the same reason as the fan list: repeated CopyTo calls must not append
            // to old entries.
            copyObj.VoltageOfMonitorCardCollection.Clear();
            for (int i = 0; i < this.VoltageOfMonitorCardCollection.Count; i++)
            {
                ValueInfo valueInfo;
                valueInfo.IsValid = this.VoltageOfMonitorCardCollection[i].IsValid;
                valueInfo.Value = this.VoltageOfMonitorCardCollection[i].Value;
                copyObj.VoltageOfMonitorCardCollection.Add(valueInfo);
            }

            copyObj.ModuleInfoList.Clear();
            for (int i = 0; i < this.ModuleInfoList.Count; i++)
            {
                // Each module is cloned through OneModuleInfo.Clone, so modules and their status
                // bytes are not shared; a null entry in the source list would throw here.
                copyObj.ModuleInfoList.Add((OneModuleInfo)this.ModuleInfoList[i].Clone());
            }

            copyObj.GeneralStatusData = this.GeneralStatusData;
            // The same null-or-clone rule as MonitorGroupData applies to each of the four
            // remaining byte arrays, so none of them is shared with the source.
            if (AnalogInputBytes == null)
            {
                copyObj.AnalogInputBytes = null;
            }
            else
            {
                copyObj.AnalogInputBytes = (byte[])this.AnalogInputBytes.Clone();
            }

            if (ModuleStatusBytes == null)
            {
                copyObj.ModuleStatusBytes = null;
            }
            else
            {
                copyObj.ModuleStatusBytes = (byte[])this.ModuleStatusBytes.Clone();
            }
            if (MonitorDataBytes == null)
            {
                copyObj.MonitorDataBytes = null;
            }
            else
            {
                copyObj.MonitorDataBytes = (byte[])this.MonitorDataBytes.Clone();
            }
            if (this.MonitorScanBdBackPowerDataBytes == null)
            {
                copyObj.MonitorScanBdBackPowerDataBytes = null;
            }
            else
            {
                copyObj.MonitorScanBdBackPowerDataBytes = (byte[])this.MonitorScanBdBackPowerDataBytes.Clone();
            }
            return true;
        }

        /// <summary>
        /// 复制自身对象
        /// </summary>
        /// <returns>对象录入</returns>
        public object Clone()
        {
            ScannerMonitorData copyObj = new ScannerMonitorData();
            // The target is newly constructed with its lists and nested objects in place, so
            // CopyTo can fill it and returns true; the null branch covers a false result.
            if (!this.CopyTo(copyObj))
            {
                return null;
            }
            else
            {
                return copyObj;
            }
        }

    }
}
