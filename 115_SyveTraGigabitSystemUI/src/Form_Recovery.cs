/*
 * Lets the user pick a serial port and screen, load a .qal coefficient file, and send those
 * coefficients to the hardware through ExecSetAdjust, either as loaded (Repeal) or with reciprocal
 * diagonal values (Recovery). The two-argument constructor builds _screenInfo from the
 * port-to-display map and wires ExecSetAdjust's result event. Form_Recovery_Load then fills the
 * port list, and the selection handlers chain into the screen list. Browsing reads the file into
 * _coefficientsInfo and derives _coefficientsInfoInv. Changing port or screen, or closing the
 * form, empties both lists, so the file must be loaded after the screen is chosen. The type field
 * is shared state: it decides which list SaveToFlash sends and which message the result handler
 * shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using System.Collections.Concurrent;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_Recovery : Form
    {
        /// <summary>
        /// Language string table read by UpdateLanguage(string, string); its keys are looked up in
        /// lower case.
        /// </summary>
        private Hashtable _hashtable;
        /// <summary>
        /// Maps each port name to its screens. ScreenDataChange rebuilds it, the ScreenInfo setter
        /// can replace it, and the index of each list matches the ScreenID stored in its entries.
        /// </summary>
        private Dictionary<string, List<InputScreenInfo>> _screenInfo = new Dictionary<string, List<InputScreenInfo>>();
        /// <summary>
        /// Keeps the dictionary passed to the constructor; ScreenDataChange reads it once there.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;
        private ScanBoardRegionInfo _scanBdInfo;
        /// <summary>
        /// Set by the Recover and Repeal buttons before the send thread starts, and read by both
        /// SaveToFlash and the result handler, so it must not change while a send is pending.
        /// </summary>
        private FileOpretionType type = FileOpretionType.Recovery;
        private FontAdjuster _fontAdjuster = null;
        /// <summary>
        /// Single processing dialog, recreated when missing, disposed or already visible, and set
        /// to null again by CloseProcessingText.
        /// </summary>
        private Form_Processing _frmProcessing = null;

        /// <summary>
        /// Delegates used with Invoke or BeginInvoke to rerun the UI helpers on the form's thread.
        /// </summary>
        private delegate void NoParasDelegate();
        private delegate void RefreshProcessTextDelegate(string processText);
        private delegate void ShowMessageDel(string strMsg);
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);

        #region 控件初始化

        /// <summary>
        /// Lays out the controls, centres the form and attaches a FontAdjuster that UpdateFont
        /// forwards to. It does not create execSetAdjust, which Form_Recovery_Load calls.
        /// </summary>
        public Form_Recovery()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this._fontAdjuster = new FontAdjuster();
            this._fontAdjuster.Attach(this);
        }

        /// <summary>
        /// Chains to the default constructor, builds _screenInfo, then creates execSetAdjust for
        /// the server proxy.
        /// </summary>
        public Form_Recovery(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
            : this()
        {
            this._serverProxy = serverProxy;
            this._allCommPortLedDisplayDic = allCommPortLedDisplayDic;
            this.ScreenDataChange(allCommPortLedDisplayDic);

            this.execSetAdjust = new ExecSetAdjust(this._serverProxy);
            this.execSetAdjust.SaveHWWaitTime = 15000;
            // Removing the handler before adding it keeps the result handler subscribed exactly
            // once.
            this.execSetAdjust.SetAdjustResultEvent -= new ExecSetAdjust.SetAdjustHandler(execSetAdjust_SetAdjustResultEvent);
            this.execSetAdjust.SetAdjustResultEvent += new ExecSetAdjust.SetAdjustHandler(execSetAdjust_SetAdjustResultEvent);
        }

        /// <summary>
        /// Swapping the dictionary after construction changes what Form_Recovery_Load and the
        /// selection handlers read; a null value makes Load show str_GetInfoError.
        /// </summary>
        public Dictionary<string, List<InputScreenInfo>> ScreenInfo
        {
            get { return this._screenInfo; }
            set { this._screenInfo = value; }
        }

        /// <summary>
        /// Raised on the UI thread just before coefficients are sent, with null sender and null
        /// args.
        /// </summary>
        public event EventHandler SaveToFlashStart;
        private void OnSaveToFlashStart(object sender, EventArgs args)
        {
            if (SaveToFlashStart != null)
            {
                SaveToFlashStart(sender, args);
            }
        }

        /// <summary>
        /// Raised on the UI thread when ExecSetAdjust reports a result, before the processing
        /// dialog closes, with null sender and null args.
        /// </summary>
        public event EventHandler SaveToFlashEnd;
        private void OnSaveToFlashEnd(object sender, EventArgs args)
        {
            if (SaveToFlashEnd != null)
            {
                SaveToFlashEnd(sender, args);
            }
        }

        /// <summary>
        /// Runs on the thread started by a button click. Its first step re-invokes itself on the UI
        /// thread and waits, so SetAreaAdjustData runs on the UI thread once the click handler has
        /// returned.
        /// </summary>
        private void SaveToFlash()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => SaveToFlash()));
                return;
            }
            OnSaveToFlashStart(null, null);
            // Repeal sends the file's coefficients unchanged. Any other type, meaning Recovery,
            // sends the reciprocal list built by crystalButton_Browser_Click.
            if (type == FileOpretionType.Repeal)
            {
                this.execSetAdjust.SetAreaAdjustData(_coefficientsInfo, true);
                return;
            }
            this.execSetAdjust.SetAreaAdjustData(_coefficientsInfoInv, true);
        }

        /// <summary>
        /// 屏体信息改变
        /// </summary>
        /// <param name="allCommPortLedDisplayDic"></param>
        private void ScreenDataChange(Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
        {
            // Clears before the null check, so a null or empty map leaves _screenInfo empty and
            // Form_Recovery_Load reports str_GetInfoError.
            this._screenInfo.Clear();
            if (allCommPortLedDisplayDic == null || allCommPortLedDisplayDic.Count == 0)
            {
                return;
            }
            // Each port gets its own list even when it has no displays. crystalButton_Port's
            // handler then reports str_PortNoScreen for that port.
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kv in allCommPortLedDisplayDic)
            {
                this._screenInfo.Add(kv.Key, new List<InputScreenInfo>());
                for (int i = 0; i < kv.Value.Count; ++i)
                {
                    InputScreenInfo info1 = new InputScreenInfo();
                    // ScreenID is the display's position in the port's list; the screen combo box
                    // shows it plus one.
                    info1.ScreenID = i;
                    info1.ScreenPosition = kv.Value[i].GetScreenPosition();
                    info1.ScreenSize = kv.Value[i].GetScreenSize();

                    // Asks for the scan boards inside a rectangle at the origin with the full
                    // screen size, so every board of the display is requested.
                    info1.ScanBoardInfoList = kv.Value[i].GetAreaScanBdList(new Rectangle(new Point(0, 0), info1.ScreenSize));
                    for (int j = 0; j < info1.ScanBoardInfoList.Count; j++)//剔除发送卡序号为FF的接收卡
                    {
                        if (info1.ScanBoardInfoList[j].SenderIndex == 0xFF)
                        {
                            info1.ScanBoardInfoList.RemoveAt(j);
                            // Stepping j back after RemoveAt makes the next pass test the entry
                            // that moved into slot j. Without it, two adjacent 0xFF boards would
                            // leave the second one in the list.
                            j--;
                            continue;
                        }
                    }
                    this._screenInfo[kv.Key].Add(info1);
                }
            }
        }

        /// <summary>
        /// 多语言支持
        /// </summary>
        private void UpdateLanguage()
        {
            // Each string keeps its built-in default when the table is null or lacks the key.
            if (this._hashtable != null)
            {
                if (this._hashtable.Contains("str_SelectScreen".ToLower()))
                {
                    this.str_SelectScreen = (string)this._hashtable["str_SelectScreen".ToLower()];
                }
                if (this._hashtable.Contains("str_OpenSucceed".ToLower()))
                {
                    this.str_OpenSucceed = (string)this._hashtable["str_OpenSucceed".ToLower()];
                }                
                if (this._hashtable.Contains("str_FileSelect".ToLower()))
                {
                    this.str_FileSelect = (string)this._hashtable["str_FileSelect".ToLower()];
                }
                if (this._hashtable.Contains("str_AddScreenFailed".ToLower()))
                {
                    this.str_AddScreenFailed = (string)this._hashtable["str_AddScreenFailed".ToLower()];
                }
                if (this._hashtable.Contains("str_InvalidScreen".ToLower()))
                {
                    this.str_InvalidScreen = (string)this._hashtable["str_InvalidScreen".ToLower()];
                }
                if (this._hashtable.Contains("str_PortNoScreen".ToLower()))
                {
                    this.str_PortNoScreen = (string)this._hashtable["str_PortNoScreen".ToLower()];
                }
                if (this._hashtable.Contains("str_NoPort".ToLower()))
                {
                    this.str_NoPort = (string)this._hashtable["str_NoPort".ToLower()];
                }
                if (this._hashtable.Contains("str_Title".ToLower()))
                {
                    this.str_Title = (string)this._hashtable["str_Title".ToLower()];
                }
                if (this._hashtable.Contains("str_Recovery".ToLower()))
                {
                    this.str_Recovery = (string)this._hashtable["str_Recovery".ToLower()];
                }
                if (this._hashtable.Contains("str_Repeal".ToLower()))
                {
                    this.str_Repeal = (string)this._hashtable["str_Repeal".ToLower()];
                }
                if (this._hashtable.Contains("str_ConfirmRecovery".ToLower()))
                {
                    this.str_ConfirmRecovery = (string)this._hashtable["str_ConfirmRecovery".ToLower()];
                }
                if (this._hashtable.Contains("str_ConfirmRepeal".ToLower()))
                {
                    this.str_ConfirmRepeal = (string)this._hashtable["str_ConfirmRepeal".ToLower()];
                }
                if (this._hashtable.Contains("str_SuccessRecovery".ToLower()))
                {
                    this.str_SuccessRecovery = (string)this._hashtable["str_SuccessRecovery".ToLower()];
                }
                if (this._hashtable.Contains("str_SuccessRepeal".ToLower()))
                {
                    this.str_SuccessRepeal = (string)this._hashtable["str_SuccessRepeal".ToLower()];
                }
                if (this._hashtable.Contains("str_FailRecovery".ToLower()))
                {
                    this.str_FailRecovery = (string)this._hashtable["str_FailRecovery".ToLower()];
                }
                if (this._hashtable.Contains("str_FailRepeal".ToLower()))
                {
                    this.str_FailRepeal = (string)this._hashtable["str_FailRepeal".ToLower()];
                }
                if (this._hashtable.Contains("str_OpenFile".ToLower()))
                {
                    this.str_OpenFile = (string)this._hashtable["str_OpenFile".ToLower()];
                }
                if (this._hashtable.Contains("str_GammaFaild".ToLower()))
                {
                    this.str_GammaFaild = (string)this._hashtable["str_GammaFaild".ToLower()];
                }
                if (this._hashtable.Contains("str_FileError".ToLower()))
                {
                    this.str_FileError = (string)this._hashtable["str_FileError".ToLower()];
                }
                if (this._hashtable.Contains("str_GetInfoError".ToLower()))
                {
                    this.str_GetInfoError = (string)this._hashtable["str_GetInfoError".ToLower()];
                }
            }
        }

        /// <summary>
        /// Handles the ExecSetAdjust result, which may arrive on another thread, by re-invoking on
        /// the UI thread. It raises SaveToFlashEnd, closes the processing dialog, then shows one of
        /// four messages chosen by type and isResult. For example, type Repeal with isResult false
        /// shows str_FailRepeal.
        /// </summary>
        void execSetAdjust_SetAdjustResultEvent(bool isResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => execSetAdjust_SetAdjustResultEvent(isResult)));
                return;
            }
            OnSaveToFlashEnd(null, null);
            this.CloseProcessingText();
            if (type == FileOpretionType.Recovery)
            {
                if (isResult)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SuccessRecovery, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    return;
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_FailRecovery, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
            }
            else
            {
                if (isResult)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SuccessRepeal, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    return;
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_FailRepeal, str_Title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// Posts itself with BeginInvoke when called off the UI thread, so a caller there does not
        /// wait for the dialog.
        /// </summary>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Form_Recovery.ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
                return;
            }
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            // A dialog that is already visible is closed and replaced, so each call starts from a
            // fresh dialog with the new text.
            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.ShowProcessTextDialog(this, processText);
        }

        /// <summary>
        /// Does nothing unless the dialog exists, is not disposed and is visible, so a refresh
        /// after CloseProcessingText is ignored.
        /// </summary>
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Form_Recovery.RefreshProcessTextDelegate(RefreshProcessText), new object[] { processText });
                return;
            }
            if (!(_frmProcessing != null && !_frmProcessing.IsDisposed && _frmProcessing.Visible))
            {
                return;
            }
            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
            _frmProcessing.RefreshText(this, processText);
        }

        /// <summary>
        /// Uses synchronous Invoke off the UI thread, so the dialog is gone before the caller
        /// continues. It is safe to call when no dialog exists.
        /// </summary>
        private void CloseProcessingText()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Form_Recovery.NoParasDelegate(CloseProcessingText), null);
                return;
            }
            if (_frmProcessing != null)
            {
                _frmProcessing.Hide();
                _frmProcessing.Close();
                _frmProcessing.Dispose();
                _frmProcessing = null;
            }
        }

        /// <summary>
        /// Only moves the call onto the UI thread; it changes no state of this form.
        /// </summary>
        void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_frmProcessing_ExitEvent), new object[] { sender, e });
                return;
            }
        }
        #endregion

        #region 点击事件

        /// <summary>
        /// Sends the reciprocal coefficients (Recovery) after a confirmation prompt.
        /// </summary>
        private void crystalButton_Recover_Click(object sender, EventArgs e)
        {
            // A port and a screen must both be selected; empty combo box text stops the send.
            if (this.comboBox_Port.Text == "" || this.comboBox_Screen.Text == "")
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_SelectScreen, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // Only _coefficientsInfo is checked. A successful browse fills it and
            // _coefficientsInfoInv with the same count, and every clearing step empties both.
            if (_coefficientsInfo.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_OpenFile, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_ConfirmRecovery, this.str_Title, MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.Yes)
            {
                //执行校正
                for (int i = 0; i < this._coefficientsInfoInv.Count; i++)
                {
                    // Every entry is stamped with the selected port, replacing the port read from
                    // the file, so the data goes to the port chosen in the form.
                    this._coefficientsInfoInv[i].CommPort = this.comboBox_Port.Text;
                }
                // type is set before the thread starts because SaveToFlash and the result handler
                // both read it.
                this.type = FileOpretionType.Recovery;
                Thread sendFileThread = new Thread(SaveToFlash);
                sendFileThread.Start();
                ShowProcessingTextDialog(str_Recovery, false);
            }
        }

        /// <summary>
        /// Sends the file's coefficients unchanged (Repeal) after confirmation. The steps mirror
        /// the Recover button but stamp and send _coefficientsInfo.
        /// </summary>
        private void crystalButton_Repeal_Click(object sender, EventArgs e)
        {
            if (this.comboBox_Port.Text == "" || this.comboBox_Screen.Text == "")
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_SelectScreen, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (_coefficientsInfo.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_OpenFile, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_ConfirmRepeal, this.str_Title, MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.Yes)
            {
                //执行校正
                for (int i = 0; i < this._coefficientsInfo.Count; i++)
                {
                    this._coefficientsInfo[i].CommPort = this.comboBox_Port.Text;
                }
                this.type = FileOpretionType.Repeal;
                Thread sendFileThread = new Thread(SaveToFlash);
                sendFileThread.Start();
                ShowProcessingTextDialog(str_Repeal, false);
            }
        }

        /// <summary>
        /// Any port change discards loaded coefficients, checks that the port is in _screenInfo,
        /// and refills the screen list with that port's displays.
        /// </summary>
        private void comboBox_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._coefficientsInfoInv.Clear();
            this._coefficientsInfo.Clear();
            string commPort = this.comboBox_Port.Text.Trim();
            // A blank port selection only clears the coefficients and leaves the screen list
            // untouched.
            if (commPort == "")
            {
                return;
            }
            bool isHaveThePort = false;
            foreach (string port in this._screenInfo.Keys)
            {
                if (commPort == port)
                {
                    isHaveThePort = true;
                    break;
                }
            }
            if (!isHaveThePort)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_NoPort, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            try
            {
                // A port that exists with a null or empty list shows str_PortNoScreen; in both
                // cases the old screen list stays.
                List<InputScreenInfo> screenInfoList = this._screenInfo[commPort];
                if (screenInfoList == null)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_PortNoScreen, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                if (screenInfoList.Count == 0)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_PortNoScreen, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                this.comboBox_Screen.Items.Clear();
                for (int i = 0; i < screenInfoList.Count; i++)
                {
                    // Displays are shown one-based. ScreenID 0 appears as 1, and
                    // comboBox_Screen_SelectedIndexChanged subtracts one again.
                    this.comboBox_Screen.Items.Add(screenInfoList[i].ScreenID + 1);
                }
                // Selecting the first entry raises comboBox_Screen_SelectedIndexChanged, which
                // records that screen in info.
                this.comboBox_Screen.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine("选定串口添加显示屏异常，信息：--------------------------" + ex.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_AddScreenFailed, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
        }

        /// <summary>
        /// Discards loaded coefficients and the shown file path, then looks up the chosen display
        /// under the current port.
        /// </summary>
        private void comboBox_Screen_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._coefficientsInfoInv.Clear();
            this._coefficientsInfo.Clear();
            this.textBox_Address.Text = "";
            if (this.comboBox_Screen.Text.Trim() == "")
            {
                return;
            }
            string commPort = this.comboBox_Port.Text.Trim();
            int screenID = 0;
            try
            {
                // The text is converted back to a zero-based index, so item "3" gives screenID 2.
                // Non-numeric text shows str_InvalidScreen.
                screenID = Convert.ToInt32(this.comboBox_Screen.Text.Trim()) - 1;
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine("从界面获取显示屏序号异常，信息：-----------------" + ex.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_InvalidScreen, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            try
            {
                // A missing port key or an index beyond the port's list throws here; the catch
                // shows str_InvalidScreen and leaves info unchanged.
                this.info = this._screenInfo[commPort][screenID];
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine("从_screenInfo获取选择显示屏的接收卡信息异常，信息：-----------------" + ex.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_InvalidScreen, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
        }


        /// <summary>
        /// Needs execSetAdjust from the two-argument constructor, because every port is passed to
        /// OpenCorrection. A null or empty _screenInfo stops early with a warning and leaves the
        /// port list empty.
        /// </summary>
        private void Form_Recovery_Load(object sender, EventArgs e)
        {
            this._coefficientsInfoInv.Clear();
            this._coefficientsInfo.Clear();
            if (this._screenInfo == null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_GetInfoError, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (this._screenInfo.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_GetInfoError, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            this.comboBox_Port.Items.Clear();
            this.comboBox_Screen.Items.Clear();
            this._coefficientsInfoInv.Clear();
            this._coefficientsInfo.Clear();
            // OpenCorrection is called for every port, before any port is selected.
            foreach (string commport in this._screenInfo.Keys)
            {
                this.comboBox_Port.Items.Add(commport);
                execSetAdjust.OpenCorrection(commport);
            }
            // Selecting the first port raises comboBox_Port_SelectedIndexChanged, which fills and
            // selects the screen list. The form opens with port 1 and screen 1 chosen.
            this.comboBox_Port.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Loads a .qal file into _coefficientsInfo and derives _coefficientsInfoInv. Previous data
        /// and the path box are cleared first, so a cancelled dialog leaves nothing loaded.
        /// </summary>
        private void crystalButton_Browser_Click(object sender, EventArgs e)
        {
            this.textBox_Address.Text = "";
            this._coefficientsInfoInv.Clear();
            this._coefficientsInfo.Clear();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.Filter = "(*.qal)|*.qal";
            openFileDialog.Title = this.str_FileSelect;
            // An invalid path makes the dialog itself warn, so only an existing file reaches
            // Readlines.
            openFileDialog.CheckFileExists = true;//若为无效路径，则对话框显示警告
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            WriteOrReadLines writeOrReadLines = new WriteOrReadLines();
            // Readlines writes straight into _coefficientsInfo through the out parameter,
            // replacing the list instance.
            if (!writeOrReadLines.Readlines(openFileDialog.FileName, out this._coefficientsInfo))
            {
                this.textBox_Address.Text = "";
                this._coefficientsInfoInv.Clear();
                this._coefficientsInfo.Clear();
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_FileError, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // A null list is replaced by an empty one, so the Count checks in the click handlers
            // and the later Clear calls have a list to work on.
            if (this._coefficientsInfo == null || this._coefficientsInfo.Count == 0)
            {
                this.textBox_Address.Text = "";
                this._coefficientsInfoInv.Clear();
                this._coefficientsInfo = new List<OutputCoefficientInfo>();
                CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_FileError, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            //矩阵取倒数
            for (int i = 0; i < this._coefficientsInfo.Count; i++)
            {
                // Copies port, rectangle, scan board and type unchanged. Only the three diagonal
                // matrix entries are computed; the other entries keep whatever a new
                // OutputCoefficientInfo holds.
                OutputCoefficientInfo info1 = new OutputCoefficientInfo();
                info1.CommPort = this._coefficientsInfo[i].CommPort;
                info1.RectangleInfo = this._coefficientsInfo[i].RectangleInfo;
                info1.ScanBoardInfo = this._coefficientsInfo[i].ScanBoardInfo;
                info1.Type = this._coefficientsInfo[i].Type;
                // Each diagonal value is divided by 2048, reciprocated and multiplied by 2048
                // again, then truncated to int. A value of 2048 stays 2048.
                info1.MatrixValue[0, 0] = (int)((1 / (this._coefficientsInfo[i].MatrixValue[0, 0] / 2048)) * 2048);
                info1.MatrixValue[1, 1] = (int)((1 / (this._coefficientsInfo[i].MatrixValue[1, 1] / 2048)) * 2048);
                info1.MatrixValue[2, 2] = (int)((1 / (this._coefficientsInfo[i].MatrixValue[2, 2] / 2048)) * 2048);

                this._coefficientsInfoInv.Add(info1);
            }
            // The path is shown only after both lists are filled, so a non-empty path box means a
            // file is loaded.
            this.textBox_Address.Text = openFileDialog.FileName;
            CustomMessageBox.ShowTopMostCustomMessageBox(this, this.str_OpenSucceed, this.str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// Empties both coefficient lists and unsubscribes the result handler before dropping
        /// execSetAdjust, so a later result no longer reaches this form.
        /// </summary>
        private void Form_Recovery_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._coefficientsInfoInv.Clear();
            this._coefficientsInfo.Clear();
            if (this.execSetAdjust != null)
            {
                this.execSetAdjust.SetAdjustResultEvent -= new ExecSetAdjust.SetAdjustHandler(execSetAdjust_SetAdjustResultEvent);
                this.execSetAdjust = null;
            }
        }

        #region 窗口更新
        /// <summary>
        /// Passes the font to the FontAdjuster attached in the constructor and always returns true.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            this._fontAdjuster.UpdateFont(windowFont);
            return true;
        }
        /// <summary>
        /// 窗口语言更新
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Control texts are updated first. Then the Form_Recovery_String table is read into
            // _hashtable and copied into the message strings.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_Recovery_String", out this._hashtable);
            this.UpdateLanguage();
            return true;
        }
        #endregion

        #region 绑定的属性
        /// <summary>
        /// Display chosen in comboBox_Screen; it is replaced only when both the index conversion
        /// and the lookup succeed.
        /// </summary>
        InputScreenInfo info = new InputScreenInfo();

        int _screenOldID = -1;//用于判断是否修改显示屏
        string _commPortOld = string.Empty;
        int _screenCurID = -1;
        string _commPortCur = string.Empty;

        ExecSetAdjust execSetAdjust = null;                 // 校正执行
        
        /// <summary>
        /// _coefficientsInfo holds the coefficients as read from the file and is sent by Repeal.
        /// _coefficientsInfoInv holds the reciprocal diagonals and is sent by Recovery. Both are
        /// emptied on port, screen or file change and on closing.
        /// </summary>
        List<OutputCoefficientInfo> _coefficientsInfo = new List<OutputCoefficientInfo>();
        List<OutputCoefficientInfo> _coefficientsInfoInv = new List<OutputCoefficientInfo>();
        // 设备连接后的数据
        SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy = null;    // 与服务端的通信
        #endregion


        /// <summary>
        /// 语言
        /// </summary>
        private string str_SelectScreen = "请选择显示屏！";
        /// <summary>
        /// These default message texts are used until UpdateLanguage finds a matching lower-case
        /// key in the language table.
        /// </summary>
        private string str_OpenSucceed = "载入文件成功！";
        private string str_FileSelect = "选择亮暗线文件";
        private string str_AddScreenFailed = "添加显示屏信息失败！";
        private string str_InvalidScreen = "获取显示屏信息异常！";
        private string str_PortNoScreen = "该串口下无带载显示屏！";
        private string str_NoPort = "无该串口！";
        private string str_Title = "提示";
        private string str_Recovery = "正在还原亮暗线，请稍候...";
        private string str_Repeal = "正在撤销还原亮暗线，请稍候...";
        private string str_ConfirmRecovery = "确认还原亮暗线？";
        private string str_ConfirmRepeal = "确认撤销还原亮暗线？";
        private string str_SuccessRecovery = "还原亮暗线成功！";
        private string str_SuccessRepeal = "撤销还原亮成功！";
        private string str_FailRecovery = "还原亮暗线失败！";
        private string str_FailRepeal = "撤销还原亮成功失败！";
        private string str_GetInfoError = "获取显示屏信息失败，请检查硬件通信！";
        private string str_FileError = "载入的文件格式有误，请重新载入！";
        private string str_GammaFaild = "Gamma设置出错,请重新选择屏体!";
        private string str_OpenFile = "请载入亮暗线文件！";
    }
}
