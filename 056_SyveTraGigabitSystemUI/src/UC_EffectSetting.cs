/*
 * A user control that edits how a prestored picture and the no-signal behaviour are set up for an
 * LED display, and sends those settings to sender and scan-board hardware through a server proxy.
 * The controls edit only _tempConfig; fields of _storeConfig are assigned from it only after the
 * hardware replies report success. Each hardware operation sends one request per sender or port.
 * Every request carries a string tag, and the last one carries the _Complete variant of that tag.
 * RequestComplete matches the reply tags: a failed non-final reply clears an _is...OK flag, and
 * the final reply reports the result or starts the next step. Saving a picture is a chain: show
 * the rendered picture, read the HD mode, set HD mode 1 on all senders, store on every port, poll
 * the scanners, then restore the HD mode. Message boxes, the progress form and the preview are
 * marshalled through Invoke when called off the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.PollingScannerRegister;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_EffectSetting : System.Windows.Forms.UserControl
    {
        #region 属性

        /// <summary>
        /// A null assignment is ignored, so the previous display info stays. The send methods and
        /// the preview use _ledDisplayInfo without checking it; only the test-effect click checks
        /// it for null first.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ILEDDisplayInfo LedDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _ledDisplayInfo = value;
            }
        }

        /// <summary>
        /// Write-only. Every Send method and the save-parameters path call through _serverProxy, so
        /// it must be assigned before any button that talks to hardware is used.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            set { _serverProxy = value; }
        }

        /// <summary>
        /// This name is passed as the first argument of every TGProtocolParser request built in
        /// this control.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        public int ScreenIndex
        {
            get { return _screenIndex; }
            set { _screenIndex = value; }
        }

        /// <summary>
        /// Null is ignored. A non-null value is kept as _storeConfig and also handed to CopyTo with
        /// _tempConfig as the target. The controls then edit _tempConfig, and _storeConfig fields
        /// are assigned back only in the success branches below.
        /// </summary>
        public PicturePrestoreConfig StoreConfig
        {
            get { return _storeConfig; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _storeConfig = value;
                _storeConfig.CopyTo(_tempConfig);
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Both Tags start as false because later code unboxes them with (bool) casts, and that
        /// cast throws on a null Tag. The cursor comes from a resource named hide.cur, looked up
        /// relative to this type. It is shown over the preview window while a save runs.
        /// </summary>
        public UC_EffectSetting()
        {
            InitializeComponent();
            this.crystalButton_checkHWPic.Tag = false;
            this.crystalButton_testEffect.Tag = false;
            _transparentCursor = new System.Windows.Forms.Cursor(this.GetType(), "hide.cur");
        }

        #endregion

        #region 公共接口

        /// <summary>
        /// Wires the preview window's events, then fills both effect combo boxes and sets every
        /// control from _storeConfig. Setting Checked, SelectedIndex or Value raises the handlers
        /// further down whenever the value actually changes. Those handlers write the same values
        /// into _tempConfig, so the working copy matches what the controls show.
        /// </summary>
        public void InitUI()
        {
            _frmShowPicture.CancelDisplayEvent += new System.EventHandler(_frmShowPicture_CancelDisplayEvent);
            _frmShowPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(_frmShowPicture_MouseMove);
            _frmShowPicture.MouseLeave += new System.EventHandler(_frmShowPicture_MouseLeave);
            _frmShowPicture.MouseEnter += new System.EventHandler(_frmShowPicture_MouseEnter);
            this.crystalButton_testEffect.Tag = false;
            _frmShowPicture.ShowInTaskbar = false;
            // The event wiring and the test-button reset above still run when no config has been
            // assigned; only filling the controls is skipped.
            if (_storeConfig == null)
            {
                return;
            }
            //效果设置
            this.comboBox_fullScreenEffect.Items.Clear();
            this.comboBox_oneCabinetEffect.Items.Clear();

            this.comboBox_fullScreenEffect.DisplayMember = "DisplayString";
            this.comboBox_fullScreenEffect.ValueMember = "ShowMode";
            this.comboBox_oneCabinetEffect.DisplayMember = "DisplayString";
            this.comboBox_oneCabinetEffect.ValueMember = "ShowMode";

            // Each combo box gets its own PictureEffect objects, one per enum value, in the same
            // order. Both lists therefore map each index to the same mode, and UpdateLanguage
            // relies on that.
            foreach (PictureShowMode ps in Enum.GetValues(typeof(PictureShowMode)))
            {
                PictureEffect pe = new PictureEffect(ps);
                PictureEffect pe2 = new PictureEffect(ps);
                this.comboBox_fullScreenEffect.Items.Add(pe);
                this.comboBox_oneCabinetEffect.Items.Add(pe2);
            }

            // Index 0 is the fallback selection for when the search below finds no item with the
            // stored mode.
            this.comboBox_fullScreenEffect.SelectedIndex = 0;
            this.comboBox_oneCabinetEffect.SelectedIndex = 0;

            this.textBox_pictureFileName.Text = _storeConfig.PictureName;
            // Any value other than 全屏效果 checks the single-cabinet radio. Its CheckedChanged
            // handler then enables the matching combo box and records the effect in _tempConfig.
            if (_storeConfig.StoreEffect == CabinetStoreEffect.全屏效果)
            {
                this.radioButton_fullScreenEffect.Checked = true;
            }
            else
            {
                this.radioButton_oneCabinetEffect.Checked = true;
            }

            // A linear search picks the item whose ShowMode equals the stored full-screen mode.
            // For example, if the stored mode is the enum's second value, index becomes 1.
            int index = 0;
            for (int i = 0; i < this.comboBox_fullScreenEffect.Items.Count; i++)
            {
                PictureEffect pe = (PictureEffect)this.comboBox_fullScreenEffect.Items[i];
                if (pe.ShowMode == _storeConfig.FullScreenShowMode)
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                this.comboBox_fullScreenEffect.SelectedIndex = index;
            }

            // The same search is repeated for the single-cabinet combo box, comparing against
            // OneCabinetShowMode.
            for (int i = 0; i < this.comboBox_oneCabinetEffect.Items.Count; i++)
            {
                PictureEffect pe = (PictureEffect)this.comboBox_oneCabinetEffect.Items[i];
                if (pe.ShowMode == _storeConfig.OneCabinetShowMode)
                {
                    index = i;
                    break;
                }
            }

            if (index != -1)
            {
                this.comboBox_oneCabinetEffect.SelectedIndex = index;
            }

            // 功能设置
            this.checkBox_isStartPicture.Checked = _storeConfig.IsUseStartPicture;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range,
            // which InitializeComponent sets to 0–180. StartPictureTime must therefore lie in that
            // range.
            this.numericUpDown_startPictureTime.Value = _storeConfig.StartPictureTime;

            // The Tags must be set before any Checked change, because
            // radioButton_offline_CheckedChanged unboxes Tag as NoSignalMode. A mode outside the
            // three cases leaves whichever radio was already checked.
            this.radioButton_offlineBlack.Tag = NoSignalMode.Black;
            this.radioButton_offlineLastFrame.Tag = NoSignalMode.LastFrame;
            this.radioButton_offlinePrestore.Tag = NoSignalMode.Prestore;
            switch (_storeConfig.OfflineMode)
            {
                case NoSignalMode.Black:
                    radioButton_offlineBlack.Checked = true;
                    break;
                case NoSignalMode.LastFrame:
                    radioButton_offlineLastFrame.Checked = true;
                    break;
                case NoSignalMode.Prestore:
                    radioButton_offlinePrestore.Checked = true;
                    break;
            }

            // These three radios use the same Tag scheme as the offline group; their handler
            // writes NoDviMode instead.
            this.radioButton_noSignalBlack.Tag = NoSignalMode.Black;
            this.radioButton_noSignalLastFrame.Tag = NoSignalMode.LastFrame;
            this.radioButton_noSignalPrestore.Tag = NoSignalMode.Prestore;
            switch (_storeConfig.NoDviMode)
            {
                case NoSignalMode.Black:
                    radioButton_noSignalBlack.Checked = true;
                    break;
                case NoSignalMode.LastFrame:
                    radioButton_noSignalLastFrame.Checked = true;
                    break;
                case NoSignalMode.Prestore:
                    radioButton_noSignalPrestore.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The preview window's cancel is routed through the test-button handler. That handler
        /// re-checks the picture file and then shows or hides the preview according to the button's
        /// Tag.
        /// </summary>
        void _frmShowPicture_CancelDisplayEvent(object sender, EventArgs e)
        {
            this.crystalButton_testEffect_Click(null, null);
        }

        /// <summary>
        /// Outside a save, a hint tooltip follows the pointer, 10 px right and 20 px below it, for
        /// 3000 ms. The hint text falls back to a built-in string when the language key is missing.
        /// While a save runs (_intSavingPic is 1), the tooltip is hidden instead.
        /// </summary>
        void _frmShowPicture_MouseMove(object sender, MouseEventArgs e)
        {
            if (_intSavingPic != 1)
            {
                string str = "";
                if (!CustomTransform.GetLanguageString("ESCCloseWin", this._hsLangTable, out str))
                {
                    str = "可按键盘的'Esc'键关闭窗口";
                }
                this.toolTip_showTip.Show(str, _frmShowPicture, e.X + 10, e.Y + 20, 3000);
            }
            else
            {
                this.toolTip_showTip.Hide(_frmShowPicture);
            }
        }

        void _frmShowPicture_MouseLeave(object sender, EventArgs e)
        {
            _frmShowPicture.Cursor = Cursors.Default;
            this.toolTip_showTip.Hide(_frmShowPicture);

        }

        /// <summary>
        /// While a save runs, the cursor over the preview becomes the transparent one loaded in the
        /// constructor; otherwise it is the default cursor.
        /// </summary>
        void _frmShowPicture_MouseEnter(object sender, EventArgs e)
        {
            if (_intSavingPic == 1)
            {
                _frmShowPicture.Cursor = _transparentCursor;
            }
            else
            {
                _frmShowPicture.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each string is replaced only when its key is found, so a missing key keeps the current
        /// text. _showModeString is static, so new labels apply to every instance once its items
        /// are rebuilt. The rebuild is needed because PictureEffect copies its label when it is
        /// constructed. The method returns true on every path.
        /// </summary>
        public bool UpdateLanguage(Hashtable hsLangTable, Hashtable proxyLangTable)
        {
            _hsLangTable = hsLangTable;
            _hsProxyTable = proxyLangTable;

            string strValue = "";
            if (CustomTransform.GetLanguageString("ShowModeStretch", hsLangTable, out strValue))
            {
                _showModeString[0] = strValue;
            }
            if (CustomTransform.GetLanguageString("ShowModeTile", hsLangTable, out strValue))
            {
                _showModeString[1] = strValue;
            }
            if (CustomTransform.GetLanguageString("ShowModeCenter", hsLangTable, out strValue))
            {
                _showModeString[2] = strValue;
            }
            if (CustomTransform.GetLanguageString("ImageFiles", hsLangTable, out strValue))
            {
                _pictureFileString = strValue;
            }
            if (CustomTransform.GetLanguageString("BUTTON_TEXT_CHECK_HW_PIC", hsLangTable, out strValue))
            {
                this.BUTTON_TEXT_CHECK_HW_PIC = strValue;
            }
            if (CustomTransform.GetLanguageString("BUTTON_TEXT_UNCHECK_HW_PIC", hsLangTable, out strValue))
            {
                this.BUTTON_TEXT_UNCHECK_HW_PIC = strValue;
            }
            if (CustomTransform.GetLanguageString("BUTTON_TEXT_TEST_EFFECT", hsLangTable, out strValue))
            {
                this.BUTTON_TEXT_TEST_EFFECT = strValue;
            }
            if (CustomTransform.GetLanguageString("BUTTON_TEXT_CANCEL_TEST", hsLangTable, out strValue))
            {
                this.BUTTON_TEXT_CANCEL_TEST = strValue;
            }
            if (CustomTransform.GetLanguageString("IsExtendScreen", hsLangTable, out strValue))
            {
                this.CheckIsExtendScreen = strValue;
            }

            #region 效果设置
            // The selected indexes are saved before Items.Clear resets them to -1, then put back
            // after the rebuild. This keeps the user's choice because both lists are refilled in
            // the same enum order. Reselecting raises SelectedIndexChanged, which writes the same
            // mode back into _tempConfig.
            int sindex = comboBox_fullScreenEffect.SelectedIndex;
            int cindex = comboBox_oneCabinetEffect.SelectedIndex;
            this.comboBox_fullScreenEffect.Items.Clear();
            this.comboBox_oneCabinetEffect.Items.Clear();
            foreach (PictureShowMode ps in Enum.GetValues(typeof(PictureShowMode)))
            {
                PictureEffect pe = new PictureEffect(ps);
                PictureEffect pe2 = new PictureEffect(ps);
                this.comboBox_fullScreenEffect.Items.Add(pe);
                this.comboBox_oneCabinetEffect.Items.Add(pe2);
            }
            if (sindex != -1)
            {
                this.comboBox_fullScreenEffect.SelectedIndex = sindex;
            }
            if (cindex != -1)
            {
                this.comboBox_oneCabinetEffect.SelectedIndex = cindex;
            }
            #endregion

            // Each button's Tag records which state it is in. The check button's countdown suffix
            // is not restored here; it reappears on the next timer tick.
            if (!(bool)this.crystalButton_checkHWPic.Tag)
            {
                this.crystalButton_checkHWPic.Text = this.BUTTON_TEXT_CHECK_HW_PIC;
            }
            else
            {
                this.crystalButton_checkHWPic.Text = this.BUTTON_TEXT_UNCHECK_HW_PIC;
            }

            if ((bool)this.crystalButton_testEffect.Tag)
            {
                this.crystalButton_testEffect.Text = this.BUTTON_TEXT_CANCEL_TEST;
            }
            else
            {
                this.crystalButton_testEffect.Text = this.BUTTON_TEXT_TEST_EFFECT;
            }
            // The extend-screen checkbox label is refreshed from CheckIsExtendScreen, which keeps
            // its default unless the IsExtendScreen key was found.
            this.IsExtendScreen.Text =   this.CheckIsExtendScreen;
            return true;
        }

        #endregion

        #region 测试效果显示

        /// <summary>
        /// Delegate matching ShowSpecifyPicture, so the method can re-invoke itself through
        /// Control.Invoke.
        /// </summary>
        private delegate void ShowSpecifyPictureDele(bool isShow, bool isTest);

        /// <summary>
        /// Shows or hides the full-screen preview window, marshalled to the UI thread because reply
        /// handlers may call it from another thread. isTest decides whether the test button text
        /// and Tag follow the change. A save shows the picture with isTest false, so the test
        /// button stays untouched. Any exception is swallowed; during a save, it or a failed
        /// transform marks the save failed.
        /// </summary>
        private void ShowSpecifyPicture(bool isShow, bool isTest)
        {
            if (!this.InvokeRequired)
            {
                try
                {
                    if (isShow)
                    {
                        if (isTest)
                        {
                            this.crystalButton_testEffect.Text = this.BUTTON_TEXT_CANCEL_TEST;
                            this.crystalButton_testEffect.Tag = true;
                        }
                        // The preview bitmap takes the full screen size from the display info. The
                        // picture is loaded from _tempConfig.PictureName. Both callers that pass
                        // isShow true run CheckPrestoreFile first.
                        System.Drawing.Size sizeScreenSize = this._ledDisplayInfo.GetScreenSize();
                        System.Drawing.Point pointScreenPos = this._ledDisplayInfo.GetScreenPosition();
                        System.Drawing.Bitmap bmpShow = new System.Drawing.Bitmap(sizeScreenSize.Width, sizeScreenSize.Height);
                        PictureTransform pictureTransform = new PictureTransform();
                        System.Drawing.Bitmap bmpPicture = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(this._tempConfig.PictureName); ;
                        // Center is only an initial value; the if/else below always replaces it
                        // with one of the two configured modes.
                        PictureShowMode psm = PictureShowMode.Center;
                        if (this._tempConfig.StoreEffect == CabinetStoreEffect.全屏效果)
                        {
                            psm = this._tempConfig.FullScreenShowMode;
                        }
                        else
                        {
                            psm = this._tempConfig.OneCabinetShowMode;
                        }
                        // A false return from CreateScreenImage is only recorded during a save; in
                        // a test, bmpShow is shown either way.
                        if (!pictureTransform.CreateScreenImage(bmpPicture, ref bmpShow, this._ledDisplayInfo,
                            this._tempConfig.StoreEffect, psm) && !isTest)
                        {
                            this._isSavePictureOK = false;
                        }
                        // The source bitmap is released once it has been rendered; only bmpShow is
                        // kept, as the window background.
                        bmpPicture.Dispose();
                        // The old background is disposed before being replaced, so repeated shows
                        // do not keep earlier screen-sized bitmaps alive.
                        if (_frmShowPicture.BackgroundImage != null)
                        {
                            _frmShowPicture.BackgroundImage.Dispose();
                            _frmShowPicture.BackgroundImage = bmpShow;
                        }
                        else
                        {
                            _frmShowPicture.BackgroundImage = bmpShow;
                        }
                        _frmShowPicture.TopMost = true;
                        _frmShowPicture.Size = bmpShow.Size;
                        _frmShowPicture.Show();
                        // With IsExtendScreen checked, the window is moved right by the width of
                        // the primary working area. For example, screen position (0, 0) with a
                        // 1920-wide working area gives (1920, 0). The checkbox is disabled while
                        // the preview is open and enabled again on hide.
                        if (IsExtendScreen.Checked)
                        {
                            pointScreenPos.X = pointScreenPos.X + System.Windows.Forms.SystemInformation.WorkingArea.Width;
                        }
                        _frmShowPicture.Location = pointScreenPos;
                        IsExtendScreen.Enabled = false;
                    }
                    else
                    {
                        if (isTest)
                        {
                            this.crystalButton_testEffect.Text = this.BUTTON_TEXT_TEST_EFFECT;
                            this.crystalButton_testEffect.Tag = false;
                        }
                        // Hiding only re-enables the checkbox and hides the window; the background
                        // bitmap stays until the next show replaces it.
                        IsExtendScreen.Enabled = true;
                        _frmShowPicture.Hide();
                    }
                }
                catch
                {
                    // Exceptions are swallowed, for example one thrown when loading the image
                    // fails. Only a show during a save records the failure.
                    if (isShow && !isTest)
                    {
                        this._isSavePictureOK = false;
                    }
                }
            }
            else
            {
                // Off the UI thread, the call is repeated through Invoke, which blocks until the
                // UI thread has run it.
                ShowSpecifyPictureDele DFRM = new ShowSpecifyPictureDele(this.ShowSpecifyPicture);
                this.Invoke(DFRM, new object[] { isShow, isTest });
            }
        }

        #endregion

        #region 父窗体消息框
        protected delegate DialogResult ShowCustomMessageBoxDele(Form parent, 
            string msg, string title, 
            MessageBoxButtons buttons,
            Nova.Windows.Forms.MessageBoxIconType icon);

        /// <summary>
        /// Shows CustomMessageBox on the UI thread and returns its DialogResult. When called off
        /// the UI thread, Invoke blocks until the user closes the box.
        /// </summary>
        protected virtual DialogResult ShowCustomMessageBox(Form parent,
            string msg, string title, MessageBoxButtons buttons, Nova.Windows.Forms.MessageBoxIconType icon)
        {
            if (!this.InvokeRequired)
            {
                return Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }
            else
            {
                ShowCustomMessageBoxDele dele = new ShowCustomMessageBoxDele(this.ShowCustomMessageBox);
                object res = this.Invoke(dele, new object[] { parent, msg, title, buttons, icon });
                return (DialogResult)res;
            }
        }
        #endregion

        #region ProcessForm窗体

        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        /// <summary>
        /// Any progress form still open is disposed first, so _processForm tracks at most one. The
        /// new form is owned by the parent form and centred on screen.
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Dispose();
                }
                _processForm = new Form_ProcessingEx();
                _processForm.StartPosition = FormStartPosition.CenterScreen;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.Show(this.ParentForm);
            }
            else
            {
                ShowProcessFormDele DFRM = new ShowProcessFormDele(this.ShowProcessForm);
                this.Invoke(DFRM, new object[] { msg, isShowCancelButton });
            }
        }

        private delegate void CloseProcessFormDele();

        /// <summary>
        /// The outer null check avoids an Invoke when no form was ever shown. Close and Dispose
        /// leave the field set, so IsDisposed is what keeps later calls from acting twice.
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (_processForm != null)
            {
                if (!this.InvokeRequired)
                {
                    if (_processForm != null && !_processForm.IsDisposed)
                    {
                        _processForm.Close();
                        _processForm.Dispose();
                    }
                }
                else
                {
                    CloseProcessFormDele DFRM = new CloseProcessFormDele(this.CloseProcessForm);
                    this.Invoke(DFRM);
                }
            }
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 检查预存文件
        /// </summary>
        /// <returns>true：可以预存；false：不可预存</returns>
        private bool CheckPrestoreFile()
        {
            // An empty path means no picture was chosen. The user sees an error, and neither the
            // test nor the save proceeds.
            if (this._tempConfig.PictureName == "")
            {
                string strValue = "";
                if (!CustomTransform.GetLanguageString("SelectPrestorePicture", this._hsLangTable, out strValue))
                {
                    strValue = "请选择预存画面图片！";
                }

                ShowCustomMessageBox(this.ParentForm, strValue, "",
                    MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Error);
                return false;
            }
            // The file may have been moved or deleted after it was chosen, so its existence is
            // checked again before each test or save.
            if (!System.IO.File.Exists(this._tempConfig.PictureName))
            {
                string strValue = "";
                if (!CustomTransform.GetLanguageString("PrestorePictureNotExist", this._hsLangTable, out strValue))
                {
                    strValue = "选择预存画面图片不存在，请重新选择！";
                }

                ShowCustomMessageBox(this.ParentForm, strValue, "",
                    MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 停止读取硬件画面
        /// </summary>
        private void StopCheckHWPic()
        {
            // The countdown stops first. The preview is hidden with isTest true, which also resets
            // the test button. Then COLOR_NONE is sent to every port, and the button text and Tag
            // are reset.
            this.timer_resetCheckHWPic.Stop();
            ShowSpecifyPicture(false, true);
            SendCheckHWPictureCmd(false);
            this.crystalButton_checkHWPic.Text = this.BUTTON_TEXT_CHECK_HW_PIC;
            this.crystalButton_checkHWPic.Tag = false;
            this._isCheckingHWPic = false;
        }

        /// <summary>
        /// 开始读取硬件画面
        /// </summary>
        private void StartCheckHWPic()
        {
            // Hides any preview, sends WHITE_LOGO to every port, and starts a 10-tick countdown.
            // With the 1000 ms interval from InitializeComponent, the check ends on its own after
            // about 10 s, when the tick handler calls StopCheckHWPic.
            ShowSpecifyPicture(false, true);
            SendCheckHWPictureCmd(true);
            _resetCheckingCount = 10;
            _isCheckingHWPic = true;
            this.crystalButton_checkHWPic.Text = this.BUTTON_TEXT_UNCHECK_HW_PIC + "(" + _resetCheckingCount.ToString() + ")";
            this.crystalButton_checkHWPic.Tag = true;
            this.timer_resetCheckHWPic.Start();
        }

        /// <summary>
        /// 发送取读取HDMODE命令
        /// </summary>
        private void SendReadHDEnable()
        {
            // Only the first sender is queried, so its HD mode stands for the whole screen when it
            // is restored later; the list must hold at least one entry. The reply reaches
            // RequestComplete with the SEND_READ_HDMODE tag.
            List<ScreenSenderAddrInfo> senderAddrList;
            _ledDisplayInfo.GetScreenSenderAddrInfo(out senderAddrList);
            PackageRequestReadData request = TGProtocolParser.ReadHDEnable(this._selectedPortName, senderAddrList[0].SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SEND_READ_HDMODE,
                null, this.CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 发送HDMODE命令
        /// </summary>
        private void SendSetHDEnable(byte hdMode,bool isReset)
        {
            // Writes hdMode to every sender. All requests but the last carry the set or reset tag,
            // and the last carries its _COMPLETE variant. For example, three senders give Set,
            // Set, Set_Complete, and one sender gives only Set_Complete. RequestComplete has no
            // branch for the reset tags, so replies to a restore are not acted on.
            List<ScreenSenderAddrInfo> senderAddrList;
            _ledDisplayInfo.GetScreenSenderAddrInfo(out senderAddrList);
            string strTag = SEND_SET_HDMODE;
            if (isReset)
            {
                strTag = SEND_RESET_HDMODE;
            }
            for (int i = 0; i < senderAddrList.Count;i++)
            {
                if (i == senderAddrList.Count - 1)
                {
                    if (isReset)
                    {
                        strTag = this.SEND_RESET_HDMODE_COMPLETE;
                    }
                    else
                    {
                        strTag = this.SEND_SET_HDMODE_COMPLETE;
                    }
                }
                ScreenSenderAddrInfo senderAddr = senderAddrList[i];
                PackageRequestWriteData request = TGProtocolParser.SetHDEnableEx(this._selectedPortName, senderAddr.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false,hdMode,
                null, this.CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 发送保存图片命令
        /// </summary>
        private void SendSavePictureCmd()
        {
            List<ScreenPortAddrInfo> portAddrList;
            _ledDisplayInfo.GetScreenPortAddrInfo(out portAddrList);
            // The flag is set true when the save starts. A failed reply with the plain SAVE_PICTURE tag
            // clears it, and the result is judged once the SAVE_PICTURE_COMPLETE reply arrives.
            for (int i = 0; i < portAddrList.Count; i++)
            {
                string strTag = SAVE_PICTURE;
                if (portAddrList.Count - 1 == i)
                {
                    strTag = SAVE_PICTURE_COMPLETE;
                }
                ScreenPortAddrInfo portAddr = portAddrList[i];
                // Each request targets one sender and port and uses the scan-board broadcast
                // address. For example, four ports give SavePicture three times, then
                // SavePicture_Complete.
                PackageRequestWriteData request = TGProtocolParser.SetStoreStartingLogoImage(this._selectedPortName, portAddr.SenderIndex, portAddr.PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, 0,
                null, this.CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 发送检查硬件画面命令
        /// </summary>
        private void SendCheckHWPictureCmd(bool check)
        {
            List<ScreenPortAddrInfo> portAddrList;
            _ledDisplayInfo.GetScreenPortAddrInfo(out portAddrList);
            for (int i = 0; i < portAddrList.Count; i++)
            {
                string strTag = this.SEND_CHECK_HW_PIC;
                if (portAddrList.Count - 1 == i)
                {
                    strTag = this.SEND_CHECK_HW_PIC_COMPLETE;
                }
                ScreenPortAddrInfo portAddr = portAddrList[i];
                // check true selects WHITE_LOGO and false selects COLOR_NONE. No branch in
                // RequestComplete matches these tags, so results of this command are not reported.
                TestMode testMode = TestMode.COLOR_NONE;
                if (check)
                {
                    testMode = TestMode.WHITE_LOGO;
                }
                PackageRequestWriteData request = TGProtocolParser.SetSelfTestMode(this._selectedPortName, portAddr.SenderIndex, portAddr.PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, testMode,
                null, this.CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 发送开机时间
        /// </summary>
        private void SendStartHoldTimeCmd()
        {
            // A disabled start picture is sent as hold time 0, while the configured seconds stay
            // in _tempConfig.
            int holdTime = _tempConfig.StartPictureTime;
            if (!_tempConfig.IsUseStartPicture)
            {
                holdTime = 0;
            }
            // Set to true before sending. A failed non-final reply clears it, and the final reply
            // reads it.
            this._isSendHoldTimeOK = true;
            List<ScreenPortAddrInfo> portAddrList;
            _ledDisplayInfo.GetScreenPortAddrInfo(out portAddrList);
            // Ports are reduced to distinct senders, because the hold time is written once per
            // sender. For example, ports on senders 0, 0, 1 give senders 0 and 1, tagged
            // SendHoldTime and SendHoldTime_Complete.
            List<int> senderList = new List<int>();
            for (int i = 0; i < portAddrList.Count; i++)
            {
                if (senderList.IndexOf(portAddrList[i].SenderIndex) == -1)
                {
                    senderList.Add(portAddrList[i].SenderIndex);
                }
            }
            for (int i = 0; i < senderList.Count; i++)
            {
                string strTag = SEND_HOLD_TIME;
                if (senderList.Count - 1 == i)
                {
                    strTag = SEND_HOLD_TIME_COMPLETE;
                }

                PackageRequestWriteData request = TGProtocolParser.SetHoldTime(
                    this._selectedPortName, (byte)senderList[i], CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag, false, holdTime, null, this.CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 发送无信号模式
        /// </summary>
        private void SendNoSignalMode()
        {
            // This is the second step of the Send button chain; it runs only after every hold-time
            // reply succeeded. BLACK is used for any mode outside the three cases.
            DisplayModeType offlineMode = DisplayModeType.BLACK;
            DisplayModeType noDVIMode = DisplayModeType.BLACK;
            switch (_tempConfig.OfflineMode)
            {
                case NoSignalMode.Black:
                    offlineMode = DisplayModeType.BLACK;
                    break;
                case NoSignalMode.LastFrame:
                    offlineMode = DisplayModeType.LAST_PIC;
                    break;
                case NoSignalMode.Prestore:
                    offlineMode = DisplayModeType.INSIDE_LOGO;
                    break;
            }
            switch (_tempConfig.NoDviMode)
            {
                case NoSignalMode.Black:
                    noDVIMode = DisplayModeType.BLACK;
                    break;
                case NoSignalMode.LastFrame:
                    noDVIMode = DisplayModeType.LAST_PIC;
                    break;
                case NoSignalMode.Prestore:
                    noDVIMode = DisplayModeType.INSIDE_LOGO;
                    break;
            }
            this._isSendNoSignalModeOK = true;
            List<ScreenPortAddrInfo> portAddrList;
            _ledDisplayInfo.GetScreenPortAddrInfo(out portAddrList);
            // The tag is declared once and switched to the _COMPLETE variant only for the last
            // port, so a single port sends only SendNoSignalMode_Complete.
            string strTag = SEND_NOSIGNAL_MODE;
            for (int i = 0; i < portAddrList.Count; i++)
            {
                if (i == portAddrList.Count - 1)
                {
                    strTag = SEND_NOSIGNAL_MODE_COMPLETE;
                }
                ScreenPortAddrInfo portAddr = portAddrList[i];
                PackageRequestWriteData request = TGProtocolParser.SetDisplayModeWhenNoSignal(
                    this._selectedPortName, portAddr.SenderIndex, portAddr.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, offlineMode, noDVIMode,
                    null, this.CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 发送保存到硬件
        /// </summary>
        private void SendSaveParams()
        {
            // The proxy must grant a special package before the two broadcast writes are sent, and
            // both writes carry its ID in Reserved2. With any proxy other than
            // LCTServerMessageProxy, the special-package timeout and the scan-board timeout both
            // get 10000 more.
            string strValue = string.Empty;
            _isSaveParamsOK = true;
            SpecialPackageRequest request = null;
            int timeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            if (_serverProxy is SyveTra.Message.Client.LCTServerMessageProxy)
            {
                request = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,
                    SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                timeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            }
            else
            {
                request = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10000));
                timeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000;
            }
            int lastCmdCount;
            // A refusal is reported as the server being busy, and nothing is sent. _isSaveParamsOK
            // stays true, and no reply follows.
            if (!_serverProxy.SendStartRequestSpecialPacke(request, out lastCmdCount))
            {
                if (!CustomTransform.GetLanguageString("ServerSpecialPack", this._hsLangTable, out strValue))
                {
                    strValue = "服务正在处理其他请求，请稍后再试...";
                }
                ShowCustomMessageBox(this.ParentForm, strValue, "",
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }


            if (_serverProxy != null)
            {
                // Sender parameters are saved with tag SaveSenderParams, then scan-board
                // parameters with SaveScanBdParams. Only the scan-board reply ends the operation
                // and closes the progress form.
                PackageRequestWriteData request1 = TGProtocolParser.SetSaveSendCardsParameters(
                _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                SAVE_SENDER_PARAMS, false, 0, null, this.CompleteRequestDealing);
                request1.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(request1);

                PackageRequestWriteData request2 = TGProtocolParser.SetParameterStore2SpiFlash(
                    _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    timeout, SAVE_SCANBD_PARAMS, false, 0, null, this.CompleteRequestDealing);
                request2.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(request2);
                if (!CustomTransform.GetLanguageString("SavingParamsWait", this._hsLangTable, out strValue))
                {
                    strValue = "正在保存参数，请稍后...";
                }

                // The progress form opens after both requests are queued. The SaveScanBdParams
                // handling in RequestComplete closes it.
                ShowProcessForm(strValue, false);
            }
        }

        #endregion

        #region 命令返回处理

        /// <summary>
        /// Callback for every request sent here. A callback with no request is dropped. Otherwise
        /// the result codes and tag are passed to RequestComplete, which subclasses may override.
        /// </summary>
        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase response = e.Request;
            if (response == null)
            {
                return;
            }
            string strTag = response.Tag;
            this.RequestComplete(response.PackResult, response.CommResult, (AckResults)response.AckCode, strTag, response);
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <param name="packageRes"></param>
        /// <param name="comRes"></param>
        /// <param name="ackType"></param>
        /// <param name="strTag"></param>
        protected virtual void RequestComplete(PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // A reply counts as failed if any of the ack, communication or package results is not
            // OK. Non-final tags only clear an _is...OK flag. Final tags report the result, clean
            // up, or start the next step. All exceptions are swallowed.
            try
            {
                if (ackType != AckResults.OK || comRes != Nova.IO.Port.CommResults.OK || packageRes != PackageResults.ok)
                {
                    string msg = "";
                    #region 错误处理
                    // A mid-save failure only marks the picture save as failed; the chain
                    // continues and SavePictureCheckCompleted reports it.
                    if (strTag == SAVE_PICTURE || strTag == SEND_SET_HDMODE)
                    {
                        this._isSavePictureOK = false;
                    }
                    else if (strTag == SAVE_PICTURE_COMPLETE || strTag == SEND_READ_HDMODE || strTag == SEND_SET_HDMODE_COMPLETE)
                    {
                        // A failure on the read or a final save tag aborts the save: the preview
                        // is hidden, an error is shown, the save lock is released and the progress
                        // form is closed. The HD mode is written back only when the read
                        // succeeded, because otherwise _lastParams holds no freshly read value.
                        this.ShowSpecifyPicture(false, false);
                        if (strTag != SEND_READ_HDMODE)
                        {
                            this.SendSetHDEnable((byte)_lastParams.HDMode, true);
                        }
                        if (!CustomTransform.GetLanguageString("SavePictureFailRetry", this._hsLangTable, out msg))
                        {
                            msg = "保存图片失败！请重试！";
                        }

                        ShowCustomMessageBox(this.ParentForm, msg, "",
                            MessageBoxButtons.OK,
                            Nova.Windows.Forms.MessageBoxIconType.Error);
                        // Resetting the lock to 0 lets the save button start a new save.
                        System.Threading.Interlocked.Exchange(ref _intSavingPic, 0);
                        CloseProcessForm();
                        return;
                    }
                    // Failed hold-time replies before the last only clear the flag. A failure of
                    // the last reply reports at once, and the no-signal step is not started.
                    if (strTag == SEND_HOLD_TIME)
                    {
                        this._isSendHoldTimeOK = false;
                    }
                    else if (strTag == SEND_HOLD_TIME_COMPLETE)
                    {
                        if (!CustomTransform.GetLanguageString("SendStartPicFailRetry", this._hsLangTable, out msg))
                        {
                            msg = "发送开机时间失败！请重试！";
                        }

                        ShowCustomMessageBox(this.ParentForm, msg, "",
                            MessageBoxButtons.OK,
                            Nova.Windows.Forms.MessageBoxIconType.Error);
                        return;
                    }
                    // Same pattern for the no-signal step: an earlier failure is remembered, and a
                    // failed final reply shows the error and leaves _storeConfig unchanged.
                    if (strTag == SEND_NOSIGNAL_MODE)
                    {
                        this._isSendNoSignalModeOK = false;
                    }
                    else if (strTag == SEND_NOSIGNAL_MODE_COMPLETE)
                    {
                        if (!CustomTransform.GetLanguageString("SendNoSignalModeFailRetry", this._hsLangTable, out msg))
                        {
                            msg = "发送无信号画面模式失败！请重试！";
                        }

                        ShowCustomMessageBox(this.ParentForm, msg, "",
                            MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        return;
                    }
                    // A failed sender-parameters reply is remembered. The result is reported when
                    // the scan-board reply arrives.
                    if (strTag == SAVE_SENDER_PARAMS)
                    {
                        this._isSaveParamsOK = false;
                    }
                    else if (strTag == SAVE_SCANBD_PARAMS)
                    {
                        if (!CustomTransform.GetLanguageString("SaveToHWFailRetry", this._hsLangTable, out msg))
                        {
                            msg = "保存到硬件失败！请重试！";
                        }
                        
                        ShowCustomMessageBox(this.ParentForm, msg, "",
                            MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        CloseProcessForm();
                        return;
                    }
                    #endregion
                }
                else
                {
                    #region 正确处理
                    string msg = "";

                    // Save step two: the first sender's HD mode is kept in _lastParams for the
                    // later restore, then HD mode 1 is written to every sender.
                    if (strTag == SEND_READ_HDMODE)
                    {
                        HDEnableMode hdMode = HDEnableMode.Forbid;
                        TGProtocolParser.ParseHDEnable(request as PackageRequestReadData, out hdMode);
                        _lastParams.HDMode = hdMode;
                        this.SendSetHDEnable(1, false);
                    }
                    else if (strTag == SEND_SET_HDMODE_COMPLETE)
                    {
                        // Save step three: once every sender has been sent the mode, Delay(1000,
                        // 50) runs, then the picture is stored on every port.
                        CustomTransform.Delay(1000, 50);
                        this.SendSavePictureCmd();
                    }
                    else if (strTag == SAVE_PICTURE_COMPLETE)
                    {
                        // Save step four: the scanners of this screen are polled (30 is passed),
                        // and SavePictureCheckCompleted receives the result.
                        new PollingScannerRegisterAccessor(_serverProxy).CheckOneScreenScannerState(_selectedPortName, _ledDisplayInfo, 30)
                            .Then(new Action<CheckResult>(this.SavePictureCheckCompleted));
                    }
                    else if (strTag == SEND_HOLD_TIME_COMPLETE)
                    {
                        // Even when the final reply succeeds, an earlier failed sender reply stops
                        // the chain here. Otherwise the no-signal modes are sent next.
                        if (!this._isSendHoldTimeOK)
                        {
                            if (!CustomTransform.GetLanguageString("SendStartPicFailRetry", this._hsLangTable, out msg))
                            {
                                msg = "发送开机时间失败！请重试！";
                            }

                            ShowCustomMessageBox(this.ParentForm, msg, "",
                                MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Error);
                        }
                        else
                        {
                            this.SendNoSignalMode();
                        }
                    }
                    else if (strTag == SEND_NOSIGNAL_MODE_COMPLETE)
                    {
                        if (!this._isSendNoSignalModeOK)
                        {
                            if (!CustomTransform.GetLanguageString("SendNoSignalModeFailRetry", this._hsLangTable, out msg))
                            {
                                msg = "发送无信号画面模式失败！请重试！";
                            }

                            ShowCustomMessageBox(this.ParentForm, msg, "",
                                MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Error);
                        }
                        else
                        {
                            // The four function settings are assigned into _storeConfig only when
                            // both the hold-time and no-signal steps succeeded. The picture fields
                            // are assigned by the save path instead.
                            _storeConfig.IsUseStartPicture = _tempConfig.IsUseStartPicture;
                            _storeConfig.StartPictureTime = _tempConfig.StartPictureTime;
                            _storeConfig.OfflineMode = _tempConfig.OfflineMode;
                            _storeConfig.NoDviMode = _tempConfig.NoDviMode;
                            if (!CustomTransform.GetLanguageString("SendSuccessful", this._hsLangTable, out msg))
                            {
                                msg = "发送成功！";
                            }

                            ShowCustomMessageBox(this.ParentForm, msg, "",
                                MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Information);
                        }
                    }
                    else if (strTag == SAVE_SCANBD_PARAMS)
                    {
                        // The result depends on the flag set by the sender-parameters reply.
                        // Either way the progress form is closed.
                        if (!this._isSaveParamsOK)
                        {
                            if (!CustomTransform.GetLanguageString("SaveToHWFailRetry", this._hsLangTable, out msg))
                            {
                                msg = "保存到硬件失败！请重试！";
                            }

                            ShowCustomMessageBox(this.ParentForm, msg, "",
                                MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Error);
                            CloseProcessForm();
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SaveToHWSuccessful", this._hsLangTable, out msg))
                            {
                                msg = "保存到硬件成功！";
                            }

                            ShowCustomMessageBox(this.ParentForm, msg, "",
                                MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Information);
                            CloseProcessForm();
                        }
                    }
                    else if (strTag == "SaveSenderParams")
                    {
                        //保存到硬件
                        int timeBase;
                        // 改为从配置文件读取等待时间,没有的话默认为125
                        if(!int.TryParse(System.Configuration.ConfigurationManager.AppSettings["SolidifyParmTimeBase"],out timeBase))
                        {
                            // Used when the SolidifyParmTimeBase app setting is missing or not an
                            // integer.
                            timeBase = 125;
                        }
                        // The wait grows with the largest scan-card area, and integer division
                        // truncates. For example, area 65536 with the default 125 gives 65536 ×
                        // 125 / 32 / 32 = 8000 as the first Delay argument.
                        CustomTransform.Delay(_ledDisplayInfo.GetScreenMaxScanCardArea() * timeBase / 32 / 32, 50);
                    }
                    #endregion
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 保存图片后检查接收卡状态的结果处理
        /// </summary>
        private void SavePictureCheckCompleted(CheckResult checkResult)
        {
            // Runs for every scanner-check result. It restores the saved HD mode on every sender
            // and hides the preview with isTest true, which also resets the test button. The save
            // counts as good only if the check returned Success and no earlier step cleared
            // _isSavePictureOK. Only then are the picture fields assigned into _storeConfig.
            string msg = "";
            Nova.Windows.Forms.MessageBoxIconType icon = Nova.Windows.Forms.MessageBoxIconType.Information;
            this.SendSetHDEnable((byte)_lastParams.HDMode, true);
            this.ShowSpecifyPicture(false, true);
            if (checkResult != CheckResult.Success || !this._isSavePictureOK)
            {
                icon = Nova.Windows.Forms.MessageBoxIconType.Error;
                if (!CustomTransform.GetLanguageString("SavePictureFailRetry", this._hsLangTable, out msg))
                {
                    msg = "保存图片失败！请重试！";
                }
            }
            else
            {
                icon = Nova.Windows.Forms.MessageBoxIconType.Information;
                if (!CustomTransform.GetLanguageString("SavePictureSuccessful", this._hsLangTable, out msg))
                {
                    msg = "保存图片成功！";
                }
                _storeConfig.PictureName = _tempConfig.PictureName;
                _storeConfig.StoreEffect = _tempConfig.StoreEffect;
                _storeConfig.OneCabinetShowMode = _tempConfig.OneCabinetShowMode;
                _storeConfig.FullScreenShowMode = _tempConfig.FullScreenShowMode;
            }
            ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, icon);
            // The lock is released after the message box returns, so no new save can start while
            // the result is still shown.
            System.Threading.Interlocked.Exchange(ref _intSavingPic, 0);
            CloseProcessForm();
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// Cleanup hangs on the parent's FormClosed. If there is no parent at load time, no cleanup
        /// handler is attached.
        /// </summary>
        private void UC_EffectSetting_Load(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(ParentForm_FormClosed);
            }
            this.InitUI();
        }

        /// <summary>
        /// A running hardware check is stopped, so COLOR_NONE is sent to the ports before the
        /// preview window is disposed.
        /// </summary>
        private void ParentForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (_isCheckingHWPic)
            {
                StopCheckHWPic();
            }
            _frmShowPicture.CancelDisplayEvent -= new System.EventHandler(_frmShowPicture_CancelDisplayEvent);
            _frmShowPicture.Dispose();
        }

        /// <summary>
        /// Only a file whose header passes IsValidImageFile replaces the path. A cancelled or
        /// rejected choice keeps the previous path in both the text box and _tempConfig.
        /// </summary>
        private void crystalButton_selPicPath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = _pictureFileString + "(*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*png";//注意此处用双引号
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = ofd.FileName;
                    if (!IsValidImageFile(fileName))
                    {
                        string NAMEMSG = string.Empty;
                        if (!CustomTransform.GetLanguageString("ImportFail", _hsLangTable, out NAMEMSG))
                        {
                            NAMEMSG = "导入失败!";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, NAMEMSG, "",
                                MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        return;
                    }
                    this.textBox_pictureFileName.Text = ofd.FileName;
                    this._tempConfig.PictureName = ofd.FileName;
                }
            }
        }

        /// <summary>  
        /// 检查文件是否为有效图片文件  
        /// </summary>  
        /// <param name="filePath">文件路径</param>  
        /// <returns>true-有效，false-无效</returns>  
        private bool IsValidImageFile(string filePath)
        {
            // Reads up to the first 8 bytes and compares them with the signatures listed below;
            // bytes a short file does not fill stay zero. An error while opening or reading is
            // logged and the file counts as invalid.
            try
            {
                // 读取文件头部字节  
                byte[] buffer = new byte[8];
                using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    fs.Read(buffer, 0, 8);
                }

                // 检查常见图片格式的文件头  
                // BMP: 42 4D  
                // JPG: FF D8 FF  
                // PNG: 89 50 4E 47 0D 0A 1A 0A  
                if ((buffer[0] == 0x42 && buffer[1] == 0x4D) || // BMP  
                    (buffer[0] == 0xFF && buffer[1] == 0xD8 && buffer[2] == 0xFF) || // JPG  
                    (buffer[0] == 0x89 && buffer[1] == 0x50 && buffer[2] == 0x4E &&
                     buffer[3] == 0x47 && buffer[4] == 0x0D && buffer[5] == 0x0A &&
                     buffer[6] == 0x1A && buffer[7] == 0x0A)) // PNG  
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("导入预存画面文件异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Both radios share this handler, and it fires for unchecking as well as checking. It
        /// reads the current Checked state, so either call leaves the combo boxes and StoreEffect
        /// consistent.
        /// </summary>
        private void radioButton_ScreenEffect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_fullScreenEffect.Checked)
            {
                this.comboBox_fullScreenEffect.Enabled = true;
                this.comboBox_oneCabinetEffect.Enabled = false;
                this._tempConfig.StoreEffect = CabinetStoreEffect.全屏效果;
            }
            else
            {
                this.comboBox_fullScreenEffect.Enabled = false;
                this.comboBox_oneCabinetEffect.Enabled = true;
                this._tempConfig.StoreEffect = CabinetStoreEffect.单箱效果;
            }
        }

        private void comboBox_fullScreenEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items.Clear in InitUI and UpdateLanguage sets SelectedIndex to -1 and raises this
            // event; the guard skips that case.
            if (this.comboBox_fullScreenEffect.SelectedIndex != -1)
            {
                PictureEffect pictureEffect = (PictureEffect)this.comboBox_fullScreenEffect.SelectedItem;
                _tempConfig.FullScreenShowMode = pictureEffect.ShowMode;
            }
        }

        private void comboBox_oneCabinetEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as the full-screen combo box; the selected item's ShowMode goes to
            // OneCabinetShowMode.
            if (this.comboBox_oneCabinetEffect.SelectedIndex != -1)
            {
                PictureEffect pictureEffect = (PictureEffect)this.comboBox_oneCabinetEffect.SelectedItem;
                _tempConfig.OneCabinetShowMode = pictureEffect.ShowMode;
            }
        }

        /// <summary>
        /// The time panel is editable only while the start picture is enabled. A disabled start
        /// picture is sent as hold time 0.
        /// </summary>
        private void checkBox_isStartPicture_CheckedChanged(object sender, EventArgs e)
        {
            _tempConfig.IsUseStartPicture = this.checkBox_isStartPicture.Checked;
            this.panel_picTimeSet.Enabled = this.checkBox_isStartPicture.Checked;
        }


        /// <summary>
        /// Starts the Send chain: the hold time goes to every sender, then, if all succeed, the
        /// no-signal modes go to every port.
        /// </summary>
        private void crystalButton_sendNoSignalMode_Click(object sender, EventArgs e)
        {
            this.SendStartHoldTimeCmd();
        }

        private void numericUpDown_startPictureTime_ValueChanged(object sender, EventArgs e)
        {
            // The value always lies within the 0–180 range set in InitializeComponent.
            _tempConfig.StartPictureTime = (int)this.numericUpDown_startPictureTime.Value;
        }

        private void radioButton_offline_CheckedChanged(object sender, EventArgs e)
        {
            // The handler also fires for the radio being unchecked; only the newly checked one
            // writes its Tag mode.
            RadioButton rdb = (RadioButton)sender;
            if (rdb.Checked)
            {
                _tempConfig.OfflineMode = (NoSignalMode)rdb.Tag;
            }
        }

        private void radioButton_noSignal_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdb = (RadioButton)sender;
            if (rdb.Checked)
            {
                _tempConfig.NoDviMode = (NoSignalMode)rdb.Tag;
            }
        }

        /// <summary>
        /// Also reached from the preview window's cancel event, with null arguments. Tag true means
        /// a test preview is showing, so the click hides it; otherwise the click renders and shows
        /// it.
        /// </summary>
        private void crystalButton_testEffect_Click(object sender, EventArgs e)
        {
            if (!this.CheckPrestoreFile())
            {
                return;
            }
            if (this._ledDisplayInfo == null)
            {
                return;
            }
            if ((bool)this.crystalButton_testEffect.Tag)
            {
                ShowSpecifyPicture(false, true);
            }
            else
            {
                ShowSpecifyPicture(true, true);
            }
        }

        private void crystalButton_savePicture_Click(object sender, EventArgs e)
        {
            if (!this.CheckPrestoreFile())
            {
                return;
            }
            // Interlocked.Exchange sets the lock to 1 and returns the old value, so only a click
            // that finds 0 starts a save. Further clicks are ignored until a failure branch or
            // SavePictureCheckCompleted resets the lock to 0.
            if (System.Threading.Interlocked.Exchange(ref _intSavingPic, 1) == 0)
            {
                string strValue = "";
                if (!CustomTransform.GetLanguageString("SavintPrestorePicture", this._hsLangTable, out strValue))
                {
                    strValue = "正在保存预存画面到硬件，请稍后...";
                }

                // The order matters here. A running hardware check is stopped, the success flag is
                // reset, and the picture is shown as a save (isTest false) so render failures
                // count. Only then is the HD mode read, which starts the reply chain.
                ShowProcessForm(strValue, false);
                this.StopCheckHWPic();
                this._isSavePictureOK = true;
                ShowSpecifyPicture(true, false);
                this.SendReadHDEnable();
            }
        }

        private void crystalButton_checkHWPic_Click(object sender, EventArgs e)
        {
            // _isCheckingHWPic, not the button Tag, decides whether this click starts or stops the
            // check.
            if (!_isCheckingHWPic)
            {
                StartCheckHWPic();
            }
            else
            {
                StopCheckHWPic();
            }
        }

        /// <summary>
        /// Counts 10 down to 0: the button shows (9) through (1), and the tenth tick stops the
        /// check.
        /// </summary>
        private void timer_resetCheckHWPic_Tick(object sender, EventArgs e)
        {
            _resetCheckingCount--;
            if (_resetCheckingCount == 0)
            {
                StopCheckHWPic();
            }
            else
            {
                this.crystalButton_checkHWPic.Text = this.BUTTON_TEXT_UNCHECK_HW_PIC + "(" + _resetCheckingCount.ToString() + ")";
            }
        }

        /// <summary>
        /// Save-to-hardware for parameters; it is independent of the picture save and of the Send
        /// chain.
        /// </summary>
        private void crystalButton_savePara_Click(object sender, EventArgs e)
        {
            SendSaveParams();
        }
        #endregion

        #region 类声明

        /// <summary>
        /// A combo box item: ShowMode is the value and DisplayString the shown text. The text is
        /// copied from the static _showModeString at construction, at index 0, 1 or 2 for Stretch,
        /// Tile or Center. Any other mode keeps an empty label.
        /// </summary>
        private class PictureEffect
        {
            private PictureShowMode _showMode = PictureShowMode.Stretch;

            private string _displayString = "";

            public PictureShowMode ShowMode
            {
                get { return _showMode; }
                set { _showMode = value; }
            }

            public string DisplayString
            {
                get { return _displayString; }
                set { _displayString = value; }
            }

            public PictureEffect(PictureShowMode showMode)
            {
                switch (showMode)
                {
                    case PictureShowMode.Stretch:
                        this._displayString = _showModeString[0];
                        break;
                    case PictureShowMode.Tile:
                        this._displayString = _showModeString[1];
                        break;
                    case PictureShowMode.Center:
                        this._displayString = _showModeString[2];
                        break;
                }

                this._showMode = showMode;
            }
        }

        /// <summary>
        /// Holds the HD mode read from the first sender before a save. It stays Forbid until a read
        /// succeeds, and is written back to every sender when the save ends.
        /// </summary>
        private class LastParameters
        {
            public HDEnableMode HDMode = HDEnableMode.Forbid;
        }

        #endregion

        #region 变量声明

        private ILEDDisplayInfo _ledDisplayInfo;

        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;

        private string _selectedPortName = "";

        private int _screenIndex;

        private PicturePrestoreConfig _storeConfig;

        /// <summary>
        /// These tags tie each reply to its request. In every batch, all requests but the last
        /// carry the plain tag, and the last carries the _Complete variant.
        /// </summary>
        private string SEND_READ_HDMODE = "SendReadHDEnable";
        private string SEND_SET_HDMODE = "SendSetHDEnable";
        private string SEND_SET_HDMODE_COMPLETE = "SendSetHDEnable_Complete";
        private string SEND_RESET_HDMODE = "SendResetHDEnable";
        private string SEND_RESET_HDMODE_COMPLETE = "SendResetHDEnable_Complete";
        private string SAVE_PICTURE_COMPLETE = "SavePicture_Complete";
        private string SAVE_PICTURE = "SavePicture";
        private string SEND_CHECK_HW_PIC_COMPLETE = "SendCheckHWPic_Complete";
        private string SEND_CHECK_HW_PIC = "SendCheckHWPic";
        private string SEND_HOLD_TIME = "SendHoldTime";
        private string SEND_HOLD_TIME_COMPLETE = "SendHoldTime_Complete";
        private string SEND_NOSIGNAL_MODE = "SendNoSignalMode";
        private string SEND_NOSIGNAL_MODE_COMPLETE = "SendNoSignalMode_Complete";
        private string SAVE_SENDER_PARAMS = "SaveSenderParams";
        private string SAVE_SCANBD_PARAMS = "SaveScanBdParams";

        /// <summary>
        /// Default button texts; UpdateLanguage replaces them when the language table has the key.
        /// </summary>
        private string BUTTON_TEXT_CHECK_HW_PIC = "查看存储画面";

        private string BUTTON_TEXT_UNCHECK_HW_PIC = "取消查看";

        private string BUTTON_TEXT_TEST_EFFECT = "测试效果";

        private string BUTTON_TEXT_CANCEL_TEST = "取消测试";

        private string CheckIsExtendScreen = "扩展屏幕";

        /// <summary>
        /// Static, so shared by every instance; PictureEffect reads it when constructed.
        /// </summary>
        private static string[] _showModeString = new string[] { "拉伸", "平铺", "居中" };

        private static string _pictureFileString = "图片文件";

        /// <summary>
        /// StartCheckHWPic resets this to 10; each timer tick decrements it.
        /// </summary>
        private int _resetCheckingCount = 10;

        /// <summary>
        /// The working copy edited by the controls. It is also the source for both test and save
        /// rendering.
        /// </summary>
        private PicturePrestoreConfig _tempConfig = new PicturePrestoreConfig();

        private Hashtable _hsLangTable;

        private Hashtable _hsProxyTable;

        /// <summary>
        /// One preview window per control. It is created with the field and disposed when the
        /// parent form closes.
        /// </summary>
        private FrmSelectPicture _frmShowPicture = new FrmSelectPicture();

        /// <summary>
        /// 0 means idle and 1 means a picture save is running. It is an int so Interlocked.Exchange
        /// can swap it.
        /// </summary>
        private int _intSavingPic;

        /// <summary>
        /// Cleared by a failed render or a failed non-final save reply; SavePictureCheckCompleted
        /// reads it.
        /// </summary>
        private bool _isSavePictureOK;

        private bool _isSendHoldTimeOK;

        private bool _isSendNoSignalModeOK;

        private bool _isSaveParamsOK;

        /// <summary>
        /// True between StartCheckHWPic and StopCheckHWPic. It decides what the check button and
        /// the FormClosed handler do.
        /// </summary>
        private bool _isCheckingHWPic;

        private Form_ProcessingEx _processForm;

        private System.Windows.Forms.Cursor _transparentCursor;

        private LastParameters _lastParams = new LastParameters();

        #endregion
    }
}
