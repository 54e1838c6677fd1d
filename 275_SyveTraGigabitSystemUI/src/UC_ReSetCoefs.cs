/*
 * Lets the user pick scan-board areas on the LED screen and either write a 3×3 coefficient matrix
 * into them or send a store command for the coefficients already on the boards. The area selector
 * child control supplies the selection for both paths. The re-set path asks a dialog for nine
 * values, packs them per area into a byte block and sends one write request per area;
 * RequestComplete tallies failed replies in _isSaveSuccess and reports when the last area's tagged
 * reply arrives. The store path runs on a worker task that sends one blocking store command per
 * sender/port pair, then waits on a promise that polls scanner state. Both paths show a modal
 * progress form on the UI thread and close it from other threads by marshalling through
 * BeginInvoke.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;
using SyveTra.GigabitSystem.Log;
using MatrixLibrary;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using RSG;
using SyveTra.GigabitSystem.PollingScannerRegister;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 重设系数界面
    /// </summary>
    public class UC_ReSetCoefs : UC_CorrectionBase
    {
        /// <summary>
        /// Last coefficients confirmed in the dialog, keyed 0 to 8 in row-major order of the 3×3
        /// matrix; it seeds the next dialog, so earlier values come back, and SetAreaAdjustMatrix
        /// reads all nine keys.
        /// </summary>
        private Dictionary<int, int> _coefListValue = null;
        private ILEDDisplayInfo _ledDisplayInfo = null;
        private string _headString = string.Empty;
        /// <summary>
        /// Failure flag shared by the per-area replies: set true before a batch, cleared by any
        /// failed reply tagged SetAreaAdjustMatrix or SendingData, and read by RequestComplete when
        /// a final tagged reply arrives.
        /// </summary>
        bool _isSaveSuccess;

        public UC_ReSetCoefs()
        {
            InitializeComponent();
            // Starts empty and is replaced only when the dialog returns OK.
            _coefListValue = new Dictionary<int, int>();
        }

        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return _ledDisplayInfo;
            }
            set
            {
                // A null value is stored but not passed on, so the area selector keeps whatever
                // display it had before.
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                    this.uC_SelectOperatedArea_reSetCoefs.LEDDisplayInfo = value;
                }
            }
        }

        public string HeadString
        {
            set
            {
                _headString = value;
            }
        }

        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                // Setting the proxy and setting SelectedPortName run the same card-type lookup, so
                // whichever is set second pushes the card type to the selector; if the port is not
                // in EquipmentTable, the selector's NsCardType is left as it was rather than reset
                // to Unknown.
                _serverProxy = value;
                if (_serverProxy != null && _serverProxy.EquipmentTable != null)
                {
                    NSCardType cardType = NSCardType.Unknown;
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int modelId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        cardType = Common.CustomTransform.ModelIdToNSCarType(modelId);

                        if (this.uC_SelectOperatedArea_reSetCoefs != null)
                        {
                            this.uC_SelectOperatedArea_reSetCoefs.NsCardType = cardType;
                        }
                    }
                }
            }
        }

        [Browsable(false)]
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                // Same lookup as the ServerProxy setter; until a proxy with an EquipmentTable is
                // set, only the name is stored.
                _selectedPortName = value;
                if (_serverProxy != null && _serverProxy.EquipmentTable != null)
                {
                    NSCardType cardType = NSCardType.Unknown;
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int modelId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        cardType = Common.CustomTransform.ModelIdToNSCarType(modelId);

                        if (this.uC_SelectOperatedArea_reSetCoefs != null)
                        {
                            this.uC_SelectOperatedArea_reSetCoefs.NsCardType = cardType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the selector's Load, so texts are translated once the child exists; the Disposed
        /// handler is attached here too.
        /// </summary>
        private void uC_SelectOperatedArea_reSetCoefs_Load(object sender, EventArgs e)
        {
            this.UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
            this.Disposed += new EventHandler(UC_ReSetCoefs_Disposed);
        }

        private void UC_ReSetCoefs_Disposed(object sender, EventArgs e)
        {
            //LED.取消屏体闪烁
            uC_SelectOperatedArea_reSetCoefs.DisposeLEDSelected();
            // After its highlight is cleared, the selector itself is disposed here as well.
            uC_SelectOperatedArea_reSetCoefs.Dispose();
        }

        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            // The return button goes through OnCompleteSettingEvent so the highlight is cleared
            // before listeners are told.
            OnCompleteSettingEvent(this, EventArgs.Empty);
        }

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            // Base texts first, then the selector heading from key SelReSetCoefsScanBd with its
            // built-in fallback, then the selector's own texts.
            base.UpdateLanguage(hsTable, hsProtocalTable);
            this.uC_SelectOperatedArea_reSetCoefs.HeadText = GetCustomMessage("SelReSetCoefsScanBd", "选择要重新设置系数的区域");
            this.uC_SelectOperatedArea_reSetCoefs.UpdateLanguage(hsTable, hsProtocalTable);
        }

        public event EventHandler CompleteSettingEvent;
        /// <summary>
        /// Subscribers see the event only after the selector's highlight has been cleared; with no
        /// subscriber, only the clearing happens.
        /// </summary>
        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            //LED.取消屏体闪烁
            uC_SelectOperatedArea_reSetCoefs.DisposeLEDSelected();

            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(sender, e);
            }
        }


        /// <summary>
        /// 重设系数
        /// </summary>
        private void crystalButton_reSetCoefs_Click(object sender, EventArgs e)
        {
            List<ScanBoardSelectedAreaInfo> listSelectAreaInfos;
            uC_SelectOperatedArea_reSetCoefs.GetSelectedArea(out listSelectAreaInfos);
            // GetSelectedArea can hand back null or an empty list; both stop here with a warning
            // before any dialog or request.
            if (listSelectAreaInfos == null || listSelectAreaInfos.Count == 0)
            {
                // 请选择调节区域
                ShowCustomMessageBox(this.ParentForm, GetCustomMessage("NoSelectReSetArea", "请选择重新设置系数的区域！"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // The dialog is seeded with the previous coefficients; Cancel returns without touching
            // _coefListValue or sending anything.
            using (Frm_UC_ReSetCoefs frmReSetCoefs = new Frm_UC_ReSetCoefs(_coefListValue))
            {
                frmReSetCoefs.thisText = GetCustomMessage("SetCoefsValues", "设置系数");
                frmReSetCoefs.StrButton_EntryText = GetCustomMessage("ReSetbutton_OK", "确定");
                frmReSetCoefs.StrButton_CancelText = GetCustomMessage("ReSetbutton_Cancel", "取消");
                if (frmReSetCoefs.ShowDialog() == DialogResult.OK)
                {
                    _coefListValue = frmReSetCoefs.CoefListValue;
                    // ShowBusy runs on a pool thread, so ShowProcessForm posts itself with
                    // BeginInvoke and the modal progress form opens on the UI thread only after
                    // this handler returns, by which time the requests below have been sent.
                    Task.Factory.StartNew(ShowBusy);
                }
                else
                {
                    return;
                }
            }

            // Reached only after OK; the replies come back through RequestComplete, which closes
            // the progress form.
            UpdateCoefficientData(listSelectAreaInfos, _coefListValue);

        }

        public void SetScreenOperationMode()
        {
            // Passes the screen-operation mode request straight to the selector.
            this.uC_SelectOperatedArea_reSetCoefs.SetScreenOperationMode();
        }


        /// <summary>
        /// 设置进度条
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isShowCancelButton"></param>
        private void ShowProcessForm(String msg, bool isShowCancelButton)
        {
            // From another thread the call is re-posted with BeginInvoke and returns at once; on
            // the UI thread it replaces any previous progress form with a new one and blocks in
            // ShowDialog until CloseProcessForm gives it a result.
            if (!this.InvokeRequired)
            {
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }
                _processForm = new Form_ProcessingEx();
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele ts = new ShowProcessFormDele(ShowProcessForm);
                this.BeginInvoke(ts, new object[] { msg, isShowCancelButton });
            }
        }

        /// <summary>
        /// 关闭进度条
        /// </summary>
        private void CloseProcessForm()
        {
            // Same marshalling as ShowProcessForm: a close asked for on a worker thread is posted
            // and runs later on the UI thread; with no live form it does nothing.
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    // The box is modal: given its result and hidden, its ShowDialog ends (also when the task's
                    // close comes while ShowDialog is still making it); ShowProcessForm disposes it with the next
                    // box. Disposed inside its ShowDialog, Mono's modal loop ran on for ever.
                    _processForm.DialogResult = DialogResult.Cancel;
                    _processForm.Hide();
                }
            }
            else
            {
                CloseProcessFormDele ts = new CloseProcessFormDele(CloseProcessForm);
                this.BeginInvoke(ts);
            }
        }
        private void ResetProcessFormText(String msg)
        {
            // Unlike show and close, this marshals with Invoke, so a worker caller waits until the
            // text has been set on the UI thread.
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele ts = new ResetProcessFormTextDele(ResetProcessFormText);
                this.Invoke(ts, new object[] { msg });
            }
        }

        private delegate void ShowProcessFormDele(String msg, bool isShowCancelButton);
        private delegate void CloseProcessFormDele();
        private delegate void ResetProcessFormTextDele(String msg);
        /// <summary>
        /// 弹出正在设置提示框
        /// </summary>
        private void ShowBusy()
        {
            // Shows the setting message without a cancel button; the form stays until a reply
            // tagged SetAreaAdjustMatrix_Complete closes it.
            string msg = GetCustomMessage("SetParm", "正在设置请稍后.......");
            ShowProcessForm(msg, false);
        }

        /// <summary>
        /// 固化系数
        /// </summary>
        private void crystalButton_saveToHW_Click(object sender, EventArgs e)
        {
            string msg;
            List<ScanBoardSelectedAreaInfo> selectAreaList;
            uC_SelectOperatedArea_reSetCoefs.GetSelectedArea(out selectAreaList);

            _isSaveSuccess = true;

            // 按发送卡索引和端口索引汇总
            Dictionary<string, byte> dic = new Dictionary<string, byte>();
            // A null selection returns silently; an empty list gets past this check, sends no
            // store command and goes straight to the scanner-state wait.
            if (selectAreaList == null)
            {
                return;
            }
            else
            {
                foreach (var item in selectAreaList)
                {
                    // One entry per distinct sender and port, keyed as "sender-port": areas on
                    // sender 0 port 1, sender 0 port 1 and sender 1 port 0 give keys "0-1" and
                    // "1-0", so two store commands are sent.
                    if (!dic.ContainsKey(item.ScanBoardInfo.SenderIndex.ToString() + "-" + item.ScanBoardInfo.PortIndex.ToString()))
                    {
                        dic.Add(item.ScanBoardInfo.SenderIndex.ToString() + "-" + item.ScanBoardInfo.PortIndex.ToString(), 0);
                    }
                }

                msg = string.Empty;
                // The work runs on a pool thread because SaveCoefs blocks until each reply, and
                // the UI thread is about to sit in the modal progress form below.
                Task.Factory.StartNew(() => {
                    foreach (var key in dic.Keys)
                    {
                        // Each key is split back into its two parts and parsed as bytes, so an
                        // index above 255 makes the parse throw; the first failed store closes the
                        // progress form, warns, and skips the remaining pairs and the state wait.
                        bool res = SaveCoefs(_selectedPortName, byte.Parse(key.Split('-')[0]), byte.Parse(key.Split('-')[1]));
                        if (!res)
                        {
                            msg = GetCustomMessage("ReSetFailSaveToAdjustArea", "固化失败!");
                            CloseProcessForm();
                            ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return;
                        }
                    }

                    // The wait starts only after every pair has stored; its result picks the
                    // success or failure message, and the progress form is closed before the box
                    // is shown.
                    WaitScannerFinshCoefSave(selectAreaList).Then((bool res) =>
                    {
                        MessageBoxIconType mType = MessageBoxIconType.Info;
                        msg = GetCustomMessage("ReSetSaveToAdjustArea", "固化成功!");
                        if (!res)
                        {
                            mType = MessageBoxIconType.Warning;
                            msg = GetCustomMessage("ReSetFailSaveToAdjustArea", "固化失败!");
                        }

                        CloseProcessForm();
                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, mType);
                    });
                });

                msg = GetCustomMessage("SavingCofe", "正在保存校正系数......");
                // Opened last and with a cancel button; on the UI thread ShowDialog blocks here
                // while the task runs, and the task's CloseProcessForm ends it.
                ShowProcessForm(msg, true);
            }
        }

        /// <summary>
        /// 等待接收卡完成系数保存
        /// </summary>
        /// <returns></returns>
        private Promise<bool> WaitScannerFinshCoefSave(List<ScanBoardSelectedAreaInfo> selectAreaList)
        {

            // Resolves false for a null list; otherwise the selected scanners are wrapped in a
            // display description and handed to the polling register accessor, whose check result
            // settles the promise.
            Promise<bool> promise = new Promise<bool>((resolver, reject) =>
            {
                if (selectAreaList == null)
                {
                    resolver(false);
                }
                else
                {
                    StandardLEDDisplayInfo ledDisplayInfo = new StandardLEDDisplayInfo();

                    List<ScanBoardRegionInfo> scanners = new List<ScanBoardRegionInfo>();
                    selectAreaList.ForEach(s => scanners.Add(s.ScanBoardInfo));
                    ledDisplayInfo.ScannerRegionList = scanners;
                    PollingScannerRegisterAccessor registerAccessor = new PollingScannerRegisterAccessor(_serverProxy);

                    // 240 is passed to the state check as given; the promise resolves true only
                    // for CheckResult.Success.
                    registerAccessor.CheckOneScreenScannerState(_selectedPortName, ledDisplayInfo, 240).Then((re) =>
                    {
                        if (re != CheckResult.Success)
                        {
                            resolver(false);
                        }
                        else resolver(true);
                    });
                }
            });

            return promise;
        }

        /// <summary>
        /// Sends one store command to the broadcast address on the given sender and port and blocks
        /// the calling thread until the reply callback or a refused send signals the event; the
        /// result is IsCompleteOK of the reply's request.
        /// </summary>
        private bool SaveCoefs(string selectedPortName, byte senderIndex, byte portIndex)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData request = TGProtocolParser.SetCoefficientStore2SpiFlash(
                                                    _selectedPortName,
                                                    senderIndex,
                                                    portIndex,
                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                    "", false, 0, null, (sender, readResult) =>
                                                    {
                                                        res = IsCompleteOK(readResult.Request);
                                                        locker.Set();
                                                    });
            // A refused request gets no callback, so the event is set here to keep WaitOne from
            // blocking.
            if (!_serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Close();
            return res;
        }

        /// <summary>
        /// 更新选中摆设区域的系数
        /// </summary>
        /// <param name="listSelectAreaInfos"></param>
        /// <param name="coef"></param>
        private void UpdateCoefficientData(List<ScanBoardSelectedAreaInfo> listSelectAreaInfos, Dictionary<int, int> coef)
        {
            // Any failed plain-tagged reply clears this, so it must be true before the first
            // request goes out.
            _isSaveSuccess = true;
            // Worked case: three areas with no rectangle in the second give listCnt 2; the first
            // area drops it to 1 and keeps the plain tag, the third drops it to 0 and is sent with
            // the _Complete tag. Areas without rectangles send nothing.
            int listCnt = listSelectAreaInfos.FindAll(a => a.SelectedRectInSB.Count > 0).Count;
            // Only the last area that has a rectangle gets the "_Complete" tag, and
            // RequestComplete shows the final message and closes the progress form only for that
            // tag.
            string tag = "SetAreaAdjustMatrix";
            foreach (ScanBoardSelectedAreaInfo rowData in listSelectAreaInfos)
            {
                if (rowData.SelectedRectInSB.Count == 0)
                {
                    continue;
                }

                listCnt--;
                if (listCnt == 0)
                {
                    tag = "SetAreaAdjustMatrix_Complete";
                }
                SetAreaAdjustMatrix(rowData, coef, tag);
            }
        }

        /// <summary>
        /// 设置摆设区域调节校正矩阵
        /// </summary>
        private void SetAreaAdjustMatrix(ScanBoardSelectedAreaInfo scanBoardAreaInfo, Dictionary<int, int> coef, string tag)
        {
            // Keys 0 to 8 fill the matrix row by row, so coef[4] lands at [1,1]; a missing key
            // makes the Dictionary indexer throw KeyNotFoundException before any request is sent
            // for this area.
            Matrix matrixCoef = new Matrix(3, 3);
            matrixCoef[0, 0] = coef[0];
            matrixCoef[0, 1] = coef[1];
            matrixCoef[0, 2] = coef[2];
            matrixCoef[1, 0] = coef[3];
            matrixCoef[1, 1] = coef[4];
            matrixCoef[1, 2] = coef[5];
            matrixCoef[2, 0] = coef[6];
            matrixCoef[2, 1] = coef[7];
            matrixCoef[2, 2] = coef[8];

            SetAreaAdjustMatrixReSet(scanBoardAreaInfo, matrixCoef, tag);
        }

        private void SetAreaAdjustMatrixReSet(ScanBoardSelectedAreaInfo scanBoardAreaInfo, Matrix matrix, string tag)
        {
            // 9 header bytes plus 16 two-byte coefficients: 9 + 32 = 41, the same as 8 * 5 + 1.
            byte[] datas = new byte[8 * 5 + 1];
            // Only the first rectangle of the area is encoded; any others in SelectedRectInSB are
            // not sent.
            int startPointX = scanBoardAreaInfo.SelectedRectInSB[0].X;
            int startPointY = scanBoardAreaInfo.SelectedRectInSB[0].Y;
            int width = scanBoardAreaInfo.SelectedRectInSB[0].Width;
            int height = scanBoardAreaInfo.SelectedRectInSB[0].Height;

            // The first byte is a fixed 2, then X, Y, width and height as two bytes each, low byte
            // first, so values are cut to 16 bits: X = 300 gives bytes 44 and 1.
            datas[0] = 2;
            datas[1] = (byte)startPointX;
            datas[2] = (byte)(startPointX >> 8);
            datas[3] = (byte)startPointY;
            datas[4] = (byte)(startPointY >> 8);
            datas[5] = (byte)width;
            datas[6] = (byte)(width >> 8);
            datas[7] = (byte)height;
            datas[8] = (byte)(height >> 8);

            int index = 9;
            // Builds a 4×4 grid: rows and columns 0 to 2 carry the 3×3 matrix, column 3 of rows 0
            // to 2 is 0, and row 3 is 0, matrix[0,1], matrix[0,2], matrix[0,0].
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    short coefElement = 0;
                    if (i == 3 || j == 3)
                    {
                        coefElement = 0;
                        if (i == 3)
                        {
                            if (j == 1 || j == 2)
                            {
                                coefElement = (short)matrix[0, j];
                            }
                            else if (j == 3)
                            {
                                coefElement = (short)matrix[0, 0];
                            }
                        }
                    }
                    else
                    {
                        coefElement = (short)matrix[i, j];
                    }
                    // Element (i, j) goes to offset 9 + (i * 4 + j) * 2, low byte first: element
                    // (1, 2) fills bytes 21 and 22, and element (3, 3) fills 39 and 40, the end of
                    // the 41-byte block.
                    datas[(i * 4 + j) * 2 + index] = (byte)coefElement;
                    datas[((i * 4 + j) * 2) + 1 + index] = (byte)(coefElement >> 8);

                }
            }

            // Addressed by the area's sender, port and connect index; the tag is passed with the
            // request, and the reply goes to CompleteRequestDealing.
            PackageRequestWriteData request = TGProtocolParser.SetAreaCoefsOperate(
               _selectedPortName,
               scanBoardAreaInfo.ScanBoardInfo.SenderIndex,
               scanBoardAreaInfo.ScanBoardInfo.PortIndex,
               scanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               tag, false, datas, null, CompleteRequestDealing);

            _serverProxy.SendRequestWriteData(request);
        }
        protected override void RequestComplete(Nova.Message.Common.PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // A reply arriving on another thread is re-run synchronously on the UI thread with
            // Invoke before any message box or form is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    RequestComplete(packageRes, comRes, ackType, strTag, request);
                }));
            }
            else
            {
                base.RequestComplete(packageRes, comRes, ackType, strTag, request);
                // A result other than OK in any of the three fields counts as a failure and is
                // logged; then the tag decides the effect: plain tags only clear _isSaveSuccess,
                // end tags show the failure box and close the progress form.
                if (packageRes != PackageResults.ok || comRes != CommResults.OK || ackType != AckResults.OK)
                {
                    SystemLogCtrl.Info
                        (string.Format("RequestComplete Error!!!ackType：{0}，comRes：{1}，packageRes：{2}", ackType, comRes, packageRes));

                    switch (strTag)
                    {
                        case "SetAreaAdjustMatrix":
                            _isSaveSuccess = false;
                            break;
                        case "SetAreaAdjustMatrix_Complete":
                            ShowCustomMessageBox(ParentForm, GetCustomMessage("ReSetFailToAdjustArea", "设置区域的系数失败!"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            // Started on a pool thread, CloseProcessForm posts itself back with
                            // BeginInvoke and runs after this handler returns.
                            Task.Factory.StartNew(CloseProcessForm);
                            break;
                        case "SendingData":
                            _isSaveSuccess = false;
                            break;
                        case "SendingData_End":
                            Task.Factory.StartNew(CloseProcessForm);
                            ShowCustomMessageBox(ParentForm, GetCustomMessage("ReSetFailSaveToAdjustArea", "固化失败!"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // On success, SetAreaAdjustMatrix_Complete reports success only if no earlier
                    // plain-tagged reply failed; successful replies with plain tags do nothing.
                    if (strTag == "SetAreaAdjustMatrix_Complete" && _isSaveSuccess)
                    {
                        ShowCustomMessageBox(ParentForm, GetCustomMessage("ReSetToAdjustArea", "设置区域的系数成功!"), "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                        Task.Factory.StartNew(CloseProcessForm);
                    }
                    else if (strTag == "SetAreaAdjustMatrix_Complete")
                    {
                        ShowCustomMessageBox(ParentForm, GetCustomMessage("ReSetFailToAdjustArea", "设置区域的系数失败!"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        Task.Factory.StartNew(CloseProcessForm);
                    }
                    if (strTag == "SendingData_End" && _isSaveSuccess)
                    {
                        ShowCustomMessageBox(ParentForm, GetCustomMessage("ReSetSaveToAdjustArea", "固化成功!"), "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                        Task.Factory.StartNew(CloseProcessForm);
                    }
                }
            }
        }

        private string GetCustomMessage(string messageKey, string messageDefault)
        {
            string retString = "";
            // Looks the key up in Frm_CorrectionConfig.HsLangTable and falls back to the given
            // default when the lookup reports failure.
            if (!Common.CustomTransform.GetLanguageString(messageKey, Frm_CorrectionConfig.HsLangTable, out retString))
            {
                retString = messageDefault;
            }
            return retString;
        }

        public void UC_ReSetCoefs_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards this control's key presses to the selector; wired to KeyDown in
            // InitializeComponent.
            this.uC_SelectOperatedArea_reSetCoefs.UC_SelectOperatedArea_KeyDown(sender, e);
        }

        public void UC_ReSetCoefs_KeyUp(object sender, KeyEventArgs e)
        {
            uC_SelectOperatedArea_reSetCoefs.UC_SelectOperatedArea_KeyUp(sender, e);
        }

        private CrystalButton crystalButton_restart;
        private CrystalButton crystalButton_reSetCoefs;
        /// <summary>
        /// The area selector holds the selection, the LED highlight and the card type; both action
        /// buttons start from its GetSelectedArea.
        /// </summary>
        private UC_SelectOperatedArea uC_SelectOperatedArea_reSetCoefs;
        private CrystalButton crystalButton_saveHW;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; base then releases
            // the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three buttons and the selector, lays them out and wires the return, re-set
        /// and store Click handlers, the selector's Load, and this control's key events.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_restart = new CrystalButton();
            this.crystalButton_reSetCoefs = new CrystalButton();
            this.uC_SelectOperatedArea_reSetCoefs = new UC_SelectOperatedArea();
            this.crystalButton_saveHW = new CrystalButton();
            this.SuspendLayout();
            // 
            // crystalButton_restart
            // 
            this.crystalButton_restart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_restart.AutoEllipsis = true;
            this.crystalButton_restart.BackColor = Color.DodgerBlue;
            this.crystalButton_restart.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_restart.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_restart.ButtonClickColor = Color.Green;
            this.crystalButton_restart.ButtonCornorRadius = 5;
            this.crystalButton_restart.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_restart.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_restart.ForeColor = Color.Black;
            this.crystalButton_restart.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_restart.IsButtonFoucs = false;
            this.crystalButton_restart.Location = new Point(692, 550);
            this.crystalButton_restart.Name = "crystalButton_restart";
            this.crystalButton_restart.Size = new Size(87, 28);
            this.crystalButton_restart.TabIndex = 7;
            this.crystalButton_restart.Text = "返回";
            this.crystalButton_restart.Transparency = 50;
            this.crystalButton_restart.UseVisualStyleBackColor = false;
            this.crystalButton_restart.Click += new EventHandler(this.crystalButton_restart_Click);
            // 
            // crystalButton_reSetCoefs
            // 
            this.crystalButton_reSetCoefs.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_reSetCoefs.AutoEllipsis = true;
            this.crystalButton_reSetCoefs.BackColor = Color.DodgerBlue;
            this.crystalButton_reSetCoefs.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_reSetCoefs.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_reSetCoefs.ButtonClickColor = Color.Green;
            this.crystalButton_reSetCoefs.ButtonCornorRadius = 5;
            this.crystalButton_reSetCoefs.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_reSetCoefs.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_reSetCoefs.ForeColor = Color.Black;
            this.crystalButton_reSetCoefs.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_reSetCoefs.IsButtonFoucs = false;
            this.crystalButton_reSetCoefs.Location = new Point(498, 550);
            this.crystalButton_reSetCoefs.Name = "crystalButton_reSetCoefs";
            this.crystalButton_reSetCoefs.Size = new Size(87, 28);
            this.crystalButton_reSetCoefs.TabIndex = 6;
            this.crystalButton_reSetCoefs.Text = "重设系数";
            this.crystalButton_reSetCoefs.Transparency = 50;
            this.crystalButton_reSetCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_reSetCoefs.Click += new EventHandler(this.crystalButton_reSetCoefs_Click);
            // 
            // uC_SelectOperatedArea_reSetCoefs
            // 
            this.uC_SelectOperatedArea_reSetCoefs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uC_SelectOperatedArea_reSetCoefs.AutoScroll = true;
            this.uC_SelectOperatedArea_reSetCoefs.CaculateDelayExpectTime = 4000;
            this.uC_SelectOperatedArea_reSetCoefs.HeadText = "选择要重新设置系数的区域";
            this.uC_SelectOperatedArea_reSetCoefs.IsUseExtendScreen = false;
            this.uC_SelectOperatedArea_reSetCoefs.LEDDisplayInfo = null;
            this.uC_SelectOperatedArea_reSetCoefs.Location = new Point(1, 9);
            this.uC_SelectOperatedArea_reSetCoefs.Name = "uC_SelectOperatedArea_reSetCoefs";
            this.uC_SelectOperatedArea_reSetCoefs.NsCardType = NSCardType.Unknown;
            this.uC_SelectOperatedArea_reSetCoefs.SelectByPixelsEnable = true;
            this.uC_SelectOperatedArea_reSetCoefs.SelectedPortName = "";
            this.uC_SelectOperatedArea_reSetCoefs.ServerProxy = null;
            this.uC_SelectOperatedArea_reSetCoefs.Size = new Size(780, 535);
            this.uC_SelectOperatedArea_reSetCoefs.TabIndex = 4;
            this.uC_SelectOperatedArea_reSetCoefs.UploadMode = UploadMode.SerialPort;
            this.uC_SelectOperatedArea_reSetCoefs.Load += new EventHandler(this.uC_SelectOperatedArea_reSetCoefs_Load);
            // 
            // crystalButton_saveHW
            // 
            this.crystalButton_saveHW.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_saveHW.AutoEllipsis = true;
            this.crystalButton_saveHW.BackColor = Color.DodgerBlue;
            this.crystalButton_saveHW.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_saveHW.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_saveHW.ButtonClickColor = Color.Green;
            this.crystalButton_saveHW.ButtonCornorRadius = 5;
            this.crystalButton_saveHW.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_saveHW.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_saveHW.ForeColor = Color.Black;
            this.crystalButton_saveHW.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_saveHW.IsButtonFoucs = false;
            this.crystalButton_saveHW.Location = new Point(595, 550);
            this.crystalButton_saveHW.Name = "crystalButton_saveHW";
            this.crystalButton_saveHW.Size = new Size(87, 28);
            this.crystalButton_saveHW.TabIndex = 6;
            this.crystalButton_saveHW.Text = "固化";
            this.crystalButton_saveHW.Transparency = 50;
            this.crystalButton_saveHW.UseVisualStyleBackColor = false;
            this.crystalButton_saveHW.Click += new EventHandler(this.crystalButton_saveToHW_Click);
            // 
            // UC_ReSetCoefs
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.crystalButton_restart);
            this.Controls.Add(this.crystalButton_saveHW);
            this.Controls.Add(this.crystalButton_reSetCoefs);
            this.Controls.Add(this.uC_SelectOperatedArea_reSetCoefs);
            this.Name = "UC_ReSetCoefs";
            this.Size = new Size(783, 586);
            this.KeyDown += new KeyEventHandler(this.UC_ReSetCoefs_KeyDown);
            this.KeyUp += new KeyEventHandler(this.UC_ReSetCoefs_KeyUp);
            this.ResumeLayout(false);
        }
    }
}
