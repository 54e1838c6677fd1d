/*
 * Lets the user edit monitor-control rules on a working object, _configInfo, which the constructor
 * fills from configInfo.Clone(). The caller reads the result back through ConfigInfo,
 * EmailConfigInfo and IsEmailConfigChanged after the dialog closes with OK. On load the form shows
 * the rule list in an unbound grid, restores the enable flag and log-retention days, and reads the
 * function-card list from the config file for the add and edit dialogs. Adding goes through a
 * callback from a modal Frm_AddOneCtrlInfo, and editing reopens that dialog; both reject a rule
 * that matches an existing rule's reason, threshold and screen. Removing deletes from the list and
 * the grid at the same index, and every change redraws rows through UpdateOneRowDisplayInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.Control;
using Nova.Control.Panel;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using Nova.FuncCard.Files;
using Nova.Net.Mail;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_MonitorCtrlConfig : Form
    {
        #region 相关成员

        /// <summary>
        /// Working copy edited by every handler; rows in dbfDataGridView_CtrlInfo are kept
        /// index-aligned with its MonitorCtrlInfoList, so row i always shows list entry i.
        /// </summary>
        private MonitorCtrlConfigInfo _configInfo = null;
        public MonitorCtrlConfigInfo ConfigInfo
        {
            get 
            {
                // Hands out the Clone result rather than the field, so the caller's later edits do
                // not reach the form's working object; it needs the three-argument constructor,
                // since only that one sets _configInfo.
                return (MonitorCtrlConfigInfo)this._configInfo.Clone(); 
            }
        }

        /// <summary>
        /// The most recent add dialog; AddOneCtrlInfoEvent reads its ICtrlInfo and email state each
        /// time the dialog raises the add callback.
        /// </summary>
        private Frm_AddOneCtrlInfo _addCtrlInfoFrm = null;

        /// <summary>
        /// 当前已配置的显示屏数
        /// </summary>
        private int _curScreenCnt = 0;

        /// <summary>
        /// 当前已配置的功能卡列表
        /// </summary>
        private List<CtrlFCAddr> _curFCList = null;
        
        /// <summary>
        /// 邮箱配置
        /// </summary>
        private EMailNotifyConfig _emailConfigInfo = null;

        /// <summary>
        /// 邮箱配置
        /// </summary>
        public EMailNotifyConfig EmailConfigInfo
        {
            get
            {
                // Requires the three-argument constructor; with the parameterless one
                // _emailConfigInfo stays null.
                return (EMailNotifyConfig)_emailConfigInfo.Clone();
            }
        }

        /// <summary>
        /// 邮箱配置是否已变更
        /// </summary>
        private bool _isEmailConfigChanged = false;

        /// <summary>
        /// 邮箱配置是否已变更
        /// </summary>
        public bool IsEmailConfigChanged
        {
            get
            {
                // True once any add or edit reported an email change, or once the add dialog
                // raised EmailNotifyConfigChanged; it is reset only in the constructor.
                return _isEmailConfigChanged;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="configInfo">配置信息</param>
        /// <param name="curScreenCnt">屏数</param>
        /// <param name="emailConfigInfo">邮箱配置</param>
        public Frm_MonitorCtrlConfig(MonitorCtrlConfigInfo configInfo,
            int curScreenCnt,EMailNotifyConfig emailConfigInfo)
        {
            // Controls must exist before the checkbox state is set below.
            InitializeComponent();

            // A null configInfo is replaced by a default object, so later code can rely on
            // _configInfo being non-null.
            if (configInfo == null)
            {
                _configInfo = new MonitorCtrlConfigInfo();
            }
            else
            {
                _configInfo = (MonitorCtrlConfigInfo)configInfo.Clone();
            }

            // Guarantees the list exists, so Add, RemoveAt and indexing in the handlers need no
            // null checks.
            if (_configInfo.MonitorCtrlInfoList == null)
            {
                _configInfo.MonitorCtrlInfoList = new List<IMonitorCtrlInfo>();
            }

            this._isEmailConfigChanged = false;

            _curScreenCnt = curScreenCnt;

            // Unlike configInfo, emailConfigInfo has no null fallback here and must be supplied.
            _emailConfigInfo = (EMailNotifyConfig)emailConfigInfo.Clone();

            //初始状态设置,默认状态为不启用控制
            checkBox_EnableCtrl.Checked = false;
            // Setting Checked to false when it is already false raises no CheckedChanged, so the
            // handler is called directly to disable the panel and grey the grid text.
            checkBox_EnableCtrl_CheckedChanged(null, null);
        }

        /// <summary>
        /// Only builds the controls; _configInfo, _emailConfigInfo and _curFCList keep their null
        /// defaults, and the Load handler and both config getters read them.
        /// </summary>
        public Frm_MonitorCtrlConfig()
        {
            InitializeComponent();
        }
     
        #endregion

        #region 主体函数

        /// <summary>
        /// 界面语言更改
        /// </summary>
        public void UpdateLanguage(string langFileName)
        {
            // Headers are set by column position after the generic language pass; position 0, the
            // row-number column, has an empty header and is left untouched.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // Indexes 1 to 6 follow the designer's AddRange order: content, display number,
            // notify, modify, remove, details.
            dbfDataGridView_CtrlInfo.Columns[1].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("ControlContent", "内容");
            dbfDataGridView_CtrlInfo.Columns[2].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("DisplayNumber", "显示屏序号");
            dbfDataGridView_CtrlInfo.Columns[3].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("EmailNotify", "通知");
            dbfDataGridView_CtrlInfo.Columns[4].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("ModifyInformation", "修改");
            dbfDataGridView_CtrlInfo.Columns[5].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("RemoveInformation", "删除");
            dbfDataGridView_CtrlInfo.Columns[6].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("PowerListDetailInfo", "详细信息");
        }

        /// <summary>
        /// 获取所有功能卡列表
        /// </summary>
        private void GetFuncCardInfoList()
        {
            // Reset before any early return, so a missing or unreadable file still leaves an
            // empty, non-null list for Frm_AddOneCtrlInfo.
            _curFCList = new List<CtrlFCAddr>();

            string filePath = ConstValue.MUL_FUNC_CARD_CONFIG_EXTERNFFILE;
            if (!System.IO.File.Exists(filePath))
            {
                //指定的文件不存在
                return;
            }

            //读取配置文件
            bool isOk = false;
            // Opened with the AutoCreate flag; isOk false ends the scan with the list still empty.
            FuncCardConfigFile configFile = new FuncCardConfigFile(filePath, Nova.Xml.XmlFile.XmlFileFlag.AutoCreate, out isOk);
            if (!isOk)
            {
                //文件打开失败
                return;
            }

            int tempPortCnt = 0;
            List<string> tempPortList = new List<string>();
            // Only the port list is used; the count is read and ignored, and a null list means no
            // cards are collected.
            configFile.GetCommPortCnt(out tempPortCnt, out tempPortList);
            if (tempPortList != null)
            {
                FuncCardConnectType tempType;

                for (int i = 0; i < tempPortList.Count; i++)        //循环获取每个串口下的功能卡信息
                {
                    configFile.GetFuncCardConnectType(tempPortList[i], out tempType);
                    // Each port is read one of two ways: cards wired straight to the serial port,
                    // or cards reached through sender cards; all cards from all ports are appended
                    // to the same _curFCList.
                    if (tempType == FuncCardConnectType.DirectConnectToCommPort)
                    {
                        GetFCardInfInOnePortFromDirConComPort(configFile, tempPortList[i], ref _curFCList);
                    }
                    else
                    {
                        GetFCardInfInOnePortFromSender(configFile, tempPortList[i], ref _curFCList);
                    }
                }
            }
        }

        /// <summary>
        /// 获取一串口下从发送卡连接的功能卡信息
        /// </summary>
        /// <param name="fcAddrList">一个串口下的功能卡连接信息,添加方式追加</param>
        private void GetFCardInfInOnePortFromSender(FuncCardConfigFile fCardConfigFile,
           string portName, ref List<CtrlFCAddr> fcAddrList)
        {
            // Walks port, sender, sender port, card; e.g. two senders each with two ports holding
            // three cards each append 12 addresses to fcAddrList.
            int senderCnt = 0;
            int tempPortCntOfSender = 0;
            List<int> senderAddrList = new List<int>();
            List<int> portNumOfSender = new List<int>();
            List<FuncCardConfigInfo> cardInfoList = new List<FuncCardConfigInfo>();

            CtrlFCAddr tempAddr = null;
            //获取串口下的所有发送卡信息
            if (fCardConfigFile.GetSenderCntOneCommPort(portName, out senderCnt, out senderAddrList))
            {
                // No senders ends the scan for this whole serial port, not just one iteration.
                if ((senderCnt == 0) || (senderAddrList == null))
                {
                    return;
                }

                //获取发送卡的端口信息
                for (int i = 0; i < senderAddrList.Count; i++)
                {
                    // A sender whose port lookup returns false is silently skipped, as is one with
                    // zero ports.
                    if (fCardConfigFile.GetPortCntOfSender(portName, senderAddrList[i],
                        out tempPortCntOfSender, out portNumOfSender))
                    {
                        if ((tempPortCntOfSender == 0) || (portNumOfSender == null))
                        {
                            // Only this sender is skipped; senders later in senderAddrList on this
                            // port are still read.
                            continue;
                        }

                        //获取每个端口下的功能卡信息
                        for (int j = 0; j < portNumOfSender.Count; j++)
                        {
                            // Reassigned per sender port; a null result adds nothing for that
                            // port.
                            cardInfoList = fCardConfigFile.GetFuncCardList(portName, senderAddrList[i], portNumOfSender[j]);
                            if (cardInfoList != null)
                            {
                                for (int ii = 0; ii < cardInfoList.Count; ii++)
                                {
                                    // A null FuncCardConfigInfo yields a null tempAddr, and that
                                    // null is still appended to the list.
                                    GetFuncCardAddr(cardInfoList[ii], out tempAddr);
                                    // Appends without any duplicate check, so a card listed twice
                                    // in the file appears twice.
                                    fcAddrList.Add(tempAddr);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取一串口下直连功能卡信息
        /// </summary>
        private void GetFCardInfInOnePortFromDirConComPort(FuncCardConfigFile fCardConfigFile,
            string portName, ref List<CtrlFCAddr> fcAddrList)
        {
            // The call's own return value is ignored; only a non-empty list produces entries.
            List<FuncCardConfigInfo> cardInfoList;
            CtrlFCAddr tempAddr = null;
            fCardConfigFile.GetCommPortFuncCardInfo(portName, out cardInfoList);
            if ((cardInfoList != null) && (cardInfoList.Count > 0))
            {
                for (int i = 0; i < cardInfoList.Count; i++)
                {
                    GetFuncCardAddr(cardInfoList[i], out tempAddr);
                    fcAddrList.Add(tempAddr);
                }
            }
        }

        /// <summary>
        /// 获取单个功能卡的地址
        /// </summary>
        private void GetFuncCardAddr(FuncCardConfigInfo configInfo, out CtrlFCAddr fcAddr)
        {
            // Null input gives a null address rather than an exception.
            if (configInfo == null)
            {
                fcAddr = null;
                return;
            }
            else
            {
                // Copies the address fields one by one out of configInfo.AddrInfo plus the card
                // name; nothing from the card config besides these six values is carried over.
                fcAddr = new CtrlFCAddr();
                fcAddr.FCIsConnectCommPort = configInfo.AddrInfo.IsDirectConnectPort;
                fcAddr.CommPort = configInfo.AddrInfo.PortName;
                fcAddr.SenderAddr = configInfo.AddrInfo.SenderAddr;
                fcAddr.PortAddr = configInfo.AddrInfo.PortAddr;
                fcAddr.FuncCardAddr = configInfo.AddrInfo.FuncCardAddr;
                fcAddr.FCName = configInfo.FuncCardName;
            }
        }
                
        /// <summary>
        /// 配置显示处理
        /// </summary>
        /// <param name="isCurHasInfo">当前是否有可显示信息，如果要显示表格，应该先判断控制信息是否为非空；
        /// 显示线性表之前应显示表格的空信息
        /// </param>
        private void SetConfigControlVisible(bool isCurHasInfo)
        {
            // The link label and the grid sit in the same panel area, so exactly one of them is
            // shown: no rules shows only the prompt link, any rules show the grid and the add
            // button.
            if (!isCurHasInfo)
            {
                dbfDataGridView_CtrlInfo.Visible = false;       //配置信息表格
                button_Add.Visible = false;                     //增加信息按钮
                linkLabel_ConfigCtrlInfo.Visible = true;        //提示信息
                return;
            }
            else
            {
                linkLabel_ConfigCtrlInfo.Visible = false;
                dbfDataGridView_CtrlInfo.Visible = true;
                button_Add.Visible = true;
            }
        }

        /// <summary>
        /// 将当前所有控制信息显示到界面上
        /// </summary>
        private void UpdateCurAllCtrlInfo()
        {
            // Full redraw from _configInfo; used whenever every row may change, such as after a
            // removal renumbers rows or after an email change alters notification icons.
            if ( (_configInfo == null) || (_configInfo.MonitorCtrlInfoList == null)
                || (_configInfo.MonitorCtrlInfoList.Count <= 0))
            {
                // Clearing rows here matters after the last rule is removed, so no stale row
                // remains behind the prompt link.
                dbfDataGridView_CtrlInfo.Rows.Clear();           //清空当前显示
                SetConfigControlVisible(false);
            }
            else
            {
                SetConfigControlVisible(true);

                int curCnt = _configInfo.MonitorCtrlInfoList.Count;
                // Setting RowCount on the unbound grid adds or trims rows to match the list before
                // each row is filled by index.
                dbfDataGridView_CtrlInfo.RowCount = curCnt;     //设置显示行数
                for (int i = 0; i < curCnt; i++)
                {
                    // Rows are filled from the list in order, which keeps row i and list entry i
                    // paired for the click handlers.
                    UpdateOneRowDisplayInfo(_configInfo.MonitorCtrlInfoList[i], i);
                }
                // Clearing the current cell leaves no row highlighted after a redraw.
                dbfDataGridView_CtrlInfo.CurrentCell = null;
            }
        }

        /// <summary>
        /// 更新当前行内容
        /// </summary>
        private void UpdateOneRowDisplayInfo(IMonitorCtrlInfo oneCtrlInfo, int rowIndex)
        {
            // Defaults cover rule types that GetOneCtrlInfoStr leaves blank, such as
            // RestoreBright.
            string screenNumber = "";
            string ctrlContent = "";
            string viewPowerDetail = "";
            Image emailNotifyImage = null;
            string emailNoticeInfo = "";

            // All display text and the email icon come from GetOneCtrlInfoStr; this method only
            // writes them into the row.
            GetOneCtrlInfoStr(oneCtrlInfo, out screenNumber, out ctrlContent, out viewPowerDetail,
                            out emailNotifyImage, out emailNoticeInfo);

            // rowIndex must already exist in the grid; callers raise RowCount before calling for a
            // new rule.
            DataGridViewRow curRow = dbfDataGridView_CtrlInfo.Rows[rowIndex];
            //显式更改
            curRow.SetValues((rowIndex + 1).ToString(), ctrlContent,
                            screenNumber, "", SyveTra.GigabitSystem.UI.Properties.Resources.Edit,
                            SyveTra.GigabitSystem.UI.Properties.Resources.Delete, viewPowerDetail);

            //设置邮箱提示
            dbfDataGridView_CtrlInfo[3, rowIndex].ToolTipText = emailNoticeInfo;
            // Column 3 is the custom image-link column, so its cells cast to
            // DataGridViewImageLinkLabelCell; its value is set to an empty string above and the
            // status picture goes into BackImage, null meaning no icon.
            DataGridViewImageLinkLabelCell curImageCell = (DataGridViewImageLinkLabelCell)dbfDataGridView_CtrlInfo[3, rowIndex];
            curImageCell.BackImage = emailNotifyImage;
        }

        /// <summary>
        /// 获取单个控制条目的显示信息
        /// </summary>
        private void GetOneCtrlInfoStr(IMonitorCtrlInfo oneCtrlInfo, out string screenNumber,
            out string ctrlContent, out string viewPowerDetail, 
            out Image emailNotifyImage,out string emailNoticeInfo)
        {
            // All outputs start empty, so a null rule, a RestoreBright rule or an unhandled reason
            // leaves the row blank in those columns.
            screenNumber = "";
            ctrlContent = "";
            viewPowerDetail = "";
            emailNotifyImage = null;
            emailNoticeInfo = "";

            if ((oneCtrlInfo == null) || (oneCtrlInfo.OperateType == ControlOperateType.RestoreBright))
            {
                return;
            }
            else
            {
                //从0开始，转换为显示屏编号
                string screenNum = (oneCtrlInfo.DisplayIndex == -1) ? 
                    StaticValueInfo.AllScreenInfo : (oneCtrlInfo.DisplayIndex + 1).ToString();
                // DisplayIndex is zero-based: index 0 shows "1", index 4 shows "5", and -1 shows
                // the all-screens text.
                screenNumber = screenNum;

                // The cast on each branch relies on OperateType matching the concrete class; a
                // mismatch throws InvalidCastException.
                if (oneCtrlInfo.OperateType == ControlOperateType.DecreaseBright)           //降亮度
                {
                    // Only the TemperatureHigh reason produces text here; e.g. threshold 60 and
                    // decrease 30 give the temperature text, " > 60℃," then the decrease text and
                    // " 30%".
                    DecreaseBrightConfigInfo decreseBright = (DecreaseBrightConfigInfo)oneCtrlInfo;
                    if (decreseBright.CtrlMonitorReason == ControlReasonType.TemperatureHigh)
                    {
                        ctrlContent = StaticValueInfo.TemperatureCtrlStr + " > " + decreseBright.CtrlThreshold.ToString() + "℃,"
                            + StaticValueInfo.BrightDecreaseStr + " " + decreseBright.DecreaseBright.ToString() + "%";

                        // When restore is on, the lower restore threshold is appended, so one cell
                        // shows both the drop and the recovery condition.
                        if (decreseBright.IsRestoreBright)
                        {
                            ctrlContent = ctrlContent + "," + StaticValueInfo.TemperatureCtrlStr + " < " + decreseBright.RestoreTempThreshold.ToString() + "℃,"
                                + StaticValueInfo.RestoreBrightStr;
                        }
                    }
                }
                else if (oneCtrlInfo.OperateType == ControlOperateType.PowerOff)    //关显示屏电源
                {
                    // Power-off rules are the only ones that show the email notification icon, and
                    // they also get the detail link text.
                    CtrlPowerOffConfigInfo powerOff = (CtrlPowerOffConfigInfo)oneCtrlInfo;
                    if (powerOff.CtrlMonitorReason == ControlReasonType.TemperatureHigh)
                    {
                        ctrlContent = StaticValueInfo.TemperatureCtrlStr + " > " + powerOff.CtrlThreshold.ToString() + "℃,"
                            + StaticValueInfo.ShutOffForScreen;
                    }
                    else if (powerOff.CtrlMonitorReason == ControlReasonType.SmokeAlarm)
                    {
                        // Smoke rules read the threshold as a cabinet count, so the unit text
                        // replaces the degree sign.
                        ctrlContent = StaticValueInfo.SmokeCtrlStr + " > " + powerOff.CtrlThreshold.ToString() + StaticValueInfo.CabinetCntUnit + ","
                            + StaticValueInfo.ShutOffForScreen;
                    }

                    //邮箱配置显示
                    if (powerOff.IsSendNotifyEmail)
                    {
                        // Validity is judged against the form's current _emailConfigInfo, not
                        // stored per rule, which is why an email change redraws every row.
                        bool emailValidRes = MonitorCtrlStaticFunction.DetectEmailNotifyIsValid(_emailConfigInfo);
                        //如果邮箱配置无效
                        if (!emailValidRes)
                        {
                            // An invalid mailbox setting shows the alert icon plus a tooltip
                            // explaining the problem; a valid one shows the OK icon with no
                            // tooltip.
                            emailNotifyImage = SyveTra.GigabitSystem.UI.Properties.Resources.Alert;
                            emailNoticeInfo = StaticValueInfo.EmailNotifyInfoException;
                        }
                        else
                        {
                            emailNotifyImage = SyveTra.GigabitSystem.UI.Properties.Resources.OK;
                        }
                    }
                    // Set even when the reason matched neither branch, so the detail link appears
                    // for every power-off rule.
                    viewPowerDetail = StaticValueInfo.ViewPowerDetaiInfoStr;
                }
                else if (oneCtrlInfo.OperateType == ControlOperateType.PowerOn)     //开电源  
                {
                    // Power-on rules describe starting cooling equipment above the threshold and,
                    // if IsPowerOff, stopping it below PowerOffTempThreshold.
                    CtrlPowerOnConfigInfo powerOn = (CtrlPowerOnConfigInfo)oneCtrlInfo;
                    if (powerOn.CtrlMonitorReason == ControlReasonType.TemperatureHigh)
                    {
                        ctrlContent = StaticValueInfo.TemperatureCtrlStr + " > " + powerOn.CtrlThreshold.ToString() + "℃,"
                            + StaticValueInfo.OpenCoolingDevice;
                        if (powerOn.IsPowerOff)
                        {
                            ctrlContent = ctrlContent + ",  " + StaticValueInfo.TemperatureCtrlStr + " < " + powerOn.PowerOffTempThreshold.ToString()
                                + "℃," +StaticValueInfo.CloseCoolingDevice;
                        }
                    }
                    // Only power-on and power-off rows get detail text, matching the types the
                    // detail click accepts.
                    viewPowerDetail = StaticValueInfo.ViewPowerDetaiInfoStr;
                }
            }
        }

        /// <summary>
        /// 添加一条控制信息
        /// </summary>
        private void AddOneCtrlInfoEvent(object sender, EventArgs e)
        {
            // Raised by Frm_AddOneCtrlInfo while it is open; Invoke re-enters this method on the
            // UI thread before touching the grid or the list.
            if (this.InvokeRequired)
            {
                EventHandler delegateEvent = new EventHandler(AddOneCtrlInfoEvent);
                this.Invoke(delegateEvent, new object[] { sender, e });
            }
            else
            {
                // No dialog or no rule built in it means nothing to add.
                if ((_addCtrlInfoFrm == null) || (_addCtrlInfoFrm.ICtrlInfo == null))
                {
                    return;
                }

                string noticeInfo = "";
                //获取界面上窗体设置的控制信息
                IMonitorCtrlInfo curInfo = _addCtrlInfoFrm.ICtrlInfo;
                // Passing -1 as the skip index compares the new rule against every existing entry.
                DetectOneCtrlInfoRes detectRes = DetectIsHasSameInfo(curInfo,-1);
                if (detectRes == DetectOneCtrlInfoRes.SameTempIsExist)
                {
                    noticeInfo = Frm_MonitorStatusDisplay.GetLangControlText("CanNotAddSameScreenSameTempCtrlInfo", "添加失败,该显示屏已存在一个相同的温度控制信息!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, noticeInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                else if (detectRes == DetectOneCtrlInfoRes.SameSmokeCntIsExist)
                {
                    noticeInfo = Frm_MonitorStatusDisplay.GetLangControlText("CanNotAddSameScreenSameSmokeAlarmCtrlInfo", "添加失败,该显示屏已存在一个相同的烟雾控制信息!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, noticeInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

                // Shows the grid before the first row is added, replacing the prompt link when the
                // list was empty.
                this.SetConfigControlVisible(true);

                //增加配置
                _configInfo.MonitorCtrlInfoList.Add(curInfo);

                //增加显示
                dbfDataGridView_CtrlInfo.RowCount += 1;

                //升级邮箱配置
                if (_addCtrlInfoFrm.IsEmailConfigChanged)
                {
                    // A new email setting can flip the icons of existing power-off rows, so every
                    // row is redrawn instead of only the new one.
                    _isEmailConfigChanged = true;
                    // The dialog's setting is cloned into this form, so later changes inside the
                    // dialog do not reach _emailConfigInfo.
                    _emailConfigInfo = (EMailNotifyConfig)_addCtrlInfoFrm.EmailConfigInfo.Clone();
                    UpdateCurAllCtrlInfo();
                }
                else
                {
                    // The new rule is the last list entry and the grid row just added, so their
                    // indexes match.
                    UpdateOneRowDisplayInfo(curInfo, dbfDataGridView_CtrlInfo.RowCount - 1);
                }

                // Clears the dialog's input so another rule can be entered while it stays open.
                _addCtrlInfoFrm.ResetCurAddInfo();

                // The success notice is shown only after the list and the grid have both been
                // updated.
                noticeInfo = Frm_MonitorStatusDisplay.GetLangControlText("AddCtrlInfoSucceed", "添加控制信息成功!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, noticeInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// 查看一个控制信息是否已存在，即对应某个显示屏的控制温度是否相同
        /// </summary>
        /// <returns>查询结果</returns>
        private DetectOneCtrlInfoRes DetectIsHasSameInfo(IMonitorCtrlInfo iCtrlInfo,int notCompareIndex)
        {
            // A rule is a duplicate when reason and threshold are equal and the screens overlap;
            // OperateType is not compared, so a power-off and a brightness rule with the same
            // temperature on the same screen also clash.
            for (int i = 0; i < _configInfo.MonitorCtrlInfoList.Count; i++)
            {
                // notCompareIndex skips the row being edited so it does not match itself; -1 never
                // equals a list index, so nothing is skipped.
                if (notCompareIndex == i)
                {
                    continue;
                }

                //如果监控原因相同
                if ((_configInfo.MonitorCtrlInfoList[i].CtrlMonitorReason == iCtrlInfo.CtrlMonitorReason) &&
                    (_configInfo.MonitorCtrlInfoList[i].CtrlThreshold == iCtrlInfo.CtrlThreshold))
                {
                    //如果任一显示屏序号为ALL屏，或显示屏序号相同
                    if (_configInfo.MonitorCtrlInfoList[i].DisplayIndex == -1
                        || iCtrlInfo.DisplayIndex == -1
                        || _configInfo.MonitorCtrlInfoList[i].DisplayIndex == iCtrlInfo.DisplayIndex)
                    {

                        // Matching rules with a reason other than smoke or temperature return
                        // nothing here, and the scan moves on.
                        if (_configInfo.MonitorCtrlInfoList[i].CtrlMonitorReason == ControlReasonType.SmokeAlarm)
                        {
                            return DetectOneCtrlInfoRes.SameSmokeCntIsExist;
                        }

                        if (_configInfo.MonitorCtrlInfoList[i].CtrlMonitorReason == ControlReasonType.TemperatureHigh)
                        {
                            return DetectOneCtrlInfoRes.SameTempIsExist;
                        }


                    }
                }
            }

            // Reached only when no entry clashed.
            return DetectOneCtrlInfoRes.Ok;
        }

        /// <summary>
        /// 检测
        /// </summary>
        private enum DetectOneCtrlInfoRes
        {
            /// <summary>
            /// 正常
            /// </summary>
            Ok = 0,
            /// <summary>
            /// 具有相同的温度信息
            /// </summary>
            SameTempIsExist = 1,
            /// <summary>
            /// 具有相同的烟雾控制信息
            /// </summary>
            SameSmokeCntIsExist,
        }

        /// <summary>
        /// 邮箱设置值更改
        /// </summary>
        private void EmailNotifyConfigChanged(object sender, EmailNotifyConfigChangedEventArgs e)
        {
            // Raised by the add dialog; marshals to the UI thread like AddOneCtrlInfoEvent.
            if (this.InvokeRequired)
            {
                EmailNotifyConfigChangedEventHandler delegateEvent = new EmailNotifyConfigChangedEventHandler(EmailNotifyConfigChanged);
                this.Invoke(delegateEvent, new object[] { sender, e });
            }
            else
            {
                // Marks the email setting as changed for the caller and redraws all rows; the
                // icons are recomputed from the current _emailConfigInfo.
                this._isEmailConfigChanged = true;
                UpdateCurAllCtrlInfo();
            }
        }
        #endregion

        #region 事件函数

        /// <summary>
        /// 窗体加载响应函数
        /// </summary>
        private void Frm_MonitorCtrlConfig_Load(object sender, EventArgs e)
        {
            //先进行多语言处理
            this.UpdateLanguage(Frm_MonitorStatusDisplay.LanFileName);

            //更新数据表显示
            UpdateCurAllCtrlInfo();

            //显示配置信息
            checkBox_EnableCtrl.Checked = _configInfo.IsEnableMonitorCtrl;

            //日志有效天数
            numericUpDown_SaveLogDays.Value = _configInfo.CtrlLogValidDays;

            //获取功能卡信息
            GetFuncCardInfoList();

            // Font adjustment is attached last, after all controls are filled.
            Frm_MonitorStatusDisplay.AdjusterFontObj.Attach(this);
         }

        /// <summary>
        /// 增加按钮响应函数
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click with the current card list, screen count and
            // email config plus both callbacks; rules are added through the callback, not through
            // its DialogResult.
            _addCtrlInfoFrm = new Frm_AddOneCtrlInfo(_curFCList,true,_curScreenCnt,null,
                _emailConfigInfo,AddOneCtrlInfoEvent,EmailNotifyConfigChanged);

            // Modal, so AddOneCtrlInfoEvent can fire several times before this call returns.
            _addCtrlInfoFrm.ShowDialog(this);
        }

        /// <summary>
        /// 启用监控控制配置响应函数
        /// </summary>
        private void checkBox_EnableCtrl_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel blocks the grid, the add button, the prompt link and the
            // log-days box together; the grid text colour turns grey to show the off state.
            dbfPanel_CtrlInfoList.Enabled = checkBox_EnableCtrl.Checked;

            if(checkBox_EnableCtrl.Checked)
            {
                dbfDataGridView_CtrlInfo.ForeColor = Color.Black;
            }
            else
            {
                dbfDataGridView_CtrlInfo.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// 列表行点击处理
        /// </summary>
        private void dbfDataGridView_CtrlInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //判断点击的单元格是否落在表格里面
            if (e.RowIndex >= dbfDataGridView_CtrlInfo.RowCount || e.RowIndex < 0)
            {
                // Header clicks arrive with RowIndex -1 and only clear the selection.
                dbfDataGridView_CtrlInfo.CurrentCell = null;
                return;
            }
            else
            {
                dbfDataGridView_CtrlInfo.CurrentCell = dbfDataGridView_CtrlInfo[e.ColumnIndex, e.RowIndex];
            }

            string noticeInfo = "";
            // 修改
            if (e.ColumnIndex == 4)
            {
                //打开修改界面
                IMonitorCtrlInfo info = _configInfo.MonitorCtrlInfoList[e.RowIndex];
                // The edit dialog gets the existing rule and no callbacks, so the change is read
                // from its result after it closes with OK.
                Frm_AddOneCtrlInfo addForm = new Frm_AddOneCtrlInfo(_curFCList, false, _curScreenCnt, info, _emailConfigInfo, null, null);

                if (addForm.ShowDialog(this) == DialogResult.OK)
                {
                    IMonitorCtrlInfo curInfo = addForm.ICtrlInfo;

                    // The edited row's own index is skipped so an unchanged rule is not reported
                    // as a duplicate of itself.
                    DetectOneCtrlInfoRes detectRes = DetectIsHasSameInfo(curInfo,e.RowIndex);
                    if (detectRes == DetectOneCtrlInfoRes.SameTempIsExist)
                    {
                        noticeInfo = Frm_MonitorStatusDisplay.GetLangControlText("AfterEditSameScreenHasSameTempCtrlInfo", "修改失败,该显示屏已存在一个相同的温度控制信息!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, noticeInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    else if (detectRes == DetectOneCtrlInfoRes.SameSmokeCntIsExist)
                    {
                        noticeInfo = Frm_MonitorStatusDisplay.GetLangControlText("AfterEditSameScreenHasSameSmokeAlarmCtrlInfo", "修改失败,该显示屏已存在一个相同的烟雾控制信息!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, noticeInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }

                    // The list entry is replaced in place, keeping row and list indexes aligned.
                    _configInfo.MonitorCtrlInfoList[e.RowIndex] = curInfo;

                    //升级邮箱配置
                    if (addForm.IsEmailConfigChanged)
                    {
                        // As when adding, an email change forces a full redraw because icons in
                        // other rows may change.
                        _isEmailConfigChanged = true;
                        _emailConfigInfo = (EMailNotifyConfig)addForm.EmailConfigInfo.Clone();
                        UpdateCurAllCtrlInfo();
                    }

                    // Runs in both cases; after a full redraw it writes the same row again.
                    UpdateOneRowDisplayInfo(curInfo, e.RowIndex);
                }

                return;
            }

            //移除
            if (e.ColumnIndex == 5)
            {
                noticeInfo = Frm_MonitorStatusDisplay.GetLangControlText("AreYouSureToRemoveSelectedItem", "确定需要删除选中项吗?");
                // The confirmation is owned by ParentForm rather than this form, unlike the other
                // message boxes here.
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeInfo,
                   "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
                {
                    return;
                }
                // The list entry and the grid row are removed at the same index so the pairing
                // stays intact.
                _configInfo.MonitorCtrlInfoList.RemoveAt(e.RowIndex);
                dbfDataGridView_CtrlInfo.Rows.RemoveAt(e.RowIndex);
                // Redraws to renumber rows, e.g. removing row 2 of 3 makes the old row 3 show "2";
                // an empty list switches to the prompt link.
                UpdateCurAllCtrlInfo();

                if (dbfDataGridView_CtrlInfo.RowCount <= 0)
                {
                    SetConfigControlVisible(false);
                }

                return;
            }

            //查看控制预览
            if (e.ColumnIndex == 6)
            {
                // Only power rules open the preview; other rows have empty detail text and the
                // click does nothing.
                if ((_configInfo.MonitorCtrlInfoList[e.RowIndex].OperateType == ControlOperateType.PowerOff)
                    || (_configInfo.MonitorCtrlInfoList[e.RowIndex].OperateType == ControlOperateType.PowerOn))
                {
                    Frm_PreviewCtrlPowerInfo previewFrame = new Frm_PreviewCtrlPowerInfo(_configInfo.MonitorCtrlInfoList[e.RowIndex]);
                    previewFrame.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Edits stay in _configInfo and are not applied; the caller is expected to read
            // ConfigInfo only when the result is OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // Both values are written before validation, so they stay in _configInfo even when the
            // empty-list check keeps the dialog open.
            _configInfo.IsEnableMonitorCtrl = checkBox_EnableCtrl.Checked;
            // The up-down allows 1 to 65535 with no decimals, so the conversion never leaves the
            // int range.
            _configInfo.CtrlLogValidDays = Convert.ToInt32(numericUpDown_SaveLogDays.Value);

            //如果启用启用监控控制
            if (_configInfo.IsEnableMonitorCtrl)
            {
                // Enabled control with no rules is refused and the dialog stays open; disabled
                // control with an empty list is accepted.
                if (_configInfo.MonitorCtrlInfoList == null
                    || _configInfo.MonitorCtrlInfoList.Count <= 0)
                {
                    string noticeInfo = Frm_MonitorStatusDisplay.GetLangControlText("MonitorCtrlListIsEmpty", "控制信息列表为空,请添加!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, noticeInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
            }
           
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 点击列表控件响应
        /// </summary>
        private void linkLabel_ConfigCtrlInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The prompt link is shown only when the list is empty and opens the same add dialog
            // as the add button.
            button_Add_Click(null,null);
        }

        #endregion

    }
}
