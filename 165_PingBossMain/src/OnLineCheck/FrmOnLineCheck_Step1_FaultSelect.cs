/*
 * Runs the first step of fault diagnosis: the user picks a fault symptom for the screen device on
 * the chosen port. From there the form either hands off to the step-two form for online diagnosis
 * or exports the data offline into a zip on the desktop. The constructor pings the diagnosis host
 * and records whether it answered, and the Load handler uses that flag and the card-type flag to
 * choose which controls are visible and which fault list to show. The export runs on a task thread
 * that writes a serial-number JSON file, waits for a separate screen-configuration component to
 * save its file, and zips the folder. It reports back to the UI thread through BeginInvoke. The
 * static proxy is shared by every instance and by the static port check.
 */
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using PingBossMain.AsyncCard;
using PingBossMain.SyncCard;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MessageBoxIconType = Nova.Windows.Forms.MessageBoxIconType;

namespace PingBossMain.OnLineCheck
{
    public class FrmOnLineCheck_Step1_FaultSelect : Form
    {
        /// <summary>
        /// Takes the owning form, the server proxy and the port name. The proxy and the owner go
        /// into static fields that the sync-model builder and the step-two launch read later, so
        /// creating another instance replaces them for all.
        /// </summary>
        public FrmOnLineCheck_Step1_FaultSelect(Form _formParent, ILCTServerBaseProxy _ServerProxy, string _curCom)
        {
            this.InitializeComponent();

            ServerProxy = _ServerProxy;
            OnLineCheckCfg_SyncCardArgs.ServerProxy = _ServerProxy;
            SelectCom = _curCom;
            OnLineCheckUIHelper.parentFrom = _formParent;
            // The card type is read once here, and both Load and the export rely on this snapshot
            // rather than reading it again.
            isAsyncCard = AsyncDeviceDetail.IsLogined;

            // Runs before OnLineCheckHost is read, both for the ping host below and for the help
            // link later.
            ReportDataHelper.GetRealHostByLocalRecord();
            #region 先检测本机是否处于联网状态

            Ping pingSender = null;
            // Strips the scheme prefixes and the /care path so Ping.Send gets a bare host name.
            // Ping.Send does not accept a URL, and a name it cannot resolve throws, which the
            // catch turns into CurNetIsOK = false.
            string curPingUrl = ReportDataHelper.OnLineCheckHost.Replace("https://", "").Replace("http://", "").Replace("/care", "");
            try
            {
                pingSender = new Ping();
                // Send(string) blocks for up to its default five-second timeout, and the
                // constructor runs on the UI thread, so opening the form waits on this reply.
                PingReply reply = pingSender.Send(curPingUrl);

                if (reply == null)
                    CurNetIsOK = false;
                else
                    CurNetIsOK = reply.Status == IPStatus.Success;

                LogHelper.WriteLog($" {""}{""}{""}{""}----------------------------在线检测 -- LCT已联网,curPingUrl={curPingUrl}, CutNetIsOK = {CurNetIsOK}", "PingBossOnLineCheck");

            }
            catch (Exception ex)
            {
                CurNetIsOK = false;
                LogHelper.WriteLog($" {""}{""}{""}{""}----------------------------在线检测 -- LCT未联网,curPingUrl={curPingUrl},Error:{ex}", "PingBossOnLineCheck");
            }
            finally
            {
                // The Ping instance is disposed even when Send threw, because pingSender is
                // declared outside the try.
                pingSender?.Dispose();
            }

            #endregion
            //lLanguage Information Load
            var LangPath = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";
            var baseLangPath = LangPath + ConstValue.LangType + "\\";
            var sLangFileName = baseLangPath + "AllPingBoss2022." + ConstValue.LangType + ".resources";
            // Runs after InitializeComponent so the controls it retranslates already exist. With
            // LangType en-US, the file is read from Lang\en-US\ under the application folder and
            // its name ends in .en-US.resources.
            MultiLanguageUtils.UpdateLanguage(sLangFileName, this);
        }

        /// <summary>
        /// Static, so the proxy of the last constructed form is the one every instance and the
        /// static CheckEquipConnected read. The export task and OfflineSsaveOscfgFile also read it
        /// from the worker thread.
        /// </summary>
        private static ILCTServerBaseProxy ServerProxy = null;

        [DllImport("wininet", EntryPoint = "InternetGetConnectedState")]
        public static extern bool InternetGetConnectedState(out int conState, int reder);

        /// <summary>
        /// Set on every constructor path (successful reply, failed reply or exception), so the true
        /// default only matters before construction ends. Load reads it to choose between the
        /// online and offline controls.
        /// </summary>
        private bool CurNetIsOK = true;

        /// <summary>
        /// 是否异步通用卡
        /// </summary>
        private bool isAsyncCard = false;

