/*
 * Turns monitoring data from the monitor database service into view models for a screen topology:
 * sending cards with their redundancy backups, topology rectangles, receiving cards with display
 * values and alarm levels, smart module details and spot-check errors. GetSendingCardList clears
 * and rebuilds the instance's RudeDictionary on each call, then maps sender monitors against it.
 * Both receiving-card paths go through ResetViewModel, which reads display strings with
 * GetMonitorData and levels with GetAlarmStatus. A ref flag named alarmed is passed along and
 * becomes true once any checked level is above AlarmLevel2. Stored zero-based indexes are shown
 * one-based, so a stored 0 is displayed as 1.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.MonitorDB;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using Monitor.View.Mode;
using Monitor.View.Utilities;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using AlarmLevel = Monitor.BLL.Common.AlarmConfig.AlarmLevel;
namespace Monitor.View.DataConvert
{

    /// <summary>
    /// Instance state is the injected service and RudeDictionary. Only GetSendingCardList reads or
    /// writes RudeDictionary, and it rebuilds it on every call, so results do not depend on the
    /// order of earlier calls.
    /// </summary>
    public class TopologyDataConvert
    {
        /// <summary>
        /// Holds one smart module position: the item found at the same index in each of five
        /// per-type lists built by GetSmartModelMonitorItemInfo. A property stays null when its
        /// list is absent or shorter than that index.
        /// </summary>
        private class SmartModelMonitorItemInfo
        {
            public SmartModelMonitorItem SmartModelWorkState { get; set; }
            /// <summary>
            /// Filled from the MonitorExCardMouduleTemperature list; GetTopologySmartModel reads it
            /// as SmartModelTemperature.
            /// </summary>
            public SmartModelMonitorItem MonitorExCardTemperature { get; set; }
            public SmartModelMonitorItem SmartModelVoltage { get; set; }
            public SmartModelMonitorItem SmartModelFlatCableStatus { get; set; }
            /// <summary>
            /// Filled from the MonitorExCardMouduleWorkTime list.
            /// </summary>
            public SmartModelMonitorItem SmartModelWorkTime { get; set; }
        }

        /// <summary>
        /// Resolved once from the Ioc container when the instance is created; every public method
        /// reads data through it.
        /// </summary>
        private IMonitorDBManagerService monitorDBManagerService = Monitor.Ioc.Ioc.Get<IMonitorDBManagerService>();
        /// <summary>
        /// Holds redundancy pairs as "Com-SenderIndex" strings. GetSendingCardList clears and
        /// refills it on every call, so with no redundancy info it stays empty.
        /// </summary>
        private List<SenderRudes> RudeDictionary = new List<SenderRudes>();
        /// <summary>
        /// 读取发送卡
        /// </summary>
        /// <param name="screenAddress"></param>
        /// <returns></returns>
        public List<TopologySdrCard> GetSendingCardList(ScreenAddress screenAddress)
        {
            // May be null; then the ?. chain at the return yields null instead of a list.
            var sdrCards = monitorDBManagerService.GetScreenMonitorData(screenAddress);
            // Each redundancy entry pairs a master COM with a slave COM and lists sender index
            // pairs between them.
            var reduInfos = monitorDBManagerService.GetSystemRudeInfo(screenAddress);
            // Clearing first keeps pairs from a previously queried screen out of this screen's
            // lookup.
            RudeDictionary.Clear();
            // With null reduInfos the comparison is null > 0, which is false, so the dictionary
            // stays empty.
            if (reduInfos?.Count > 0)
            {
                foreach (var r in reduInfos)
                {
                    
                    // One entry per index pair, with no de-duplication. If MasterCom is "COM3" and
                    // the pair is master 0 and slave 1 under SlaveCom "COM4", the entry is
                    // "COM3-0" and "COM4-1".
                    foreach (var p in r.ReduList)
                    {
                        RudeDictionary.Add(new SenderRudes() {
                            MasterComSender = $"{r.MasterCom}-{p.MasterSenderIndex}",
                            SlaveComSender = $"{r.SlaveCom}-{p.SlaveSenderIndex}"
                        });
                    }
                }
            }
            // Maps sender monitors in their original order. Slaves map to null and the final Where
            // removes them, so only non-slave senders produce cards.
            return sdrCards?.SenderMointors.Select(c =>
            {

                // Slave senders get no card of their own; they can appear only as the backup of a
                // master below.
                if (c.Address.SlaveModel == MasterSlaveModel.Slave)
                {
                    return null;
                }
                var card = new TopologySdrCard();
                // Uses the same "Com-SenderIndex" format as the RudeDictionary keys. SenderIndex
                // is not shifted by one here, unlike the topology and receiving-card indexes.
                card.Com = $"{(c.Address.Com).ToString()}-{c.Address.SenderIndex}";
                // Each level is copied only when its monitor type is present; otherwise the card
                // property keeps its default value.
                if (c.SenderMonitorTables.ContainsKey(SystemMonitorType.MainDVIstate))
                {
                    card.MainDVIAlarm = c.SenderMonitorTables[SystemMonitorType.MainDVIstate].AlarmState.Level;
                }
                if (c.SenderMonitorTables.ContainsKey(SystemMonitorType.MainBoardVoltage))
                {
                    card.MainVoltageAlarm = c.SenderMonitorTables[SystemMonitorType.MainBoardVoltage].AlarmState.Level;
                }
                if (c.SenderMonitorTables.ContainsKey(SystemMonitorType.MainNetPortLinkStatus))
                {
                    card.MainNetAlarm = c.SenderMonitorTables[SystemMonitorType.MainNetPortLinkStatus].AlarmState.Level;
                }

                // Matches the MasterComSender format, so this finds every redundancy pair in which
                // this sender is the master.
                var key = $"{c.Address.Com}-{c.Address.SenderIndex}";
                var senderRedus = RudeDictionary.Where(r => r.MasterComSender == key).ToList();
                if (senderRedus?.Count > 0)
                {
                    // A master can be in several pairs. They are handled in list order, so a later
                    // matching slave overwrites BackUpCom and any backup alarm that slave reports.
                    foreach (var p in senderRedus)
                    {
                        // When master and slave strings are equal, the sender backs itself up. It
                        // is only flagged, and no backup lookup is done.
                        if (p.MasterComSender != p.SlaveComSender)
                        {
                            // Splits the slave key back into its parts, e.g. "COM4-1" gives "COM4"
                            // and "1". The index is then compared as text against
                            // SenderIndex.ToString().
                            string com = p.SlaveComSender.Split('-')[0];
                            string senderIndex = p.SlaveComSender.Split('-')[1];
                            // Searches all sender monitors, slaves included, because the slave is
                            // the card being looked for. If nothing matches, no backup is recorded
                            // for this pair.
                            var slaveSender = sdrCards.SenderMointors.FirstOrDefault(s => s.Address.Com == com && s.Address.SenderIndex.ToString() == senderIndex);
                            if (slaveSender != null)
                            {
                                // HasBackup becomes true only when the slave monitor exists in the
                                // current data, not merely when a redundancy pair names it.
                                card.HasBackup = true;
                                card.BackUpCom = $"{slaveSender.Address.Com}-{slaveSender.Address.SenderIndex}";
                                if (slaveSender.SenderMonitorTables.ContainsKey(SystemMonitorType.MainDVIstate))
                                {
                                    card.BackupDVIAlarm = slaveSender.SenderMonitorTables[SystemMonitorType.MainDVIstate].AlarmState.Level;
                                }
                                if (slaveSender.SenderMonitorTables.ContainsKey(SystemMonitorType.MainBoardVoltage))
                                {
                                    card.BackupVoltageAlarm = slaveSender.SenderMonitorTables[SystemMonitorType.MainBoardVoltage].AlarmState.Level;
                                }
                                if (slaveSender.SenderMonitorTables.ContainsKey(SystemMonitorType.MainNetPortLinkStatus))
                                {
                                    card.BackupNetAlarm = slaveSender.SenderMonitorTables[SystemMonitorType.MainNetPortLinkStatus].AlarmState.Level;
                                }
                            }
                        }
                        else
                        {
                            card.IsSelfRude = true;
                        }
                    }
                }

                // Only cards whose own table has a redundancy status get SenderRudeInfos. The list
                // receives every pair from every redundancy entry of the screen, not just this
                // sender's pairs.
                if (c.SenderMonitorTables.ContainsKey(SystemMonitorType.SenderRedundancyStatus))
                {
                    if (reduInfos != null && reduInfos.Count > 0)
                    {
                        // A new list for each card, so no two cards share or append to the same
                        // list.
                        card.SenderRudeInfos = new List<SenderRudeInfo>();

                        foreach (var p in reduInfos)
                        {
                            foreach (var r in p.ReduList)
                            {
                                card.SenderRudeInfos.Add(new SenderRudeInfo() { MasterPortIndex = r.MasterPortIndex, MasterSenderIndex = r.MasterSenderIndex, SlaveSenderIndex = r.SlaveSenderIndex, SlavePortIndex = r.SlavePortIndex });
                            }
                        }
                    }
                }

                return card;
            }).Where(card => card != null).ToList();
        }
        /// <summary>
        /// 读取topology
        /// </summary>
        /// <param name="screenAddress"></param>
        /// <returns></returns>
        public List<TopologyRect> GetTopologyRects(ScreenAddress screenAddress)
        {
            // The result is never null; with no screen info or no topologies it is an empty list.
            var list = new List<TopologyRect>();
            var screenInfos = monitorDBManagerService.GetSystemScreenInfo(screenAddress);
            // When screenInfos is null the count argument is null, and the logged count is blank.
            Console.WriteLine("读取拓扑数量：{0}", screenInfos?.Topologys.Count);
            if (screenInfos != null && screenInfos.Topologys.Count > 0)
            {
                foreach (var t in screenInfos.Topologys)
                {
                    var rect = new TopologyRect();

                    rect.X = t.X;
                    rect.Y = t.Y;
                    rect.Width = t.Width;
                    rect.Height = t.Height;
                    // Stored indexes are zero-based and displayed one-based: stored ConnectIndex
                    // 0, PortIndex 2 and SenderIndex 1 become 1, 3 and 2. Com is copied unchanged.
                    rect.ConnectIndex = t.ConnectIndex + 1;
                    rect.PortIndex = t.PortIndex + 1;
                    rect.SenderIndex = t.SenderIndex + 1;
                    rect.Com = t.Com;
                    list.Add(rect);
                }
            }
            return list;
        }
        /// <summary>
        ///读取接收卡
        /// </summary>
        /// <param name="screenAddress"></param>
        /// <returns></returns>
        public List<TopologyRcvCard> GetReceiveCardList(ScreenAddress screenAddress)
        {
            // Unlike GetTopologyRects, this returns null rather than an empty list when the
            // service has no data.
            var sdrCards = monitorDBManagerService.GetScreenMonitorData(screenAddress);
            if (sdrCards == null)
            {
                return null;
            }
            Console.WriteLine("读取接收卡数量：{0}", sdrCards.SenderMointors.Count);

            // The capacity is set to the scan board count; one card is added per scan board, in
            // the same order.
            var sendCards = new List<TopologyRcvCard>(sdrCards.ScanBDMonitors.Count);
            sdrCards.ScanBDMonitors.ForEach(item =>
            {
                // Cards built here get no X, Y, Width or Height. Only ConvertModel fills position
                // from the topology.
                var rcvCard = new TopologyRcvCard();

                bool alarmed = false;
                // ResetViewModel also stores the combined flag in rcvCard.Alarmed, so the card
                // carries it even though the local flag is not read afterwards.
                alarmed = ResetViewModel(item, rcvCard, alarmed);
                sendCards.Add(rcvCard);
            });
            return sendCards;
        }

        #region 构建topology

        /// <summary>
        ///    获取接收卡的相应监控数据项
        /// </summary>
        /// <param name="item"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetMonitorData(ScreenScanBDMonitor item, SystemMonitorType key)
        {
            // A missing monitor type and a failed read both return the localized "ErrorStr" text,
            // with the given fallback when no resource is found.
            if (!item.ScanBDMonitorTables.ContainsKey(key))
            {
                return DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
            }
            if (item.ScanBDMonitorTables[key].ReadResultState != ReadResultStateType.Success)
            {
                return DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
            }

            // result stays null when no case handles the key, when a cast or field is null, or
            // when a case throws. Each of these ends as the "UnknownStr" text.
            object result = null;
            try
            {
                // Each case casts the table entry to its concrete type with as. A wrong type gives
                // null, the member access throws, the catch below absorbs it, and the method
                // returns the unknown text.
                switch (key)
                {
                    case SystemMonitorType.BoxPowerVoltage:
                        var value0 = (item.ScanBDMonitorTables[key]) as SenderVoltage;
                        // Measured values follow one pattern: a present and valid value shows its
                        // number, and anything else shows the error text.
                        if (value0.Value != null && value0.Value.IsValid)
                        {
                            result = value0.Value.Value;
                        }
                        else
                        {
                            result = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                        }

                        break;
                    case SystemMonitorType.BoxTemperature:
                        var value1 = (item.ScanBDMonitorTables[key]) as SenderTemperature;
                        if (value1.Value != null && value1.Value.IsValid)
                        {
                            result = value1.Value.Value;
                        }
                        else
                        {
                            result = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                        }


                        break;
                    case SystemMonitorType.MainDVIstate:
                        var value3 = (item.ScanBDMonitorTables[key]) as DVIStateValue;
                        result = value3.DviType;

                        break;
                    case SystemMonitorType.MainNetPortLinkStatus:
                        var value4 = (item.ScanBDMonitorTables[key]) as SenderPortLink;
                        result = value4.PortLinks;

                        break;
                    case SystemMonitorType.SenderRedundancyStatus:
                        var value5 = (item.ScanBDMonitorTables[key]) as SenderReduState;
                        result = value5.ReduStates;

                        break;
                    case SystemMonitorType.SenderWorkStatus:
                        var value6 = (item.ScanBDMonitorTables[key]) as SenderWorkState;
                        result = DeviceWorkStateTypeExtend.ConvertTostring(value6.WorkState);

                        break;
                    case SystemMonitorType.MainHardVersion:
                        var value7 = (item.ScanBDMonitorTables[key]) as SenderVersion;
                        result = value7.HardwareVersion;

                        break;
                    // The voltage gets a "V" suffix, so a valid 4.9 becomes "4.9V".
                    case SystemMonitorType.ScanBDWorkVoltage:
                        var value8 = (item.ScanBDMonitorTables[key]) as ScamBDWorkVoltage;
                        if (value8.Value != null && value8.Value.IsValid)
                        {
                            result = value8.Value.Value + "V";
                        }
                        else
                        {
                            result = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                        }
                        break;
                    case SystemMonitorType.ScanBDTemperature:
                        var value9 = (item.ScanBDMonitorTables[key]) as ScanBDTemperature;
                        if (value9.Value != null && value9.Value.IsValid)
                        {
                            ScaleEnum scaleEnum;
                            try
                            {
                                // The scale comes from the key-value store. Any exception while
                                // reading it falls back to Celsius, so a missing setting still
                                // yields a reading.
                                scaleEnum = KeyValueHelper.Get<ScaleEnum>(TemperatureScaleHelper.TemperatureScaleKey);
                            }
                            catch (Exception)
                            {
                                scaleEnum = ScaleEnum.Celsius;
                            }
                            // In Fahrenheit mode, TemperatureScaleHelper converts the value and
                            // "℉" is appended. Otherwise the raw value is shown with "℃".
                            if (scaleEnum == ScaleEnum.Fahrenheit)
                            {
                                result = TemperatureScaleHelper.ToFahrenheit(value9.Value.Value) + "℉";
                            }
                            else
                            {
                                result = value9.Value.Value + "℃";
                            }
                        }
                        else
                        {
                            result = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                        }
                        break;
                    case SystemMonitorType.ScanBDDumidity:
                        var value10 = (item.ScanBDMonitorTables[key]) as ScanBDDumidity;
                        if (value10.Value != null && value10.Value.IsValid)
                        {
                            result = value10.Value.Value;
                        }
                        else
                        {
                            result = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                        }
                        break;
                    case SystemMonitorType.ScanBDBrightness:
                        var value11 = (item.ScanBDMonitorTables[key]) as ScanBDBrightness;
                        result = value11.BrightnessValue;
                        break;

                    case SystemMonitorType.ScanBDWorkStatus:
                        var value12 = (item.ScanBDMonitorTables[key]) as ScanBDWorkState;
                        result = DeviceWorkStateTypeExtend.ConvertTostring(value12.WorkState);
                        break;

                    case SystemMonitorType.ScanBDFirmwareVersion:
                        var value13 = (item.ScanBDMonitorTables[key]) as ScanBDFirmwareVersion;
                        result = value13.FirmwareVersion;
                        break;

                    case SystemMonitorType.ScanBDBackPower:
                        var value14 = (item.ScanBDMonitorTables[key]) as ScanBDBackPowerState;
                        // Enum states are joined by their names, e.g. Normal and Alarm become
                        // "Normal,Alarm". An empty list gives an empty string, not the error text.
                        result = string.Join(",", value14.PowerStates);
                        break;

                    case SystemMonitorType.ScanBDSubWorkStatus:
                        var value15 = (item.ScanBDMonitorTables[key]) as ScanBDSubWorkState;
                        result = DeviceWorkStateTypeExtend.ConvertTostring(value15.WorkState);
                        break;

                    case SystemMonitorType.MonitorExCardWorkStatus:
                        var value18 = (item.ScanBDMonitorTables[key]) as MonitorExCardWorkStatus;
                        result = DeviceWorkStateTypeExtend.ConvertTostring(value18.WorkState);
                        break;

                    case SystemMonitorType.DoorStatus:
                        var value20 = (item.ScanBDMonitorTables[key]) as DoorStatus;
                        result = DeviceWorkStateTypeExtend.ConvertBoolToString(value20.IsOpen);
                        break;

                    case SystemMonitorType.FanSpeedStatus:
                        // dynamic binds Value at run time. If the entry has no such member, the
                        // binder exception is absorbed by the catch below and the unknown text is
                        // returned.
                        dynamic value21 = item.ScanBDMonitorTables[key];
                        if (value21.Value != null && value21.Value.IsValid)
                        {
                            result = value21.Value.Value;
                        }
                        else
                        {
                            result = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                        }
                        break;

                    case SystemMonitorType.SmokeStatus:
                        var value22 = (item.ScanBDMonitorTables[key]) as SmokeState;
                        result = DeviceWorkStateTypeExtend.ConvertBoolToString(value22.IsAlarm);
                        break;

                    case SystemMonitorType.MonitorExCardFlatCable:
                        var value23 = (item.ScanBDMonitorTables[key]) as MonitorExCardFlatCableState;
                        result = DeviceWorkStateTypeExtend.ConvertTostring(value23.SoketRowLineStatusList);
                        break;

                    case SystemMonitorType.MonitorExCardWorkVoltage:
                        var value24 = (item.ScanBDMonitorTables[key]) as MonitorExCardWorkVoltage;
                        if (value24.Value != null && value24.Value.IsValid)
                        {
                            result = value24.Value.Value;
                        }
                        else
                        {
                            result = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                        }
                        break;

                    case SystemMonitorType.MonitorExCardTemperature:
                        var value25 = (item.ScanBDMonitorTables[key]) as MonitorExCardTemperature;
                        // This case has no else branch. An invalid temperature leaves result null
                        // and shows the unknown text, while the other measured cases show the
                        // error text.
                        if (value25.Value != null && value25.Value.IsValid)
                        {
                            result = value25.Value.Value;
                        }
                        break;

                    case SystemMonitorType.MonitorExCardHumidity:
                        var value26 = (item.ScanBDMonitorTables[key]) as MonitorExCardHumidity;
                        if (value26.Value != null && value26.Value.IsValid)
                        {
                            result = value26.Value.Value;
                        }
                        else
                        {
                            result = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                        }
                        break;

                    case SystemMonitorType.MonitorExCardMonitorVoltage:
                        var value27 = (item.ScanBDMonitorTables[key]) as MonitorExCardMonitorVoltage;
                        result = value27.Values.VoltageValues;
                        break;

                    case SystemMonitorType.EnvironmentBrightness:

                        var value34 = (item.ScanBDMonitorTables[key]) as EnvironmentBrightness;
                        result = value34.Brightness;
                        break;

                    case SystemMonitorType.ComputeStatus:

                        var value35 = (item.ScanBDMonitorTables[key]) as ComputeState;
                        result = value35.AlarmState;
                        break;
                    case SystemMonitorType.ScanBDBitErrorState:
                        var value16 = (item.ScanBDMonitorTables[key]) as ScanBDBitErrorState;
                        // If Value is null, the access throws and is absorbed, so the error code
                        // shows the unknown text.
                        result = value16.Value.BitCount;
                        break;

                    case SystemMonitorType.MonitorHUBWorkStatus:
                        var value19 = (item.ScanBDMonitorTables[key]) as MonitorHUBWorkStatus;
                        result = DeviceWorkStateTypeExtend.ConvertTostring(value19.WorkState);
                        break;
                }
            }
            catch (Exception)
            {

            }

            // Any exception raised inside the switch was absorbed above, so this method returns a
            // string rather than throwing once the read has succeeded.
            if (result == null)
            {
                return DeviceWorkStateTypeExtend.GetResource("UnknownStr", "未知");
            }
            // Non-string results such as numbers or enum values are turned into text with
            // ToString.
            return result.ToString();
        }
        private List<AlarmLevel> GetSmartModelAlarmStatus(Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> smartModel, SystemMonitorType key, ref bool alarmed)
        {
            // Returns null when the type is absent, and then alarmed is left as it was.
            if (!smartModel.ContainsKey(key))
            {
                return null;
            }

            var items = smartModel[key].Select<SmartModelMonitorItem, AlarmLevel>(w => w.AlarmState.Level)?.ToList();

            // Max needs at least one item; an empty list for a present key makes it throw.
            var max = items.Max();
            // |= keeps the flag true once it is set. For levels AlarmLevel1 and AlarmLevel3 the
            // maximum is AlarmLevel3, which is above AlarmLevel2, so alarmed becomes true.
            // AlarmLevel2 alone does not set it.
            alarmed |= max > AlarmLevel.AlarmLevel2;
            return items;
        }

        /// <summary>
        ///  获取接收卡监控报警值
        /// </summary>
        /// <param name="item"></param>
        /// <param name="key"></param>
        /// <param name="alarmed"></param>
        /// <returns></returns>
        private AlarmLevel GetAlarmStatus(ScreenScanBDMonitor item, SystemMonitorType key, ref bool alarmed)
        {
            // A missing type returns Unknown and leaves alarmed untouched. A present type is OR-ed
            // into alarmed only when its level is strictly above AlarmLevel2.
            if (!item.ScanBDMonitorTables.ContainsKey(key))
                return AlarmLevel.Unknown;
            var alarm = item.ScanBDMonitorTables[key].AlarmState.Level;
            alarmed |= alarm > AlarmLevel.AlarmLevel2;
            return alarm;
        }

        /// <summary>
        /// 接收卡信息
        /// </summary>
        /// <param name="item"></param>
        /// <param name="screenAddress"></param>
        /// <returns></returns>
        public TopologyRcvCard ConvertModel(ScreenScanBDMonitor item, ScreenAddress screenAddress)
        {
            var rcvCard = new TopologyRcvCard();
            // Screen info is fetched again on each call; when it is null the ?. leaves curTopo
            // null.
            var cacheScreenInfo = monitorDBManagerService.GetSystemScreenInfo(screenAddress);
            bool alarmed = false;
            // Matching uses the raw zero-based connect index, COM and port index, but not the
            // sender index. The first match wins. The comparison happens before ResetViewModel
            // shifts the card's indexes by one.
            var curTopo = cacheScreenInfo?.Topologys.FirstOrDefault(r => r.ConnectIndex == item.Address.SrcRegionInfo.ConnectIndex
                && r.Com == item.Address.SrcRegionInfo.COM
                && r.PortIndex == item.Address.SrcRegionInfo.PortIndex);
            // With no matching topology, the card's position and size keep their defaults.
            if (curTopo != null)
            {
                rcvCard.X = curTopo.X;
                rcvCard.Y = curTopo.Y;
                rcvCard.Width = curTopo.Width;
                rcvCard.Height = curTopo.Height;
            }

            alarmed = ResetViewModel(item, rcvCard, alarmed);
            return rcvCard;
        }

        private bool ResetViewModel(ScreenScanBDMonitor item, TopologyRcvCard rcvCard, bool alarmed)
        {

            // Each voltage entry becomes a tuple of its text and the alarm level at the same
            // index, so AlarmLevels must be at least as long as VoltageValues. With one valid
            // value and one invalid entry, the second tuple is the error text with Unknown. These
            // tuple levels do not feed alarmed.
            if (item.ScanBDMonitorTables.ContainsKey(SystemMonitorType.MonitorExCardMonitorVoltage))
            {
                var voltage = (MonitorExCardMonitorVoltage)item.ScanBDMonitorTables[SystemMonitorType.MonitorExCardMonitorVoltage];

                if (voltage.Values.VoltageValues.Count > 0)
                {
                    rcvCard.BoxPower = new List<Tuple<string, AlarmLevel>>();
                    for (int index = 0; index < voltage.Values.VoltageValues.Count; index++)
                    {
                        if (voltage.Values.VoltageValues[index].IsValid)
                        {
                            rcvCard.BoxPower.Add(new Tuple<string, AlarmLevel>(
                                voltage.Values.VoltageValues[index].Value.ToString(),
                                voltage.Values.AlarmLevels[index]));
                        }
                        else
                        {
                            rcvCard.BoxPower.Add(new Tuple<string, AlarmLevel>(
                                  DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常"), AlarmLevel.Unknown));
                        }
                    }
                }
                else
                {
                    // An empty list and a missing type both leave BoxPower null and put the error
                    // text in BoxPowerContext, so the view has only one of the two to show.
                    rcvCard.BoxPowerContext = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                }
            }
            else
            {
                rcvCard.BoxPowerContext = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
            }

            if (item.ScanBDMonitorTables.ContainsKey(SystemMonitorType.ScanBDBackPower))
            {
                var powerStates = (ScanBDBackPowerState)item.ScanBDMonitorTables[SystemMonitorType.ScanBDBackPower];

                if (powerStates.PowerStates.Count > 0)
                {
                    rcvCard.BoxBackupPower = new List<Tuple<string, AlarmLevel>>();

                    for (int index = 0; index < powerStates.PowerStates.Count; index++)
                    {
                        // Mapping: Alarm becomes AlarmLevel2, Error becomes AlarmLevel3, Unkown
                        // becomes Unknown and Normal becomes AlarmLevel0. Any other state adds no
                        // tuple, so the list can be shorter than PowerStates. These levels are not
                        // OR-ed into alarmed.
                        if (powerStates.PowerStates[index] == DeviceWorkStateType.Alarm)
                        {
                            rcvCard.BoxBackupPower.Add(new Tuple<string, AlarmLevel>(
                                  powerStates.PowerStates[index].ToString(), AlarmLevel.AlarmLevel2));
                        }
                        else if (powerStates.PowerStates[index] == DeviceWorkStateType.Error)
                        {
                            rcvCard.BoxBackupPower.Add(new Tuple<string, AlarmLevel>(
                                powerStates.PowerStates[index].ToString(), AlarmLevel.AlarmLevel3));
                        }
                        else if (powerStates.PowerStates[index] == DeviceWorkStateType.Unkown)
                        {
                            rcvCard.BoxBackupPower.Add(new Tuple<string, AlarmLevel>(
                                powerStates.PowerStates[index].ToString(), AlarmLevel.Unknown));
                        }
                        else if (powerStates.PowerStates[index] == DeviceWorkStateType.Normal)
                        {
                            rcvCard.BoxBackupPower.Add(new Tuple<string, AlarmLevel>(
                                powerStates.PowerStates[index].ToString(), AlarmLevel.AlarmLevel0));
                        }
                    }
                }
                else
                {
                    rcvCard.BoxBackupPowerContext = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                }
            }
            else
            {
                rcvCard.BoxBackupPowerContext = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
            }

            if (item.ScanBDMonitorTables.ContainsKey(SystemMonitorType.FanSpeedStatus))
            {
                var fanStates = (FanSpeedStatus)item.ScanBDMonitorTables[SystemMonitorType.FanSpeedStatus];

                // The fan's overall level goes through GetAlarmStatus and so counts toward
                // alarmed. The per-fan levels paired below do not.
                rcvCard.FansAlarm = GetAlarmStatus(item, SystemMonitorType.FanSpeedStatus, ref alarmed);

                if (fanStates.FanSpeed.FanSpeeds.Count() > 0)
                {
                    rcvCard.FansSpeed = new List<Tuple<string, AlarmLevel>>();

                    for (int index = 0; index < fanStates.FanSpeed.FanSpeeds.Count(); index++)
                    {
                        // Speeds and AlarmLevels are paired by index, so AlarmLevels must have an
                        // entry for every speed.
                        rcvCard.FansSpeed.Add(new Tuple<string, AlarmLevel>(
                            fanStates.FanSpeed.FanSpeeds[index].ToString(), fanStates.FanSpeed.AlarmLevels[index]));
                    }
                }
                else
                {
                    rcvCard.FansSpeedContext = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                }
            }
            else
            {
                rcvCard.FansSpeedContext = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
            }

            // This level comes from the BoxPowerVoltage type, which is separate from the monitor
            // card voltage list used for the BoxPower tuples above.
            rcvCard.BoxPowerAlarm = GetAlarmStatus(item, SystemMonitorType.BoxPowerVoltage, ref alarmed);

            rcvCard.BoxHumidity =
                GetMonitorData(item, SystemMonitorType.MonitorExCardHumidity).ToString();
            // The comparison works because both sides use the same resource call. Error text
            // forces Unknown without touching alarmed. The unknown text still goes through
            // GetAlarmStatus.
            if (rcvCard.BoxHumidity == DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常"))
            {
                rcvCard.BoxHumidityAlarm = AlarmLevel.Unknown;
            }
            else
            {
                rcvCard.BoxHumidityAlarm = GetAlarmStatus(item, SystemMonitorType.MonitorExCardHumidity, ref alarmed);
            }

            rcvCard.BoxDoor = GetMonitorData(item, SystemMonitorType.DoorStatus).ToString();

            // Door, smoke and the following readings each pair a display string with a level.
            // Every level read through GetAlarmStatus adds to alarmed.
            rcvCard.BoxDoorAlarm = GetAlarmStatus(item, SystemMonitorType.DoorStatus, ref alarmed);

            rcvCard.Smoke = GetMonitorData(item, SystemMonitorType.SmokeStatus).ToString();
            rcvCard.SmokeAlarm = GetAlarmStatus(item, SystemMonitorType.SmokeStatus, ref alarmed);

            // Value and level are read independently, so their order does not affect either
            // result.
            rcvCard.BoxTempuratureAlarm = GetAlarmStatus(item, SystemMonitorType.MonitorExCardTemperature, ref alarmed);
            rcvCard.BoxTempurature =
                GetMonitorData(item, SystemMonitorType.MonitorExCardTemperature).ToString();


            rcvCard.RcvWorkStatus = GetMonitorData(item, SystemMonitorType.ScanBDWorkStatus).ToString();
            rcvCard.RcvWorkStatusAlarm = GetAlarmStatus(item, SystemMonitorType.ScanBDWorkStatus, ref alarmed);

            // The temperature text follows the scale setting read in GetMonitorData; the alarm
            // level is the raw stored level.
            rcvCard.RcvTempurature = GetMonitorData(item, SystemMonitorType.ScanBDTemperature).ToString();
            rcvCard.RcvTempAlarm = GetAlarmStatus(item, SystemMonitorType.ScanBDTemperature, ref alarmed);
            
            rcvCard.RcvVoltage = GetMonitorData(item, SystemMonitorType.ScanBDWorkVoltage).ToString();
            rcvCard.RcvVoltageAlarm = GetAlarmStatus(item, SystemMonitorType.ScanBDWorkVoltage, ref alarmed);
            // The ring backup shows the ScanBDSubWorkStatus work state as text.
            rcvCard.RcvRingBackup = GetMonitorData(item, SystemMonitorType.ScanBDSubWorkStatus).ToString();
            // Gives the power states joined by commas.
            rcvCard.RcvBackupPower = GetMonitorData(item, SystemMonitorType.ScanBDBackPower).ToString();

            //智能模块信息
            rcvCard.SmartModels = GetTopologySmartModels(item.SmartModelMonitorTables, ref alarmed);

            //监控接口板信息
            rcvCard.MonitorVoltage = GetMonitorData(item, SystemMonitorType.MonitorExCardWorkVoltage).ToString();

            // This voltage level comes from the interface board (MonitorExCardWorkVoltage), not
            // from the receiving card's own voltage.
            rcvCard.MonitorVoltageAlarm = GetAlarmStatus(item, SystemMonitorType.MonitorExCardWorkVoltage, ref alarmed);

            // With a monitor ex card work status present, its level and flat-cable data are used.
            // Otherwise the HUB status is shown, and ModWinding and ModWindingAlarm keep their
            // defaults.
            if (item.ScanBDMonitorTables.ContainsKey(SystemMonitorType.MonitorExCardWorkStatus))
            {
                rcvCard.MonitorAlarm = GetAlarmStatus(item, SystemMonitorType.MonitorExCardWorkStatus, ref alarmed);
                rcvCard.MonitorWorkStatus =
                    GetMonitorData(item, SystemMonitorType.MonitorExCardWorkStatus).ToString();

                rcvCard.ModWindingAlarm = GetAlarmStatus(item, SystemMonitorType.MonitorExCardFlatCable, ref alarmed);
                // GetMonitorData already returns a string, so no ToString is needed here.
                rcvCard.ModWinding = GetMonitorData(item, SystemMonitorType.MonitorExCardFlatCable);
            }
            else
            {
                rcvCard.MonitorAlarm = GetAlarmStatus(item, SystemMonitorType.MonitorHUBWorkStatus, ref alarmed);
                rcvCard.MonitorWorkStatus =
                    GetMonitorData(item, SystemMonitorType.MonitorHUBWorkStatus).ToString();
            }

            //错误码
            rcvCard.ErrorCode =
                GetMonitorData(item, SystemMonitorType.ScanBDBitErrorState).ToString();

            // The bit error level is the last level added; the flag stored next includes every
            // level checked above.
            rcvCard.ErrorCodeAlarm = GetAlarmStatus(item, SystemMonitorType.ScanBDBitErrorState, ref alarmed);

            // Combines every GetAlarmStatus result above and the smart module check; the fan, box
            // power and backup power tuple levels are not included.
            rcvCard.Alarmed = alarmed;


            // Indexes are shown one-based: a source ConnectIndex of 0 becomes 1 and is cast to
            // ushort.
            rcvCard.ConnectIndex = (ushort)(item.Address.SrcRegionInfo.ConnectIndex + 1);
            rcvCard.PortIndex = item.Address.SrcRegionInfo.PortIndex + 1;
            rcvCard.SenderIndex = item.Address.SrcRegionInfo.SenderIndex + 1;
            rcvCard.Com = item.Address.SrcRegionInfo.COM;
            return alarmed;
        }

        private List<TopologySmartModel> GetTopologySmartModels(Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> smartModel, ref bool alarmed)
        {
            // Returns one model per module position. A null or empty dictionary yields an empty
            // list, never null.
            List<TopologySmartModel> topologySmartModels = new List<TopologySmartModel>();

            // Builds one slot per index from the five per-type lists. A null dictionary gives an
            // empty slot list.
            var monitorItems = GetSmartModelMonitorItemInfo(smartModel);

            if (smartModel != null)
            {
                // The alarm check covers every list in the dictionary, including types the slots
                // do not show. Null lists and null items are skipped.
                foreach (var list in smartModel.Values)
                {
                    if (list != null)
                    {
                        // alarmed becomes true when any item's level is strictly above
                        // AlarmLevel2; it is never reset to false here.
                        alarmed |= list.Any(w => w != null && w.AlarmState.Level > AlarmLevel.AlarmLevel2);
                    }
                }
            }

            for (int topologyMouduleCount = 0; topologyMouduleCount < monitorItems.Count; topologyMouduleCount++)
            {
                TopologySmartModel topologySmartModel = GetTopologySmartModel(monitorItems[topologyMouduleCount]);

                topologySmartModels.Add(topologySmartModel);
            }

            return topologySmartModels;
        }

        private TopologySmartModel GetTopologySmartModel(SmartModelMonitorItemInfo smartModelMonitorItemInfo)
        {
            // Each section is filled only when its slot holds an item of the expected subtype;
            // otherwise those properties keep their defaults.
            TopologySmartModel topologySmartModel = new TopologySmartModel();

            if (smartModelMonitorItemInfo.SmartModelWorkState != null && smartModelMonitorItemInfo.SmartModelWorkState is SmartModelWorkStatus)
            {
                SmartModelWorkStatus modelWorkTimeInfo = smartModelMonitorItemInfo.SmartModelWorkState as SmartModelWorkStatus;
                // Copies the start position, the pixel size and the two bus serial numbers that
                // the six-argument GetScanBDSpotCheak uses to pick one module's error.
                topologySmartModel.ModelFixInfo = new TopologySmartModel.TopologySmartModelFixInfo
                {
                    X = modelWorkTimeInfo.LocationInfo.StartX,
                    Y = modelWorkTimeInfo.LocationInfo.StartY,
                    Cols = modelWorkTimeInfo.LocationInfo.PixelCols,
                    Rows = modelWorkTimeInfo.LocationInfo.PixelRows,
                    FlashSerialNumOnThisBus = modelWorkTimeInfo.LocationInfo.FlashSerialNumOnThisBus,
                    SerialNumOfThisBus = modelWorkTimeInfo.LocationInfo.SerialNumOfThisBus
                };
            }

            
            if (smartModelMonitorItemInfo.MonitorExCardTemperature != null && smartModelMonitorItemInfo.MonitorExCardTemperature is SmartModelTemperature)
            {
                SmartModelTemperature modelTemperature = smartModelMonitorItemInfo.MonitorExCardTemperature as SmartModelTemperature;
                if (modelTemperature.Value != null && modelTemperature.Value.IsValid)
                {
                    // This is always suffixed with Celsius, unlike ScanBDTemperature in
                    // GetMonitorData, which follows the scale setting.
                    topologySmartModel.ModTemperature = modelTemperature.Value?.Value + "℃";
                }
                else
                {
                    topologySmartModel.ModTemperature = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                }
                // The level is copied whether the value was valid or not.
                topologySmartModel.ModTempAlarm = modelTemperature.AlarmState.Level;
            }

            
            if (smartModelMonitorItemInfo.SmartModelVoltage != null && smartModelMonitorItemInfo.SmartModelVoltage is SmartModelVoltage)
            {
                SmartModelVoltage modelVoltage = smartModelMonitorItemInfo.SmartModelVoltage as SmartModelVoltage;

                if (modelVoltage.Value != null && modelVoltage.Value.IsValid)
                {
                    // The voltage is suffixed "V", so a valid 5 becomes "5V"; an invalid value
                    // shows the error text.
                    topologySmartModel.ModVoltage = modelVoltage.Value?.Value + "V";
                }
                else
                {
                    topologySmartModel.ModVoltage = DeviceWorkStateTypeExtend.GetResource("ErrorStr", "异常");
                }
                topologySmartModel.ModVoltageAlarm = modelVoltage.AlarmState.Level;
            }

            
            if (smartModelMonitorItemInfo.SmartModelFlatCableStatus != null && smartModelMonitorItemInfo.SmartModelFlatCableStatus is SmartModelFlatCableStatus)
            {
                SmartModelFlatCableStatus smartModelFlatCableStatus = smartModelMonitorItemInfo.SmartModelFlatCableStatus as SmartModelFlatCableStatus;
                // The description is null when there is no row line status. ModWinding is text
                // derived from the alarm level alone.
                topologySmartModel.ModWindingDescription = smartModelFlatCableStatus?.MuduleRowLineStatus == null
                    ? null
                    : DeviceWorkStateTypeExtend.ConvertTostring(smartModelFlatCableStatus.MuduleRowLineStatus);
                topologySmartModel.ModWinding = DeviceWorkStateTypeExtend.ConvertModWindingTostring(smartModelFlatCableStatus.AlarmState.Level);
                topologySmartModel.ModWindingAlarm = smartModelFlatCableStatus.AlarmState.Level;
            }

            
            if (smartModelMonitorItemInfo.SmartModelWorkTime!=null && smartModelMonitorItemInfo.SmartModelWorkTime is SmartModelWorkTime)
            {
                SmartModelWorkTime smartModelWorkTime = smartModelMonitorItemInfo.SmartModelWorkTime as SmartModelWorkTime;
                // The work time is turned into display text by DeviceWorkStateTypeExtend.
                topologySmartModel.ModWorkTime = DeviceWorkStateTypeExtend.ConvertTostring(smartModelWorkTime.WorkTime);
            }

            return topologySmartModel;
        }

        private List<SmartModelMonitorItemInfo> GetSmartModelMonitorItemInfo(Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> smartModel)
        {
            List<SmartModelMonitorItem> modelWorkState = GetSmartModelMonitorItem(smartModel, SystemMonitorType.SmartModelWorkStatus);
            List<SmartModelMonitorItem> modelTemperature = GetSmartModelMonitorItem(smartModel, SystemMonitorType.MonitorExCardMouduleTemperature);
            List<SmartModelMonitorItem> modelVoltage = GetSmartModelMonitorItem(smartModel, SystemMonitorType.SmartModelVoltage);
            List<SmartModelMonitorItem> modelFlatCableStatus = GetSmartModelMonitorItem(smartModel, SystemMonitorType.SmartModelFlatCableStatus);
            List<SmartModelMonitorItem> smartModelWorkTime = GetSmartModelMonitorItem(smartModel, SystemMonitorType.MonitorExCardMouduleWorkTime);

            // Max over int? skips null lists, so the slot count is the longest list. Lists of 3
            // and 2 with the rest null give 3 slots; the third slot has only a work state. When
            // all five are null, Max returns null and no slots are made.
            int? maxXitem = (new List<SmartModelMonitorItem>[] { modelWorkState, modelTemperature, modelVoltage, modelFlatCableStatus, smartModelWorkTime })
                                                .Max(array => array?.Count);
            List<SmartModelMonitorItemInfo> moitorItems = new List<SmartModelMonitorItemInfo>();
            if (maxXitem.HasValue)
            {
                for (int topologyMouduleCount = 0; topologyMouduleCount < maxXitem; topologyMouduleCount++)
                {
                    SmartModelMonitorItemInfo smartModelMonitorItemInfo = new SmartModelMonitorItemInfo();
                    // Each slot takes the item at the same index in each list. Lists are matched
                    // by position only, not by any module identifier.
                    if (modelWorkState != null && modelWorkState.Count > topologyMouduleCount)
                    {
                        smartModelMonitorItemInfo.SmartModelWorkState = modelWorkState[topologyMouduleCount];
                    }
                    if (modelTemperature != null && modelTemperature.Count > topologyMouduleCount)
                    {
                        smartModelMonitorItemInfo.MonitorExCardTemperature = modelTemperature[topologyMouduleCount];
                    }
                    if (modelVoltage != null && modelVoltage.Count > topologyMouduleCount)
                    {
                        smartModelMonitorItemInfo.SmartModelVoltage = modelVoltage[topologyMouduleCount];
                    }
                    if (modelFlatCableStatus != null && modelFlatCableStatus.Count > topologyMouduleCount)
                    {
                        smartModelMonitorItemInfo.SmartModelFlatCableStatus = modelFlatCableStatus[topologyMouduleCount];
                    }
                    if (smartModelWorkTime != null && smartModelWorkTime.Count > topologyMouduleCount)
                    {
                        smartModelMonitorItemInfo.SmartModelWorkTime = smartModelWorkTime[topologyMouduleCount];
                    }
                    moitorItems.Add(smartModelMonitorItemInfo);
                }
            }

            return moitorItems;
        }

        /// <summary>
        /// 增加接收卡信息
        /// </summary>
        /// <param name="screenAddr"></param>
        /// <param name="rcvCards"></param>
        public void AddReceiveCardModelInfo(ScreenAddress screenAddr, List<TopologyRcvCard> rcvCards)
        {
            // Null or empty input returns before the service is queried.
            if (screenAddr == null || rcvCards == null || rcvCards.Count == 0)
            {
                return;
            }

            // The spot-check result is re-read from the service for each call.
            var result = monitorDBManagerService.GetScreenSpotCheakResultInfo(screenAddr);
            //读取结果
            if (result != null && result.CheakResults != null)
            {
                // The data type picks the helper: SmartModel goes to the smart module helper, and
                // any other type goes to the monitor ex card helper. Both receive the card list.
                if (result.SpotCheakDataType == SpotCheakDataType.SmartModel)
                {
                    //智能模块抽点
                    SmartModelSpotCheakConvertHelper.AddReceiveCardSmartModelCheakInfo(result, rcvCards);

                }
                else
                {
                    //监控接口板抽点
                    SmartModelSpotCheakConvertHelper.AddMonitorExCardCheakInfo(result, rcvCards);

                }
            }
        }

        public ModelSpotCheakErrorData GetScanBDSpotCheak(ScreenAddress curScreenInfo, int senderIndex, int portIndex, int connectIndex)
        {
            // The indexes are compared with the raw SrcRegionInfo values, which the card view
            // models show as one higher.
            var info = monitorDBManagerService.GetScreenSpotCheakResultInfo(curScreenInfo);
            if (info != null && info.CheakResults != null)
            {
                // Find returns the first result whose sender, port and connect indexes all match,
                // or null.
                var result = info.CheakResults.Find(w => w.Address.SrcRegionInfo.SenderIndex == senderIndex
                                    && w.Address.SrcRegionInfo.PortIndex == portIndex && w.Address.SrcRegionInfo.ConnectIndex == connectIndex);

                // An error entry is returned only when exactly one exists. Zero or several give
                // null; the six-argument overload handles choosing among several.
                if (result != null
                    && result.CheakData != null && result.CheakData.ModelSpotCheakErrors.Count == 1)
                {
                    return result.CheakData.ModelSpotCheakErrors[0];
                }
            }
            return null;
        }

        public ModelSpotCheakErrorData GetScanBDSpotCheak(ScreenAddress curScreenInfo, int senderIndex, int portIndex, int connectIndex, int flashSerialNumOnThisBus, int serialNumOfThisBus)
        {
            var info = monitorDBManagerService.GetScreenSpotCheakResultInfo(curScreenInfo);
            if (info != null && info.CheakResults != null)
            {
                // The result is matched the same way as in the four-argument overload.
                var result = info.CheakResults.Find(w => w.Address.SrcRegionInfo.SenderIndex == senderIndex
                                    && w.Address.SrcRegionInfo.PortIndex == portIndex && w.Address.SrcRegionInfo.ConnectIndex == connectIndex);
                // Requires at least one error entry before searching.
                if (result != null && result.CheakData != null && result.CheakData.ModelSpotCheakErrors.Count!=0)
                {
                    // Picks the module whose flash serial number and bus serial number both match.
                    // Null when no module matches.
                    var resultL = result.CheakData.ModelSpotCheakErrors.Find(w => w.SerialNumOfThisBus == serialNumOfThisBus
                        && w.FlashSerialNumOnThisBus == flashSerialNumOnThisBus);
                    return resultL;
                }
            }
            return null;
        }

        private List<SmartModelMonitorItem> GetSmartModelMonitorItem(Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> smartModel, SystemMonitorType monitorExCardTemperature)
        {
            // The key parameter is used for every monitor type, not only temperature. A null
            // dictionary or missing key gives null, which GetSmartModelMonitorItemInfo treats as
            // an empty list.
            if (smartModel != null && smartModel.ContainsKey(monitorExCardTemperature))
            {
                return smartModel[monitorExCardTemperature];
            }
            return null;
        }
        /// <summary>
        ///     转换Topology
        /// </summary>
        /// <param name="changeAddress"></param>
        /// <returns></returns>
        public List<TopologyRect> ConvertTopology(List<ScreenAddress> changeAddress)
        {
            var list = new List<TopologyRect>();
            foreach (var p in changeAddress)
            {
            }
            return list;
        }


        #endregion

    }
}
