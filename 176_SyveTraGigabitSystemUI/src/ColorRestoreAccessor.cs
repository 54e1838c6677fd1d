using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.LEDScreenConfig
{
    /// <summary>
    /// 色彩还原的硬件读写 (written for the build: the tree does not hold this class; the members
    /// 176's colour-restore page uses). Through the sending cards and ports of a screen it writes and
    /// reads what 235's ColorRestoreManager keeps on the receiving cards: the colour-restore block
    /// (ColorRestoreInfo, 256 bytes at 240's ColorRestoreAddr) and the "use colour restore at
    /// power-on" switch (CompletedReadSBColorRestoreArgs.IsUseColorRestorePWOn) as the enable byte
    /// at 0x02000130 (0x02 on, 0xFF off), written as the manager writes it: 10 bytes, that byte and then
    /// the low bytes of the block's AdjustMatrix words 0-2, 4-6 and 8-10 (SetColorAdjustMatrixAndEnable).
    /// Save to hardware is the parameters' save to flash (SetParameterStore2SpiFlash) on each port, as
    /// 030's brightness page saves, with StaticValue's save tags.
    /// </summary>
    public class ColorRestoreAccessor
    {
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

        /// <summary>A reply handler for count requests: once all have answered, done gets Succeed when every one was Ok.</summary>
        private static CompletePackageRequestEventHandler WhenAllAnswered(int count, Action<WriteConfigRes> done)
        {
            bool allOk = true;
            return (sender, e) =>
            {
                allOk &= e.Request.CommResult == Nova.IO.Port.CommResults.Ok;
                if (--count == 0)
                {
                    done(allOk ? WriteConfigRes.Succeed : WriteConfigRes.CommunicateError);
                }
            };
        }

        /// <summary>读屏体第一个端口第一张接收卡的色彩还原 (the switch, then the block)</summary>
        public void GetColorRestoreInfoFromHW(ILEDDisplayInfo displayInfo, CompletedReadScrColorRestoreDel completed)
        {
            List<ScreenPortAddrInfo> ports = GetPorts(displayInfo);
            if (ServerProxy == null || ports.Count == 0)
            {
                completed?.Invoke(this, new CompletedReadSBColorRestoreArgs(ReadConfigRes.CommunicateError, false, null, false));
                return;
            }
            PackageRequestReadData request = TGProtocolParser.ReadColorAdjustEnable(SelectedPortName, ports[0].SenderIndex, ports[0].PortIndex, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadColorRestoreEnable", null, (sender, e) =>
                {
                    bool enable;
                    if (!(e.Request is PackageRequestReadData) || !TGProtocolParser.ParseColorAdjustEnable((PackageRequestReadData)e.Request, out enable))
                    {
                        completed?.Invoke(this, new CompletedReadSBColorRestoreArgs(ReadConfigRes.CommunicateError, false, null, false));
                        return;
                    }
                    PackageRequestReadData block = TGProtocolParser.ReadScanner_ColorRestore(SelectedPortName, ports[0].SenderIndex, ports[0].PortIndex, 0,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadColorRestore", null, (s, r) =>
                        {
                            byte[] data = null;
                            ColorRestoreInfo info = new ColorRestoreInfo();
                            bool ok = r.Request is PackageRequestReadData && TGProtocolParser.ParseScanner_ColorRestore((PackageRequestReadData)r.Request, out data) && info.FormByte(data);
                            completed?.Invoke(this, new CompletedReadSBColorRestoreArgs(ok ? ReadConfigRes.Succeed : ReadConfigRes.CommunicateError,
                                ok && enable, ok ? info : null, false));
                        });
                    ServerProxy.SendRequestReadData(block);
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
            byte[] value = args.ColorRestore.ToArray();
            // As 235's ColorRestoreManager.GetSetColorAdjustMatrixAndEnable: words 3 and 7 (and from 11 on) are skipped.
            byte[] matrix = new byte[9];
            for (int i = 0, j = 0; j < args.ColorRestore.AdjustMatrix.Length; j++)
            {
                if (j != 3 && j != 7 && j < 11)
                {
                    matrix[i++] = (byte)args.ColorRestore.AdjustMatrix[j];
                }
            }
            CompletePackageRequestEventHandler written = WhenAllAnswered(ports.Count * 2, res => completed?.Invoke(this, new CompletedSetScrColorRestoreArgs(res)));
            foreach (ScreenPortAddrInfo port in ports)
            {
                ServerProxy.SendRequestWriteData(TGProtocolParser.SetColorAdjustMatrixAndEnable(SelectedPortName, port.SenderIndex, port.PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetColorRestoreEnable", false, args.IsUseColorRestorePWOn, matrix, null, written));
                ServerProxy.SendRequestWriteData(TGProtocolParser.SetScanner_ColorRestore(SelectedPortName, port.SenderIndex, port.PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetColorRestore", false, value, null, written));
            }
            return true;
        }

        /// <summary>保存到硬件: 屏体各端口接收卡的参数存入 flash; 全部应答后报告结果</summary>
        public void SendSaveRestoreInfoToHW(ILEDDisplayInfo displayInfo, CompletedSendSaveRestoreInfoToHWDele completed)
        {
            List<ScreenPortAddrInfo> ports = GetPorts(displayInfo);
            if (ServerProxy == null || ports.Count == 0)
            {
                completed?.Invoke(this, new CompletedSendSaveRestoreInfoToHWArgs(WriteConfigRes.CommunicateError));
                return;
            }
            CompletePackageRequestEventHandler saved = WhenAllAnswered(ports.Count, res => completed?.Invoke(this, new CompletedSendSaveRestoreInfoToHWArgs(res)));
            for (int i = 0; i < ports.Count; i++)
            {
                ServerProxy.SendRequestWriteData(TGProtocolParser.SetParameterStore2SpiFlash(SelectedPortName, ports[i].SenderIndex, ports[i].PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    i == ports.Count - 1 ? StaticValue.SendSaveToHWEndTag : StaticValue.SendSaveToHWTag, false, 8, null, saved));
            }
        }
    }
}
