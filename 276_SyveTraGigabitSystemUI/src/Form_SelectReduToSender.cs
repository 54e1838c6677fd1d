/*
 * Lists the sender cards of one port, shows each card's current master or backup state, and writes
 * a new redundancy role to the ticked cards. On Load it builds one checkbox and icon per card and
 * sends one state read per card. Replies arrive on CompleteReceveReply, are marshalled to the UI
 * thread and applied to the row whose index equals the reply's destination address. The OK button
 * passes the ticked rows and their port counts to SendRedu, which runs SendReduCommand on a
 * background task while a modal progress form holds the UI thread until the task closes it. All
 * device traffic goes through the server proxy given to the constructor, and prompt texts come
 * from the language file passed to UpdateLanguage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Drawing;
using Nova.Resource.Language;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Keeps the port name and sender count given at construction; the per-row controls live in
    /// checkBoxList and pictureBoxList, whose positions equal the sender addresses used in every
    /// request.
    /// </summary>
    public class Form_SelectReduToSender : Form
    {
        #region 成员

        /// <summary>
        /// Delegate types that CloseProcessForm and ShowProcessForm use with Invoke to re-run
        /// themselves on the UI thread when called from the background task.
        /// </summary>
        private delegate void CloseProcessFormDele();
        private delegate void ShowProcessFormDele(string msg, bool isShowCancel);
        /// <summary>
        /// Prompt texts read on Load; when a key is missing, each lookup falls back to a built-in
        /// literal.
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// Carries every read and write request and holds EquipmentTable, which
        /// GetPortCountBySenderIndex queries.
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        private string _langFileName;
        /// <summary>
        /// Port name put into every protocol request and used as the EquipmentTable key.
        /// </summary>
        private string _selectedPortName = string.Empty;
        /// <summary>
        /// Prefix for each row label; the row's 1-based number is appended to it.
        /// </summary>
        private string _senderLang;
        /// <summary>
        /// Number of rows built on Load and of state reads sent.
        /// </summary>
        private int _senderCount;
        /// <summary>
        /// Tag passed with each state-read request.
        /// </summary>
        readonly string ReadMasterOrBackUpSateFromSenderTag = "ReadMasterOrBackUpSateFromSenderTag";

        /// <summary>
        /// Set to true by the background task after SendReduCommand finishes, whether the result
        /// was success or failure.
        /// </summary>
        public bool SetRedu { get; set; }
        #endregion

        #region 构造函数
        public Form_SelectReduToSender(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string selectedPortName, int senderCount, string senderLang)
        {
            // Designer setup runs first, so the assignments below override designer values such as
            // checkBox_All starting checked.
            InitializeComponent();
            _serverProxy = serverProxy;
            this._selectedPortName = selectedPortName;
            _senderLang = senderLang;
            this.checkBox_All.Checked = false;
            this._senderCount = senderCount;
        }
        #endregion

        #region Override methods
        /// <summary>
        /// Applies the given font to this form and its controls; always returns true.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            return true;
        }

        /// <summary>
        /// Stores the language file for the Load handler, which reads the prompt table from it, so
        /// this must run before the form loads for those texts to come from the file; proxyLangName
        /// is not used.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;

            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            return true;
        }

        #endregion

        #region Private methods
        private void Form_SelectReduToSender_Load(object sender, EventArgs e)
        {
            // Fills _hsLangTable before the rows are built and the state reads are sent.
            MultiLanguageUtils.ReadLanguageResource(_langFileName, "Form_SelectReduToSender_String", out _hsLangTable);

            SenderPanel_Load(_senderCount);
        }

        /// <summary>
        /// Removes the designer's rows and styles, adds one panel per sender holding a status icon
        /// and a checkbox, then requests every sender's state. Example: senderCount 3 gives rows 0
        /// to 2 labelled with the prefix plus 1, 2 and 3, and reads sent to addresses 0, 1 and 2.
        /// Each icon starts as the primary image and each box starts unchecked until a reply
        /// updates it.
        /// </summary>
        private void SenderPanel_Load(int senderCount)
        {
            // The lists are replaced on every load; list position i matches table row i and sender
            // address i.
            checkBoxList = new List<CheckBox>();
            pictureBoxList = new List<PictureBox>();
            tableLayoutPanel1.RowCount = senderCount;
            tableLayoutPanel1.ColumnCount = 1;
            // Clearing the styles drops the designer's two 50% rows, so the generated rows carry
            // no percentage styles.
            tableLayoutPanel1.ColumnStyles.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.Controls.Clear();

            for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
            {
                Panel panel = new Panel();
                panel.Dock = DockStyle.None;
                panel.Height = 30;
                PictureBox pictureBox1 = new PictureBox();
                pictureBox1.Size = new Size(16, 16);
                pictureBox1.TabIndex = i;
                pictureBox1.TabStop = false;
                pictureBox1.Image = Properties.Resources.icn_primary;
                pictureBox1.Location = new Point(4, 7);
                CheckBox checkBox1 = new CheckBox();
                checkBox1.Tag = i;
                checkBox1.Text = _senderLang + (i + 1).ToString();
                checkBox1.Enabled = true;
                checkBox1.Checked = false;
                checkBox1.Width = 250;
                checkBox1.AutoEllipsis = true;
                checkBox1.Location = new Point(26, 4);
                // Every box, including those changed by replies, feeds checkBox_CheckedChanged,
                // which keeps checkBox_All in step.
                checkBox1.CheckedChanged += new EventHandler(checkBox_CheckedChanged);                
                checkBoxList.Add(checkBox1);
                pictureBoxList.Add(pictureBox1);
                panel.Controls.Add(checkBox1);
                panel.Controls.Add(pictureBox1);
                tableLayoutPanel1.Controls.Add(panel, 0, i);
            }

            // Reads are sent only after all rows exist, since replies index into both lists.
            for (int i = 0; i < senderCount; i++)
            {
                ReadMasterOrBackUpSateFromSender(i);
            }
        }

        /// <summary>
        /// Sends an asynchronous state read to one sender address with CompleteReceveReply as its
        /// callback; GetPackageData later picks the row by the request's DesAddr, which therefore
        /// has to carry this index.
        /// </summary>
        public void ReadMasterOrBackUpSateFromSender(int sender)
        {
            PackageRequestReadData packageRead = TGProtocolParser.ReadMasterOrSlaveState(_selectedPortName, (byte)sender,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadMasterOrBackUpSateFromSenderTag, null, CompleteReceveReply);

            _serverProxy.SendRequestReadData(packageRead);
        }

        /// <summary>
        /// Replies can arrive off the UI thread, so the handler re-enters itself through Invoke
        /// before touching controls. Only a reply with a good package result, good communication
        /// and AckCode 0 is parsed; any other reply is dropped, leaving that row with its default
        /// icon and an unchecked box.
        /// </summary>
        private void CompleteReceveReply(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.CompleteReceveReply(sender, e)));
                return;
            }
            if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                && e.Request.AckCode == 0)
            {
                GetPackageData(e);
                return;
            }

        }

        /// <summary>
        /// Maps the parsed state onto the row at DesAddr. Master shows the primary icon and ticks
        /// the box, slave shows the backup icon and clears it, and any other state shows the group
        /// icon and clears it. If parsing fails nothing changes. Setting Checked raises
        /// checkBox_CheckedChanged, so checkBox_All is recomputed after each reply.
        /// </summary>
        private void GetPackageData(CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData requestPacket = e.Request as PackageRequestReadData;
            DeviceStateTypes deviceType = DeviceStateTypes.Other;
            if (TGProtocolParser.ParseSender_MasterOrSlaveState(requestPacket, out deviceType))
            {
                if (deviceType == DeviceStateTypes.master)
                {
                    pictureBoxList[e.Request.DesAddr].Image = Properties.Resources.icn_primary;
                    checkBoxList[e.Request.DesAddr].Checked = true;
                }
                else if (deviceType == DeviceStateTypes.slave)
                {
                    pictureBoxList[e.Request.DesAddr].Image = Properties.Resources.icn_backup;
                    checkBoxList[e.Request.DesAddr].Checked = false;
                }
                else
                {
                    pictureBoxList[e.Request.DesAddr].Image = Properties.Resources.icn_group;
                    checkBoxList[e.Request.DesAddr].Checked = false;
                }
            }
            return;

        }

        /// <summary>
        /// Recomputes checkBox_All from every row: it is checked only when all rows are checked,
        /// and both zero and partial counts leave it unchecked. Example: with 3 rows and 2 ticked,
        /// count is 2, which matches neither 3 nor 0, so it ends unchecked. Assigning CheckState
        /// here does not raise Click, so checkBox_All_Click is not re-entered.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            int count = 0;
            for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
            {
                if (checkBoxList[i].Checked == true)
                {
                    count++;
                }
            }
            if (count == tableLayoutPanel1.RowCount)
            {
                checkBox_All.CheckState = CheckState.Checked;
            }
            else if (count == 0)
            {
                checkBox_All.CheckState = CheckState.Unchecked;
            }
            else
            {
                checkBox_All.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }

        }

        /// <summary>
        /// Re-dispatches itself to the UI thread when needed; on that thread it does nothing
        /// further.
        /// </summary>
        private void Form_SelectReduToSender_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.Form_SelectReduToSender_FormClosing(sender, e)));
            }
        }

        /// <summary>
        /// Paints the selected role onto the icons of ticked rows only; unticked rows keep their
        /// icons. It reads the radio buttons and does not look at whether the writes succeeded.
        /// </summary>
        private void UpdateImage()
        {
            for (int i = 0; i < checkBoxList.Count; i++)
            {
                if (radioButton__Master.Checked)
                {
                    if (checkBoxList[i].Checked == true)
                    {
                        pictureBoxList[i].Image = Properties.Resources.icn_primary;
                    }
                }
                else if (radioButton_BackUp.Checked)
                {
                    if (checkBoxList[i].Checked == true)
                    {
                        pictureBoxList[i].Image = Properties.Resources.icn_backup;
                    }
                }
            }
        }

        /// <summary>
        /// Collects each ticked row as a SenderPortInfo holding its index and port count, then
        /// starts the write. With nothing ticked it shows a prompt and returns before UpdateImage.
        /// </summary>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.crystalButton_OK_Click(sender, e)));
            }
            else
            {
                List<SenderPortInfo> choicedList = new List<SenderPortInfo>();
                for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
                {
                    if (checkBoxList[i].Checked == true)
                    {
                        SenderPortInfo info = new SenderPortInfo();
                        info.SenderIndex = i;
                        info.PortCount = GetPortCountBySenderIndex(i);
                        choicedList.Add(info);
                    }
                }
                if (choicedList.Count < 1)
                {
                    string tipstr =  "";
                    // A missing key in the language table falls back to the built-in text.
                    if (!CustomTransform.GetLanguageString("ChooseTipStr", _hsLangTable, out tipstr))
                    {
                        tipstr = "请选择发送卡";
                    }
                    ShowMessageBox(tipstr, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }

                // radioButton_BackUp decides the role: when checked, backup data and the slave
                // state are written; otherwise master. SendRedu stays in the modal progress form
                // until the background task closes it, so UpdateImage below runs after the writes
                // end.
                SendRedu(choicedList, radioButton_BackUp.Checked);
            }
            UpdateImage();
        }


        /// <summary>
        /// Copies checkBox_All's new state to every enabled row. Each assignment raises
        /// checkBox_CheckedChanged, and after the last row checkBox_All ends up matching the value
        /// copied.
        /// </summary>
        private void checkBox_All_Click(object sender, EventArgs e)
        {
            bool bChecked = false;
            if (checkBox_All.Checked)
            {
                bChecked = true;
            }

            for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
            {
                CheckBox checkBox = checkBoxList[i];
                if (checkBox != null)
                {
                    if (checkBox.Enabled == true)
                    {
                        checkBox.Checked = bChecked;
                    }
                }
            }
        }


        /// <summary>
        /// DialogResult is set before Close so a caller of ShowDialog sees Cancel.
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns the port count for one sender from the module ID in the proxy's equipment table.
        /// It falls back to 4 when the proxy is null, the port is not in the table, the entry
        /// reports fewer than 1 equipment type, or any exception occurs, such as an index past the
        /// end of EquipmentInfoList.
        /// </summary>
        private int GetPortCountBySenderIndex(int senderIndex)
        {
            try
            {
                if (_serverProxy == null || !_serverProxy.EquipmentTable.ContainsKey(_selectedPortName)
    || _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount < 1)
                {
                    return 4;
                }
                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    return CustomTransform.GetPortNumber(_serverProxy.EquipmentTable[_selectedPortName]
                                                                        .EquipmentInfoList[senderIndex].ModuleID);
                }
                else
                {
                    return 4;
                }
            }
            catch
            {
                return 4;
            }
        }

        /// <summary>
        /// Writes the role to each sender in turn, one request at a time: each write is sent, then
        /// the thread waits up to 5000 ms on locker, which the write's callback sets. Senders with
        /// more ports get extra address blocks: above 4 ports a second 4-byte block, above 8 an
        /// 8-byte block, above 16 a 16-byte block. Each sender ends with a master or slave state
        /// write. Example: 10 ports gives four writes, the base, next, 16-address and state
        /// requests. It blocks, so it runs on the SendRedu task and not on the UI thread.
        /// </summary>
        private bool SendReduCommand(List<SenderPortInfo> senderList, bool isRedu)
        {
            bool res = true;
            // One event serves every write; each callback sets it once so the following WaitOne
            // returns.
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData packageWrite = null;
            // All callbacks capture res; any failed reply sets it false, and the loop stops after
            // the current sender's state write, so later senders are not written.
            for (int i = 0; i < senderList.Count; i++)
            {
                int port = senderList[i].PortCount;
                byte[] data = new byte[4];
                packageWrite = TGProtocolParser.SetMasterOrSlave(_selectedPortName, (byte)senderList[i].SenderIndex,
                              3000, "", false, GetReduData(data, isRedu),
                              null,
                              (object sender, CompletePackageRequestEventArgs e) =>
                              {
                                  if (!VerifyRequestPackageIsOk(e.Request))
                                  {
                                      res = false;
                                  }
                                  locker.Set();
                              });
                _serverProxy.SendRequestWriteData(packageWrite);
                // The return value of WaitOne is not checked, so a reply that does not arrive
                // within 5000 ms leaves res unchanged and the next write goes out.
                locker.WaitOne(5000, false);
                if (port > 4)
                {
                    packageWrite = TGProtocolParser.SetMasterOrSlaveNext(_selectedPortName, (byte)senderList[i].SenderIndex,
                                                 3000, "", false, GetReduData(data, isRedu),
                                                 null,
                                                 (object sender, CompletePackageRequestEventArgs e) =>
                                                 {
                                                     if (!VerifyRequestPackageIsOk(e.Request))
                                                     {
                                                         res = false;
                                                     }
                                                     locker.Set();
                                                 });
                    _serverProxy.SendRequestWriteData(packageWrite);
                    locker.WaitOne(5000, false);
                    if (port > 8)
                    {
                        // A new, larger array is needed here; GetReduData fills it in place.
                        data = new byte[8];
                        packageWrite = TGProtocolParser.SetMasterOrSlaveNew16Addr(_selectedPortName, (byte)senderList[i].SenderIndex,
                                               3000, "", false, GetReduData(data, isRedu),
                                               null,
                                               (object sender, CompletePackageRequestEventArgs e) =>
                                               {
                                                   if (!VerifyRequestPackageIsOk(e.Request))
                                                   {
                                                       res = false;
                                                   }
                                                   locker.Set();
                                               });
                        _serverProxy.SendRequestWriteData(packageWrite);
                        locker.WaitOne(5000, false);

                        if (port > 16)
                        {
                            data = new byte[16];
                            packageWrite = TGProtocolParser.SetMasterOrSlaveNew32Addr(_selectedPortName, (byte)senderList[i].SenderIndex,
                                                   3000, "", false, GetReduData(data, isRedu),
                                                   null,
                                                   (object sender, CompletePackageRequestEventArgs e) =>
                                                   {
                                                       if (!VerifyRequestPackageIsOk(e.Request))
                                                       {
                                                           res = false;
                                                       }
                                                       locker.Set();
                                                   });
                            _serverProxy.SendRequestWriteData(packageWrite);
                            locker.WaitOne(5000, false);
                        }
                    }
                }
                //设置主备状态
                packageWrite = TGProtocolParser.SetMasterOrSlaveState(_selectedPortName, (byte)senderList[i].SenderIndex,
                                             3000, "", isRedu ? DeviceStateTypes.slave : DeviceStateTypes.master,
                                              null,
                                              (object sender, CompletePackageRequestEventArgs e) =>
                                              {
                                                  if (!VerifyRequestPackageIsOk(e.Request))
                                                  {
                                                      res = false;
                                                  }
                                                  locker.Set();
                                              });

                // The state write follows all address blocks; isRedu true sends slave, false sends
                // master.
                _serverProxy.SendRequestWriteData(packageWrite);

                locker.WaitOne(5000, false);
                if (!res)
                {
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Runs SendReduCommand on a thread-pool task and shows the progress form modally on the
        /// calling thread. The task reports success or failure through ShowMessageBox and sets
        /// SetRedu. Its finally block closes the progress form even if the task throws, which ends
        /// ShowDialog and lets this method return.
        /// </summary>
        private void SendRedu(List<SenderPortInfo> senderList, bool isRedu)
        {
            string msg = "";
            Task.Factory.StartNew(() =>
            {
                try
                {
                    if (SendReduCommand(senderList, isRedu))
                    {
                        if (!CustomTransform.GetLanguageString("SetSuccessStr", _hsLangTable, out msg))
                        {
                            msg = "设置成功";
                        }
                        ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Information);

                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("SetFailStr", _hsLangTable, out msg))
                        {
                            msg = "设置失败";
                        }
                        ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Information);


                    }
                    this.SetRedu = true;
                }
                finally
                {
                    CloseProcessForm();
                }
            });


            if (!CustomTransform.GetLanguageString("LoadingTip", _hsLangTable, out msg))
            {
                msg = "正在设置请稍后";
            }
            // ShowProcessForm calls ShowDialog, so this line blocks until CloseProcessForm runs
            // from the task.
            ShowProcessForm(msg, false);
        }


        #region ReduData
        /// <summary>
        /// 冗余数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="isRedu">是否冗余</param>
        /// <returns>数据</returns>
        private byte[] GetReduData(byte[] data, bool isRedu)
        {
            // Fills every byte in place with 0x80 when isRedu is true, otherwise 0x00, and returns
            // the same array. Example: a new byte[4] with isRedu true becomes 80 80 80 80 hex. A
            // null array fails the null-conditional length test and is returned as null.
            int i = 0;
            while (i < data?.Length)
            {
                if (isRedu)
                {
                    data[i] = 0x80;
                }
                else
                {
                    data[i] = 0x00;
                }
                i++;
            }
            return data;
        }
        #endregion

        #region verify
        /// <summary>
        /// 验证收到的请求包是否成功
        /// </summary>
        /// <param name="requestpack">请求包对象</param>
        /// <returns>true：成功；false：失败</returns>
        private bool VerifyRequestPackageIsOk(PackageBase requestpack)
        {
            // Checks only the package and communication results; unlike CompleteReceveReply, it
            // does not examine AckCode.
            if (requestpack.PackResult == PackageResults.ok
                && requestpack.CommResult == Nova.IO.Port.CommResults.Ok)
            {
                return true;
            }

            return false;
        }
        #endregion

        //弹出提示框的方法
        private void ShowProcessForm(string msg, bool isShowCancel)
        {
            // Reuses the existing progress form unless it was never created or has been disposed.
            // ShowDialog blocks the UI-thread caller until the form closes; a call from another
            // thread is marshalled with Invoke and waits just as long.
            if (!this.InvokeRequired)
            {
                if (_processForm == null || _processForm.IsDisposed == true)
                {
                    _processForm = new Form_ProcessingEx();
                }
                _processForm.IsShowCancelButton = isShowCancel;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele delef = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(delef, msg, isShowCancel);
            }
        }

        private void CloseProcessForm()
        {

            // Closes the form only if it exists and is not disposed. From a worker thread it runs
            // itself on the UI thread through Invoke, which is how SendRedu's task ends the modal
            // dialog.
            if (!this.InvokeRequired)
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.Close();
                }
            }
            else
            {
                CloseProcessFormDele delef = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(delef);
            }

        }



        private void ShowMessageBox(string msg,
                                     MessageBoxButtons button = MessageBoxButtons.OK,
                                     MessageBoxIconType iconType = MessageBoxIconType.Information)
        {
            // Marshals to the UI thread and shows a custom message box owned by this form. Any
            // exception is logged by its message and swallowed, so the background task still
            // reaches its finally block.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => this.ShowMessageBox(msg, button, iconType)));
                    return;
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", button, iconType);
            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.Message);
            }
        }
        #endregion
        #region 窗体设计器生成代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for explicit disposal; the base Form then
            // disposes the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.label_Choice = new System.Windows.Forms.Label();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton__Master = new System.Windows.Forms.RadioButton();
            this.radioButton_BackUp = new System.Windows.Forms.RadioButton();
            this.label_OtherControlTool = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_SecondControlTool = new System.Windows.Forms.Label();
            this.label_MasterControlTool = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_All
            // 
            this.checkBox_All.AutoEllipsis = true;
            this.checkBox_All.Checked = true;
            this.checkBox_All.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_All.Location = new System.Drawing.Point(26, 101);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(102, 20);
            this.checkBox_All.TabIndex = 8;
            this.checkBox_All.Text = "全选";
            this.checkBox_All.UseVisualStyleBackColor = true;
            this.checkBox_All.Click += new System.EventHandler(this.checkBox_All_Click);
            // 
            // label_Choice
            // 
            this.label_Choice.AutoEllipsis = true;
            this.label_Choice.Location = new System.Drawing.Point(24, 73);
            this.label_Choice.Name = "label_Choice";
            this.label_Choice.Size = new System.Drawing.Size(163, 18);
            this.label_Choice.TabIndex = 9;
            this.label_Choice.Text = "请选择发送卡:";
            this.label_Choice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(192)));
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(294, 340);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_Cancel.TabIndex = 11;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(192)));
            this.crystalButton_Send.ButtonCornorRadius = 3;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(181, 340);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_Send.TabIndex = 12;
            this.crystalButton_Send.Text = "设置";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(357, 194);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(25, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 196);
            this.panel1.TabIndex = 14;
            // 
            // radioButton__Master
            // 
            this.radioButton__Master.AutoEllipsis = true;
            this.radioButton__Master.Checked = true;
            this.radioButton__Master.Location = new System.Drawing.Point(25, 18);
            this.radioButton__Master.Name = "radioButton__Master";
            this.radioButton__Master.Size = new System.Drawing.Size(151, 24);
            this.radioButton__Master.TabIndex = 15;
            this.radioButton__Master.TabStop = true;
            this.radioButton__Master.Text = "设为主设备";
            this.radioButton__Master.UseVisualStyleBackColor = true;
            // 
            // radioButton_BackUp
            // 
            this.radioButton_BackUp.AutoEllipsis = true;
            this.radioButton_BackUp.Location = new System.Drawing.Point(206, 15);
            this.radioButton_BackUp.Name = "radioButton_BackUp";
            this.radioButton_BackUp.Size = new System.Drawing.Size(123, 24);
            this.radioButton_BackUp.TabIndex = 16;
            this.radioButton_BackUp.Text = "设为从设备";
            this.radioButton_BackUp.UseVisualStyleBackColor = true;
            // 
            // label_OtherControlTool
            // 
            this.label_OtherControlTool.AutoEllipsis = true;
            this.label_OtherControlTool.Location = new System.Drawing.Point(331, 103);
            this.label_OtherControlTool.Name = "label_OtherControlTool";
            this.label_OtherControlTool.Size = new System.Drawing.Size(50, 18);
            this.label_OtherControlTool.TabIndex = 17;
            this.label_OtherControlTool.Text = "未设置";
            this.label_OtherControlTool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel2.Location = new System.Drawing.Point(26, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(363, 1);
            this.panel2.TabIndex = 18;
            // 
            // label_SecondControlTool
            // 
            this.label_SecondControlTool.AutoEllipsis = true;
            this.label_SecondControlTool.Location = new System.Drawing.Point(263, 103);
            this.label_SecondControlTool.Name = "label_SecondControlTool";
            this.label_SecondControlTool.Size = new System.Drawing.Size(50, 18);
            this.label_SecondControlTool.TabIndex = 19;
            this.label_SecondControlTool.Text = "备份";
            this.label_SecondControlTool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MasterControlTool
            // 
            this.label_MasterControlTool.AutoEllipsis = true;
            this.label_MasterControlTool.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label_MasterControlTool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_MasterControlTool.Location = new System.Drawing.Point(195, 103);
            this.label_MasterControlTool.Name = "label_MasterControlTool";
            this.label_MasterControlTool.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_MasterControlTool.Size = new System.Drawing.Size(50, 18);
            this.label_MasterControlTool.TabIndex = 20;
            this.label_MasterControlTool.Text = "主控";
            this.label_MasterControlTool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.icn_primary;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(177, 103);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.icn_backup;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(245, 103);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.icn_group1;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(313, 103);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(18, 18);
            this.pictureBox3.TabIndex = 23;
            this.pictureBox3.TabStop = false;
            // 
            // Form_SelectReduToSender
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(412, 380);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_MasterControlTool);
            this.Controls.Add(this.label_SecondControlTool);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label_OtherControlTool);
            this.Controls.Add(this.radioButton_BackUp);
            this.Controls.Add(this.radioButton__Master);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.checkBox_All);
            this.Controls.Add(this.label_Choice);
            this.Name = "Form_SelectReduToSender";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "冗余设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SelectReduToSender_FormClosing);
            this.Load += new System.EventHandler(this.Form_SelectReduToSender_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// Designer component container; Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox checkBox_All;
        private System.Windows.Forms.Label label_Choice;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_Send;
        /// <summary>
        /// Static, so one list is shared by all instances of this form and replaced on each Load;
        /// list positions are sender addresses.
        /// </summary>
        private static List<CheckBox> checkBoxList;
        private static List<PictureBox> pictureBoxList;
        /// <summary>
        /// Progress dialog shown by ShowProcessForm and closed by CloseProcessForm; kept for reuse
        /// until disposed.
        /// </summary>
        private Form_ProcessingEx _processForm;
        /// <summary>
        /// Holds one row per sender and is rebuilt by SenderPanel_Load; its RowCount bounds every
        /// loop over the lists.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Checked at design time, so master is the role sent unless the user picks backup.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton__Master;
        private System.Windows.Forms.RadioButton radioButton_BackUp;
        private System.Windows.Forms.Label label_OtherControlTool;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_SecondControlTool;
        private System.Windows.Forms.Label label_MasterControlTool;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
