/*
 * Turns monitoring-database data, fetched through the manager service resolved from the IoC
 * container, into view models: screen lists, and per-screen equipment summaries of sender cards
 * and scan boards. GetAllScreenInfo and GetConfigScreenInfo map each addressed screen to a
 * ScreenInfo, and the second keeps only screens for which MonitorConfigConvert returns a config.
 * GetScreenEquipment first builds alarm-level summaries from live monitor data, then has
 * GetScreenSender write address, model and count from the sender list onto the same SendCardInfo
 * objects. Alarm levels are merged with SetLevel, which keeps the larger enum value, and GetiWarn
 * reduces each scan board's levels to at most one warning or error tally. No state is kept between
 * calls, and every method reads fresh data from the service.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.MonitorDB;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using Monitor.View.Mode;
using System.Collections.Generic;

namespace Monitor.View.DataConvert
{
    /// <summary>
    /// 当前屏列表数据模型，获取及使用数据转换类
    /// </summary>
    public class ScreenCollectInfo
    {
        /// <summary>
        /// 获取当前屏列表信息
        /// </summary>
        /// <returns></returns>
        public static List<View.Mode.ScreenInfo> GetAllScreenInfo()
        {
            // A null list from the service is passed through as null rather than as an empty list,
            // so callers can tell "no data" apart from "no screens".
            List<SystemScreenInfo> ScreenInfos = GetManagerService().GetSystemScreenInfos();
            if (ScreenInfos != null)
            {
                List<View.Mode.ScreenInfo> list = new List<View.Mode.ScreenInfo>();
                foreach (SystemScreenInfo screen in ScreenInfos)
                {
                    // The model is created before the address check, so a skipped screen only
                    // discards an unused object.
                    View.Mode.ScreenInfo model = new View.Mode.ScreenInfo();
                    // Screens without an address are dropped, because the address is the source of
                    // SN and Name. The result can therefore be shorter than the service list.
                    if (screen.Address == null)
                        continue;
                    model.ScreenAddress = screen.Address;
                    model.SN = screen.Address.SN;
                    model.Name = screen.Address.Name;
                    list.Add(model);
                }
                // An empty service list yields an empty, non-null list.
                return list;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取当前配置屏列表信息
        /// </summary>
        /// <returns></returns>
        public static List<View.Mode.ScreenInfo> GetConfigScreenInfo()
        {

            // Reads the same source as GetAllScreenInfo. The only difference is the config filter
            // below.
            List<SystemScreenInfo> ScreenInfos = GetManagerService().GetSystemScreenInfos();
            if (ScreenInfos != null)
            {
                List<View.Mode.ScreenInfo> list = new List<View.Mode.ScreenInfo>();
                foreach (SystemScreenInfo screen in ScreenInfos)
                {
                    View.Mode.ScreenInfo model = new View.Mode.ScreenInfo();
                    if (screen.Address == null)
                        continue;
                    //进行过监控配置的
                    var config = GetScreenConfig(screen.Address);
                    // Only screens that have a monitoring config are listed. Each call to
                    // GetScreenConfig builds a new MonitorConfigConvert, so the lookup runs once
                    // per addressed screen.
                    if (config == null)
                        continue;
                    
                    model.ScreenAddress = screen.Address;
                    model.SN = screen.Address.SN;
                    model.Name = screen.Address.Name;
                    list.Add(model);
                }
                return list;
            }
            else
            {
                return null;
            }

        }



        /// <summary>
        /// 获取当前屏监控设备model
        /// </summary>
        /// <returns></returns>
        public static ScreenEquipment GetScreenEquipment(ScreenAddress ScreenAddress)
        {
            // Both queries run before the null check, so the sender list is fetched even when
            // there is no monitor data and null is returned.
            ScreenMonitorData screenMonitorInfoCollection = GetManagerService().GetScreenMonitorData(ScreenAddress);
            var screenSenders= GetManagerService().GetSystemScreenSenderInfos(ScreenAddress);
            if (screenMonitorInfoCollection!=null)
            {
                ScreenEquipment equipment = new ScreenEquipment();
                #region 关联单个屏监控信息映射
                //关联单个屏监控信息
                equipment.MasterSendCardInfo = GetSingleScreenSenderInfo(screenMonitorInfoCollection.SenderMointors, SendCardType.MasterSendCard);
                // Same monitor list as the master card, but GetSingleScreenSenderInfo filters it
                // by the opposite mode. A card whose mode is neither Master nor Slave therefore
                // feeds both summaries.
                equipment.ReduSendCardInfo = GetSingleScreenSenderInfo(screenMonitorInfoCollection.SenderMointors, SendCardType.ReduSendCard);
                // A null scan-board list leaves scanBoardInfo null, while an empty list gives a
                // zero-count, all-Normal summary.
                equipment.scanBoardInfo = GetSingleScreenScanBoardInfo(screenMonitorInfoCollection.ScanBDMonitors);
                #endregion
                #region 屏发送卡信息映射
                //优先取发监控信息中发送卡列表
                if (screenSenders?.Count>0)
                {
                    // Runs after the alarm summaries so it adds address, ModelID, type and count
                    // to the SendCardInfo objects they created. When no monitor card matched a
                    // role, it creates a fresh SendCardInfo for that role instead.
                    GetScreenSender(screenSenders, equipment);
                }
                #endregion
                return equipment;
            }
            else
            {
                return null;
            }
           
        }
        /// <summary>
        /// 获取当前屏监控设备model
        /// </summary>
        /// <returns></returns>
        public static ScreenEquipment GetScreenScreenEqu(SystemScreenInfo sysScreenInfo)
        {
            // Unlike GetScreenEquipment, this builds sender summaries only from the screen's
            // sender list, with no alarm levels.
            ScreenEquipment equipment = new ScreenEquipment();
            // A null screen or an empty sender list returns null at the else branch instead of an
            // empty equipment object.
            if (sysScreenInfo?.Senders.Count > 0)
            { 
                // Cleared so that only senders actually seen below create a master or redundant
                // summary.
                equipment.MasterSendCardInfo = null;  equipment .ReduSendCardInfo= null;
                foreach (var snderInfor in sysScreenInfo.Senders)
                {
                  
                    // Master senders count toward the master summary only, Slave senders toward
                    // the redundant one only. A sender with no address or another mode counts
                    // toward both. Example: two Master senders, one Slave and one with no address
                    // give a master count of 3 and a redundant count of 2.
                    if (snderInfor.Address?.SlaveModel == MasterSlaveModel.MasterModel)
                    {
                        if (equipment.MasterSendCardInfo == null)
                        {
                            equipment.MasterSendCardInfo = new SendCardInfo();
                        }
                        // Address, ModelID and SendCardType are overwritten on each match, so the
                        // last sender of each role decides them, while SendCardCount accumulates.
                        equipment.MasterSendCardInfo.Address = snderInfor.Address;
                        equipment.MasterSendCardInfo.SendCardCount += 1;
                        equipment.MasterSendCardInfo.ModelID = snderInfor.ModelID;
                        equipment.MasterSendCardInfo.SendCardType = snderInfor.SenderName;
                    }
                    else if (snderInfor.Address?.SlaveModel == MasterSlaveModel.SlaveModel)
                    {
                        if (equipment.ReduSendCardInfo == null)
                        {
                            equipment.ReduSendCardInfo = new SendCardInfo();
                        }
                        equipment.ReduSendCardInfo.Address = snderInfor.Address;
                        equipment.ReduSendCardInfo.SendCardCount += 1;
                        equipment.ReduSendCardInfo.ModelID = snderInfor.ModelID;
                        equipment.ReduSendCardInfo.SendCardType = snderInfor.SenderName;
                    }
                    else
                    {
                        if (equipment.MasterSendCardInfo == null)
                        {
                            equipment.MasterSendCardInfo = new SendCardInfo();
                        }
                        equipment.MasterSendCardInfo.Address = snderInfor.Address;
                        equipment.MasterSendCardInfo.SendCardCount += 1;
                        equipment.MasterSendCardInfo.ModelID = snderInfor.ModelID;
                        equipment.MasterSendCardInfo.SendCardType = snderInfor.SenderName;
                        if (equipment.ReduSendCardInfo == null)
                        {
                            equipment.ReduSendCardInfo = new SendCardInfo();
                        }
                        equipment.ReduSendCardInfo.Address = snderInfor.Address;
                        equipment.ReduSendCardInfo.SendCardCount += 1;
                        equipment.ReduSendCardInfo.ModelID = snderInfor.ModelID;
                        equipment.ReduSendCardInfo.SendCardType = snderInfor.SenderName;
                    }
                }
            }
            else
            {
                return null;
            }
                return equipment;
        }
        /// <summary>
        /// 获取当前屏发送卡model
        /// </summary>
        /// <param name="systemSenderInfos"></param>
        /// <param name="screenEquipment"></param>
        private static void GetScreenSender(List<SystemSenderInfo> systemSenderInfos, ScreenEquipment screenEquipment)
        {
            // Uses the same role rules as GetScreenScreenEqu. Counts add to whatever SendCardCount
            // the existing objects already hold.
            foreach (var snderInfor in systemSenderInfos)
            {
                if (snderInfor.Address?.SlaveModel == MasterSlaveModel.MasterModel)
                {
                    if (screenEquipment.MasterSendCardInfo == null)
                    {
                        screenEquipment.MasterSendCardInfo = new SendCardInfo();
                    }
                    screenEquipment.MasterSendCardInfo.Address = snderInfor.Address;
                    screenEquipment.MasterSendCardInfo.SendCardCount += 1;
                    screenEquipment.MasterSendCardInfo.ModelID = snderInfor.ModelID;
                    screenEquipment.MasterSendCardInfo.SendCardType = snderInfor.SenderName;
                }
                else if (snderInfor.Address?.SlaveModel == MasterSlaveModel.SlaveModel)
                {
                    if (screenEquipment.ReduSendCardInfo == null)
                    {
                        screenEquipment.ReduSendCardInfo = new SendCardInfo();
                    }
                    screenEquipment.ReduSendCardInfo.Address = snderInfor.Address;
                    screenEquipment.ReduSendCardInfo.SendCardCount += 1;
                    screenEquipment.ReduSendCardInfo.ModelID = snderInfor.ModelID;
                    screenEquipment.ReduSendCardInfo.SendCardType = snderInfor.SenderName;
                }
                else
                {
                    // A sender with no address, or with a mode other than Master or Slave, is
                    // counted in both the master and the redundant summaries.
                    if (screenEquipment.MasterSendCardInfo == null)
                    {
                        screenEquipment.MasterSendCardInfo = new SendCardInfo();
                    }
                    screenEquipment.MasterSendCardInfo.Address = snderInfor.Address;
                    screenEquipment.MasterSendCardInfo.SendCardCount += 1;
                    screenEquipment.MasterSendCardInfo.ModelID = snderInfor.ModelID;
                    screenEquipment.MasterSendCardInfo.SendCardType = snderInfor.SenderName;
                    if (screenEquipment.ReduSendCardInfo == null)
                    {
                        screenEquipment.ReduSendCardInfo = new SendCardInfo();
                    }
                    screenEquipment.ReduSendCardInfo.Address = snderInfor.Address;
                    screenEquipment.ReduSendCardInfo.SendCardCount += 1;
                    screenEquipment.ReduSendCardInfo.ModelID = snderInfor.ModelID;
                    screenEquipment.ReduSendCardInfo.SendCardType = snderInfor.SenderName;
                }
            }
        }
        /// <summary>
        /// 获取当前屏服务信息
        /// </summary>
        /// <returns></returns>
        public static IMonitorDBManagerService GetManagerService()
        {
            // Resolved from the container on every call rather than cached, so each public method
            // picks up whatever instance the container currently returns.
            return Ioc.Ioc.Get<IMonitorDBManagerService>();
        }
        /// <summary>
        /// 获取当前屏内监控配置信息
        /// </summary>
        /// <param name="screenAddress"></param>
        /// <returns></returns>
        public static MonitorConfig GetScreenConfig(Monitor.BLL.Common.ScreenAddress screenAddress)
        {
            // A new converter is built per lookup. The config object, or null, comes straight from
            // it.
            MonitorConfigConvert monitorConfigConvert = new MonitorConfigConvert();
            return monitorConfigConvert.GetMonitorConfig(screenAddress);
        }
        /// <summary>
        /// Removes the monitoring config for the given screen address through a fresh
        /// MonitorConfigConvert and returns that converter's success flag unchanged.
        /// </summary>
        public static bool RemoveScreenConfig(Monitor.BLL.Common.ScreenAddress screenInfo)
        {
            MonitorConfigConvert monitorConfigConvert = new MonitorConfigConvert();
            return monitorConfigConvert.RemoveMonitorConfig(screenInfo);
        }
        /// <summary>
        /// 获取当前单个屏发送卡监控状态信息model
        /// </summary>
        /// <param name="senderMonitor"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static SendCardInfo GetSingleScreenSenderInfo(List<ScreenSenderMonitor> senderMonitor, SendCardType type)
        {
            // Both a null list and a list with no cards of the requested role give null, because
            // sendCard is only created for a card that passes the filter.
            if (senderMonitor == null)
                return null;
            SendCardInfo sendCard = null;
            // Holds the mode to exclude, not the mode to keep. Master requests skip Slave cards
            // and redundant requests skip Master cards. Any other type keeps the SlaveModel
            // default and so also skips Slave cards.
            MasterSlaveModel address = MasterSlaveModel.SlaveModel;
            if (type == SendCardType.MasterSendCard)
            {
                address = MasterSlaveModel.SlaveModel;
            }
            else if (type == SendCardType.ReduSendCard)
            {
                address = MasterSlaveModel.MasterModel;
            }
            foreach (ScreenSenderMonitor smCard in senderMonitor)
            {
                if (smCard.Address.SlaveModel == address)
                    continue;
                // Created lazily with all five levels at Normal, so the first matching card starts
                // from Normal and later cards can only raise the levels.
                if (sendCard == null)
                {
                    sendCard = new SendCardInfo
                    {
                        TemperatureLevel = AlarmConfig.AlarmLevel.Normal,
                        VoltageLevel = AlarmConfig.AlarmLevel.Normal,
                        FanLevel = AlarmConfig.AlarmLevel.Normal,
                        DVILevel = AlarmConfig.AlarmLevel.Normal,
                        PortLevel = AlarmConfig.AlarmLevel.Normal
                    };
                }
                // Each level is the maximum over all matching cards. A monitor type missing from
                // every card leaves its level at Normal.
                if (smCard.SenderMonitorTables.ContainsKey(SystemMonitorType.Temperature))
                {
                    sendCard.TemperatureLevel = SetLevel(sendCard.TemperatureLevel, smCard.SenderMonitorTables[SystemMonitorType.Temperature].AlarmState.Level);
                }
                if (smCard.SenderMonitorTables.ContainsKey(SystemMonitorType.Voltage))
                {
                    sendCard.VoltageLevel = SetLevel(sendCard.VoltageLevel, smCard.SenderMonitorTables[SystemMonitorType.Voltage].AlarmState.Level);
                }
                if (smCard.SenderMonitorTables.ContainsKey(SystemMonitorType.FanSpeed))
                {
                    sendCard.FanLevel = SetLevel(sendCard.FanLevel, smCard.SenderMonitorTables[SystemMonitorType.FanSpeed].AlarmState.Level);
                }
                if (smCard.SenderMonitorTables.ContainsKey(SystemMonitorType.DVI))
                {
                    sendCard.DVILevel = SetLevel(sendCard.DVILevel, smCard.SenderMonitorTables[SystemMonitorType.DVI].AlarmState.Level);
                }
                if (smCard.SenderMonitorTables.ContainsKey(SystemMonitorType.ReciveCardStatus))
                {
                    // The receive-card status entry is what drives PortLevel.
                    sendCard.PortLevel = SetLevel(sendCard.PortLevel, smCard.SenderMonitorTables[SystemMonitorType.ReciveCardStatus].AlarmState.Level);
                }
            }
            return sendCard;
        }
        /// <summary>
        /// 获取单个屏扫描板监控状态model
        /// </summary>
        /// <param name="scanBDMonitor"></param>
        /// <returns></returns>
        public static ScanBoardInfo GetSingleScreenScanBoardInfo(List<ScreenScanBDMonitor> scanBDMonitor)
        {
            // Null input returns null. An empty list returns a summary with count 0 and every
            // initialized level at Normal.
            if (scanBDMonitor == null)
                return null;
            ScanBoardInfo scanBoard = new ScanBoardInfo
            {
                ScanBoardstateLevel = AlarmConfig.AlarmLevel.Normal,
                TemperatureLevel = AlarmConfig.AlarmLevel.Normal,
                MonitorCardLevel = AlarmConfig.AlarmLevel.Normal,
                SmokeLevel = AlarmConfig.AlarmLevel.Normal,
                FanLevel = AlarmConfig.AlarmLevel.Normal,
                PowerLevel = AlarmConfig.AlarmLevel.Normal,
                LineLevel = AlarmConfig.AlarmLevel.Normal,
                BoxDoorLevel = AlarmConfig.AlarmLevel.Normal,
                ModuleLevel = AlarmConfig.AlarmLevel.Normal,
            };
            // Counts every board, including those skipped below for lacking a connection-state
            // entry.
            scanBoard.ScanBoardCount = scanBDMonitor.Count;
            foreach (ScreenScanBDMonitor smScanBD in scanBDMonitor)
            {
                // Per-board flags: each is either 0 or 1, set by GetiWarn, so one board adds at
                // most one to the warning or error totals.
                int iWarn = 0;
                int iError = 0;

                //连接状态(按最高)
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.ScanBDState))
                {
                    // The connection state is merged first. Temperature and voltage below can only
                    // raise ScanBoardstateLevel further.
                    scanBoard.ScanBoardstateLevel = SetLevel(scanBoard.ScanBoardstateLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDState].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDState].AlarmState.Level);
                }
                else
                {
                    // A board without a connection-state entry contributes no other level and is
                    // not counted as warning or error.
                    continue;
                }

                //温度
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.ScanBDTemperature))
                {
                    // Scan-board temperature also raises the overall scan-board state, unlike lamp
                    // temperature below, which only feeds TemperatureLevel.
                    scanBoard.ScanBoardTempLevel = SetLevel(scanBoard.ScanBoardTempLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDTemperature].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDTemperature].AlarmState.Level);
                    //扫描板状态level 上升
                    scanBoard.ScanBoardstateLevel = SetLevel(scanBoard.ScanBoardstateLevel, scanBoard.ScanBoardTempLevel);
                }

                //电压
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.ScanBDVoltage))
                {
                    scanBoard.ScanBoardVoltage = SetLevel(scanBoard.ScanBoardVoltage, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDVoltage].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDVoltage].AlarmState.Level);
                    scanBoard.ScanBoardstateLevel = SetLevel(scanBoard.ScanBoardstateLevel, scanBoard.ScanBoardVoltage);
                }

                //灯板温度
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.LampTemperature))
                {
                    scanBoard.TemperatureLevel = SetLevel(scanBoard.TemperatureLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.LampTemperature].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.LampTemperature].AlarmState.Level);
                }

                //监控卡
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.ScanBDMonitorCard))
                {
                    scanBoard.MonitorCardLevel = SetLevel(scanBoard.MonitorCardLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDMonitorCard].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDMonitorCard].AlarmState.Level);
                }

                //烟雾报警
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.ScanBDSmoke))
                {
                    scanBoard.SmokeLevel = SetLevel(scanBoard.SmokeLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDSmoke].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.ScanBDSmoke].AlarmState.Level);
                }

                //风扇
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.FanSpeed))
                {
                    // Only an entry of type FanSpeedStatus is counted. Another type under the same
                    // key is ignored for both FanLevel and the tallies.
                    if (smScanBD.ScanBDMonitorTables[SystemMonitorType.FanSpeed] is FanSpeedStatus fanSpeedStatus)
                    {
                        // Raises the entry's own AlarmState.Level in place to the highest per-fan
                        // level, so the source monitor data is changed. If FanSpeed is null, the
                        // lifted comparison is false and the loop does not run.
                        for (int i = 0; i < fanSpeedStatus?.FanSpeed?.AlarmLevels.Count; i++)
                        {
                            fanSpeedStatus.AlarmState.Level =SetLevel(fanSpeedStatus.AlarmState.Level, fanSpeedStatus.FanSpeed.AlarmLevels[i]);
                        }
                        scanBoard.FanLevel = SetLevel(scanBoard.FanLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.FanSpeed].AlarmState.Level);
                        GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.FanSpeed].AlarmState.Level);
                    }
                }

                //电源状态
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.Power))
                {
                    scanBoard.PowerLevel = SetLevel(scanBoard.PowerLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.Power].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.Power].AlarmState.Level);
                }

                //保留线状态
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.ReservedLine))
                {
                    scanBoard.LineLevel = SetLevel(scanBoard.LineLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.ReservedLine].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.ReservedLine].AlarmState.Level);
                }

                //Smart线状态
                if (smScanBD.SmartModelMonitorTables.ContainsKey(SystemMonitorType.SmartRLine))
                {
                    // The levels of all smart line entries are reduced to one level first, so the
                    // board is tallied once for them. That level shares LineLevel with the
                    // reserved-line status.
                    AlarmConfig.AlarmLevel level = AlarmConfig.AlarmLevel.Normal;
                    for (int i = 0; i < smScanBD.SmartModelMonitorTables[SystemMonitorType.SmartRLine].Count; i++)
                    {
                        level = SetLevel(level, smScanBD.SmartModelMonitorTables[SystemMonitorType.SmartRLine][i].AlarmState.Level);
                    }
                    scanBoard.LineLevel = SetLevel(scanBoard.LineLevel, level);
                    GetiWarn(ref iWarn, ref iError, level);
                }

                //箱门
                if (smScanBD.ScanBDMonitorTables.ContainsKey(SystemMonitorType.CabinetDetect))
                {
                    scanBoard.BoxDoorLevel = SetLevel(scanBoard.BoxDoorLevel, smScanBD.ScanBDMonitorTables[SystemMonitorType.CabinetDetect].AlarmState.Level);
                    GetiWarn(ref iWarn, ref iError, smScanBD.ScanBDMonitorTables[SystemMonitorType.CabinetDetect].AlarmState.Level);
                }
                //模组状态
                if (smScanBD.SmartModelMonitorTables.ContainsKey(SystemMonitorType.ModelCheck))
                {
                    AlarmConfig.AlarmLevel level = AlarmConfig.AlarmLevel.Normal;
                    for (int i = 0; i < smScanBD.SmartModelMonitorTables[SystemMonitorType.ModelCheck].Count; i++)
                    {
                        level = SetLevel(level, smScanBD.SmartModelMonitorTables[SystemMonitorType.ModelCheck][i].AlarmState.Level);
                    }
                    // Merged per board like LineLevel by SetLevel: the worst board with module data
                    // decides ModuleLevel.
                    scanBoard.ModuleLevel = SetLevel(scanBoard.ModuleLevel, level);
                    GetiWarn(ref iWarn, ref iError, level);
                }
                //扫描板告警数量计算
                if (iError == 1)
                {
                    scanBoard.ErrorScanBoardCount += 1;
                }
                else
                {
                    scanBoard.WarningScanBoardCount += iWarn;
                }
            }
            return scanBoard;
        }



        #region 私有方法

        /// <summary>
        /// Returns the larger of the two levels by enum comparison. When they are equal, the first
        /// is kept, so merging in Normal never lowers a level.
        /// </summary>
        private static AlarmConfig.AlarmLevel SetLevel(AlarmConfig.AlarmLevel level, AlarmConfig.AlarmLevel itemlevel)
        {
            AlarmConfig.AlarmLevel tmplevel = level;
            if (tmplevel < itemlevel)
            {
                tmplevel = itemlevel;
            }
            return tmplevel;
        }
        /// <summary>
        /// Latches each flag to 1 on the first Warning or Error seen for a board. Repeats and all
        /// other levels leave the flags unchanged.
        /// </summary>
        private static void GetiWarn(ref int iWarn, ref int iError, AlarmConfig.AlarmLevel level)
        {
            if (level == AlarmConfig.AlarmLevel.Warning)
            {
                if (iWarn == 0)
                {
                    iWarn = 1;
                }
            }
            else if (level == AlarmConfig.AlarmLevel.Error)
            {
                if (iError == 0)
                {
                    iError = 1;
                }
            }
        }
        #endregion
    }
}