        /// <summary>
        /// 本机当前选择连接的串口
        /// </summary>
        private string SelectCom = "";

        /// <summary>
        /// 在线检测主模型（当前只有硬件数据）
        /// </summary>
        List<SyncCardOnlineModel> onlineModelList = new List<SyncCardOnlineModel>();

        /// <summary>
        /// 在线检测主模型（新增Status, Message）
        /// </summary>
        OnLineCheckCfg checkModel = new OnLineCheckCfg();

        /// <summary>
        /// 导出离线数据，异步卡重试次数
        /// </summary>
        int TestMoreCount = 3;

        private Label lblInfoOnLine;
        private ComboBox cboFaultSelect;
        private Label lblOtherFault;
        private LinkLabel lblHelperLink;
        private Nova.Control.CrystalButton btnClose;
        private Nova.Control.CrystalButton btnCheckOnline;
        private Label lblInfoOffLine;
        private Label lblSelectFault;
        private Nova.Control.CrystalButton btnExportCheckData;
        private FlowLayoutPanel pnlHelperOnLine;

        private IContainer components = null;

        /// <summary>
        /// Picks visible controls from the network flag and language, then fills the fault list by
        /// card type.
        /// </summary>
        private void FrmOnLineCheck_Step1_FaultSelect_Load(object sender, EventArgs e)
        {
            // 处于联网状态
            if (CurNetIsOK)
            {
                var lbIsOtherLanage = false;
                string lCurLang = ConstValue.LangType.Split('-')[0].ToLower();
                // Only the exact string zh-CN counts as Chinese. zh-TW or en-US take the
                // other-language branch, which also hides the other-fault text and the help link.
                if (ConstValue.LangType != "zh-CN") { lbIsOtherLanage = true; }

                //处于联网状态下点击的帮助链接设置链接颜色及样式
                if (!lbIsOtherLanage)
                {
                    this.lblHelperLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;

                    this.lblInfoOffLine.Visible = false;
                    this.btnExportCheckData.Visible = false;

                }
                else
                {
                    this.lblInfoOffLine.Visible = false;
                    this.lblOtherFault.Visible = false;
                    this.lblHelperLink.Visible = false;
                    this.btnExportCheckData.Visible = false;
                }


            }
            else
            {
                // Offline, the offline label moves up to the online label's position and the check
                // button is hidden, so export is the only action. The export button stays visible
                // because only the online branches hide it.
                this.lblInfoOffLine.Top = lblInfoOnLine.Top;
                this.lblInfoOnLine.Visible = false;
                this.lblHelperLink.Visible = false;
                // The other-fault text is replaced so the offline user is told to reconnect before
                // asking for help.
                lblOtherFault.Text = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("lblOtherFault2", "请在电脑联网后再次点击以获取帮助")}";
                btnCheckOnline.Visible = false;
            }

            //故障现象列表
            List<FaultModel> faultList = new List<FaultModel>();

            // The rule keys differ by card type: sync uses 20001 to 20004, async uses 10001,
            // 10005, 10004, 10002 and 10006. The chosen Key is what step two and the export use to
            // build the model. Value is only the translated display text, with the Chinese string
            // as fallback.
            if (!isAsyncCard)
            {
                faultList.Add(new FaultModel { Key = "RULE-20001", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-20001", "全屏黑屏")}" });
                faultList.Add(new FaultModel { Key = "RULE-20002", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-20002", "局部黑屏")}" });
                faultList.Add(new FaultModel { Key = "RULE-20003", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-20003", "闪屏")}" });
                faultList.Add(new FaultModel { Key = "RULE-20004", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-20004", "花屏")}" });

                // Sends the sync card's serial, a fresh GUID, the MAC and the monitor folder to
                // the monitor client as JSON with command code 58. A port missing from
                // EquipmentTable throws here; the exception is only logged and the fault list is
                // still filled.
                try
                {
                    //1、将准备请求IP电源数据的相关信息存入 tempdata 的 offlineData/monitor/xx.json 内（为了保证离线诊断数据的扩展性考虑）
                    // 创建一个要写入JSON文件的对象,后期离线或在线诊断直接检测 A+ 文件夹下的 monitor
                    var offlinedata = new
                    {
                        Monitor_Path = Path.Combine(Path.Combine(ConstValue.TEMP_FOLDER, "offlineData"), "monitor"),//LCT监控文件存放目录
                        NetworkID = Guid.NewGuid().ToString(), // 生成唯一网络ID
                        Mac = ShenceDataConfig.Instance().getMac(),
                        SN = ServerProxy.EquipmentTable[SelectCom].FirstSenderSN,
                        IsLogined = AsyncDeviceDetail.IsLogined
                    };
                    // 序列化对象为JSON字符串
                    string json = JsonConvert.SerializeObject(offlinedata);
                    // 触发LCT监控进行离线诊断数据管理
                    MonitorClient.Instance().ExecuteCommand(58, json, true);
                }
                catch (Exception ex)
                {
                    // 捕获并记录任何异常
                    LogHelper.WriteLog("[通知获取监控数据] FrmOnLineCheck_Step1_FaultSelect_Load:Error：" + ex.ToString(), "PingBossOnLineCheck");
                }
            }
            else
            {
                faultList.Add(new FaultModel { Key = "RULE-10001", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-10001", "全屏黑屏")}" });
                faultList.Add(new FaultModel { Key = "RULE-10005", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-10005", "局部黑屏")}" });
                faultList.Add(new FaultModel { Key = "RULE-10004", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-10004", "亮度")}" });
                faultList.Add(new FaultModel { Key = "RULE-10002", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-10002", "4G问题")}" });
                faultList.Add(new FaultModel { Key = "RULE-10006", Value = $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("RULE-10006", "有线网络")}" });
            }

            // Clears items and text first so a repeated Load does not duplicate entries. With
            // DropDownList style nothing is selected until the user picks, which is why both
            // buttons check SelectedItem for null.
            cboFaultSelect.Items.Clear();
            cboFaultSelect.Text = "";
            foreach (var item in faultList)
            {
                cboFaultSelect.Items.Add(item);
                // DisplayMember makes the combo show each FaultModel's Value, while SelectedItem
                // still returns the whole model with its Key.
                cboFaultSelect.DisplayMember = "Value";
            }
        }

