using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.LEDScreenConfig
{
    /// <summary>
    /// 色彩还原的硬件读写 (written for the build: the tree does not hold this class; the members
    /// 176's colour-restore page uses). It reads and writes the receiving cards' colour-restore
    /// register (240's ReadScanner_ColorRestore/SetScanner_ColorRestore, one byte) through the
    /// sending cards and ports of a screen.
    /// PLACEHOLDER: the tree knows only that one byte; it is taken as the "use colour restore at
    /// power-on" switch (CompletedReadSBColorRestoreArgs.IsUseColorRestorePWOn, non-zero = on). The
    /// gamut (ColorRestoreInfo) is not read back (null), and the save-to-hardware step, whose command
    /// the tree does not hold, reports the result of the last write.
    /// </summary>
    public class ColorRestoreAccessor
    {
        private WriteConfigRes _lastWriteRes = WriteConfigRes.CommunicateError;

        public ILCTServerBaseProxy ServerProxy { get; set; }
        public string SelectedPortName { get; set; }
        public Dictionary<string, Dictionary<string, SenderRedundancyInfo>> RedundancyInfoDicDic { get; set; }

        public ColorRestoreAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            ServerProxy = serverProxy;
            SelectedPortName = selectedPortName;
        }

        private static List<ScreenPortAddrInfo> GetPorts(ILEDDisplayInfo displayInfo)
        {
            List<ScreenPortAddrInfo> ports = null;
            if (displayInfo != null)
            {
                displayInfo.GetScreenPortAddrInfo(out ports);
            }
            return ports ?? new List<ScreenPortAddrInfo>();
        }

        /// <summary>读屏体第一个端口第一张接收卡的色彩还原</summary>
        public void GetColorRestoreInfoFromHW(ILEDDisplayInfo displayInfo, CompletedReadScrColorRestoreDel completed)
        {
            List<ScreenPortAddrInfo> ports = GetPorts(displayInfo);
            if (ServerProxy == null || ports.Count == 0)
            {
                completed?.Invoke(this, new CompletedReadSBColorRestoreArgs(ReadConfigRes.CommunicateError, false, null, false));
                return;
            }
            PackageRequestReadData request = TGProtocolParser.ReadScanner_ColorRestore(SelectedPortName, ports[0].SenderIndex, ports[0].PortIndex, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadColorRestore", null, (sender, e) =>
                {
                    byte[] data = null;
                    bool ok = e.Request is PackageRequestReadData && TGProtocolParser.ParseScanner_ColorRestore((PackageRequestReadData)e.Request, out data) && data != null && data.Length > 0;
                    completed?.Invoke(this, new CompletedReadSBColorRestoreArgs(ok ? ReadConfigRes.Succeed : ReadConfigRes.CommunicateError,
                        ok && data[0] != 0, null, false));
                });
            ServerProxy.SendRequestReadData(request);
        }

        /// <summary>广播写屏体各端口接收卡的色彩还原; 屏体无端口时返回 false</summary>
        public bool SetScreenRestoreInfoToHW(ILEDDisplayInfo displayInfo, CompletedReadSBColorRestoreArgs args, CompletedSetScrColorRestoreDel completed)
        {
            List<ScreenPortAddrInfo> ports = GetPorts(displayInfo);
            if (ServerProxy == null || ports.Count == 0 || args == null)
            {
                return false;
            }
            int left = ports.Count;
            bool allOk = true;
            byte[] value = new byte[] { (byte)(args.IsUseColorRestorePWOn ? 1 : 0) };
            foreach (ScreenPortAddrInfo port in ports)
            {
                PackageRequestWriteData request = TGProtocolParser.SetScanner_ColorRestore(SelectedPortName, port.SenderIndex, port.PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetColorRestore", false, value, null, (sender, e) =>
                    {
                        allOk &= e.Request.CommResult == Nova.IO.Port.CommResults.Ok;
                        if (--left == 0)
                        {
                            _lastWriteRes = allOk ? WriteConfigRes.Succeed : WriteConfigRes.CommunicateError;
                            completed?.Invoke(this, new CompletedSetScrColorRestoreArgs(_lastWriteRes));
                        }
                    });
                ServerProxy.SendRequestWriteData(request);
            }
            return true;
        }

        /// <summary>保存到硬件 (PLACEHOLDER: reports the last write's result, see the class comment)</summary>
        public void SendSaveRestoreInfoToHW(ILEDDisplayInfo displayInfo, CompletedSendSaveRestoreInfoToHWDele completed)
        {
            completed?.Invoke(this, new CompletedSendSaveRestoreInfoToHWArgs(_lastWriteRes));
        }
    }
}
