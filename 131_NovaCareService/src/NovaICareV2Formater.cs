/*
 * Converts display-monitoring data into NovaICare records: per-screen topology, sender and
 * redundancy records, receive-card module descriptions, and combined-screen layouts.
 * FormatScreenTopology does the most work. It walks standard and complex screens grouped by a
 * string key, which it also stamps on the records as their port name (Com). For each screen it
 * keeps only the senders the screen reports it uses, and builds the screen identifier from the MAC
 * and the last matching sender's serial. FormatRecieveModule and FormatCombinScreenInfo are
 * independent of that path. No state is held between calls, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using Nova.Monitoring.Common;

namespace Nova.Care.Service
{
    public class NovaICareV2Formater
    {
        /// <summary>
        /// Returns one record per screen that has at least one matching sender. The standard pass
        /// comes first and the complex pass second, so standard screens precede complex screens in
        /// the result. A screen whose port key has no sender list, or none of whose senders match,
        /// is silently dropped.
        /// </summary>
        public List<NovaICareScreenInfo> FormatScreenTopology(LEDDisplayInfoCollection leddispaly, string mac)
        {
            List<NovaICareScreenInfo> infos = new List<NovaICareScreenInfo>();

            foreach (var standard in leddispaly.LedStandards)
            {
                //标准屏合法性
                if (standard.Value == null || standard.Value.Count <= 0) continue;
               
                foreach (var stand in standard.Value)
                {
                    //构建旁路关系
                    List<NovaICareSenderReduShip> reds = new List<NovaICareSenderReduShip>();
                    // The redundancy record depends only on the port key, so every screen under
                    // the same key gets an identical one-item Redus list. When no redundancy
                    // entries exist the list stays empty rather than null.
                    if (leddispaly.SenderRedundancys.ContainsKey(standard.Key))
                    {
                        if (leddispaly.SenderRedundancys[standard.Key] != null && leddispaly.SenderRedundancys[standard.Key].Count > 0)
                        {
                            var red = FormatSenderReduShip(leddispaly.SenderRedundancys[standard.Key], standard.Key);
                            reds.Add(red);
                        }
                    }
                    //构建sender info
                    List<ScreenSenderAddrInfo> screensenders = new List<ScreenSenderAddrInfo>();
                    // Fills screensenders with the sender indexes this particular screen is wired
                    // to. These are used to filter the port's full sender list below.
                    stand.Value.GetScreenSenderAddrInfo(out screensenders);
                   
                    List<NovaICareSender> senders = new List<NovaICareSender>();
                    SenderInfoEx senderex = null;
                    if (leddispaly.SenderInfos.ContainsKey(standard.Key))
                    {
                        foreach (var sender in leddispaly.SenderInfos[standard.Key])
                        {
                            // A sender is included only if this screen references its index.
                            // senderex keeps the last matching sender in list order, and its
                            // FristSN is what the identifier is built from.
                            if (screensenders.Any(a => a.SenderIndex == sender.Senderindex))
                            {
                                senderex = sender;
                                NovaICareSender se = FormatNovaICareSender(sender);
                                senders.Add(se);
                            }
                        }
                    }
                    // senderex stays null when the key has no sender list or no sender matched.
                    // Skipping here avoids dereferencing FristSN, and the screen is left out of
                    // the result.
                    if (senderex == null) continue;
                    //标准屏
                    NovaICareScreenInfo info = new NovaICareScreenInfo()
                    {
                        Identifier = string.Format("{0}+{1}", mac, CreateScreenSN(senderex.FristSN,stand.Key)),                        
                        Topologys = FormatNovaICareTopology(stand.Value, 0, standard.Key),
                        Redus = reds,
                        Senders = senders
                    };
                    infos.Add(info);
                }
            }
            foreach (var complex in leddispaly.LedComplex)
            {
                //复杂屏合法性
                if (complex.Value == null || complex.Value.Count <= 0) continue;
                // Mirrors the standard-screen loop step for step, with the same filtering, skip
                // and identifier rules, but for complex screens.
                foreach (var stand in complex.Value)
                {
                    //构建旁路关系
                    List<NovaICareSenderReduShip> reds = new List<NovaICareSenderReduShip>();
                    if (leddispaly.SenderRedundancys.ContainsKey(complex.Key))
                    {
                        if (leddispaly.SenderRedundancys[complex.Key] != null && leddispaly.SenderRedundancys[complex.Key].Count > 0)
                        {
                            var red = FormatSenderReduShip(leddispaly.SenderRedundancys[complex.Key], complex.Key);
                            reds.Add(red);
                        }
                    }
                    //构建sender info
                    List<ScreenSenderAddrInfo> screensenders = new List<ScreenSenderAddrInfo>();
                    // As in the standard pass, this yields the sender indexes the complex screen
                    // uses, so only its own senders are exported.
                    stand.Value.GetScreenSenderAddrInfo(out screensenders);

                    List<NovaICareSender> senders = new List<NovaICareSender>();
                    SenderInfoEx senderex = null;
                    if (leddispaly.SenderInfos.ContainsKey(complex.Key))
                    {
                        foreach (var sender in leddispaly.SenderInfos[complex.Key])
                        {
                            if (screensenders.Any(a => a.SenderIndex == sender.Senderindex))
                            {
                                senderex = sender;
                                NovaICareSender se = FormatNovaICareSender(sender);
                                senders.Add(se);
                            }
                        }
                    }
                    // Same rule as the standard pass: a complex screen without a matching sender
                    // is dropped.
                    if (senderex == null) continue;
                    //复杂屏
                    NovaICareScreenInfo info = new NovaICareScreenInfo()
                    {
                        Identifier = string.Format("{0}+{1}", mac, CreateScreenSN(senderex.FristSN, stand.Key)),
                        Topologys = FormatNovaICareTopology(stand.Value, 0, complex.Key),
                        Redus = reds,
                        Senders = senders
                    };
                    infos.Add(info);
                }
            }
            return infos;
        }

        /// <summary>
        /// Copies sender fields one to one. The port count is looked up by reinterpreting the model
        /// ID's integer value as an NSCardType, so the two enums are assumed to share numeric
        /// values.
        /// </summary>
        private NovaICareSender FormatNovaICareSender(SenderInfoEx sender)
        {
            return new NovaICareSender()
            {
                Com = sender.PortName,
                SenderIndex = sender.Senderindex,
                SenderName = sender.SenderName,
                SenderType = sender.ModelID.ToString(),
                SenderPortsNumber = CustomTransform.GetPortNumber((NSCardType)(int)sender.ModelID)
            };
        }

        private string CreateScreenSN(string sn, int index)
        {
            // Appends the screen index as uppercase hex, padded to at least two digits. For
            // example, ("S", 5) gives "S-05" and ("S", 300) gives "S-12C". FormatCombinScreenInfo
            // builds sub-screen SNs with the same pattern.
            return string.Format("{0}-{1}", sn, index.ToString("X2"));
        }

        /// <summary>
        /// Emits one topology entry per scanner region, in list order. Each entry carries the
        /// region's sender, port and connect indexes and its rectangle, plus the supplied port name
        /// and group index.
        /// </summary>
        private List<NovaICareScreenTopology> FormatNovaICareTopology(StandardLEDDisplayInfo standardLED, int groupindex, string com)
        {
            List<NovaICareScreenTopology> cls = new List<NovaICareScreenTopology>();
            foreach (var c in standardLED.ScannerRegionList)
            {
                cls.Add(new NovaICareScreenTopology()
                {
                    Com = com,
                    SenderIndex = c.SenderIndex,
                    ConnectIndex = c.ConnectIndex,
                    PortIndex = c.PortIndex,
                    GroupIndex = groupindex,
                    Height = c.Height,
                    Width = c.Width,
                    X = c.X,
                    Y = c.Y,
                });
            }
            return cls;
        }


        /// <summary>
        /// Same mapping as the standard overload, but it reads ScanBoardRegionInfoList from a
        /// complex screen.
        /// </summary>
        private List<NovaICareScreenTopology> FormatNovaICareTopology(ComplexLEDDisplayInfo complex, int groupindex, string com)
        {
            List<NovaICareScreenTopology> cls = new List<NovaICareScreenTopology>();
            foreach (var c in complex.ScanBoardRegionInfoList)
            {
                cls.Add(new NovaICareScreenTopology()
                {
                    Com = com,
                    SenderIndex = c.SenderIndex,
                    ConnectIndex = c.ConnectIndex,
                    PortIndex = c.PortIndex,
                    GroupIndex = groupindex,
                    Height = c.Height,
                    Width = c.Width,
                    X = c.X,
                    Y = c.Y,
                });
            }
            return cls;
        }

        /// <summary>
        /// Maps each redundancy pair into a master/slave item, preserving order. MasterCom and
        /// SlaveCom are both set to the one port name, so every pair is treated as lying on the
        /// same port.
        /// </summary>
        public NovaICareSenderReduShip FormatSenderReduShip(List<SenderRedundancyInfo> reduns, string com)
        {
            List<NovaICareSenderReduShip.SenderReduInfo> list = reduns.Select(a => new NovaICareSenderReduShip.SenderReduInfo()
            {
                MasterPortIndex = a.MasterPortIndex,
                MasterSenderIndex = a.MasterSenderIndex,
                SlavePortIndex = a.SlavePortIndex,
                SlaveSenderIndex = a.SlaveSenderIndex
            }).ToList();
            return new NovaICareSenderReduShip()
            {
                MasterCom = com,
                SlaveCom = com,
                ReduItems = list
            };
        }

        /// <summary>
        /// Classifies a receive card into one of three module layouts and fills only the part that
        /// layout uses. The other parts get empty collections or a default RegularModuleInfo
        /// instead of null. A null scanbd returns null. A moduletype outside 0 to 2 cannot arise,
        /// so the switch always assigns module.
        /// </summary>
        public NovaICareRecieveModule FormatRecieveModule(ScanBoardProperty scanbd)
        {
            NovaICareRecieveModule module = null;
            int moduletype = 0;
            if (scanbd != null)
            {
                //接收卡类型:0：标准智能模组扫描板;1：Flash 智能模组扫描板;2：非标智能模组扫描板
                if (scanbd.IsConnectSmartModule && scanbd.FlashPTopology != null && scanbd.FlashPTopology.FlashTopologyAndMeaasges != null && scanbd.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
                {
                    moduletype = 1;
                }
                else if (scanbd.IsIrRegular)
                {
                    moduletype = 2;
                }
                else
                {
                    moduletype = 0;
                }

                switch (moduletype)
                {
                    case 0:  //接收卡类型:0：标准智能模组扫描板;                       

                        // Output type codes: 1 for symmetrical output, 2 for cabinet type A, 3 for
                        // type B, and otherwise 0. Symmetrical mode wins if more than one flag
                        // applies.
                        byte OutPutType = 0;
                        if (scanbd.IsSymmetricalOutputMode)
                        { OutPutType = 1; }
                        else if (scanbd.CommonIrCabinetMode == CommonIrCabinetType.common_TypeA)
                        { OutPutType = 2; }
                        else if (scanbd.CommonIrCabinetMode == CommonIrCabinetType.common_TypeB)
                        { OutPutType = 3; }

                        // The standard layout is described entirely by Regular: a uniform module
                        // size, the cascade direction cast to int, the output type and the card's
                        // own width and height. Modules and UnRegular stay empty.
                        module = new NovaICareRecieveModule()
                        {
                            RecieveID = new List<string>(),
                            Correction = scanbd.CorrectionMode.ToString(),
                            DutyRatio = scanbd.DclkHighRatio.ToString(),
                            ICType = scanbd.StandardLedModuleProp.DriverChipType.ToString(),
                            Light = scanbd.TinyAfterglowMoment.ToString(),
                            ReceiveModuleType = moduletype,
                            FirstModuleWidth = scanbd.StandardLedModuleProp.ModulePixelCols,
                            FirstModuleHeight = scanbd.StandardLedModuleProp.ModulePixelRows,
                            Modules = new List<NovaICareModule>(),
                            UnRegular = new List<NovaUrICareModule>(),
                            Regular = new RegularModuleInfo()
                            {
                                ModuleWidth = scanbd.StandardLedModuleProp.ModulePixelCols,
                                ModuleHeight = scanbd.StandardLedModuleProp.ModulePixelRows,
                                Direction = (Int32)scanbd.ModCascadeType,
                                OutPutType = OutPutType,
                                ReceiveHeight = scanbd.Height,
                                ReceiveWidth = scanbd.Width
                            }
                        };
                        break;
                    case 1:  //接收卡类型:1：Flash 智能模组扫描板
                        module = new NovaICareRecieveModule()
                        {
                            RecieveID = new List<string>(),
                            Correction = scanbd.CorrectionMode.ToString(),
                            DutyRatio = scanbd.DclkHighRatio.ToString(),
                            ICType = scanbd.StandardLedModuleProp.DriverChipType.ToString(),
                            ReceiveModuleType = moduletype,
                            Light = scanbd.TinyAfterglowMoment.ToString(),
                            FirstModuleWidth = scanbd.FlashPTopology?.FlashTopologyAndMeaasges.FirstOrDefault()?.PixelColsOfThisFlash,
                            FirstModuleHeight = scanbd.FlashPTopology?.FlashTopologyAndMeaasges.FirstOrDefault()?.PixelRowsOfThisFlash,
                            UnRegular = new List<NovaUrICareModule>(),
                            Regular = new RegularModuleInfo(),
                            Modules = scanbd.FlashPTopology?.FlashTopologyAndMeaasges.Select(m => new NovaICareModule()
                            {
                                GroupIndex = m.SerialNumOfThisBus,
                                Height = m.PixelRowsOfThisFlash,
                                Width = m.PixelColsOfThisFlash,
                                ModuleIndex = m.FlashSerialNumOnThisBus,
                                X = m.StartXOfThisFlash,
                                Y = m.StartYOfThisFlash
                            })
                        };
                        break;
                    case 2:  //接收卡类型:2：非标智能模组扫描板
                        module = new NovaICareRecieveModule()
                        {
                            RecieveID = new List<string>(),
                            Correction = scanbd.CorrectionMode.ToString(),
                            DutyRatio = scanbd.DclkHighRatio.ToString(),
                            ICType = scanbd.StandardLedModuleProp.DriverChipType.ToString(),
                            ReceiveModuleType = moduletype,
                            Light = scanbd.TinyAfterglowMoment.ToString(),
                            FirstModuleWidth = scanbd.StandardLedModuleProp.ModulePixelCols,
                            FirstModuleHeight = scanbd.StandardLedModuleProp.ModulePixelRows,
                            Modules = new List<NovaICareModule>(),
                            Regular = new RegularModuleInfo(),
                            UnRegular = scanbd.IrCabinetProp.ModuleListInCabinet?.Select(a =>
                            {
                                // Group and module indexes are fixed at 0 for irregular modules.
                                // Their group membership is carried instead by the ModuleGroups
                                // list built below.
                                NovaUrICareModule m = new NovaUrICareModule()
                                {
                                    GroupIndex = 0,
                                    ModuleIndex = 0,
                                    Height = a.PixelRowInCabinet,
                                    Width = a.PixelColInCabinet,
                                    X = a.XInCabinet,
                                    Y = a.YInCabinet
                                };
                                // Each module lists the (connect index, group index) pairs from
                                // the cabinet's group info, in order.
                                m.ModuleGroups = a.GroupInfoInCabinet.Select(b => new ModuleGroupInCabinet()
                                {
                                    ConnectIndex = b.connectIndex,
                                    GroupIndex = b.groupIndex
                                })?.ToList();
                                return m;
                            })
                        };
                        break;
                }

            }
            return module;
        }

        /// <summary>
        /// Produces one combined-screen record per input display, with one sub-screen entry per
        /// member screen. A null or empty input yields an empty list, never null.
        /// </summary>
        public List<NovaICareCombinScreenInfo> FormatCombinScreenInfo(List<SupperDisplayInfo> supperinfos, string mac)
        {
            List<NovaICareCombinScreenInfo> combin = new List<NovaICareCombinScreenInfo>();
            if (supperinfos != null && supperinfos.Count > 0)
            {
                foreach (var supper in supperinfos)
                {
                    NovaICareCombinScreenInfo info = new NovaICareCombinScreenInfo();
                    // The format string has only a {0} placeholder, so Mac receives the MAC string
                    // alone; the extra argument does not appear in the result.
                    info.Mac = string.Format("{0}", mac, supper.SupperDisplaySN);
                    info.Name = supper.SupperDisplayName;
                    info.SubScreens = new List<SubScreenInfo>();
                    
                    foreach (var sub in supper.LedScreenInfoList)
                    {                        
                        SubScreenInfo screeninfo = new SubScreenInfo()
                        {                           
                            SN = string.Format("{0}-{1}", sub.FirstSenderSN, sub.ScreenIndex.ToString("X2")),
                            ScreenIndex = sub.ScreenIndex,
                            ScreenHeight = sub.ScreenHeight,
                            ScreenWidth = sub.ScreenWidth,
                            StartX = sub.ScreenX,
                            StartY = sub.ScreenY,
                        };
                        info.SubScreens.Add(screeninfo);
                    }
                    combin.Add(info);
                }
            }
            return combin;
        }
    }
}
