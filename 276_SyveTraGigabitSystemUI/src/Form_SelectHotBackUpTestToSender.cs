/*
 * Lets the user pick sender cards on one port and turn a hot-backup test mode on or off for them.
 * On load it queries the cards one at a time: each reply records the card's support flag and sends
 * the next query. It then builds one checkbox per card, enabled only for cards that support the
 * mode. OK copies the checkbox states into the card list and queues work that writes 1 or 0 to
 * each chosen card's register. _isStartBackUpTest decides which of the two is written. Closing the
 * form while the mode is on sends the 0 writes.
 */
namespace SyveTra.GigabitSystem.UI
{
    #region namespace

    using ICSharpCode.SharpZipLib.Zip;
    using Nova.Control;
    using Nova.Drawing;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Assistant;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataClass;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 选择设置热备份验证到单个发送卡界面。
    /// 该界面中主要实现：
    /// 1、读取发送卡是否支持热备份验证
    /// 2、开启或关闭热备份验证
    /// </summary>
    public partial class Form_SelectHotBackUpTestToSender : Form
    {
        /// <summary>
        /// Used to send ShowProcessForm to the UI thread through Control.Invoke when it is called
        /// from another thread.
        /// </summary>
        private delegate void ShowProcessFormDele(string msg, bool isShowCancel);
        /// <summary>
        /// Same pattern for CloseProcessForm; this delegate takes no arguments.
        /// </summary>
        private delegate void CloseProcessFormDele();
        /// <summary>
        /// 语言接口的哈希表
        /// </summary>
        Hashtable _hsLangTable = null;

        /// <summary>代理接口服务器代理接口</summary>
        private ILCTServerBaseProxy _serverProxy = null;

        /// <summary>本地语言文件名</summary>
        string _langFileName = null;

        /// <summary>
        /// 发送卡提示语言
        /// </summary>
        string _senderLang = null;

        /// <summary>
        /// 发送卡热备份验证信息列表
        /// </summary>
        private List<SenderBackUpTestMode> _senderBackUpTestModeList = null;

        /// <summary>
        /// 选中的串口名字、
        /// </summary>
        string _selectedPortName = "";

        /// <summary>
        /// 是否是开启热备份验证
        /// </summary>
        bool _isStartBackUpTest = true;

