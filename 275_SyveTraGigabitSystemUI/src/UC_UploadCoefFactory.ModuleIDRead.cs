/*
 * Reads the IDs stored on the LED modules behind the selected scan boards, and saves module
 * correction coefficients to flash. Reading an ID has two stages. First, the flash topology of
 * each selected scan board is read and passed to the display control. Then a broadcast read
 * command is sent and a ReflashFlashModuleInfoProcessor is started; its callbacks write per-module
 * records into both _uc_FlashInfoDisplay.SBInfo and _sbMonitorInfo, using the same rectangle key.
 * A modal busy dialog stays open until the processor's result callback closes it and starts a
 * display refresh. The remaining handlers pick the coefficient database path, the upload mode and
 * the coefficient type to save.
 */
using Nova.Control;
using SyveTra.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using SyveTra.CorrectionProtocol;
using SyveTra.LctCommon;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CrystalButton = Nova.Control.CrystalButton;
using SyveTra.GigabitSystem.Control;
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor;
using static SyveTra.GigabitSystem.UI.CorrectionDelegate;
using SyveTra.GigabitSystem.UI;
using Nova.Drawing;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using SyveTra.Correction.CorrectionCoefAnalysis;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_UploadCoefFactory : UC_CorrectionBase
    {
        /// <summary>
        /// 读模组ID
        /// </summary>
        private void crystalButton_ReadModuleID_Click(object sender, EventArgs e)
        {
            List<ScanBoardSelectedAreaInfo> scanselectdLis;
            bool isAll;
            // A failed selection query aborts the read with a message. An empty selection (count
            // 0) is treated as "use every scan board" further down.
            if (_uc_FlashInfoDisplay.GetAllSBSelectedAreaInfo(out scanselectdLis, out isAll) == false)
            {
                ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetSelectAreaFail"));
                return;
            }
            //获取各个连接表下的扫描板信息
            StandardLEDDisplayInfo displayInfo = (StandardLEDDisplayInfo)_ledDisplayInfo;
            List<ScanBoardRegionInfo> ScanLis = null;
            // The scan board list comes from the display info's own linked order. When no display
            // info is present, the read stops without showing a message.
            bool isSucceed = GetOneScreenScanners(displayInfo, out ScanLis);
            if (isSucceed == false)
            {
                return;
            }
            // When the user selected areas, only those boards are marked. Each matching entry in
            // ScanLis is replaced by the selected board's object, so the selection flag travels
            // with it. With no selection, every board on the screen is marked.
            if (scanselectdLis != null && scanselectdLis.Count != 0)
            {
                foreach (var selectScan in scanselectdLis)
                {
                    selectScan.ScanBoardInfo.IsSelectCurrentScan = true;
                    // A board is identified by the triple sender, port and connect index. A
                    // selected board with no match in the screen list is skipped.
                    int n = ScanLis.FindIndex(a => (a.SenderIndex == selectScan.ScanBoardInfo.SenderIndex && a.PortIndex == selectScan.ScanBoardInfo.PortIndex && a.ConnectIndex == selectScan.ScanBoardInfo.ConnectIndex));
                    if (n == -1)
                    {
                        continue;
                    }
                    ScanLis[n] = selectScan.ScanBoardInfo;
                }
            }
            else
            {
                foreach (var scanBd in ScanLis)
                {
                    scanBd.IsSelectCurrentScan = true;
                }
            }
            // The list is rebuilt on every click. Exactly one entry is appended per ScanLis item,
            // in the same order, so index i here equals index i in ScanLis. The [i] access just
            // below relies on that.
            _scanBdInfoAndTopDic = new ScanBdInfoAndTopList();
            List<ScanBoardPosition> scanLst = new List<ScanBoardPosition>();
            for (int i = 0; i < ScanLis.Count; i++)
            {
                // Only marked boards are queued for the flash topology read. Unmarked boards still
                // get an entry, but with an empty ScanBoardProperty.
                if (ScanLis[i].IsSelectCurrentScan)
                {
                    ScanBoardPosition scP = new ScanBoardPosition();
                    scP.SenderIndex = ScanLis[i].SenderIndex;
                    // The board's ConnectIndex is what the protocol calls ScanBdIndex.
                    scP.ScanBdIndex = ScanLis[i].ConnectIndex;
                    scP.PortIndex = ScanLis[i].PortIndex;
                    scanLst.Add(scP);
                }
                ScanBdInfoAndTop scInfoAndTop = new ScanBdInfoAndTop();
                scInfoAndTop.scanBdRegionInfo = ScanLis[i];
                scInfoAndTop.CommPort = _selectedPortName;
                _scanBdInfoAndTopDic.ScanBdInfoAndTopDic.Add(scInfoAndTop);
                _scanBdInfoAndTopDic.ScanBdInfoAndTopDic[i].scanBdPro = new ScanBoardProperty();
            }
            foreach (ScanBoardPosition sca in scanLst)
            {
                //读取扫描板上面的拓扑信息
                byte[] data = CorrectionGlobal.ReadModuleFlash(_serverProxy, _selectedPortName, sca, (int)AddressMapping.LightPlankFlashTopologyAddr, "", AddressMapping.LightPlankFlashTopologyOccupancy);
                // A single board with an empty or failed topology read aborts the whole operation.
                // Nothing is then passed to the display, and no IDs are read.
                if (data == null || data.Length == 0)
                {

                    ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetFlashTopoEx"));
                    return;
                }
                else
                {
                    //将该扫描板的拓扑信息赋值
                    int n = _scanBdInfoAndTopDic.ScanBdInfoAndTopDic.FindIndex(a => a.scanBdRegionInfo.SenderIndex == sca.SenderIndex && a.scanBdRegionInfo.PortIndex == sca.PortIndex && a.scanBdRegionInfo.ConnectIndex == sca.ScanBdIndex && a.scanBdRegionInfo.IsSelectCurrentScan == true);
                    // The lookup also requires the selection flag, so the topology lands on the
                    // entry that was queued for reading.
                    if (n != -1)
                    {
                        _scanBdInfoAndTopDic.ScanBdInfoAndTopDic[n].scanBdPro.FlashPTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(data);
                        if (_scanBdInfoAndTopDic.ScanBdInfoAndTopDic[n].scanBdPro.FlashPTopology.FlashTopologyAndMeaasges == null ||
                            _scanBdInfoAndTopDic.ScanBdInfoAndTopDic[n].scanBdPro.FlashPTopology.FlashTopologyAndMeaasges.Count == 0)
                        {
                            ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetFlashTopoEx"));
                            return;
                        }
                        // The module size is filled only while it is still zero. It comes from the
                        // first topology entry of the first board read; for example, 64 columns by
                        // 32 rows gives a Size of 64x32. Later boards do not change it.
                        if (_moduleSize.Width == 0 || _moduleSize.Height == 0)
                            _moduleSize = new System.Drawing.Size(_scanBdInfoAndTopDic.ScanBdInfoAndTopDic[n].scanBdPro.FlashPTopology.FlashTopologyAndMeaasges[0].PixelColsOfThisFlash, _scanBdInfoAndTopDic.ScanBdInfoAndTopDic[n].scanBdPro.FlashPTopology.FlashTopologyAndMeaasges[0].PixelRowsOfThisFlash);                            
                    }
                    else
                    {
                        ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetFlashTopoEx"));
                        return;
                    }
                }

            }
            // The display gets the topology first, so it can lay out the modules before any ID
            // arrives.
            _uc_FlashInfoDisplay.SetDisplayInfo(_scanBdInfoAndTopDic);
            ReadModuleID(_scanBdInfoAndTopDic);
            
        }

        /// <summary>
        /// Opens the wait dialog for the ID read. The text comes from the language table, with
        /// built-in text as the fallback when the key is missing.
        /// </summary>
        private void ShowBusy()
        {
            string msg = "";
            if (!CustomTransform.GetLanguageString("GetCreateUIPer", Frm_CorrectionConfig.HsLangTable, out msg))
            {
                msg = "正在获取灯板或箱体参数，请等待........";
            }
            ShowProcessFormNew(msg, false);
        }

        /// <summary>
        /// 显示校正等待界面
        /// </summary>
        private void ShowProcessFormNew(string msg, bool isShowCancelButton)
        {
            // When called off the UI thread, the call is re-posted with BeginInvoke and returns at
            // once. ShowDialog is modal, so on the UI thread this call blocks until
            // CloseProcessFormNew closes the dialog.
            if (!InvokeRequired)
            {
                if (_processFormNew == null || _processFormNew.IsDisposed)
                {
                    _processFormNew = new Form_ProcessingEx();
                }
                else
                {
                    _processFormNew.Dispose();
                }
                _processFormNew = new Form_ProcessingEx();
                // The dialog's exit event closes it through the same path the completion callback
                // uses.
                _processFormNew.ExitEvent += CheckingScreenProcess_ExitEvent;
                _processFormNew.IsShowCancelButton = isShowCancelButton;
                _processFormNew.ProcessText = msg;
                _processFormNew.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                _processFormNew.IsShowCancelButton = true;
                _processFormNew.ShowDialog();
            }
            else
            {
                ShowProcessFormDele d = ShowProcessFormNew;
                BeginInvoke(d, msg, isShowCancelButton);
            }
        }
        void CheckingScreenProcess_ExitEvent(object sender, EventArgs e)
        {
            CloseProcessFormNew();
        }
        /// <summary>
        /// 关闭校正等待界面
        /// </summary>
        private void CloseProcessFormNew()
        {
            // Invoke is synchronous, so a worker thread waits until the dialog is closed. Once it
            // is disposed, later calls do nothing.
            if (!InvokeRequired)
            {
                if (_processFormNew != null && !_processFormNew.IsDisposed)
                {
                    _processFormNew.Close();
                    _processFormNew.Dispose();
                }
            }
            else
            {
                CloseProcessFormDeleNew d = CloseProcessFormNew;

                Invoke(d);
            }
        }
        /// <summary>
        /// 重置等待界面文字
        /// </summary>
        /// <param name="msg"></param>
        private void ResetProcessFormTextNew(string msg)
        {
            // Text changes apply only while the dialog is alive. Calls after it closes are
            // ignored.
            if (!InvokeRequired)
            {
                if (_processFormNew != null && !_processFormNew.IsDisposed)
                {
                    _processFormNew.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele d = ResetProcessFormTextNew;
                Invoke(d, msg);
            }
        }



        /// <summary>
        /// 根据灯板信息去读ID号并展示
        /// </summary>
        /// <param name="scanBdInfoAndTopDic"></param>
        private void ReadModuleID(ScanBdInfoAndTopList scanBdInfoAndTopDic)
        {
            string msg = "";
            // The broadcast read command must succeed before the processor starts. On failure a
            // message is shown and nothing else changes.
            if (!SendReadCmd())
            {
                if (!CustomTransform.GetLanguageString("UC_DrowOneScreenInfo_PollingError", Frm_CorrectionConfig.HsLangTable, out msg))
                {
                    msg = "下发回读命令发生错误！";
                }
                ShowCustomMessageBox(ParentForm, msg);
                return;
            }
            // The display is seeded with clones of the previously stored results, so modules from
            // earlier reads stay visible while new data arrives.
            _uc_FlashInfoDisplay.SBInfo.Clear();
            foreach (var item in _sbMonitorInfo)
            {
                _uc_FlashInfoDisplay.SBInfo.Add(item.Key, (SBInfoAndMonitorInfo)item.Value.Clone());
            }
            // The processor gets the topology list built by the read button. It reports each board
            // through ReadCompleteData or ReadCompleteDataFault, and finishes through ResultFunc.
            _reflashFlashInfoProcessor = new Control.ReflashFlashModuleInfoProcessor() { ServerProxy = _serverProxy, CommPort = _selectedPortName, ScanBdInfoAndTopDic = scanBdInfoAndTopDic };
            _reflashFlashInfoProcessor.ReadCompleteData = ReadCompleteData;
            _reflashFlashInfoProcessor.ReadCompleteDataFault = ReadCompleteDataFault;
            _reflashFlashInfoProcessor.ResultFunc = ReflashFlashInfoResultHandle;
            _reflashFlashInfoProcessor.Start();
            _isreadModuleID = true;
            // The busy dialog is opened last, after Start, because ShowDialog blocks here until
            // ReflashFlashInfoResultHandle closes it.
            ShowBusy();
        }
        /// <summary>
        /// Splits one scan board's read-back data into per-module records. The buffer holds one
        /// MODULEIDSTR-sized block for each topology entry, in topology order, so entry j starts at
        /// offset j*MODULEIDSTR. A buffer shorter than count*MODULEIDSTR makes Array.Copy throw.
        /// </summary>
        private void ReadCompleteData(ScanBoardProperty scanBd, ScanBoardPosition scanBoardPosition, byte[] readRquestData)
        {
            if (scanBd == null || scanBd.FlashPTopology == null)
            {
                return;
            }
            int m = 0;
            //每块扫描板下每个连接块的数据
            for (int j = 0; j < scanBd.FlashPTopology.FlashTopologyAndMeaasges.Count; j++)
            {
                SBInfoAndMonitorInfo sbInfo = new SBInfoAndMonitorInfo();
                sbInfo.MonitorData = new FlashRunTimeInfo();
                sbInfo.MonitorData.BusIndex = scanBd.FlashPTopology.FlashTopologyAndMeaasges[j].SerialNumOfThisBus;
                sbInfo.MonitorData.ConnectFlashIndex = scanBd.FlashPTopology.FlashTopologyAndMeaasges[j].FlashSerialNumOnThisBus;
                // Each record starts out valid. It is set to Error only when the checksum test
                // fails.
                sbInfo.MonitorData.IsValid = ReadTimeValid.Ok;
                sbInfo.MonitorData.XInScanBd = scanBd.FlashPTopology.FlashTopologyAndMeaasges[j].StartXOfThisFlash;
                sbInfo.MonitorData.YInScanBd = scanBd.FlashPTopology.FlashTopologyAndMeaasges[j].StartYOfThisFlash;
                scanBd.CopyTo(sbInfo.MonitorData.ScanBd);
                // This key joins the port, sender, port index, scan board, bus and module
                // position. It is shared by both dictionaries below, so a repeat read of the same
                // module overwrites its old record.
                string rectangleKey = GetMonitorColorAndValue.GetRectangleKey(_selectedPortName, scanBoardPosition.SenderIndex, scanBoardPosition.PortIndex, scanBoardPosition.ScanBdIndex, sbInfo.MonitorData.BusIndex, sbInfo.MonitorData.ConnectFlashIndex);
                byte[] cardMsg = new byte[MODULEIDSTR];
                Array.Copy(readRquestData, m, cardMsg, 0, cardMsg.Length);
                if (IsCheckOk(cardMsg) == false)
                {
                    //数据有误
                    //只有模拟箱体无校验
                    if (_selectedPortName.Equals("COM99") == false)
                    {
                        sbInfo.MonitorData.IsValid = ReadTimeValid.Error;
                    }
                }
                // Of the MODULEIDSTR bytes, the first MODULEIDSTR-16 hold the ID text. IsCheckOk
                // reads the checksum and marker bytes that follow them.
                byte[] GetFirstbyteArray = new byte[MODULEIDSTR - 16];
                Array.Copy(cardMsg, GetFirstbyteArray, GetFirstbyteArray.Length);
                // The bytes are decoded as UTF-8. Leading and trailing replacement characters and
                // NUL padding are trimmed, so blank or erased flash gives a short or empty ID.
                sbInfo.MonitorData.ID = Encoding.UTF8.GetString(GetFirstbyteArray).Trim('�').Trim('\0');
                if (_selectedPortName.Equals("COM99"))
                {
                    // On this port the decoded ID is replaced by a running counter. Each module
                    // read gets the next number, and the counter is not reset here.
                    sbInfo.MonitorData.ID = _modelIDIndex++.ToString();
                }
                sbInfo.MonitorData.ModuleMsg = GetCardMsg(sbInfo.MonitorData.ID);
                if (!_uc_FlashInfoDisplay.SBInfo.ContainsKey(rectangleKey))
                {
                    _uc_FlashInfoDisplay.SBInfo.Add(rectangleKey, sbInfo);
                }
                else
                {
                    _uc_FlashInfoDisplay.SBInfo[rectangleKey] = sbInfo;
                }
                if (!_sbMonitorInfo.ContainsKey(rectangleKey))
                {
                    // The monitor dictionary stores the result of Clone rather than the same
                    // reference that the display dictionary holds.
                    _sbMonitorInfo.Add(rectangleKey, (SBInfoAndMonitorInfo)sbInfo.Clone());
                }
                else
                {
                    _sbMonitorInfo[rectangleKey] = (SBInfoAndMonitorInfo)sbInfo.Clone();
                }
                m += MODULEIDSTR;
            }
        }
        /// <summary>
        /// Called when a board's data could not be read. It writes an Error record for every module
        /// in that board's topology, so the display can show which modules failed.
        /// </summary>
        private void ReadCompleteDataFault(ScanBoardProperty scanBd, ScanBoardPosition scanBoardPosition)
        {
            SBInfoAndMonitorInfo sbInfo = null;

            if (scanBd == null || scanBd.FlashPTopology == null)
            {
                return;
            }
            //每块扫描板下每个连接块的数据
            for (int j = 0; j < scanBd.FlashPTopology.FlashTopologyAndMeaasges.Count; j++)
            {
                sbInfo = new SBInfoAndMonitorInfo();
                sbInfo.MonitorData = new FlashRunTimeInfo();
                sbInfo.MonitorData.BusIndex = scanBd.FlashPTopology.FlashTopologyAndMeaasges[j].SerialNumOfThisBus;
                sbInfo.MonitorData.ConnectFlashIndex = scanBd.FlashPTopology.FlashTopologyAndMeaasges[j].FlashSerialNumOnThisBus;
                // The ID is not set on this path, so the module text built below depends on the ID
                // that FlashRunTimeInfo starts with. The X and Y positions are also left unset.
                sbInfo.MonitorData.IsValid = ReadTimeValid.Error;
                scanBd.CopyTo(sbInfo.MonitorData.ScanBd);
                string rectangleKey = GetMonitorColorAndValue.GetRectangleKey(_selectedPortName, scanBoardPosition.SenderIndex, scanBoardPosition.PortIndex, scanBoardPosition.ScanBdIndex, sbInfo.MonitorData.BusIndex, sbInfo.MonitorData.ConnectFlashIndex);
                sbInfo.MonitorData.ModuleMsg = GetCardMsg(sbInfo.MonitorData.ID);
                if (!_uc_FlashInfoDisplay.SBInfo.ContainsKey(rectangleKey))
                {
                    _uc_FlashInfoDisplay.SBInfo.Add(rectangleKey, sbInfo);
                }
                else
                {
                    _uc_FlashInfoDisplay.SBInfo[rectangleKey] = sbInfo;
                }
                if (!_sbMonitorInfo.ContainsKey(rectangleKey))
                {
                    // Unlike the success path, the same object is stored in both dictionaries
                    // here.
                    _sbMonitorInfo.Add(rectangleKey, sbInfo);
                }
                else
                {
                    _sbMonitorInfo[rectangleKey] = sbInfo;
                }
            }
        }

        /// <summary>
        /// Runs once the processor finishes. Stopping it and then closing the dialog ends the
        /// ShowDialog wait in ReadModuleID. The display refresh is started on a background task, so
        /// this callback returns without waiting for it.
        /// </summary>
        private void ReflashFlashInfoResultHandle(object a, Nova.Lct.Framework.Common.ResultData resultData)
        {
            _reflashFlashInfoProcessor?.Stop();
            CloseProcessFormNew();
            Task.Factory.StartNew(() =>
            {
                _uc_FlashInfoDisplay.RefreshDisplayAndStatisticsInfo();
            });

        }
        /// <summary>
        /// 下发要回读的命令
        /// </summary>
        /// <returns></returns>

        private bool SendReadCmd()
        {
            // Eleven-byte command payload. The last two bytes give MODULEIDSTR as a 16-bit value,
            // low byte first; that is the number of bytes each module returns.
            byte[] sendDatas = new byte[11] { 0x00, 0x00, 0xFF, 0xFF, 0xFF, 0x00, 0x00, 0x20, 0x00, (byte)MODULEIDSTR, (byte)(MODULEIDSTR >> 8) };
            // The broadcast address in all three fields means every sender, port and scan board
            // receives the command at once.
            ScanBoardPosition scanBoardPositionData = new ScanBoardPosition
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy, _selectedPortName, DeviceTypes.Module, scanBoardPositionData, (int)AddressMapping.ModuleOperCmdAddr, "ModuleOperCmd", sendDatas);

        }

        /// <summary>
        /// Walks the display's scan board list: the first index, then each next index, until -1. A
        /// null screen returns false with an empty list; otherwise the result is true, even if the
        /// list is empty.
        /// </summary>
        private bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                return false;
            }
            ScanBoardRegionInfo _scanBoardRegionInfo;
            int n = screenInfo.GetFirstScanBoardInList(out _scanBoardRegionInfo);
            while (n != -1)
            {
                scanLis.Add(_scanBoardRegionInfo);
                n = screenInfo.GetNextScanBoardInList(n, out _scanBoardRegionInfo);
            }
            return true;
        }
        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool IsCheckOk(byte[] data)
        {
            byte[] id = new byte[MODULEIDSTR - 16];
            Array.Copy(data, id, id.Length);
            // For example, the bytes 0x34 then 0x12 give a stored checksum of 0x1234.
            UInt16 oldCheck = (UInt16)((data[id.Length]) + (data[id.Length + 1] << 8));
            if (oldCheck == GetCheck(id) && data[id.Length + 2] == 0x5a && data[id.Length + 3] == 0xA5)
            {               
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据id获取箱体或模组ID的信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string GetCardMsg(string id)
        {
            string str = "";
            if (string.IsNullOrEmpty(id))
            {
                str += "ID：NULL";
            }
            else if (id.Length > 7)
            {
                StringBuilder sb = new StringBuilder();
                // A newline goes before characters 0, 7, 14 and so on. For example, "ABCDEFGHIJ"
                // becomes "ID：", a newline, "ABCDEFG", a newline, "HIJ".
                for (int i = 0; i < id.Length; i++)
                {
                    if (i % 7 == 0)
                        sb.Append(Environment.NewLine);
                    sb.Append(id[i]);
                }
                str += "ID：" + sb.ToString();

            }
            else
            {
                str += "ID：" + id;
            }
            // The final trim removes only replacement characters and NULs at the ends; the
            // inserted newlines stay.
            return str.Trim('�').Trim('\0');
        }

        /// <summary>
        /// 检查校验码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private UInt16 GetCheck(byte[] data)
        {
            UInt16 check = 0;
            for (int i = 0; i < data.Length; i++)
            {
                check += data[i];
            }
            return check;
        }

        private void crystalButton_SelectModuleDB_Click(object sender, EventArgs e)
        {
            // In folder mode, a folder path is taken as chosen. In file mode, the file must pass
            // the V4 database test, or the path box keeps its old value.
            if (checkBox_FloderModule.Checked == true)
            {
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                textBox_DbModulePath.Text = fbd.SelectedPath;
            }
            else
            {
                string edsFilter = "";
                if (!CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable, out edsFilter))
                {
                    edsFilter = "校正数据库";
                }

                string filter = edsFilter + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";

                ofd.Filter = filter;
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (CorrectionV4DBOperation.IsV4DB(ofd.FileName) == false)
                {
                    ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("AnaysisALLDBPathFail"));
                    return;
                }
                textBox_DbModulePath.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// 设置系数上传模式
        /// </summary>
        /// <param name="isSerialPort">选择串口模式则为true</param>
        private void SetCoefUploadMode(bool isSerialPort)
        {
            // Both the local field and the global setting are updated, so code that reads
            // CorrectionGlobal.CoefUploadMode sees the same mode.
            if (isSerialPort)
            {
                _uploadMode = UploadMode.SerialPort;
                CorrectionGlobal.CoefUploadMode = UploadMode.SerialPort;
            }
            else
            {
                _uploadMode = UploadMode.DVI;
                CorrectionGlobal.CoefUploadMode = UploadMode.DVI;
            }
        }

        private void SyncCoefUploadModeFromRadio(bool isModuleUpload)
        {
            // The flag chooses which radio button decides. Its checked state means serial-port
            // mode; unchecked means DVI.
            SetCoefUploadMode(isModuleUpload ? radioButton_SerPortModuleUpload.Checked : radioButton_serPortUpload.Checked);
        }

        /// <summary>
        /// 退出设置界面
        /// </summary>
        private void crystalButton_Return_Click(object sender, EventArgs e)
        {
            OnCompleteSettingEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// 下发模组系数
        /// </summary>
        private void crystalButton_SaveModuleCoef_Click(object sender, EventArgs e)
        {
            List<ScanBoardSelectedAreaInfo> scanselectdLis;
            bool isAll;
            // A failed query or an empty selection stops the save with a message.
            if (_uc_FlashInfoDisplay.GetAllSBSelectedAreaInfo(out scanselectdLis, out isAll) == false || scanselectdLis?.Count == 0)
            {
                ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetSelectAreaFail"));
                return;
            }

            DatabaseCoefType dbCoefType = comboBox_CoefModuleType.SelectedItem as DatabaseCoefType;

            // The coefficient type chosen in the combo box decides which flash-save functions run
            // below.
            CurCoefType = dbCoefType.CurCoefType;
            _isSaveComplete = false;
            string str = string.Empty;
            // Each entry pairs one save function with the extra-argument array at the same index
            // in argsList.
            List<Func<ILCTServerBaseProxy, string, byte, byte, ushort,bool, object[], bool>> funcList = null;
            List<object[]> argsList = null;
            Action<ResultData> resultFunc = ShowResultHandle;
            // Multi-layer saving writes the multi-layer coefficients and then the common
            // coefficients, both to SPI flash.
            if (CurCoefType == SyveTra.GigabitSystem.Common.CoefType.MultiLayer)
            {
                str = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerBrightCorrectionCoefSaving");
                funcList = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> ()
                {
                    CorrectionGlobal.SaveMultiLayerCorrectionCoefsToFlash,
                    CorrectionGlobal.SaveCommonCorrectionCoefsToFlash,
                };
                argsList = new List<object[]>()
                {
                    new object[]{FlashType.SPIFlash },
                    new object[]{FlashType.SPIFlash },
                };
            }
            else if (CurCoefType == SyveTra.GigabitSystem.Common.CoefType.common)
            {
                str = Frm_CorrectionConfig.GetLanguageInfo("CommonCorrectionCoefSaving");
                funcList = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort,bool, object[], bool>> ()
                {
                    CorrectionGlobal.SaveCommonCorrectionCoefsToFlash,
                };
                argsList = new List<object[]>()
                {
                    new object[]{FlashType.SPIFlash },
                };
            }
            else if (CurCoefType == SyveTra.GigabitSystem.Common.CoefType.lowlum)//低亮度
            {
                str = Frm_CorrectionConfig.GetLanguageInfo("LowLumCorrectionCoefSaving");
                funcList = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> ()
                {
                    CorrectionGlobal.SaveLowlumCorrectionCoefsToFlash,
                    CorrectionGlobal.OpenLowlumEnable
                };
            }

            // Sends the chosen functions to this one display, limited to the selected scan boards.
            // The outcome comes back through ShowResultHandle.
            CorrectionGlobal.CommonSendEx(_serverProxy, CorrectionGlobal.ScreenOperationMode, new List<ILEDDisplayInfo>() { _ledDisplayInfo },
                new List<PhysicalDisplayInfo>() { PhysicalScreenInfo }, 0, _selectedPortName,
                 funcList, argsList, false,scanselectdLis, resultFunc, Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));
            // The progress dialog opened here is the one ShowResultHandle closes.
            ShowProcessForm(str, false);

        }
        private void ShowResultHandle(ResultData result)
        {

            CloseProcessForm();
            // A success reply shows an info icon; any other result shows an error icon.
            ShowCustomMessageBox(ParentForm, result.ResultMsg, "", MessageBoxButtons.OK, result.ReplyPackageResult == SyveTra.CorrectionProtocol.ReplyPackageResult.success ? MessageBoxIconType.Info : MessageBoxIconType.Error);
        }
        private void comboBox_CoefModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables or disables the module upload-mode radio buttons to match the coefficient
            // type that was just chosen.
            SetRadioButtonEnable(comboBox_CoefModuleType, radioButton_FastModuleUpload, radioButton_SerPortModuleUpload);
        }
        private void checkBox_FloderModule_CheckedChanged(object sender, EventArgs e)
        {
            // The path box is cleared because the checkbox changes whether it holds a folder or a
            // database file.
            this.textBox_DbModulePath.Text = "";
        }
    }
}