        private void btnCheckOnline_Click(object sender, EventArgs e)
        {
            if (cboFaultSelect.SelectedItem == null)
            {
                OnLineCheckUIHelper.ShowCustomMessage(this, $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("lblSelectFault", "请选择故障现象")}", $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("FrmOnLineCheck_Step1_FaultSelect", "故障诊断")}", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
            }
            else
            {
                // The cast holds because Load only adds FaultModel items.
                var CurSelectFault = (FaultModel)cboFaultSelect.SelectedItem;
                // Hides this form and pumps pending messages so it disappears before step two is
                // built and shown.
                this.Hide();
                Application.DoEvents();

                // Step two takes its inputs from static fields, so all of them are set before the
                // instance is created. A second step-two form would share and overwrite them.
                FrmOnLineCheck_Step2_StartLoading.isAsyncCard = this.isAsyncCard;
                FrmOnLineCheck_Step2_StartLoading.curFaultSelected = CurSelectFault;
                //Step2页面使用静态参数对象
                FrmOnLineCheck_Step2_StartLoading.ServerProxy = ServerProxy;
                FrmOnLineCheck_Step2_StartLoading.SelectCom = SelectCom;

                OnLineCheckUIHelper.frmOnLineCheck_Step2_StartLoading = new FrmOnLineCheck_Step2_StartLoading();
                OnLineCheckUIHelper.frmOnLineCheck_Step2_StartLoading.StartPosition =
                    FormStartPosition.CenterScreen;
                // ShowDialog blocks until step two closes and uses the parent stored by the
                // constructor as owner. Only then is this hidden form closed.
                OnLineCheckUIHelper.frmOnLineCheck_Step2_StartLoading.ShowDialog(OnLineCheckUIHelper.parentFrom);

                Close();
            }
        }

        private void lblHelperLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string curHelperLinkHost = ReportDataHelper.OnLineCheckHost;
            // Opens the full host URL in the default browser (the constructor pinged only its host
            // name), then sends an analytics event with empty result and reason.
            System.Diagnostics.Process.Start(curHelperLinkHost);

            //上传本次行为埋点
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("点击获取帮助", new Hashtable { { "result", "" }, { "reason", "" } });
        }

