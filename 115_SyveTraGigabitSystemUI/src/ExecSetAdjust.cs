namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using Nova.Message.Common;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.Message.Client;

    /// <summary>
    /// 灰度/系数调节的下发执行者：读取箱体参数、视频源状态，写入校正系数与Gamma表。
    /// Reads and writes go through the server proxy with 240's protocol builders, as the first
    /// commit's correction page and screen-config accessors write the same registers; the writes
    /// report through SetAdjustResultEvent / GammaOperaterEvert once every card has answered.
    /// Placeholders where the tree gives no layout are marked (README lists them).
    /// </summary>
    public class ExecSetAdjust
    {
        public delegate void SetAdjustHandler(bool isResult);
        public delegate void GammaOperaterHandler(bool isResult, GammaOperaterType gammaType, bool isOldGamma);

        /// <summary>系数下发结束（true 成功）</summary>
        public event SetAdjustHandler SetAdjustResultEvent;
        /// <summary>Gamma表读写结束</summary>
        public event GammaOperaterHandler GammaOperaterEvert;

        private readonly ILCTServerBaseProxy _serverProxy;
        private int _saveHWWaitTime = 5000;
        // The card of the last DM read, which SaveLS99XXChipConfig writes back to.
        private string _dmCommPort;
        private ScanBoardRegionInfo _dmScanBdInfo;
        // Whether ReadRedGammaTable kept the table that a restore sends back.
        private volatile bool _hasOldGamma;

        public ExecSetAdjust(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        /// <summary>保存到硬件的等待时间（毫秒）: the time-out of the store-to-flash command</summary>
        public int SaveHWWaitTime
        {
            get { return _saveHWWaitTime; }
            set { _saveHWWaitTime = value; }
        }

        private void OnSetAdjustResult(bool isResult)
        {
            if (SetAdjustResultEvent != null)
            {
                SetAdjustResultEvent(isResult);
            }
        }

        private void OnGammaOperater(bool isResult, GammaOperaterType gammaType, bool isOldGamma)
        {
            if (GammaOperaterEvert != null)
            {
                GammaOperaterEvert(isResult, gammaType, isOldGamma);
            }
        }

        /// <summary>读取LS99XX芯片的DM第二区数据，回复的Tag为"ReadScanner_DMSecond"</summary>
        public bool ReadScanner_DMSecond(string commPort, ScanBoardProperty scanBoardProp, ScanBoardRegionInfo scanBdInfo, CompletePackageRequestEventHandler completeEvent)
        {
            if (_serverProxy == null || scanBdInfo == null)
            {
                return false;
            }
            int readLength = 0;
            if (scanBoardProp != null)
            {
                ChipType chip = scanBoardProp.StandardLedModuleProp.DriverChipType;
                if (chip == ChipType._9929) { readLength = scanBoardProp.LS9929Data.PmData.Length; }
                else if (chip == ChipType._9935) { readLength = scanBoardProp.LS9935Data.PmData.Length; }
                else if (chip == ChipType._9926) { readLength = scanBoardProp.LS9926Data.PmData.Length; }
                else if (chip == ChipType._9930) { readLength = scanBoardProp.LS9930Data.PmData.Length; }
            }
            _dmCommPort = commPort;
            _dmScanBdInfo = scanBdInfo;
            PackageRequestReadData pack = TGProtocolParser.ReadScanner_DMSecond(commPort, scanBdInfo.SenderIndex, scanBdInfo.PortIndex, scanBdInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScanner_DMSecond", readLength, null, completeEvent);
            return _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>读取发送卡视频源(EDID)状态，回复的Tag为"ReadVideoSourceState"</summary>
        public bool ReadVideoSourceState(string commPort, ScanBoardRegionInfo scanBdInfo, CompletePackageRequestEventHandler completeEvent)
        {
            if (_serverProxy == null || scanBdInfo == null)
            {
                return false;
            }
            PackageRequestReadData pack = TGProtocolParser.ReadSender_EDIDSpace(commPort, scanBdInfo.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadVideoSourceState", null, completeEvent);
            return _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// 保存LS99XX芯片参数：writes the chip's DM data, as read and filled by the caller, back to
        /// the card of the last ReadScanner_DMSecond, in the order the screen-config accessor
        /// writes it (DM second data to the third DM block, DM third data to the first, PM data to
        /// the second). False for other chips, without that read, or when the proxy refuses.
        /// </summary>
        public bool SaveLS99XXChipConfig(ref ScanBoardProperty scanBoardProp)
        {
            if (_serverProxy == null || scanBoardProp == null || _dmScanBdInfo == null)
            {
                return false;
            }
            ChipType chip = scanBoardProp.StandardLedModuleProp.DriverChipType;
            byte[][] dm;
            if (chip == ChipType._9929) { dm = new[] { scanBoardProp.LS9929Data.DmSecondData, scanBoardProp.LS9929Data.DmThridData, scanBoardProp.LS9929Data.PmData }; }
            else if (chip == ChipType._9935) { dm = new[] { scanBoardProp.LS9935Data.DmSecondData, scanBoardProp.LS9935Data.DmThridData, scanBoardProp.LS9935Data.PmData }; }
            else if (chip == ChipType._9926) { dm = new[] { scanBoardProp.LS9926Data.DmSecondData, scanBoardProp.LS9926Data.DmThridData, scanBoardProp.LS9926Data.PmData }; }
            else if (chip == ChipType._9930) { dm = new[] { scanBoardProp.LS9930Data.DmSecondData, scanBoardProp.LS9930Data.DmThridData, scanBoardProp.LS9930Data.PmData }; }
            else
            {
                return false;
            }
            ScanBoardRegionInfo sb = _dmScanBdInfo;
            int timeout = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
            return _serverProxy.SendRequestWriteData(TGProtocolParser.SetScanner_DMThird(_dmCommPort, sb.SenderIndex, sb.PortIndex, sb.ConnectIndex, timeout, "SetScanner_DMPM", false, dm[0], null, null))
                && _serverProxy.SendRequestWriteData(TGProtocolParser.SetScanner_DMFirst(_dmCommPort, sb.SenderIndex, sb.PortIndex, sb.ConnectIndex, timeout, "SetScanner_DMFirst", false, dm[1], null, null))
                && _serverProxy.SendRequestWriteData(TGProtocolParser.SetScanner_DMSecond(_dmCommPort, sb.SenderIndex, sb.PortIndex, sb.ConnectIndex, timeout, "SetScanner_DMSecond", false, dm[2], null, null));
        }

        /// <summary>
        /// 下发区域调节系数：each coefficient goes to its card as the correction page's area-adjust
        /// matrix (SetAreaCoefsOperate: operation 1, x, y, width and height, then the 4x4 matrix,
        /// 16 bits each, low byte first; the matrix comes already scaled, 2048 being 1.0). With
        /// isSaveToHW each card is then told to store its coefficients to flash. The result event
        /// reports once every card has answered.
        /// </summary>
        public void SetAreaAdjustData(List<OutputCoefficientInfo> coefficientsInfo, bool isSaveToHW)
        {
            SetAreaAdjustData(coefficientsInfo, isSaveToHW, null);
        }

        /// <summary>
        /// 下发区域调节系数到指定存储区（sendArea: a SendArea, boxed as the save thread passes it;
        /// null for the plain save). PLACEHOLDER: the tree gives no code for the storage areas;
        /// the store command carries the SendArea number (the plain save sends 0, as the correction
        /// page does).
        /// </summary>
        public void SetAreaAdjustData(List<OutputCoefficientInfo> coefficientsInfo, bool isSaveToHW, object sendArea)
        {
            Batch batch = new Batch(OnSetAdjustResult);
            Dictionary<string, OutputCoefficientInfo> cards = new Dictionary<string, OutputCoefficientInfo>();
            if (_serverProxy != null && coefficientsInfo != null)
            {
                foreach (OutputCoefficientInfo coef in coefficientsInfo)
                {
                    ScanBoardRegionInfo sb = coef.ScanBoardInfo;
                    byte[] data = new byte[41];
                    data[0] = 1;
                    int[] area = { coef.RectangleInfo.X, coef.RectangleInfo.Y, coef.RectangleInfo.Width, coef.RectangleInfo.Height };
                    for (int i = 0; i < 4; i++)
                    {
                        data[1 + 2 * i] = (byte)area[i];
                        data[2 + 2 * i] = (byte)(area[i] >> 8);
                    }
                    for (int i = 0; i < 16; i++)
                    {
                        // The 3x3 matrix sits top left; the fourth row and column are zeros.
                        short m = (short)(i / 4 < 3 && i % 4 < 3 ? coef.MatrixValue[i / 4, i % 4] : 0);
                        data[9 + 2 * i] = (byte)m;
                        data[10 + 2 * i] = (byte)(m >> 8);
                    }
                    PackageRequestWriteData pack = TGProtocolParser.SetAreaCoefsOperate(coef.CommPort, sb.SenderIndex, sb.PortIndex, sb.ConnectIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetAreaAdjustMatrix", false, data, null, batch.OnReply);
                    batch.Send(() => _serverProxy.SendRequestWriteData(pack));
                    cards[coef.CommPort + ":" + sb.SenderIndex + ":" + sb.PortIndex + ":" + sb.ConnectIndex] = coef;
                }
                if (isSaveToHW)
                {
                    foreach (OutputCoefficientInfo coef in cards.Values)
                    {
                        ScanBoardRegionInfo sb = coef.ScanBoardInfo;
                        PackageRequestWriteData pack = TGProtocolParser.SetCoefficientStore2SpiFlash(coef.CommPort, sb.SenderIndex, sb.PortIndex, sb.ConnectIndex,
                            _saveHWWaitTime, "SetCoefficientStore2SpiFlash", false, sendArea == null ? 0 : (int)(SendArea)sendArea, null, batch.OnReply);
                        batch.Send(() => _serverProxy.SendRequestWriteData(pack));
                    }
                }
            }
            batch.Close(cards.Count > 0);
        }

        /// <summary>打开该串口上所有箱体的逐点校正（广播 SetCorrectionOn）。</summary>
        public bool OpenCorrection(string commPort)
        {
            if (_serverProxy == null)
            {
                return false;
            }
            PackageRequestWriteData pack = TGProtocolParser.SetCorrectionOn(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "OpenCorrection", true, true, null, null);
            return _serverProxy.SendRequestWriteData(pack);
        }

        /// <summary>
        /// 写红色Gamma表到该屏所有接收卡（每个网口广播）：isOldGamma gives back the table that
        /// ReadRedGammaTable kept, else the adjusting table (WriteGammaFIle's, or a linear one).
        /// </summary>
        public void SetRedGammaTable(string commPort, ILEDDisplayInfo ledDisplay, bool isOldGamma)
        {
            string file = GammaFile(isOldGamma);
            Batch batch = new Batch(ok => OnGammaOperater(ok, GammaOperaterType.Write, isOldGamma));
            List<ScreenPortAddrInfo> ports = null;
            if (_serverProxy != null && ledDisplay != null && file != null)
            {
                ledDisplay.GetScreenPortAddrInfo(out ports);
                foreach (ScreenPortAddrInfo port in ports ?? new List<ScreenPortAddrInfo>())
                {
                    PackageRequestWriteFile pack = TGProtocolParser.SetRedGammaTable(commPort, port.SenderIndex, port.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetRedGammaTable", false, file, 0, null, batch.OnReply);
                    batch.Send(() => _serverProxy.SendRequestWriteFile(pack));
                }
            }
            batch.Close(ports != null && ports.Count > 0);
        }

        /// <summary>写红色Gamma表到该屏的所有发送卡，as SetRedGammaTable.</summary>
        public void SetSenderRedGammaTable(string commPort, ILEDDisplayInfo ledDisplay, bool isOldGamma)
        {
            string file = GammaFile(isOldGamma);
            Batch batch = new Batch(ok => OnGammaOperater(ok, GammaOperaterType.Write, isOldGamma));
            List<ScreenSenderAddrInfo> senders = null;
            if (_serverProxy != null && ledDisplay != null && file != null)
            {
                ledDisplay.GetScreenSenderAddrInfo(out senders);
                foreach (ScreenSenderAddrInfo sender in senders ?? new List<ScreenSenderAddrInfo>())
                {
                    PackageRequestWriteFile pack = TGProtocolParser.SetSender_RedGammaTable(commPort, sender.SenderIndex,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetSenderRedGammaTable", false, file, 0, null, batch.OnReply);
                    batch.Send(() => _serverProxy.SendRequestWriteFile(pack));
                }
            }
            batch.Close(senders != null && senders.Count > 0);
        }

        /// <summary>
        /// 写12位发送卡的红色Gamma表. PLACEHOLDER: the tree gives no 12-bit sender table address;
        /// the table goes to the sender's red gamma table, as SetSenderRedGammaTable.
        /// </summary>
        public void SetSender12RedGammaTable(string commPort, ILEDDisplayInfo ledDisplay, bool isOldGamma)
        {
            SetSenderRedGammaTable(commPort, ledDisplay, isOldGamma);
        }

        /// <summary>
        /// 2053 IP核切换：off while adjusting, on again with the old gamma (Switch2053IP on each
        /// port, to every card; 240's SwitchIP2053Addr is a placeholder).
        /// </summary>
        public void Set2053IPCoreSwitch(string commPort, ILEDDisplayInfo ledDisplay, bool isOldGamma)
        {
            Batch batch = new Batch(ok => OnGammaOperater(ok, GammaOperaterType.Write, isOldGamma));
            List<ScreenPortAddrInfo> ports = null;
            if (_serverProxy != null && ledDisplay != null)
            {
                ledDisplay.GetScreenPortAddrInfo(out ports);
                foreach (ScreenPortAddrInfo port in ports ?? new List<ScreenPortAddrInfo>())
                {
                    PackageRequestWriteData pack = TGProtocolParser.Switch2053IP(commPort, port.SenderIndex, port.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2053IPCoreSwitch", false, isOldGamma, null, batch.OnReply);
                    batch.Send(() => _serverProxy.SendRequestWriteData(pack));
                }
            }
            batch.Close(ports != null && ports.Count > 0);
        }

        /// <summary>
        /// 读取原Gamma表（isSender12Bit: the sender runs in 12-bit mode, HDEnableMode.SenderVersion12)
        /// into the old-gamma file, from the sender or else from the card, for the later restore.
        /// </summary>
        public void ReadRedGammaTable(string commPort, ScanBoardRegionInfo scanBdInfo, bool isSender12Bit)
        {
            Batch batch = new Batch(ok => { _hasOldGamma = ok; OnGammaOperater(ok, GammaOperaterType.Read, true); });
            if (_serverProxy != null && scanBdInfo != null)
            {
                string file = PrepareFile(OldGammaFile);
                PackageRequestReadFile pack = isSender12Bit
                    ? TGProtocolParser.ReadSender_RedGammaTable(commPort, scanBdInfo.SenderIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadRedGammaTable", file, null, batch.OnReply)
                    : TGProtocolParser.ReadRedGammaTable(commPort, scanBdInfo.SenderIndex, scanBdInfo.PortIndex, scanBdInfo.ConnectIndex,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadRedGammaTable", file, null, batch.OnReply);
                batch.Send(() => _serverProxy.SendRequestReadFile(pack));
            }
            batch.Close(_serverProxy != null && scanBdInfo != null);
        }

        /// <summary>
        /// 生成调节用的Gamma文件. PLACEHOLDER: the chip's own table layout (its refresh parts,
        /// scan type, GCLK cycle, field rate) is not in the tree; the linear 256-entry table is
        /// written, as for the other chips.
        /// </summary>
        public bool WriteGammaFIle(ChipType chipType, int partNumPerRef, ScanType scanType, int gclkUnitCycle, int refNumPerVs, int fieldRate)
        {
            return WriteLinearGammaFile();
        }

        /// <summary>2055类芯片的调节Gamma文件. PLACEHOLDER as WriteGammaFIle.</summary>
        public bool Write2055GammaFIle(ChipType chipType, int refNumPerVs, int partNumPerRef)
        {
            return WriteLinearGammaFile();
        }

        /// <summary>2163类芯片的调节Gamma文件. PLACEHOLDER as WriteGammaFIle.</summary>
        public bool Write2163GammaFIle(ChipType chipType, int refNumPerVs, int partNumPerRef)
        {
            return WriteLinearGammaFile();
        }

        /// <summary>The file that kept the gamma table read before adjusting.</summary>
        private static readonly string OldGammaFile = ConstValue.TEMP_FOLDER + "AdjustLinesOldGamma.tmp";

        /// <summary>The table to send: the kept one (null before a read), else the adjusting one.</summary>
        private string GammaFile(bool isOldGamma)
        {
            if (isOldGamma)
            {
                return _hasOldGamma ? OldGammaFile : null;
            }
            return File.Exists(ConstValue.TEMP_GAMMA_FILE) || WriteLinearGammaFile() ? ConstValue.TEMP_GAMMA_FILE : null;
        }

        /// <summary>Writes the linear table (gray i gives i * 257, 256 entries) as the adjusting table.</summary>
        private static bool WriteLinearGammaFile()
        {
            try
            {
                int[] table = new int[256];
                for (int i = 0; i < table.Length; i++)
                {
                    table[i] = i * 257;
                }
                File.WriteAllBytes(PrepareFile(ConstValue.TEMP_GAMMA_FILE), GammaTableInfo.GetGammaTableValue(table));
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("ExecSetAdjust.WriteLinearGammaFile: " + ex.Message);
                return false;
            }
        }

        private static string PrepareFile(string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            return file;
        }

        /// <summary>
        /// The replies of one batch of requests: it reports once every request is answered, true
        /// when all were taken by the proxy and answered with success (an empty batch fails).
        /// </summary>
        private sealed class Batch
        {
            private readonly Action<bool> _done;
            private int _pending = 1;
            private volatile bool _ok = true;

            public Batch(Action<bool> done)
            {
                _done = done;
            }

            public void Send(Func<bool> send)
            {
                Interlocked.Increment(ref _pending);
                if (!send())
                {
                    _ok = false;
                    Finish();
                }
            }

            public void OnReply(object sender, CompletePackageRequestEventArgs e)
            {
                PackageBase pack = e.Request;
                if (!(pack.PackResult == PackageResults.ok && pack.CommResult == CommResults.Success && pack.AckCode == 0))
                {
                    _ok = false;
                }
                Finish();
            }

            public void Close(bool any)
            {
                _ok &= any;
                Finish();
            }

            private void Finish()
            {
                if (Interlocked.Decrement(ref _pending) == 0)
                {
                    _done(_ok);
                }
            }
        }
    }
}
