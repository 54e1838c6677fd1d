/*
 * Turns a raw sender reading into a screen-level monitor record with one table for each monitored
 * item: port links, port redundancy, work status, DVI input and hardware version. Process hands
 * the reading to FormatScreenSenderMonitor. For an online sender, the port link table first goes
 * through CorrectPortLink, and the corrected table is then passed to CorrectReduState.
 * CorrectPortLink reads the screen's scan board layout through the IScreenInfoGet service resolved
 * in the constructor and marks ports that no board region uses as unconnected. Both correction
 * methods change the tables passed in and return the same objects.
 */
namespace Monitor.BLL.BaseService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using HWAccesser.Common;
    using Common;
    using Monitor.HWAccesser;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// The sender monitor process.
    /// </summary>
    class SenderMonitorProcess : MonitorProcess
    {
        /// <summary>
        /// Resolved once per instance from the Ioc container. CorrectPortLink uses it to read the
        /// scan board layout of the configured screen.
        /// </summary>
        private IScreenInfoGet _screenGet;

        public SenderMonitorProcess(MonitorReadTypeConfig config) : base(config)
        {
            _screenGet = Ioc.Ioc.Get<IScreenInfoGet>();
        }

        /// <summary>
        /// The process.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        /// <returns>The <see cref="ScreenSenderMonitor"/>.</returns>
        public ScreenSenderMonitor Process(SenderMonitor monitor)
        {
            var sender = FormatScreenSenderMonitor(monitor);
            return sender;
        }

        private ScreenSenderMonitor FormatScreenSenderMonitor(SenderMonitor monitor)
        {
            ScreenSenderMonitor screenMonitor = new ScreenSenderMonitor();
            screenMonitor.Address = monitor.Address;

            // Starts as a completed read. Only the offline branch changes it to ReadFail, and
            // every table built below carries this value.
            var read_Type = ReadResultStateType.ReadComplate;
            if (monitor.OnLineState == OnLineState.Offline)
            {
                read_Type = ReadResultStateType.ReadFail;
                SenderPortLink portLink = new SenderPortLink() { ReadResultState = read_Type, PortLinks = new List<PortLinkState>() };
                // In the offline case the reported link values are ignored: every port counts as
                // UnNormal, but there is still one entry per reported link.
                foreach (var state in monitor.Links)
                {
                    portLink.PortLinks.Add(PortLinkState.UnNormal);
                }

                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderPortLinkState, portLink);

                SenderReduState redu = new SenderReduState() { ReadResultState = read_Type, ReduStates = new List<ReduState>() };
                // Redundancy keeps the same mapping as online, Redundant to Normal and anything
                // else to UnNormal, but it gets no correction here.
                foreach (var state in monitor.ReduStats.RedundantStateTypeList)
                {
                    if (state.Value == RedundantStateType.Redundant)
                        redu.ReduStates.Add(ReduState.Normal);
                    else
                        redu.ReduStates.Add(ReduState.UnNormal);
                }

                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderPortReduState, redu);

                // Inside this branch the state is Offline, so WorkState always comes out as
                // ReadUnknow.
                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderWorkStatus, new SenderWorkState() {ReadResultState = read_Type, WorkState = monitor.OnLineState == OnLineState.Normal ? DeviceWorkStateType.Normal : DeviceWorkStateType.ReadUnknow, ModelID = monitor.ModuleID});
                // No DVI or version data is taken from an offline reading. The rate is 0 and
                // marked invalid, and the version is an empty string.
                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderDVIState, new DVIStateValue() {ReadResultState = read_Type, DVIRate = 0, IsValid = false});
                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderHardwareVersion, new SenderVersion() {ReadResultState = read_Type, HardwareVersion = "" });

            }
            else
            {
                SenderPortLink portLink = new SenderPortLink() { ReadResultState = read_Type, PortLinks = new List<PortLinkState>() };
                foreach (var state in monitor.Links)
                {
                    if (state == LinkState.OK)
                        portLink.PortLinks.Add(PortLinkState.Normal);
                    else
                        portLink.PortLinks.Add(PortLinkState.UnNormal);
                }

                // Before the table is stored, ports that no scan board region uses are changed
                // from Normal or UnNormal to UnConnected.
                var cpLinkTable = CorrectPortLink(monitor.Address, portLink);

                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderPortLinkState, cpLinkTable);

                SenderReduState redu = new SenderReduState() { ReadResultState = read_Type, ReduStates = new List<ReduState>() };
                foreach (var state in monitor.ReduStats.RedundantStateTypeList)
                {
                    if (state.Value == RedundantStateType.Redundant)
                        redu.ReduStates.Add(ReduState.Normal);
                    else
                        redu.ReduStates.Add(ReduState.UnNormal);
                }

                // Takes the corrected link table, so redundancy follows the unconnected ports.
                // CorrectReduState indexes ReduStates by port index, so ReduStates must hold at
                // least as many entries as PortLinks.
                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderPortReduState, CorrectReduState(cpLinkTable, redu));

                // Any online state other than Normal reports ReadUnknow.
                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderWorkStatus, new SenderWorkState() {ReadResultState = read_Type, WorkState = monitor.OnLineState == OnLineState.Normal ? DeviceWorkStateType.Normal : DeviceWorkStateType.ReadUnknow, ModelID = monitor.ModuleID});
                // The refresh rate value is cast to Int32, which drops any fraction, and its own
                // validity flag is passed through unchanged.
                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderDVIState, new DVIStateValue() {ReadResultState = read_Type, DVIRate = (Int32) monitor.RefreshRate.Value, IsValid = monitor.RefreshRate.IsValid});
                screenMonitor.SenderMonitorTables.Add(SystemMonitorType.SenderHardwareVersion, new SenderVersion() {ReadResultState = read_Type, HardwareVersion = monitor.Version.VersionName });
            }


            return screenMonitor;
        }


        /// <summary>
        /// 纠正连接表.
        /// </summary>
        private SenderPortLink CorrectPortLink(SenderAddress address, SenderPortLink plink)
        {
            // The layout is read for the screen in the process configuration, not from the sender
            // address. Only the address's master/slave mode decides which regions count.
            var r = _screenGet.GetSystemScanBDInfo(_config.Address);
            if (address.SlaveModel == MasterSlaveModel.Master)
            {
                // For a master sender, the used ports are the distinct PortIndex values of each
                // entry's SrcRegionInfo.
                var gp = r.ScanBDReadAddress.Select(a => a.SrcRegionInfo).GroupBy((a) => a.PortIndex);

                if (gp != null && gp.Count() > 0)
                {
                    var t = gp.Select(a => a.Key).ToList();

                    // Example: with four ports and source regions on ports 0 and 2, ports 0 and 2
                    // keep their read state and ports 1 and 3 become UnConnected.
                    for (int index = 0; index < plink.PortLinks.Count; index++)
                    {
                        if (!t.Contains((byte) index))
                            plink.PortLinks[index] = PortLinkState.UnConnected;
                    }
                }
                else
                {
                    // When there are no regions at all, every port is UnConnected.
                    for (int index = 0; index < plink.PortLinks.Count; index++)
                    {
                        plink.PortLinks[index] = PortLinkState.UnConnected;
                    }
                }

            }
            else if (address.SlaveModel == MasterSlaveModel.Slave)
            {
                // For a slave sender, only entries that have redundancy and a ReduRegionInfo add
                // ports, through the PortIndex of that redundant region.
                var grdp = r.ScanBDReadAddress.Where(a => a != null && a.IsHasRedundancy && a.ReduRegionInfo != null).Select(a => a.ReduRegionInfo).ToList();
                if (grdp != null && grdp.Count() > 0)
                {
                    var rgp = grdp.GroupBy((a) => a.PortIndex);
                    var t = rgp.Select(a => a.Key).ToList();

                    for (int index = 0; index < plink.PortLinks.Count; index++)
                    {
                        if (!t.Contains((byte)index))
                            plink.PortLinks[index] = PortLinkState.UnConnected;
                    }
                }
                else
                {
                    for (int index = 0; index < plink.PortLinks.Count; index++)
                    {
                        plink.PortLinks[index] = PortLinkState.UnConnected;
                    }
                }
            }
            else
            {
                // Any other mode takes the union of primary and redundant port indices. A port
                // used by either one keeps its read state.
                var gp = r.ScanBDReadAddress.Select(a => a.SrcRegionInfo).GroupBy((a) => a.PortIndex);
                var rgp = r.ScanBDReadAddress.Where(a => a != null && a.IsHasRedundancy && a.ReduRegionInfo != null).Select(a => a.ReduRegionInfo).GroupBy((a) => a.PortIndex);
                if (gp != null && gp.Count() > 0 || rgp != null && rgp.Count() > 0)
                {

                    var t = gp != null ? gp.Select(a => a.Key).ToList() : null;
                    var tr = rgp != null ? rgp.Select(a => a.Key).ToList() : null;

                    // Duplicates from the two lists do no harm, because the list is only used for
                    // Contains checks.
                    List<byte> ts = new List<byte>();
                    if (t != null && t.Count > 0)
                        ts.AddRange(t);
                    if (tr != null && tr.Count > 0)
                        ts.AddRange(tr);
               
                    for (int index = 0; index < plink.PortLinks.Count; index++)
                    {
                        if (!ts.Contains((byte)index))
                            plink.PortLinks[index] = PortLinkState.UnConnected;
                    }
                }
                else
                {
                    for (int index = 0; index < plink.PortLinks.Count; index++)
                    {
                        plink.PortLinks[index] = PortLinkState.UnConnected;
                    }
                }
            }


            // Returns the same table that was passed in, changed in place.
            return plink;
        }

        /// <summary>
        /// 纠正冗余表.
        /// </summary>
        private SenderReduState CorrectReduState(SenderPortLink plink, SenderReduState rstate)
        {
            // Example: if port 1 is UnConnected and its redundancy entry was UnNormal, the entry
            // becomes Normal. A port already marked unconnected or faulty therefore shows no
            // separate redundancy fault.
            for (int index = 0; index < plink.PortLinks.Count; index++)
            {
                if (plink.PortLinks[index] == PortLinkState.UnConnected || plink.PortLinks[index] == PortLinkState.UnNormal)
                    rstate.ReduStates[index] = ReduState.Normal;
            }

            // Returns the same redundancy table that was passed in, changed in place.
            return rstate;
        }

    }
}
