/*
 * Drives the correction-coefficient hardware operations of a user control: uploading chroma
 * coefficients over the selected port, saving them to receiving-card flash, reloading them (undo)
 * and erasing them. An upload runs on a new thread that raises BeginUploadCoefsEvent and hands the
 * screen list, the current screen index and UC_CoefMananger's destination coefficients to a
 * DVICoefficientUpload. That uploader's completion handler switches back to the UI thread, reports
 * the result, enables undo and save, and raises EndUploadCoefsEvent. Save, undo and erase send one
 * protocol request per port or per selected receiving card through the server proxy, and the last
 * request of each batch carries a tag ending in "_Complete". RequestComplete reads those tags to
 * pick a failure or success message, checks receiving-card state after a completed save, and then
 * disables undo and save.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Nova.Resource.Language;
using Nova.Correct.QuickViewCorrect;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using BrightDarkLineFileOperate;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;

using Nova.Windows.Forms;
using Novc.Platform.DAL.Player.Access;
using Nova.Control;
using Nova.Database;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;

using Nova.Correct.CommonEnum;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.PollingScannerRegister;
using Nova.Message.Common;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_UpLoadCoefficient : UC_CorrectionUIBase
    {
        #region 字段
        private BindingSource _dgvSource = new BindingSource();
        private string[] _scannerBdListHeadNames = { "发送卡序号", "网口序号", "接收卡序号", "起始X", "起始Y", "宽度", "高度" };
        // 颜色区域框体
        private Frm_ColorZoneDisplay _colorZoneFrm = null;

        /// <summary>
        /// Created only by the three-argument constructor. Its CoefUploadCompleted event is how
        /// upload results come back to this control.
        /// </summary>
        private DVICoefficientUpload _dviUploader = null;
        /// <summary>
        /// Holds the worker thread from the latest upload click. Each click replaces the reference
        /// with a new thread.
        /// </summary>
        private Thread _writeCoefsThread = null;

        /// <summary>
        /// 区域类型
        /// </summary>
        private enum AreaSelectType
        {
            /// <summary>
            /// 全屏
            /// </summary>
            FullScreen = 0,

            /// <summary>
            /// 像素区域
            /// </summary>
            PixelArea = 1,

            /// <summary>
            /// 拓扑结构
            /// </summary>
            Topology = 2
        }

        /// <summary>
        /// 数据库类型
        /// </summary>
        private enum DataBaseType
        {
            /// <summary>
            /// 屏体
            /// </summary>
            Screen = 0,

            /// <summary>
            /// 箱体
            /// </summary>
            Cabinet = 1
        }
        #endregion

        #region 事件
        /// <summary>
        /// 开始上传事件。
        /// </summary>
        public event EventHandler BeginUploadCoefsEvent;

        /// <summary>
        /// 开始上传事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBeginUploadCoefsEvent(object sender, EventArgs e)
        {
            // Called from WriteCoefsThreadCallBack on the upload worker thread, so subscribers run
            // off the UI thread and must marshal any control access themselves.
            if (BeginUploadCoefsEvent != null)
            {
                BeginUploadCoefsEvent(sender, e);
            }
        }       
        /// <summary>
        /// 系数上传结束事件。
        /// </summary>
        public event EventHandler EndUploadCoefsEvent;
        
        /// <summary>
        /// 系数上传结束事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEndUploadCoefsEvent(object sender, EventArgs e)
        {
            // Raised from DviUploader_CoefUploadCompleted only after it has switched to the UI
            // thread, so subscribers run on the UI thread after the result message and button
            // updates.
            if (EndUploadCoefsEvent != null)
            {
                EndUploadCoefsEvent(sender, e);
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Builds only the controls. The screen list, server proxy, port name and DVI uploader stay
        /// unset, and the upload path relies on the other constructor having set them.
        /// </summary>
        public UC_UpLoadCoefficient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the screen list, server proxy and port name that every hardware request below is
        /// built from. It then creates the DVI uploader on the same proxy and port.
        /// </summary>
        public UC_UpLoadCoefficient(List<ILEDDisplayInfo> ledDisplayList, ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            InitializeComponent();
            _ledDisplayList = ledDisplayList;
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
            _dviUploader = new DVICoefficientUpload(_serverProxy, _selectedPortName);
            // This subscription routes each upload completion to the handler that closes progress,
            // shows the result, re-enables undo and save, and raises EndUploadCoefsEvent.
            _dviUploader.CoefUploadCompleted += new CoefUploadCompletedEventHandler(DviUploader_CoefUploadCompleted);
        }

        #endregion

        private void NoScreenDisplay()
        {
            crystalButton_uploadCoeficient.Enabled = false;
            crystalButton_saveToScanner.Enabled = false;
            crystalButton_undoLast.Enabled = false;
            crystalButton_erasureCoef.Enabled = false;
        }
        #region 方法--数据库操作--获取列表
        /// <summary>
        /// Maps a database operation result to message text. The value returned is the one looked
        /// up in the language resources at the end of the method.
        /// </summary>
        private string DatabaseErrorToString(DBOperationType operationRes)
        {
            string result = string.Empty;
            switch (operationRes)
            {
                case DBOperationType.DB_DATALACK:

                    result = "数据库错误：数据库数据有缺失！";
                    break;
                case DBOperationType.DB_INVALID_PARAS:

                    result = "数据库错误：数据库参数无效！";
                    break;
                case DBOperationType.DB_INVALID_PASSWORD:

                    result = "数据库错误：数据库密码无效！";
                    break;
                case DBOperationType.DB_NOCONNECTION:

                    result = "数据库错误：没有与数据库建立连接！";
                    break;
                case DBOperationType.DB_NOFOUND_SPECIFIEDDATA:

                    result = "数据库错误：在数据库中没有找到对应数据！";
                    break;
                case DBOperationType.DB_OCCUPY:

                    result = "数据库错误：数据库操作对象正被占用！";
                    break;
                case DBOperationType.DB_OTHERS:

                    result = "数据库错误：数据库发生未知错误！";
                    break;
                case DBOperationType.DB_OVERFLOW:

                    result = "数据库错误：数据溢出！";
                    break;
                default:

                    result = "数据库错误：未知错误！";
                    break;
            }
            // The lookup key is the enum member's name. For example, DBOperationType.DB_OVERFLOW
            // looks up the key "DB_OVERFLOW".
            result = Frm_CorrectionConfig.GetLanguageInfo(operationRes.ToString());
            return result;
        }
        #endregion


        #region DviUploader事件

        /// <summary>
        /// DVI接口系数上传完成事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            // Upload completion may be reported off the UI thread. In that case the else branch
            // re-enters this method through Invoke, which blocks the calling thread until the UI
            // thread has run it.
            if (!InvokeRequired)
            {
                #region 更新UI
                // Closes the progress display first, then shows a success or error message chosen
                // by e.Result.
                CloseProcessForm();

                if (e.Result == CoefOperationResult.Succeed)
                {
                    string info = Frm_CorrectionConfig.GetLanguageInfo("CofesUploadOK");
                    ShowCustomMessageBox(ParentForm, info);

                }
                else
                {
                    string info = Frm_CorrectionConfig.GetLanguageInfo("CofesUploadFail");
                    ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                }
                // Undo and save start disabled in the designer. They become usable after an upload
                // completes, whatever its result.
                EnableControl(crystalButton_undoLast, true);
                EnableControl(crystalButton_saveToScanner, true);
                #endregion

                // Raised last, after all UI updates, and only on the UI-thread pass through this
                // method.
                OnEndUploadCoefsEvent(this, EventArgs.Empty);

            }
            else
            {
                DviUploader_CoefUploadCompletedDele d = DviUploader_CoefUploadCompleted;
                Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 异步系统上传系数结果结果返回事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnAsySysCoefsUploadComplete(object sender, Nova.SiteManager.RecvReplyEventArgs args)
        {
            // Same marshalling pattern as the DVI handler: a call from another thread re-invokes
            // this method on the UI thread and waits for it.
            if (!InvokeRequired)
            {
                #region 更新UI
                // Closes the progress form only if it exists and has not already been disposed.
                if ((_frmProc != null) && !_frmProc.IsDisposed)
                {
                    _frmProc.Close();
                }

                // A reply code of 0 counts as success; any other code is treated as a failure.
                if (args.Reply.Res == 0)
                {
                    string info = Frm_CorrectionConfig.GetLanguageInfo("CofesUploadOK");
                    ShowCustomMessageBox(this.ParentForm, info);

                }
                else
                {
                    string info = Frm_CorrectionConfig.GetLanguageInfo("CofesUploadFail");
                    // Parses the numeric reply code as a CoefOperationResult and looks up text
                    // under that member's name. For a code matching no member, the parse keeps the
                    // number, so the text is looked up under its digits.
                    string error = Frm_CorrectionConfig.GetLanguageInfo(((CoefOperationResult)System.Enum.Parse(typeof(CoefOperationResult),
                        args.Reply.Res.ToString())).ToString());
                    // 校正模块升级错误信息可能为空
                    if (args.Reply.Res == (byte)CoefOperationResult.Unknown)
                    {
                        info += error;
                    }// 屏体没接校正模块
                    else if (args.Reply.Res == (byte)CoefOperationResult.NoScreenInfo || args.Reply.Res == (byte)CoefOperationResult.CommunicationError)
                    {
                        info += error;
                    }else if (args.Reply.Res == (byte)CoefOperationResult.SizeError)//B板超容量
                    {
                        info += error;
                    }
                    ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                }
                // Undo and save are enabled after any result here as well. Unlike the DVI handler,
                // this one does not raise EndUploadCoefsEvent.
                EnableControl(crystalButton_undoLast, true);
                EnableControl(crystalButton_saveToScanner, true);
                #endregion
            }
            else
            {
                Action<object, Nova.SiteManager.RecvReplyEventArgs> d = OnAsySysCoefsUploadComplete;
                Invoke(d, new object[] { sender, args });
            }
        }

        #endregion

        #region 写入系数线程回调函数
        /// <summary>
        /// Runs on the thread started by the upload click. It announces the start, unpacks
        /// ThreadParameters and starts a chroma upload for the captured screen index; the result
        /// arrives later through DviUploader_CoefUploadCompleted.
        /// </summary>
        private void WriteCoefsThreadCallBack(Object state)
        {
            OnBeginUploadCoefsEvent(this, EventArgs.Empty);
            // The cast holds because crystalButton_uploadCoeficient_Click is the only shown
            // starter of this callback, and it always passes a ThreadParameters.
            ThreadParameters param = (ThreadParameters)state;
            _dviUploader.StartUpload(param.ledDisplayList, param.screenIndex, param.coefficientInfo, CoefType.Chroma);
        }

        /// <summary>
        /// Bundles the three upload inputs so they can travel through the single object argument of
        /// ParameterizedThreadStart.
        /// </summary>
        private class ThreadParameters
        {
            public List<ILEDDisplayInfo> ledDisplayList;
            public int screenIndex;
            public List<WriteCoefficientInfo> coefficientInfo;
        }
        #endregion

        #region 关闭颜色框体

        /// <summary>
        /// Closes and disposes the color-zone form when the field holds one. Nothing happens when
        /// it is null.
        /// </summary>
        public void CloseCustomForm()
        {
            if (_colorZoneFrm != null)
            {
                _colorZoneFrm.Close();
                _colorZoneFrm.Dispose();
            }
        }
        #endregion

        #region 使能控件
        /// <summary>
        /// 使能指定控件
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="enable"></param>
        private void EnableControl(System.Windows.Forms.Control ctrl, bool enable)
        {
            // Controls may only be changed on the thread that created them. Calls from other
            // threads are forwarded through Invoke, which waits until the UI thread has applied
            // the change.
            if (!InvokeRequired)
            {
                ctrl.Enabled = enable;
            }
            else
            {
                EnableControlDele d = EnableControl;
                Invoke(d, new object[] { ctrl, enable });
            }
        }
        #endregion

        #region 颜色区域框体事件
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnColorZoneFrmMouseDown(object sender, MouseEventArgs e)
        {
            // Only the right mouse button opens the menu. e.Location is relative to the color-zone
            // form, so it is converted to screen coordinates, which ContextMenuStrip.Show(Point)
            // expects.
            if (e.Button == MouseButtons.Right)
            {
                Point location = _colorZoneFrm.PointToScreen(e.Location);
                contextMenuStrip_colorZoneMenu.Show(location);
            }
        }
        #endregion
 
        #region 事件函数
        /// <summary>
        /// Delegate types that match the two self-reinvoking methods, so those methods can be
        /// passed to Control.Invoke.
        /// </summary>
        private delegate void DviUploader_CoefUploadCompletedDele(object sender, CoefUploadCompletedEventArgs e);

        private delegate void EnableControlDele(System.Windows.Forms.Control ctrl, bool enable);

        #endregion

        private void UC_UpLoadCoefficient_Load(object sender, EventArgs e)
        {

        }

        #region 按钮事件
        /// <summary>
        /// 上传系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_uploadCoeficient_Click(object sender, EventArgs e)
        {
            string info = string.Empty;
            // Stops before any thread is created when there is no screen. The built-in Chinese
            // text is used when the language lookup returns an empty string.
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                info = GetLanguageString("NoScreen");
                if (info == string.Empty)
                {
                    info = "当前没有显示屏信息!";
                }
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }

            // The screen index is copied into the parameters now, on the UI thread, so later
            // changes to _currentScreenIndex do not change which screen this upload targets.
            ThreadParameters param = new ThreadParameters();
            param.ledDisplayList = _ledDisplayList;
            param.screenIndex = _currentScreenIndex;
            // Takes whatever list UC_CoefMananger exposes as its destination coefficients at the
            // moment of the click.
            param.coefficientInfo = UC_CoefMananger.DestCoefficientInfoList;
            _writeCoefsThread = new Thread(new ParameterizedThreadStart(WriteCoefsThreadCallBack));
            _writeCoefsThread.Start(param);

            info = GetLanguageString("Uploading");
            if (info == string.Empty)
            {
                info = "正在上传校正系数,请稍候......";
            }
            // The progress text is shown after the thread has been started. Its close comes from
            // the completion handler.
            SetProcCtrlText(info, false);
        }

        /// <summary>
        /// 保存到接收卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_saveToScanner_Click(object sender, EventArgs e)
        {
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                string info = GetLanguageString("NoScreen");
                if (info == string.Empty)
                {
                    info = "当前没有显示屏信息!";
                }
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }

            // Gets every sender/port pair of the current screen. _currentScreenIndex must be a
            // valid index into _ledDisplayList.
            List<ScreenPortAddrInfo> portAddrList;
            _ledDisplayList[_currentScreenIndex].GetScreenPortAddrInfo(out portAddrList);
            // Sends one store command per pair, and only the last is tagged _Complete. With 3
            // pairs the tags are plain, plain, _Complete, so only the third success produces the
            // "saved" message. An empty list sends nothing.
            for (int i = 0; i < portAddrList.Count; i++)
            {
                bool isLast = (i == portAddrList.Count - 1);
                SaveCoefsToFlash(portAddrList[i].SenderIndex, portAddrList[i].PortIndex, FlashType.SPIFlash, isLast);
            }
        }

        /// <summary>
        /// 撤销更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_undoLast_Click(object sender, EventArgs e)
        {
            string info = "";
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                info = GetLanguageString("NoScreen");
                if (info == string.Empty)
                {
                    info = "当前没有显示屏信息!";
                }
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }
            // Undo and erase act per selected receiving card from UC_CoefMananger's current
            // selection, so a null or empty selection stops here.
            if (UC_CoefMananger.CurSelAreaInfoList == null || UC_CoefMananger.CurSelAreaInfoList.Count == 0)
            {
                info = GetLanguageString("HaveNotSelArea");
                if (info == string.Empty)
                {
                    info = "没有选择操作区域！";
                }
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }

            info = GetLanguageString("SureUndoCoef");
            if (info == "")
            {
                info = "确认撤销当前选择区域所包含的接收卡的校正系数？";
            }
            // Any answer other than Yes cancels without sending a request.
            if (ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.YesNo, MessageBoxIconType.QUESTION) != DialogResult.Yes)
            {
                return;
            }

            // Each selected card gets a reload-from-SPI-flash request. Only the last is tagged
            // _Complete, so a single RegainOK message follows the whole batch.
            int count = UC_CoefMananger.CurSelAreaInfoList.Count;
            for (int i = 0; i < count; i++)
            {
                bool isLast = (i == count - 1);
                ScanBoardSelectedAreaInfo areaInfo = UC_CoefMananger.CurSelAreaInfoList[i];
                ReloadCoefs(areaInfo.ScanBoardInfo.SenderIndex, areaInfo.ScanBoardInfo.PortIndex, areaInfo.ScanBoardInfo.ConnectIndex, FlashType.SPIFlash, isLast);
            }
        }

        /// <summary>
        /// 擦除系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_erasureCoef_Click(object sender, EventArgs e)
        {
            string info = "";
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                info = GetLanguageString("NoScreen");
                if (info == string.Empty)
                {
                    info = "当前没有显示屏信息!";
                }
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }
            if (UC_CoefMananger.CurSelAreaInfoList == null || UC_CoefMananger.CurSelAreaInfoList.Count == 0)
            {
                info = GetLanguageString("HaveNotSelArea");
                if (info == string.Empty)
                {
                    info = "没有选择操作区域！";
                }
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }

            info = GetLanguageString("SureErasureCoef");
            if (info == "")
            {
                info = "确认擦除当前选择区域所包含的接收卡的校正系数？";
            }
            if (ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.YesNo, MessageBoxIconType.QUESTION) != DialogResult.Yes)
            {
                return;
            }

            // Each card gets an erase followed by a reload for the same card. The reload always
            // passes isLast false, so only the last erase carries a _Complete tag. With 2 cards
            // the order is erase, reload, erase_Complete, reload, and ClearOK is driven by the
            // second erase.
            int count = UC_CoefMananger.CurSelAreaInfoList.Count;
            for (int i = 0; i < count; i++)
            {
                bool isLast = (i == count - 1);
                ScanBoardSelectedAreaInfo areaInfo = UC_CoefMananger.CurSelAreaInfoList[i];
                EraseCoefs(areaInfo.ScanBoardInfo.SenderIndex, areaInfo.ScanBoardInfo.PortIndex, areaInfo.ScanBoardInfo.ConnectIndex, FlashType.SPIFlash, isLast);
                ReloadCoefs(areaInfo.ScanBoardInfo.SenderIndex, areaInfo.ScanBoardInfo.PortIndex, areaInfo.ScanBoardInfo.ConnectIndex, FlashType.SPIFlash, false);
            }
        }
        #endregion

        #region 硬件操作
        /// <summary>
        /// 保存系数到Flash
        /// </summary>
        private void SaveCoefsToFlash(byte senderIndex, byte portIndex, FlashType flashType, bool isLast)
        {
            // Builds the store command for the chosen flash type, sent to every receiving card on
            // the sender/port through the broadcast address. The request carries
            // CompleteRequestDealing as its callback and the tag that RequestComplete later
            // matches on.
            PackageRequestWriteData request = null;
            string procText = string.Empty;
            if (flashType == FlashType.SPIFlash)
            {
                string tag = "SetCoefficientStore2SpiFlash";
                procText = Frm_CorrectionConfig.GetLanguageInfo("SavingCoef");
                if (isLast)
                {
                    tag = "SetCoefficientStore2SpiFlash_Complete";
                }
                request = TGProtocolParser.SetCoefficientStore2SpiFlash(_selectedPortName, senderIndex, portIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, 0,
                    null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            else if (flashType == FlashType.IIcFlash)
            {
                string tag = "SetCoefficientStore2IIcFlash";
                procText = Frm_CorrectionConfig.GetLanguageInfo("ModuleFlashSaveCoefs");
                if (isLast)
                {
                    tag = "SetCoefficientStore2IIcFlash_Complete";
                }
                request = TGProtocolParser.SetCoefficientStore2IIcFlash(_selectedPortName, senderIndex, portIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, 0,
                    null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            _serverProxy.SendRequestWriteData(request);
            // The progress display is updated after every send, not only after the last one.
            SetProcCtrlText(procText, true);
        }

        /// <summary>
        /// 从Flash重新加载系数
        /// </summary>
        private void ReloadCoefs(byte senderIndex, byte portIndex, ushort scanBdIndex, FlashType flashType, bool isLast)
        {
            // Same shape as SaveCoefsToFlash, but addressed to one receiving card by scanBdIndex
            // instead of the broadcast address, and it sets no progress text.
            PackageRequestWriteData request = null;
            if (flashType == FlashType.SPIFlash)
            {
                string tag = "SetCoefficientReloadFromSpiFlash";
                if (isLast)
                {
                    tag = "SetCoefficientReloadFromSpiFlash_Complete";
                }
                request = TGProtocolParser.SetCoefficientReloadFromSpiFlash(_selectedPortName, senderIndex, portIndex, scanBdIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, 0,
                    null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            else if (flashType == FlashType.IIcFlash)
            {
                string tag = "SetCoefficientReloadFromIIcFlash";
                if (isLast)
                {
                    tag = "SetCoefficientReloadFromIIcFlash_Complete";
                }
                request = TGProtocolParser.SetCoefficientReloadFromIIcFlash(_selectedPortName, senderIndex, portIndex, scanBdIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, 0,
                    null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 擦除Flash中的系数
        /// </summary>
        private void EraseCoefs(byte senderIndex, byte portIndex, ushort scanBdIndex, FlashType flashType, bool isLast)
        {
            // Builds an erase request for one receiving card. RequestComplete groups the SPI and
            // IIc erase tags together, so both report the same ClearOK or ClearFial text.
            PackageRequestWriteData request = null;
            if (flashType == FlashType.SPIFlash)
            {
                string tag = "SetCoefficientInSpiFlashErase";
                if (isLast)
                {
                    tag = "SetCoefficientInSpiFlashErase_Complete";
                }
                request = TGProtocolParser.SetCoefficientInSpiFlashErase(_selectedPortName, senderIndex, portIndex, scanBdIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, 0,
                    null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            else if (flashType == FlashType.IIcFlash)
            {
                string tag = "SetCoefficientInIIcFlashErase";
                if (isLast)
                {
                    tag = "SetCoefficientInIIcFlashErase_Complete";
                }
                request = TGProtocolParser.SetCoefficientInIIcFlashErase(_selectedPortName, senderIndex, portIndex, scanBdIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, 0,
                    null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 请求完成处理
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // The base handling runs first. This override then chooses messages from strTag, which
            // holds the tags set by the three hardware methods above.
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);

            // Success needs all three results to be ok. Any other combination is logged and
            // reported as a failure, and the method returns without changing the buttons.
            bool isSucceed = ackType == AckResults.ok && comRes == CommResults.Success && packageRes == PackageResults.ok;
            if (!isSucceed)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(string.Format("{0}，comRes：{1}，packageRes：{2}", ackType, comRes, packageRes));
                string failInfo = string.Empty;
                // The failure text depends on the operation group of the tag. A tag that matches
                // no group leaves failInfo empty.
                if (strTag == "SetCoefficientStore2SpiFlash" || strTag == "SetCoefficientStore2SpiFlash_Complete")
                {
                    failInfo = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail");
                }
                else if (strTag == "SetCoefficientStore2IIcFlash" || strTag == "SetCoefficientStore2IIcFlash_Complete")
                {
                    failInfo = Frm_CorrectionConfig.GetLanguageInfo("SaveFlashFail");
                }
                else if (strTag == "SetCoefficientReloadFromSpiFlash" || strTag == "SetCoefficientReloadFromSpiFlash_Complete"
                    || strTag == "SetCoefficientReloadFromIIcFlash" || strTag == "SetCoefficientReloadFromIIcFlash_Complete")
                {
                    failInfo = Frm_CorrectionConfig.GetLanguageInfo("RegainFail");
                }
                else if (strTag == "SetCoefficientInSpiFlashErase" || strTag == "SetCoefficientInSpiFlashErase_Complete"
                    || strTag == "SetCoefficientInIIcFlashErase" || strTag == "SetCoefficientInIIcFlashErase_Complete")
                {
                    failInfo = Frm_CorrectionConfig.GetLanguageInfo("ClearFial");
                }
                // A failure on any request, not only the last one, closes the progress display and
                // shows an error.
                CloseProcessForm();
                ShowCustomMessageBox(this.ParentForm, failInfo, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }

            // Only _Complete tags produce a message. Intermediate successes leave msg empty and
            // fall through to the button update below.
            string msg = string.Empty;
            if (strTag == "SetCoefficientStore2SpiFlash_Complete")
            {
                msg = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradOK");
            }
            else if (strTag == "SetCoefficientStore2IIcFlash_Complete")
            {
                msg = Frm_CorrectionConfig.GetLanguageInfo("SaveFlashOK");
            }
            else if (strTag == "SetCoefficientReloadFromSpiFlash_Complete" || strTag == "SetCoefficientReloadFromIIcFlash_Complete")
            {
                msg = Frm_CorrectionConfig.GetLanguageInfo("RegainOK");
            }
            else if (strTag == "SetCoefficientInSpiFlashErase_Complete" || strTag == "SetCoefficientInIIcFlashErase_Complete")
            {
                msg = Frm_CorrectionConfig.GetLanguageInfo("ClearOK");
            }

            if (msg != "")
            {
                // A completed save is not reported until the screens for the current operation
                // mode are resolved and their receiving cards pass a state check.
                if (strTag == "SetCoefficientStore2SpiFlash_Complete" || strTag == "SetCoefficientStore2IIcFlash_Complete")
                {
                    Dictionary<string, List<ILEDDisplayInfo>> screenDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    bool isGetScreen = CommonMethod.GetCurruntScreen(_screenOperationMode, _currentScreenIndex, _selectedPortName,
                        _ledDisplayList, _phyDisplayInfoList, out screenDic);
                    // If the screens cannot be resolved, the save is reported as failed. The tag
                    // decides whether the SPI or the IIc failure text is used.
                    if (!isGetScreen)
                    {
                        msg = strTag == "SetCoefficientStore2SpiFlash_Complete" ? Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail") : Frm_CorrectionConfig.GetLanguageInfo("SaveFlashFail");
                        CloseProcessForm();
                        ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFO);
                        return;
                    }

                    // 检查接收卡状态
                    PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(_serverProxy);
                    // The state check runs asynchronously with 60 as its second argument. Its
                    // continuation closes progress and shows the success text, or the failure text
                    // for any result other than Success.
                    accessor.CheckAllComScreenScannerState(screenDic, 60).Then(new Action<CheckResult>((CheckResult result) =>
                    {
                        if (result != CheckResult.Success)
                        {
                            msg = strTag == "SetCoefficientStore2SpiFlash_Complete" ? Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail") : Frm_CorrectionConfig.GetLanguageInfo("SaveFlashFail");
                        }
                        CloseProcessForm();
                        ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFO);
                    }));
                }
                else
                {
                    CloseProcessForm();
                    ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFO);
                }
            }
            // Every successful completion disables undo and save, including intermediate ones and
            // a save whose state check has not finished yet. Only the upload completion handlers
            // enable these buttons again.
            EnableControl(crystalButton_undoLast, false);
            EnableControl(crystalButton_saveToScanner, false);
        }
        #endregion
    }
}