        /// <summary>
        /// Offline export: validates selection and connection on the UI thread, then does the slow
        /// work on a task.
        /// </summary>
        private void btnExportCheckData_Click(object sender, EventArgs e)
        {
            if (cboFaultSelect.SelectedItem == null)
            {
                OnLineCheckUIHelper.ShowCustomMessage(this, $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("lblSelectFault", "请选择故障现象")}", $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("FrmOnLineCheck_Step1_FaultSelect", "故障诊断")}", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
            }
            else
            {
                var curSelectItem = (FaultModel)cboFaultSelect.SelectedItem;

                // The port check runs before any work starts, so an unplugged device is reported
                // at once without a progress form.
                if (!CheckEquipConnected(SelectCom))
                {
                    OnLineCheckUIHelper.ShowCustomMessage(this, $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("EquipUnConnected", "设备已断开连接，终止诊断过程")}", $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("FrmOnLineCheck_Step1_FaultSelect", "故障诊断")}", MessageBoxButtons.OK, MessageBoxIconType.WARNING);

                    return;
                }

                // The work runs on a task so the UI thread can show the progress form. Each path
                // through the try ends in one call to OfflineExpostSuccess or OfflineExpostFaile,
                // which close that form. An exception from any step lands in the catch as
                // offlineOtherError.
                Task newTask = new Task(() =>
                {
                    try
                    {
                        //导出的文件默认保存路径
                        string saveFolder = Path.Combine(ConstValue.TEMP_FOLDER, "OnLineCheck\\offlinedata");
                        // Looked up before the async branch replaces it, so a port missing from
                        // EquipmentTable throws here and ends as offlineOtherError even for
                        // async cards.
                        string curSn = ServerProxy.EquipmentTable[SelectCom].FirstSenderSN;

                        if (isAsyncCard)
                            curSn = AsyncDeviceVersion.Instance().RealSN;


                        //每次导出前，先删除保存文件夹下内容
                        FileHelper2.DirectoryFilesClear(saveFolder, false);

                        if (!isAsyncCard)//同步卡方式获取监控数据
                        {
                            // The sleep runs on the task thread, so only the export waits five
                            // seconds before the sync model is built.
                            Thread.Sleep(5000);

                            //根据选择的故障现象，获取对应的报告模型（已完成硬件数据）
                            onlineModelList = new List<SyncCardOnlineModel>();//每次显示前清理掉
                            // The out argument replaces the list created just above. The fault key
                            // and text choose the model, and curSn ties it to this sender card.
                            checkModel = OnLineCheckCfg_SyncCardArgs.GetSyncModel_BalckScreen(curSelectItem.Key, curSelectItem.Value, out onlineModelList, curSn, false);

                            LogHelper.WriteLog($"【离线 {curSelectItem.Key}】 checkModel={JSONHelper.ToJson(checkModel)}", "PingBossOnLineCheck");
                            LogHelper.WriteLog($"【离线 {curSelectItem.Key}】 onlineModelList={JSONHelper.ToJson(onlineModelList)}", "PingBossOnLineCheck");

                            // Only a model with at least one data entry is saved. Its sn is
                            // overwritten with curSn so the file name and the content agree, and
                            // the file goes into the folder that was just cleared.
                            if (checkModel != null && checkModel.data != null && checkModel.data.Count > 0)
                            {
                                LogHelper.WriteLog($"【离线 {curSelectItem.Key}】 成功保存了 SN.json 文件", "PingBossOnLineCheck");
                                checkModel.sn = curSn;

                                LogHelper.RecordInfo_JSON(JSONHelper.ToJson(checkModel), curSn + ".json", saveFolder, true); //记录初始化信息
                            }
                            else
                            {
                                // With no data, the same monitor request Load made is sent again,
                                // and the export then fails with the sync JSON code, so the user
                                // has to start the export again.
                                LogHelper.WriteLog($"【离线 {curSelectItem.Key}】 checkModel 数据为空，无法成功保存 SN.json 文件，需要重新请求监控数据！！！", "PingBossOnLineCheck");
                                try
                                {
                                    // 1、将准备请求IP电源数据的相关信息存入 tempdata 的 offlineData/monitor/xx.json 内（为了保证离线诊断数据的扩展性考虑）
                                    // 创建一个要写入JSON文件的对象,后期离线或在线诊断直接检测 A+ 文件夹下的 monitor
                                    var offlinedata = new
                                    {
                                        Monitor_Path = Path.Combine(Path.Combine(ConstValue.TEMP_FOLDER, "offlineData"), "monitor"),//LCT监控文件存放目录
                                        NetworkID = Guid.NewGuid().ToString(), // 生成唯一网络ID
                                        Mac = ShenceDataConfig.Instance().getMac(),
                                        SN = ServerProxy.EquipmentTable[SelectCom].FirstSenderSN,
                                        IsLogined = AsyncDeviceDetail.IsLogined
                                    };
                                    // 序列化对象为JSON字符串
                                    string json = JsonConvert.SerializeObject(offlinedata);
                                    MonitorClient.Instance().ExecuteCommand(58, json, true);
                                }
                                catch (Exception ex)
                                {
                                    // 捕获并记录任何异常
                                    LogHelper.WriteLog("[通知获取监控数据] OnlineCheckFaile:Error：" + ex.ToString(), "PingBossOnLineCheck");
                                }

                                OfflineExpostFaile(PingBossErrorCode.offlineSyncJsongExportError);

                                return;
                            }
                        }
                        else//异步卡方式获取监控数据
                        {
                            string curBarCode = AsyncDeviceVersion.Instance().getSn();

                            AsyncDataCollector adlist = new AsyncDataCollector();
                            // The collector gets the card's barcode and the fault key. A null or
                            // empty result is the only failure test, and the string is written
                            // unchanged to curSn.json.
                            string checkResultStr = adlist.Start(curBarCode, curSelectItem.Key, 3, false);

                            LogHelper.WriteLog($"【离线 {curSelectItem.Key}】 checkResultStr={checkResultStr}", "PingBossOnLineCheck");

                            if (!string.IsNullOrEmpty(checkResultStr))
                            {
                                LogHelper.WriteLog($"【离线 {curSelectItem.Key}】 成功保存了 SN.json 文件", "PingBossOnLineCheck");

                                LogHelper.RecordInfo_JSON(checkResultStr, curSn + ".json", saveFolder, true); //记录初始化信息
                            }
                            else
                            {
                                LogHelper.WriteLog($"【离线 {curSelectItem.Key}】 保存 SN.json 文件失败，获取的 checkResultStr 为空！！！", "PingBossOnLineCheck");

                                OfflineExpostFaile(PingBossErrorCode.offlineAsyncJsongExportError);

                                return;
                            }
                        }

                        // The config file is requested only after the JSON file is in place. This
                        // call can block the worker for minutes, and it throws if the device drops
                        // between attempts.
                        if (!OfflineSsaveOscfgFile())
                        {
                            OfflineExpostFaile(PingBossErrorCode.offlineOscfgExportError);

                            return;
                        }

                        //==================================================
                        //新增需求：导出离线数据
                        //将指定目录下的内容，压缩到指定目录，路径使用 zip
                        bool isCreateZip = CreateZip(saveFolder, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                                                 $"{curSn}-{DateTime.Now.ToString("yyyyMMddHHmmss")}.zip"));


                        // The zip goes to the user's desktop, named from the serial, a hyphen and
                        // the local time in yyyyMMddHHmmss, so exports made in different seconds
                        // do not overwrite each other. False means the file was not found after
                        // writing.
                        if (!isCreateZip)
                        {
                            LogHelper.WriteLog($"[导出诊断数据] CreateZip : 失败", "PingBossOnLineCheck");

                            OfflineExpostFaile(PingBossErrorCode.offlineCreateZipError);

                            return;
                        }

                        OfflineExpostSuccess();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog($"[导出诊断数据] btnExportCheckData_Click:Error：{ex.ToString()}", "PingBossOnLineCheck");

                        OfflineExpostFaile(PingBossErrorCode.offlineOtherError);
                    }
                });
                // The progress form is shown after the task starts. The result handlers queue
                // their work through BeginInvoke, so it runs on the UI thread when that thread
                // processes messages.
                newTask.Start();