        /// <summary>
        /// 是否是演示模式
        /// </summary>
        bool _isDemoMode = false;
        /// <summary>
        /// Write-only; set it before the form loads. When true, each card whose support reply comes
        /// back successful is marked as supporting the mode, whatever the reply says. Failed
        /// replies are not overridden.
        /// </summary>
        public bool IsDemoMode
        {
            set
            {
                if (_isDemoMode != value)
                {
                    _isDemoMode = value;
                }
            }
        }
        /// <summary>
        /// 提示界面
        /// </summary>
        Form_ProcessingEx _processForm = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_SelectHotBackUpTestToSender()
        {
            // Leaves the card list, proxy and port unset, while Load indexes the card list and
            // sends through the proxy.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="senderLang">发送卡提示语言</param>
        /// <param name="senderLowDelayList">发送卡热备份验证信息列表</param>
        /// <param name="selectedPortName">选中的串口名字</param>
        /// <param name="serverProxy">服务器代理接口</param>
        public Form_SelectHotBackUpTestToSender(string senderLang, List<SenderBackUpTestMode> senderLowDelayList,
            string selectedPortName, ILCTServerBaseProxy serverProxy)
        {
            InitializeComponent();

            //初始化参数
            _selectedPortName = selectedPortName;
            // Every support query and batch write this form sends goes through this proxy.
            _serverProxy = serverProxy;
            // The list is kept by reference, so support and open flags set later land in the
            // caller's objects. The scan expects SenderIndex values to run from 0 to Count-1, one
            // per card.
            _senderBackUpTestModeList = senderLowDelayList;
            _senderLang = senderLang;

            // Overrides the designer's checked state; UpdataUIBySenderList sets it again once
            // support is known.
            checkBox_All.Checked = false;
        }

        /// <summary>
        /// 修改窗体的字体
        /// </summary>
        /// <param name="windowFont">窗体字体</param>
        /// <returns>true：成功；false：失败</returns>
        public bool UpdateFont(Font windowFont)
        {
            // Always returns true, so the result carries no failure information.
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            return true;
        }

        /// <summary>
        /// 根据本地语言修改界面语言
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Load reads its string table from this file, so this must be called before the form
            // is shown.
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        /// <summary>
        /// 加载界面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_SelectHotBackUpTestToSender_Load(object sender, EventArgs e)
        {
            //读取本地语言
            MultiLanguageUtils.ReadLanguageResource(_langFileName, "Form_LEDScreenConfig_String", out _hsLangTable);

            ///读取发送卡是否支持热备份验证
            ReadSenderIsSupportBackUpTestMode(_senderBackUpTestModeList[0], "readIsSupportBackUpTestMode");

            //提示读取发送卡是否支持热备份验证
            string msg;
            // Falls back to the built-in Chinese text when the key is not found in the table.
            if (!CustomTransform.GetLanguageString("readIsSupportBackUpTestMode", _hsLangTable, out msg))
            {
                msg = "正在读取发送卡是否支持热备份验证模式...";
            }

            // ShowDialog blocks Load here until the reply chain reaches the last card and closes
            // the dialog. A reply arriving on another thread waits in Invoke until this modal loop
            // starts processing messages.
            ShowProcessForm(msg, false);

            //根据发送卡可以设置添加发送卡
            UpdataUIBySenderList();         
        }

        /// <summary>
        /// 读取发送卡是否支持热备份验证
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tag"></param>
        private void ReadSenderIsSupportBackUpTestMode(SenderBackUpTestMode info, string tag)
        {
            //根据发送卡索引创建通讯包
            PackageRequestReadData requestPackage = TGProtocolParser.ReadSender_IsSupportBackUpTestMode(_selectedPortName,
                (byte)info.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, null, CompleteOperationReply);

            // The reply hands this object back in e.Request.UserToken. That is how
            // CompleteOperationReply knows which card answered and which one to query next.
            requestPackage.UserToken = info;

            //通过代理接口发送数据包
            _serverProxy.SendRequestReadData(requestPackage);
        }

        /// <summary>
        /// Drives the sequential support scan. With three cards, the reply for index 0 queries
        /// index 1, the reply for 1 queries 2, and the reply for 2 closes the progress dialog and
        /// rebuilds the checkboxes. A failed reply still moves the chain on but leaves that card's
        /// support flag unchanged. Replies with any other tag are ignored.
        /// </summary>
        private void CompleteOperationReply(object sender, CompletePackageRequestEventArgs e)
        {
            //回调函数在非UI线程，需要借用UI线程操作控件
            if (this.InvokeRequired)
            {
                // Invoke runs the same handler synchronously on the UI thread and blocks this
                // thread until it finishes. The return ends the pass made off the UI thread.
                this.Invoke(new MethodInvoker(() => { CompleteOperationReply(sender, e); }));
                return;
            }

            //判断是否响应成功
            if ((e.Request.PackResult != PackageResults.ok) ||
                (e.Request.CommResult != CommResults.Success) ||
                (e.Request.AckCode != 0))
            {
                //判断响应对应的操作是否是读取是否支持热备份验证，如果不是则不做处理
                if (e.Request.Tag == "readIsSupportBackUpTestMode")
                {
                    //转换数据类型
                    SenderBackUpTestMode readSenderLowDelayInfo = (SenderBackUpTestMode)(e.Request.UserToken);

                    //先判断是否是最后一个，如果是最后一个则操作完成，如果不是则需要继续读取
                    if (readSenderLowDelayInfo.SenderIndex == _senderBackUpTestModeList.Count - 1)
                    {
                        //关闭提示界面
                        CloseProcessForm();
                        //修改界面显示
                        UpdataUIBySenderList();
                    }
                    else
                    {
                        //继续读取
                        ReadSenderIsSupportBackUpTestMode(_senderBackUpTestModeList.Find(
                            c => c.SenderIndex == (readSenderLowDelayInfo.SenderIndex + 1)),
                            "readIsSupportBackUpTestMode");
                    }
                }
            }
            else//响应成功
            {
                //读取是否支持热备份验证成功
                if (e.Request.Tag == "readIsSupportBackUpTestMode")
                {
                    //转换数据类型
                    SenderBackUpTestMode senderBackUpTestModeInfo = (SenderBackUpTestMode)(e.Request.UserToken);

                    //解析数据
                    bool isSupportBackUpTestMode = false;
                    // The parse method's return value is not used; only the out flag feeds the
                    // list.
                    TGProtocolParser.ParseSender_IsSupportBackUpTestMode((Nova.Message.Common.PackageRequestReadData)e.Request, out isSupportBackUpTestMode);

                    //根据返回值完善数据
                    _senderBackUpTestModeList.Find(c => c.SenderIndex == senderBackUpTestModeInfo.SenderIndex).
                        IsSupportBackUpTestMode = isSupportBackUpTestMode;

                    //模拟状态下每个发送卡都支持热备份验证
                    if (_isDemoMode)
                    {
                        // Applied after the real value, so in demo mode a successful reply always
                        // ends up marked as supported.
                        _senderBackUpTestModeList.Find(c => c.SenderIndex == senderBackUpTestModeInfo.SenderIndex).
                            IsSupportBackUpTestMode = true; 
                    }
                    //先判断是否是最后一个，如果是最后一个则操作完成，如果不是则需要再次读取是否支持热备份验证
                    if (senderBackUpTestModeInfo.SenderIndex == _senderBackUpTestModeList.Count - 1)
                    {
                        //关闭提示界面
                        CloseProcessForm();
                        //修改界面显示
                        UpdataUIBySenderList();
                    }
                    else
                    {
                        //继续读取
                        ReadSenderIsSupportBackUpTestMode(_senderBackUpTestModeList.Find(
                            c => c.SenderIndex == (senderBackUpTestModeInfo.SenderIndex + 1)),
                            "readIsSupportBackUpTestMode");
                    }
                }
            }
        }

        /// <summary>
        /// 根据发送卡列表动态添加checkBox
        /// </summary>
        private void UpdataUIBySenderList()
        {
            //调用该函数的操作和UI操作不是同一个线程，需要调用UI线程进行操作
            if (this.InvokeRequired)
            {
                // Runs from the last reply and again from Load after the dialog closes. It
                // rebuilds the panel from scratch each time, so the second run produces the same
                // result.
                this.Invoke(new MethodInvoker(() => { UpdataUIBySenderList(); }));
                return;
            }

            //如果没有发送卡，则不做处理
            if ((_senderBackUpTestModeList == null) || (_senderBackUpTestModeList.Count == 0))
            {
                // With no cards, the panel and buttons keep their designer state.
                return;
            }

            //设置布局控件的行数
            tableLayoutPanel1.RowCount = _senderBackUpTestModeList.Count;

            //设置布局控件的列数
            tableLayoutPanel1.ColumnCount = 1;

            //清除所有布局控件的样式
            tableLayoutPanel1.ColumnStyles.Clear();
            // The styles are cleared and not re-added, so rows and the single column use the
            // panel's default sizing.
            tableLayoutPanel1.RowStyles.Clear();
            // Disposing a control removes it from its parent's Controls collection. The collection
            // shrinks on each pass until it is empty, which clears any boxes from an earlier run.
            while (tableLayoutPanel1.Controls.Count > 0)
            {
                tableLayoutPanel1.Controls[0].Dispose();
            }

            //循环生成发送卡序号
            for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
            {
                //生成多选控件
                CheckBox checkBox = new CheckBox();
                checkBox.Tag = i;
                // Labels are one-based: the card with index 0 shows as _senderLang followed by 1.
                checkBox.Text = _senderLang + (i + 1).ToString();

                //查找该发送卡是否支持热备份验证
                SenderBackUpTestMode senderLowDelay = _senderBackUpTestModeList.Find(c => c.SenderIndex == i);            
                // A card that never reported support, for example because its query failed, gets a
                // disabled box that select-all skips.
                checkBox.Enabled = senderLowDelay.IsSupportBackUpTestMode;
                // Because the handler is attached here, programmatic checks from select-all also
                // update the select-all box's state.
                checkBox.CheckedChanged += checkBox_CheckedChanged;
                tableLayoutPanel1.Controls.Add(checkBox, 0, i);
            }

            //获取不支持热备份验证的发送卡总数
            int totalSender = 0;
            // Counts the unsupported cards. With four cards and one unsupported, totalSender is 1,
            // which differs from 4, so the select-all branch runs.
            for (int i = 0; i < _senderBackUpTestModeList.Count; i++)
            {
                if (_senderBackUpTestModeList[i].IsSupportBackUpTestMode == false)
                    totalSender++;
            }

            //如果所有的发送卡都不支持热备份验证则按钮无效
            if (totalSender == _senderBackUpTestModeList.Count)
            {
                // No card can be switched, so select-all and the mode button are disabled
                // together.
                checkBox_All.Checked = false;
                checkBox_All.Enabled = false;            
                crystalButton_ChangSenderMode.Enabled = false;
            }
            else
            {
                // Setting Checked in code raises CheckedChanged but not Click, so the click
                // handler is called directly below to tick every enabled box.
                checkBox_All.Checked = true;
                checkBox_All.Enabled = true;
                crystalButton_ChangSenderMode.Enabled = true;

                //模拟发送卡选择全部
                checkBox_All_Click(null, null);
            }
        }

        /// <summary>
        /// 改变工作模式按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            //调用该函数的操作和UI操作不是同一个线程，需要调用UI线程进行操作
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { crystalButton_OK_Click(sender, e); }));
                return;
            }

            //判断发送卡个数是否是0
            if ((_senderBackUpTestModeList == null) || (_senderBackUpTestModeList.Count == 0))
            {
                // With no cards there is nothing to write, so only the failure message is shown.
                string prompt = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "SettingError", "设置失败！");
                //设置失败
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            //根据选择状态设置发送卡是否开启热备份验证
            for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
            {
                // Each row is copied into the list, and disabled or unchecked boxes give false.
                // While the mode is on the panel is disabled, so the boxes still hold the
                // selection made on entry and the exit pass targets the same cards.
                if (((CheckBox)tableLayoutPanel1.GetControlFromPosition(0, i)).Checked)
                {
                    _senderBackUpTestModeList.Find(c => c.SenderIndex == i).IsOpenBackUpTestMode = true;
                }
                else
                {
                    _senderBackUpTestModeList.Find(c => c.SenderIndex == i).IsOpenBackUpTestMode = false;
                }
            }
            //构造线程
            ThreadPool.QueueUserWorkItem(BackUpTestThreadCabllBack, _senderBackUpTestModeList);        
  
            //弹出提示界面，进入发送卡热备份验证模式
            string msg;
            // The worker reaches the UI thread through Invoke, and this thread is busy until
            // ShowDialog runs. So the flag still holds its value from before the click, and the
            // message matches the action just queued.
            if (_isStartBackUpTest)
            {
                msg = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "GoingToBackUpTestMode", "正在进入发送卡热备份验证模式...");
            }
            else
            {
                msg = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "ExitToBackUpTestMode", "正在退出发送卡热备份验证模式...");
            }

            // Blocks here. The worker's Invoke of the enter or exit routine runs inside this modal
            // loop, and those routines close the dialog.
            ShowProcessForm(msg, false);
        }

        /// <summary>
        /// Runs on a thread-pool thread. Both routines it calls immediately re-run themselves on
        /// the UI thread through Invoke.
        /// </summary>
        private void BackUpTestThreadCabllBack(Object state)
        {
            if (_isStartBackUpTest)
            {
                EnterBackUpTestMode();
            }
            else
            {
                ExitBackUpTestMode();
            }
        }
        /// <summary>
        /// 进入发送卡热备份验证模式
        /// </summary>
        private void EnterBackUpTestMode()
        {
            //调用该函数的操作和UI操作不是同一个线程，需要调用UI线程进行操作 
            if (!this.InvokeRequired)
            {
                // Three lists are built in step, one entry per card marked open. Index i in the
                // address list and the write list refer to the same card.
                string msg;

                //创建发送数据内容
                //创建独立端口管理类
                List<SenderAddr> senderAddrList = new List<SenderAddr>();

                //创建批量写寄存器链表
                List<WriteDataStruct> writeDataStructList = new List<WriteDataStruct>();

                //创建批量写寄存器地址链表、写寄存器值链表
                List<SenderBackUpTestMode> tempSenderBackUpTestModeList = new List<SenderBackUpTestMode>();
                //创建批量写寄存器独立端口通讯类链表
                List<SpecifySendSenderData> specifySendSenderDataList = new List<SpecifySendSenderData>();

                //循环生成选中发送卡的写入数据
                for (int i = 0; i < _senderBackUpTestModeList.Count; i++)
                {
                    if (_senderBackUpTestModeList[i].IsOpenBackUpTestMode == false)
                    {
                        continue;
                    }

                    //创建批量写寄存器地址链表、写寄存器值链表	
                    tempSenderBackUpTestModeList.Add(_senderBackUpTestModeList[i]);

                    //创建独立端口管理类
                    senderAddrList.Add(new SenderAddr(_selectedPortName, (byte)_senderBackUpTestModeList[i].SenderIndex));

                    //创建批量写寄存器链表
                    byte writeData = 1;
                    // Writes the single byte 1 to the card's backup-test register; the exit
                    // routine writes 0 to the same address.
                    writeDataStructList.Add(new WriteDataStruct(AddressMapping.BackUpTestModeAddr, new byte[] { writeData }, "", 1000));
                }

                // No card is chosen: the flag stays true, nothing is sent, and the button keeps
                // its enter label.
                if (tempSenderBackUpTestModeList.Count == 0)
                {
                    msg = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "NoCheckedSenderScard", "没有选中任何发送卡，请选择要验证的发送卡！");
                    //没有选中任何发送卡，请选择要验证的发送卡
                    ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    CloseProcessForm();
                    ChangButtonText(SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "EnterBackUpTestMode", "热备份验证开启"));
                    return;
                }

                //批量写寄存器
                _isStartBackUpTest = false;

                // The selection is locked while the mode is on, so the boxes cannot change before
                // the exit writes are built.
                tableLayoutPanel1.Enabled = false;
                checkBox_All.Enabled = false;

                //创建批量写寄存器的链表
                for (int i = 0; i < tempSenderBackUpTestModeList.Count; i++)
                {
                    // Pairs each address with its write by shared index, giving one entry per open
                    // card.
                    specifySendSenderDataList.Add(new SpecifySendSenderData(senderAddrList[i], writeDataStructList[i]));
                }
                //批量向发送卡发送数据
                SenderSender.SendAllSenderData(_serverProxy, specifySendSenderDataList).Then(delegate(List<Boolean> dataList)
                {
                    //查找是否有失败
                    if (VertifyResIsOk(dataList))
                    {
                        // Success requires every card in the batch to report true; see
                        // VertifyResIsOk.
                        msg = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "CheckScreenShow", "请查看大屏上的显示是否按照热备份设置显示！");
                        ShowMessageBox(msg);
                        CloseProcessForm();
                    }
                    else
                    {
                        //设置发送卡模式失败
                        msg = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "SetBackUpTestModeFail", "设置热备份验证模式失败");
                        // On failure _isStartBackUpTest is not reset, so the button still offers
                        // exit and closing the form still sends the 0 writes.
                        ShowMessageBox(msg);
                        CloseProcessForm();
                    }
                });

                //修改按钮文本为当前状态
                ChangButtonText(SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "ExitBackUpTestMode", "热备份验证关闭"));
            }
            else
            {
                // Re-runs this routine on the UI thread; this is how the thread-pool worker
                // reaches the control code above.
                this.Invoke(new MethodInvoker(() => { EnterBackUpTestMode(); }));
            }
        }

        /// <summary>
        /// 修改按钮文本
        /// </summary>
        /// <param name="msg"></param>
        private void ChangButtonText(string msg)
        {
            //调用该函数的操作和UI操作不是同一个线程，需要调用UI线程进行操作
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { ChangButtonText(msg); }));
                return;
            }

            // One button alternates between enter and exit, and its label is the only on-screen
            // sign of which one comes next.
            crystalButton_ChangSenderMode.Text = msg;
        }

        /// <summary>
        /// 退出发送卡热备份验证模式
        /// </summary>
        private void ExitBackUpTestMode()
        {
            //调用该函数的操作和UI操作不是同一个线程，需要调用UI线程进行操作 
            if (!this.InvokeRequired)
            {
                // Exceptions are logged rather than thrown. FormClosing also calls this routine
                // and logs in the same way.
                try
                {
                    string msg;

                    //创建发送数据内容
                    //创建独立端口管理类
                    List<SenderAddr> senderAddrList = new List<SenderAddr>();

                    //创建批量写寄存器链表
                    List<WriteDataStruct> writeDataStructList = new List<WriteDataStruct>();

                    //创建批量写寄存器地址链表、写寄存器值链表
                    List<SenderBackUpTestMode> tempSenderBackUpTestModeList = new List<SenderBackUpTestMode>();
                    //创建批量写寄存器独立端口通讯类链表
                    List<SpecifySendSenderData> specifySendSenderDataList = new List<SpecifySendSenderData>();

                    // State and controls are restored before anything is sent, so whatever the
                    // write result, the form is ready to enter again.
                    _isStartBackUpTest = true;

                    tableLayoutPanel1.Enabled = true;
                    checkBox_All.Enabled = true;

                    //循环生成选中发送卡的写入数据
                    for (int i = 0; i < _senderBackUpTestModeList.Count; i++)
                    {
                        // Only cards still flagged open receive the 0 write.
                        if (_senderBackUpTestModeList[i].IsOpenBackUpTestMode == false)
                        {
                            continue;
                        }

                        //创建批量写寄存器地址链表、写寄存器值链表
                        tempSenderBackUpTestModeList.Add(_senderBackUpTestModeList[i]);

                        //创建独立端口管理类
                        senderAddrList.Add(new SenderAddr(_selectedPortName, (byte)_senderBackUpTestModeList[i].SenderIndex));

                        //创建批量写寄存器链表
                        byte writeData = 0x00;
                        // 0 clears the register that was set to 1 on entry.
                        writeDataStructList.Add(new WriteDataStruct(AddressMapping.BackUpTestModeAddr, new byte[] { writeData }, "", 1000));
                    }
                    //恢复界面状态
                    if (tempSenderBackUpTestModeList.Count == 0)
                    {
                        //恢复按钮显示文本
                        ChangButtonText(SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "EnterBackUpTestMode", "热备份验证开启"));
                        //关闭提示界面
                        CloseProcessForm();
                        // No card is open, so the form returns to its enter state without sending
                        // anything.
                        return;
                    }

                    //创建批量写寄存器的链表
                    for (int i = 0; i < tempSenderBackUpTestModeList.Count; i++)
                    {
                        specifySendSenderDataList.Add(new SpecifySendSenderData(senderAddrList[i], writeDataStructList[i]));
                    }
                    //批量向发送卡发送数据
                    SenderSender.SendAllSenderData(_serverProxy, specifySendSenderDataList).Then(delegate(List<Boolean> dataList)
                    {
                        //查找是否有失败
                        if (VertifyResIsOk(dataList))
                        {
                            msg = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "ExitBackUpTestModeSuccess", "退出热备份验证模式成功");
                            ShowMessageBox(msg);
                            CloseProcessForm();
                        }
                        else
                        {
                            //设置发送卡模式失败
                            msg = SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "ExitBackUpTestModeFail", "退出热备份验证模式失败");
                            // Failure only shows a message; _isStartBackUpTest was already set
                            // back to true above.
                            ShowMessageBox(msg);
                            CloseProcessForm();
                        }
                    });

                    //恢复按钮显示文本
                    ChangButtonText(SyveTra.GigabitSystem.Assistant.Assistant.GetLanguagesString(_hsLangTable, "EnterBackUpTestMode", "热备份验证开启"));
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() => { ExitBackUpTestMode(); }));
            }
        }

        /// <summary>
        /// 显示提示语
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="button"></param>
        /// <param name="iconType"></param>
        private void ShowMessageBox(string msg, MessageBoxButtons button = MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType iconType = MessageBoxIconType.Information)
        {
            // Exceptions are swallowed, so a message that cannot be shown does not stop the
            // caller, such as a batch reply.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { ShowMessageBox(msg, button, iconType); }));
                    return;
                }

                CustomMessageBox.ShowCustomMessageBox(this, msg, "", button, iconType);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 检验发送数据是否发送成功
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        private bool VertifyResIsOk(List<Boolean> res)
        {
            // An empty or missing result list counts as failure, so a batch that returned nothing
            // is never reported as success.
            if ((res == null) || (res.Count == 0))
            {
                return false;
            }

            // Example: [true, false, true] returns false at index 1, while [true, true] returns
            // true.
            for (int i = 0; i < res.Count; i++)
            {
                if (res[i] == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 显示提示界面
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isShowCancel"></param>
        private void ShowProcessForm(string msg, bool isShowCancel)
        {
            if (this.InvokeRequired == false)
            {
                // The dialog instance is reused. Close on a form shown with ShowDialog hides it
                // and does not dispose it, so a new one is made only after the old one has been
                // disposed.
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }

                _processForm.IsShowCancelButton = isShowCancel;
                _processForm.ProcessText = msg;
                // Blocks the caller until CloseProcessForm runs. Meanwhile the modal loop keeps
                // processing Invoke calls from reply threads.
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele sp = new ShowProcessFormDele(ShowProcessForm);
                // Invoke returns only after ShowDialog returns, so a calling thread waits until
                // the dialog is closed.
                this.Invoke(sp, msg, isShowCancel);
            }
        }

        /// <summary>
        /// 关闭提示界面
        /// </summary>
        private void CloseProcessForm()
        {
            if (this.InvokeRequired == false)
            {
                // Does nothing if no dialog was created or it has been disposed.
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                }
            }
            else
            {
                CloseProcessFormDele cp = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(cp);
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_SelectHotBackUpTestToSender_FormClosing(object sender, FormClosingEventArgs e)
        {
            //调用该函数的操作和UI操作不是同一个线程，需要调用UI线程进行操作
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { Form_SelectHotBackUpTestToSender_FormClosing(sender, e); }));
                return;
            }

            // A false flag means the enter writes were sent, so the 0 writes are sent now. The
            // close itself is neither cancelled nor delayed while they run.
            try
            {
                //先判断是否正在热备份验证中
                if (_isStartBackUpTest == false)
                {
                    //退出热备份验证
                    ExitBackUpTestMode();
                }
            }
            catch (System.Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Sets a cancel result for the caller. Close still raises FormClosing, which leaves
            // the mode if it is on.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Keeps the select-all box in step with the rows. With three rows and two checked it shows
        /// Indeterminate. Select-all never checks disabled rows, so if at least one card is
        /// supported and one is not, it stays Indeterminate after selecting all.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            //判断是否全部选中
            int count = 0;
            for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
            {
                if (((CheckBox)tableLayoutPanel1.GetControlFromPosition(0, i)).Checked)
                {
                    count++;
                }
            }

            if (count == tableLayoutPanel1.RowCount)
            {
                checkBox_All.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else if (count == 0)
            {
                checkBox_All.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            else
            {
                checkBox_All.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// Also called directly with null arguments from UpdataUIBySenderList; it does not read its
        /// arguments.
        /// </summary>
        private void checkBox_All_Click(object sender, EventArgs e)
        {
            bool isChecked = false;
            // For a user click, Checked has already been toggled when Click fires, so this reads
            // the new state.
            if (checkBox_All.Checked)
            {
                isChecked = true;
            }

            for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
            {
                CheckBox checkBox = (CheckBox)tableLayoutPanel1.GetControlFromPosition(0, i);
                // The designer gives the panel two empty rows, so a click before
                // UpdataUIBySenderList fills them finds no control here.
                if (checkBox == null)
                {
                    continue;
                }
                // Disabled boxes belong to unsupported cards and keep their current state.
                if (checkBox.Enabled == false)
                {
                    continue;
                }
                // Each change raises CheckedChanged, which recalculates the select-all box's
                // state.
                checkBox.Checked = isChecked;
            }
        }
    }
}