                //直接显示等待页面
                OnLineCheckUIHelper.ShowProcessForm(this, $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("ExportCheckDataLoading", "正在保存硬件信息，请稍后...")}", false);
            }
        }

        /// <summary>
        /// Called from the worker thread. BeginInvoke queues the close and the message onto the UI
        /// thread, which owns the controls, and returns without waiting.
        /// </summary>
        private void OfflineExpostSuccess()
        {
            this.BeginInvoke(new Action(() =>
            {
                OnLineCheckUIHelper.CloseProcessForm(this);
                Application.DoEvents();

                OnLineCheckUIHelper.ShowCustomMessage(this, $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("ExportCheckDataSuccess", "导出诊断数据成功！")}", $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("FrmOnLineCheck_Step1_FaultSelect", "故障诊断")}", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
            }));
        }


        /// <summary>
        /// Same hand-off as OfflineExpostSuccess, but with a warning that carries the failure code.
        /// </summary>
        private void OfflineExpostFaile(PingBossErrorCode ErrorCode)
        {
            this.BeginInvoke(new Action(() =>
            {
                OnLineCheckUIHelper.CloseProcessForm(this);
                Application.DoEvents();

                // The integer value of ErrorCode is placed in brackets in the default message
                // text, so each failing step shows a different number.
                OnLineCheckUIHelper.ShowCustomMessage(this, $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("ExportCheckDataFailed", $"导出诊断数据失败，请重试！[{(int)ErrorCode}]")}", $"{PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step1("FrmOnLineCheck_Step1_FaultSelect", "故障诊断")}", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
            }));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 请求保存oscfg文件，返回方法执行结果
        /// </summary>
        /// <returns></returns>
        public bool OfflineSsaveOscfgFile()
        {
            // Reset on each call so every export gets the full retry count.
            TestMoreCount = 3;

            // With TestMoreCount starting at 3, failures at counts 3, 2 and 1 retry and a failure
            // at 0 stops, so there are up to four attempts. Each attempt signals, sleeps 10 s and
            // polls up to 120 s, so four failures block the worker for roughly 520 s.
            while (true)
            {
                // Signals the screen-configuration form through its static event to save the
                // config file. That side reports back through the static Finished and Success
                // flags read below.
                Form_LEDScreenConfig.OnLineCheckSaveFileEvent.Set();

                //保存离线文件
                Thread.Sleep(1000 * 10);

                int Wait = 120;
                int seconds = Wait;

                // seconds-- > 0 runs the body 120 times, one second each, and leaves early once
                // Finished is set. Finished only ends the wait; Success decides the result.
                while (seconds-- > 0)
                {
                    if (Form_LEDScreenConfig.OnLineCheckSaveFileFinished)
                    {
                        LogHelper.WriteLog($"【{TestMoreCount}】[导出Oscfg文件] Form_LEDScreenConfig.OnLineCheckSaveFileFinished ：保存文件结束 ", "PingBossOnLineCheck");
                        break;
                    }

                    Thread.Sleep(1000);
                }

                if (Form_LEDScreenConfig.OnLineCheckSaveFileSuccess)
                {
                    LogHelper.WriteLog($"【{TestMoreCount}】[导出Oscfg文件] ，文件保存成功 ", "PingBossOnLineCheck");
                    return true;
                }

                // The message tells a timeout, where Finished is still false, apart from a save
                // that ended without success.
                string TipMsg = $"【{TestMoreCount}】[导出Oscfg文件] ，文件保存失败（{(!Form_LEDScreenConfig.OnLineCheckSaveFileFinished ? "诊断超时结束" : "OSCFG保存结束")}，已等待 {Wait} 秒） ";
                LogHelper.WriteLog(TipMsg, "PingBossOnLineCheck");

                // Post-decrement: the test uses the value before it drops, so a count of 0 ends
                // the loop and falls through to return false.
                if (!(TestMoreCount-- > 0))
                {
                    break;
                }

                // A device lost between attempts ends the loop with an exception instead of false.
                // The export task's catch then reports offlineOtherError, not the Oscfg
                // timeout code.
                if (!CheckEquipConnected(SelectCom))
                {
                    LogHelper.WriteLog($"【{TestMoreCount}】[导出Oscfg文件]【{SelectCom}】设备已断开！！！", "PingBossOnLineCheck");
                    throw new Exception(TipMsg);
                }

            }

            return false;
        }

        /// <summary>
        /// 压缩到指定路径
        /// </summary>
        /// <param name="sourceFilePath">将指定目录下的内容，压缩到指定目录 执行dll压缩方法之前请先执行如下方法</param>
        /// <param name="destinationZipFilePath">指定目录</param>
        public static bool CreateZip(string sourceFilePath, string destinationZipFilePath)
        {
            // CreateDirectory：如果已存在，此方法就不执行创建操作；如果不存在，此方法会执行创建操作。目录创建成功后，程序才开始写压缩文件。
            DirectoryInfo desDir = Directory.CreateDirectory(Path.GetDirectoryName(destinationZipFilePath));

            //新建一个zip输出流，将压缩后的文件流写入到该zip输出流
            using (var fsOut = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(destinationZipFilePath)))
            {
                // Level 0 stores entries without compression, so the zip is a plain container of
                // the exported files.
                fsOut.SetLevel(0);
                // The source folder is passed twice: once as the folder to walk and once as the
                // prefix Compress strips from each path to build entry names.
                Compress(sourceFilePath, fsOut, sourceFilePath);

                //压缩完成，关闭这些流
                fsOut.Finish();
                // Finish writes the zip's central directory and the stream is closed before
                // File.Exists checks the result. Exceptions from File.Create or from reading files
                // propagate to the caller.
                fsOut.Close();
            }

            //压缩成功返回true，不成功返回false
            return File.Exists(destinationZipFilePath);
        }

        #region Compress
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="source">要压缩的文件或文件夹路径</param>
        /// <param name="s">压缩后的文件流</param>
        public static void Compress(string source, ICSharpCode.SharpZipLib.Zip.ZipOutputStream s, string staticfile)
        {
            //获取目录下的所有文件和文件夹路径，迭代
            string[] filenames = Directory.GetFileSystemEntries(source);
            // Subfolders recurse with the same prefix, so nested files keep their relative path.
            // An empty folder adds no entry.
            foreach (string file in filenames)
            {
                if (Directory.Exists(file))//判断projects是文件夹还是文件  
                {
                    Compress(file, s, staticfile);
                }
                else//如果是文件执行else操作
                {
                    using (FileStream fs = File.OpenRead(file))
                    {
                        byte[] buffer = new byte[1024 * 4];
                        // Example: with source C:\Temp\OnLineCheck\offlinedata and file
                        // C:\Temp\OnLineCheck\offlinedata\sub\A.json, the entry name becomes
                        // /sub/A.json, keeping the leading separator.
                        string tempfile = file.Replace(staticfile, string.Empty);
                        tempfile = tempfile.Replace("\\", "/");

                        string entryName = tempfile;

                        var entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(entryName);
                        // Entries are stamped with the export time, not the file's own
                        // modification time.
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);
                        int sourceBytes;
                        do
                        {
                            // Copies in 4 KB chunks. The final Read returns 0, writing zero bytes
                            // does nothing, and the loop ends.
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
            }
        }
        #endregion


        #region 辅助类方法

        /// <summary>
        /// Returns false when there is no proxy, no table, an empty table, or no key equal to the
        /// port. The match uses string.Equals, so it is case-sensitive: COM3 and com3 differ.
        /// </summary>
        public static bool CheckEquipConnected(string curSelectCom)
        {
            //当前连接中是否有设备存在
            if (ServerProxy == null || ServerProxy.EquipmentTable == null || ServerProxy.EquipmentTable.Count == 0)
                return false;
            else
            {
                //本次操作端口是否在监控表中
                List<KeyValuePair<string, EquipmentInfo>> newEquipmentList = new List<KeyValuePair<string, EquipmentInfo>>();
                newEquipmentList = ServerProxy.EquipmentTable.Where(m => m.Key.Equals(curSelectCom)).ToList();

                if (newEquipmentList == null || newEquipmentList.Count < 1)
                    return false;
                else
                    return true;
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer components container, then the form's own resources through the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with Chinese default texts, which the constructor then retranslates.
        /// It also wires the Load, click and link handlers, so none of them fire unless this runs
        /// first. Both info labels sit near the top, and Load hides one of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfoOnLine = new System.Windows.Forms.Label();
            this.cboFaultSelect = new System.Windows.Forms.ComboBox();
            this.lblOtherFault = new System.Windows.Forms.Label();
            this.lblHelperLink = new System.Windows.Forms.LinkLabel();
            this.btnClose = new Nova.Control.CrystalButton();
            this.btnCheckOnline = new Nova.Control.CrystalButton();
            this.lblInfoOffLine = new System.Windows.Forms.Label();
            this.lblSelectFault = new System.Windows.Forms.Label();
            this.btnExportCheckData = new Nova.Control.CrystalButton();
            this.pnlHelperOnLine = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHelperOnLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfoOnLine
            // 
            this.lblInfoOnLine.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lblInfoOnLine.Font = new System.Drawing.Font("宋体", 11F);
            this.lblInfoOnLine.Location = new System.Drawing.Point(32, 22);
            this.lblInfoOnLine.Name = "lblInfoOnLine";
            this.lblInfoOnLine.Size = new System.Drawing.Size(548, 91);
            this.lblInfoOnLine.TabIndex = 0;
            this.lblInfoOnLine.Text = "当前LCT在线，请根据显示屏状态选择故障现象，诊断结果还可登录屏老板/屏博士网页端查看。";
            // 
            // cboFaultSelect
            // 
            this.cboFaultSelect.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.cboFaultSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFaultSelect.FormattingEnabled = true;
            this.cboFaultSelect.Location = new System.Drawing.Point(235, 129);
            this.cboFaultSelect.Name = "cboFaultSelect";
            this.cboFaultSelect.Size = new System.Drawing.Size(292, 20);
            this.cboFaultSelect.TabIndex = 1;
            // 
            // lblOtherFault
            // 
            this.lblOtherFault.AutoSize = true;
            this.lblOtherFault.Font = new System.Drawing.Font("宋体", 11F);
            this.lblOtherFault.Location = new System.Drawing.Point(3, 0);
            this.lblOtherFault.Name = "lblOtherFault";
            this.lblOtherFault.Size = new System.Drawing.Size(97, 15);
            this.lblOtherFault.TabIndex = 2;
            this.lblOtherFault.Text = "其它故障现象";
            // 
            // lblHelperLink
            // 
            this.lblHelperLink.AutoSize = true;
            this.lblHelperLink.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblHelperLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblHelperLink.LinkColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(0)));
            this.lblHelperLink.Location = new System.Drawing.Point(106, 0);
            this.lblHelperLink.Name = "lblHelperLink";
            this.lblHelperLink.Size = new System.Drawing.Size(135, 15);
            this.lblHelperLink.TabIndex = 3;
            this.lblHelperLink.TabStop = true;
            this.lblHelperLink.Text = "点击此处获取帮助";
            this.lblHelperLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelperLink_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnClose.AutoEllipsis = true;
            this.btnClose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnClose.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnClose.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnClose.ButtonClickColor = System.Drawing.Color.Green;
            this.btnClose.ButtonCornorRadius = 3;
            this.btnClose.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnClose.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.IsButtonFoucs = false;
            this.btnClose.Location = new System.Drawing.Point(463, 234);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(125, 33);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "关闭";
            this.btnClose.Transparency = 50;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCheckOnline
            // 
            this.btnCheckOnline.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCheckOnline.AutoEllipsis = true;
            this.btnCheckOnline.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnCheckOnline.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnCheckOnline.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnCheckOnline.ButtonClickColor = System.Drawing.Color.Green;
            this.btnCheckOnline.ButtonCornorRadius = 3;
            this.btnCheckOnline.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnCheckOnline.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnCheckOnline.ForeColor = System.Drawing.Color.Black;
            this.btnCheckOnline.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckOnline.IsButtonFoucs = false;
            this.btnCheckOnline.Location = new System.Drawing.Point(309, 234);
            this.btnCheckOnline.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnCheckOnline.Name = "btnCheckOnline";
            this.btnCheckOnline.Size = new System.Drawing.Size(140, 33);
            this.btnCheckOnline.TabIndex = 10;
            this.btnCheckOnline.Text = "执行诊断";
            this.btnCheckOnline.Transparency = 50;
            this.btnCheckOnline.UseVisualStyleBackColor = false;
            this.btnCheckOnline.Click += new System.EventHandler(this.btnCheckOnline_Click);
            // 
            // lblInfoOffLine
            // 
            this.lblInfoOffLine.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lblInfoOffLine.Font = new System.Drawing.Font("宋体", 11F);
            this.lblInfoOffLine.Location = new System.Drawing.Point(32, 35);
            this.lblInfoOffLine.Name = "lblInfoOffLine";
            this.lblInfoOffLine.Size = new System.Drawing.Size(548, 91);
            this.lblInfoOffLine.TabIndex = 11;
            this.lblInfoOffLine.Text = "当前LCT离线，请根据显示屏状态选择故障现象，诊断结果将以离线文件的形式下载到本地。";
            // 
            // lblSelectFault
            // 
            this.lblSelectFault.Font = new System.Drawing.Font("宋体", 11F);
            this.lblSelectFault.Location = new System.Drawing.Point(12, 129);
            this.lblSelectFault.Name = "lblSelectFault";
            this.lblSelectFault.Size = new System.Drawing.Size(217, 45);
            this.lblSelectFault.TabIndex = 12;
            this.lblSelectFault.Text = "请选择故障现象：";
            this.lblSelectFault.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnExportCheckData
            // 
            this.btnExportCheckData.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnExportCheckData.AutoEllipsis = true;
            this.btnExportCheckData.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnExportCheckData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnExportCheckData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnExportCheckData.ButtonClickColor = System.Drawing.Color.Green;
            this.btnExportCheckData.ButtonCornorRadius = 3;
            this.btnExportCheckData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnExportCheckData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnExportCheckData.ForeColor = System.Drawing.Color.Black;
            this.btnExportCheckData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportCheckData.IsButtonFoucs = false;
            this.btnExportCheckData.Location = new System.Drawing.Point(268, 234);
            this.btnExportCheckData.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnExportCheckData.Name = "btnExportCheckData";
            this.btnExportCheckData.Size = new System.Drawing.Size(181, 33);
            this.btnExportCheckData.TabIndex = 13;
            this.btnExportCheckData.Text = "导出诊断数据";
            this.btnExportCheckData.Transparency = 50;
            this.btnExportCheckData.UseVisualStyleBackColor = false;
            this.btnExportCheckData.Click += new System.EventHandler(this.btnExportCheckData_Click);
            // 
            // pnlHelperOnLine
            // 
            this.pnlHelperOnLine.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlHelperOnLine.Controls.Add(this.lblOtherFault);
            this.pnlHelperOnLine.Controls.Add(this.lblHelperLink);
            this.pnlHelperOnLine.Location = new System.Drawing.Point(35, 179);
            this.pnlHelperOnLine.Name = "pnlHelperOnLine";
            this.pnlHelperOnLine.Size = new System.Drawing.Size(545, 44);
            this.pnlHelperOnLine.TabIndex = 14;
            // 
            // FrmOnLineCheck_Step1_FaultSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(606, 279);
            this.Controls.Add(this.pnlHelperOnLine);
            this.Controls.Add(this.btnCheckOnline);
            this.Controls.Add(this.btnExportCheckData);
            this.Controls.Add(this.cboFaultSelect);
            this.Controls.Add(this.lblSelectFault);
            this.Controls.Add(this.lblInfoOffLine);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblInfoOnLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOnLineCheck_Step1_FaultSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "故障诊断";
            this.Load += new System.EventHandler(this.FrmOnLineCheck_Step1_FaultSelect_Load);
            this.pnlHelperOnLine.ResumeLayout(false);
            this.pnlHelperOnLine.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
