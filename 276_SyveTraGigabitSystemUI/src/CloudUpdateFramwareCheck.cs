/*
 * Checks whether the cloud offers a receiver card firmware package for the connected hardware and,
 * if one is found, lets the user apply it. CheckCloudFramware runs the hardware read and the cloud
 * request on a background task while the UI thread shows a modal progress dialog. The task closes
 * that dialog through CloseProcessForm on each path it ends by. Results cross from the task to the
 * caller through captured locals, and the outcome is published in CloudUpdateFirmwareInfo and
 * IsCloseHandUpgrade. The progress helpers marshal to the scan board control's thread with Invoke,
 * so they can be called from either thread.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using System;
using Lx.CSharp;
using System.Collections;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Xml.Serialization;

using Newtonsoft.Json;
using SyveTra.GigabitSystem.Log;
using Nova.Drawing;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.Service;

using SyveTra.GigabitSystem.Assistant;

namespace SyveTra.GigabitSystem.UI
{
    public class CloudUpdateFramwareCheck
    {
        private readonly string _selectedPortName;
        private readonly CloudInterParam _cloudInterParam;
        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly System.Collections.Hashtable _hsLangTable;
        private readonly UC_ScanBoard _uC_ScanBoard;
        /// <summary>
        /// When true, the return value of the sender read is ignored and treated as success; only
        /// the later list checks can still fail the read.
        /// </summary>
        private readonly bool _isProgarmUpdate;
        /// <summary>
        /// Only one progress dialog is tracked: ShowProcessForm replaces it and CloseProcessForm
        /// closes it, both on the UI thread.
        /// </summary>
        private Form_ProcessingEx _processForm;

        /// <summary>
        /// Cleared at the start of each check; set when an error box has been shown or when the
        /// firmware dialog is about to open.
        /// </summary>
        public bool IsCloseHandUpgrade { get; set; }
        public CloudUpdateFirmwareInfo CloudUpdateFirmwareInfo { get; set; }

        /// <summary>
        /// Starts true and is set to false once the firmware dialog has been shown; nothing in this
        /// class sets it back.
        /// </summary>
        public bool IsShowImportRes { get; set; } = true;
        /// <summary>
        /// Substring looked for in Form_LEDScreenConfig.LanguageFileName; when it is present, the
        /// no-match error box is skipped.
        /// </summary>
        private readonly string ChineseSign = "zh-CN.resources";
        public CloudUpdateFramwareCheck(CloudInterParam cloudInterParam, string selectedPortName,
            ILCTServerBaseProxy serverProxy, System.Collections.Hashtable hsLangTable, UC_ScanBoard uC_ScanBoard, bool IsProgarmUpdate = false)
        {
            _cloudInterParam = cloudInterParam;
            _selectedPortName = selectedPortName;
            _serverProxy = serverProxy;
            _hsLangTable = hsLangTable;
            _uC_ScanBoard = uC_ScanBoard;
            _isProgarmUpdate = IsProgarmUpdate;
        }

        /// <summary>
        /// Runs a complete check synchronously for the caller. With parent null, failures are only
        /// logged and no message box is shown. On return CloudUpdateFirmwareInfo is null if reading
        /// or matching failed or an exception was caught; otherwise it holds what the firmware
        /// dialog reported.
        /// </summary>
        public void CheckCloudFramware(System.Windows.Forms.Form parent = null)
        {
            CloudUpdateFirmwareInfo = null;
            IsCloseHandUpgrade = false;
            try
            {
                var cloudInterParam = _cloudInterParam;
                var readSuccess = false;
                CloudFirmwareInfo firmwareInfo = null;
                // Sentinel position with every index at -1; it keeps these values unless the task
                // gets past the read checks.
                var fisrstAliveAddr1 = new ScanBoardPosition() { SenderIndex = -1, PortIndex = -1, ScanBdIndex = -1 };
                var Task1 = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // Runs off the UI thread, so every dialog close from here goes through the
                    // Invoke in CloseProcessForm.
                    var readFactory = new NcpSendHelper(_serverProxy, _selectedPortName);
                    if (_isProgarmUpdate)
                    {
                        readFactory.IsProgarmUpdate = _isProgarmUpdate;
                        readFactory.SenderAllSendNew();
                        readSuccess = true;
                    }else{
                    readSuccess = readFactory.SenderAllSendNew();}
                    // Both lists must be non-empty because index 0 of ScannerIdList is read below;
                    // a successful send that returns an empty version list still ends the check.
                    if (!readSuccess || readFactory.ScannerIdList == null || readFactory.ScannerIdList.Count == 0 ||
                        readFactory.ScannVersionInfo == null || readFactory.ScannVersionInfo.Count == 0)
                    {
                        readSuccess = false;
                        SystemLogCtrl.Info("CloudUpdateFramwareCheck-获取接收卡版本等信息不符合更新预期");
                        CloseProcessForm();
                        return;
                    }
                    SystemLogCtrl.Info("CloudUpdateFramwareCheck-获取接收卡版本等信息成功");
                    // Only the first scanner id is sent as the model, even if several cards
                    // answer.
                    cloudInterParam.ModelId = readFactory.ScannerIdList[0];
                    cloudInterParam.ReceiveCardList = readFactory.ScannVersionInfo;
                    fisrstAliveAddr1 = readFactory.FisrstAliveAddr;
                    var input = JsonConvert.SerializeObject(cloudInterParam);
                    SystemLogCtrl.Info("请求是否更新固件参数：" + input);
                    // Server settings are reread on each check from the config folder under the
                    // application start path.
                    var cloudServerConfig = SyveTra.GigabitSystem.CloudServerManager.CloudServerConfigManager.ReadCloudServerConfigInfoNew(Application.StartupPath + "\\config\\CloudServerConfigNew.xml");
                    var result = new RcfgxManagerService(cloudServerConfig).GetFirmwareResponse(JsonConvert.SerializeObject(cloudInterParam));
                    SystemLogCtrl.Info("云端返回参数：" + result);
                    // An empty reply counts as a failure; the user is told only when a parent form
                    // was given.
                    if (string.IsNullOrEmpty(result))
                    {

                        readSuccess = false;
                        if (parent != null)
                        {
                            Assistant.Assistant.ShowCustonMessageBox(_hsLangTable, parent,
                                "GetCloudParamsFail",
                                "获取云端固件包失败！", "",
                                MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                            IsCloseHandUpgrade = true;
                            // Sets the same Global flag that is also set below when the user does
                            // not start the update.
                            Global.IsCouldFramwareNoUpdate = true;
                        }
                        SystemLogCtrl.Error("CloudUpdateFramwareCheck-云端获取固件信息返回失败");
                        CloseProcessForm();
                        return;
                    }
                    else
                    {
                        firmwareInfo = JsonConvert.DeserializeObject<CloudFirmwareInfo>(result);
                        // A reply that parses but lists no upgrade files is also a failure. With a
                        // Chinese language file or no parent, this path only logs and falls
                        // through to the close at the end of the task with readSuccess false.
                        if (firmwareInfo == null || firmwareInfo.UpgradeFileInfo == null ||
                            firmwareInfo.UpgradeFileInfo.Count == 0)
                        {
                            SystemLogCtrl.Error("CloudUpdateFramwareCheck-云端获取固件信息不符合更新条件");
                            readSuccess = false;
                            if (!Form_LEDScreenConfig.LanguageFileName.Contains(ChineseSign) && parent != null)
                            {
                                Assistant.Assistant.ShowCustonMessageBox(_hsLangTable, parent,
                                     "SerachFramwareFail",
                                    "未智能匹配到固件包！", "",
                                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                                IsCloseHandUpgrade = true;
                                Global.IsCouldFramwareNoUpdate = true;
                                CloseProcessForm();
                                return;
                            }
                        }
                    }
                    // Success path: closing the dialog ends the modal wait in the caller.
                    CloseProcessForm();
                });
                // Runs only when the task faults, so the dialog is still closed and the caller's
                // modal wait ends.
                Task1.ContinueWith(t =>
                {
                    SystemLogCtrl.Error("云端获取接受卡固件文件异常" + t.Exception);
                    CloseProcessForm();
                }, TaskContinuationOptions.OnlyOnFaulted);
                // This is a modal call, so it blocks until the task closes the dialog. The task
                // reads readSuccess and firmwareInfo only after that. If the scan board control is
                // hidden, no dialog is shown and the wait below holds execution here until the
                // task has finished.
                ShowProcessForm(CustomTransform.GetLanguageStringDefault("ReadAllScannVersionInfo", _hsLangTable, "正在获取接收卡信息..."), false);
                // Messages are pumped while waiting so the UI keeps responding; the 10 ms sleep
                // keeps the loop from spinning at full CPU.
                while (!Task1.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                // Every failure path in the task leaves readSuccess false, so the caller sees a
                // null result.
                if (!readSuccess)
                {
                    CloudUpdateFirmwareInfo = null;
                    return;
                }
                // Whether a parent was given is passed on as the isFromcloud flag.
                var isParentForm = parent != null ? true : false;
                // Set before the dialog opens, so it is true whenever the firmware dialog was
                // reached.
                IsCloseHandUpgrade = true;
                var frmUpdateFir = new Form_UpdateFirmware(firmwareInfo, _serverProxy, _selectedPortName, isFromLinux:true, isFromcloud:isParentForm);
                frmUpdateFir.StartPosition = FormStartPosition.CenterParent;
                frmUpdateFir.ShowDialog();
                IsShowImportRes = false;
                // Records the user's choice, the matched package, the first responding address
                // from the read and the chosen firmware name.
                CloudUpdateFirmwareInfo = new CloudUpdateFirmwareInfo { IsUpdateSuccess = frmUpdateFir.IsUpdateNow, FirmwareInfo = firmwareInfo, FisrstAliveAddr = fisrstAliveAddr1
                    ,UpdateFramewareName = frmUpdateFir.UpdateFramewareName};
                if (!frmUpdateFir.IsUpdateNow)
                {
                    Global.IsCouldFramwareNoUpdate = true;
                }
                // Disposed explicitly because a form shown with ShowDialog is not disposed when it
                // closes.
                frmUpdateFir.Dispose();
            }
            catch (Exception ex)
            {
                // An exception on the calling thread also closes the dialog and clears the result.
                SystemLogCtrl.Error("云端获取接受卡固件文件异常" + ex.ToString());
                CloseProcessForm();
                CloudUpdateFirmwareInfo = null;
            }
        }


        /// <summary>
        /// Re-enters itself on the control's thread when needed. Does nothing while the scan board
        /// control is hidden; otherwise it blocks until the dialog is closed, because ShowDialog is
        /// modal.
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (_uC_ScanBoard.InvokeRequired)
            {
                ShowProcessFormDele showProcessFormHandle = new ShowProcessFormDele(this.ShowProcessForm);
                _uC_ScanBoard.Invoke(showProcessFormHandle, new object[] { msg, isShowCancelButton });
            }
            else
            {
                if (!_uC_ScanBoard.Visible)
                {
                    return;
                }

                // A previous dialog that is still live is disposed, and a new one is created below
                // in every case.
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }
                _processForm = new Form_ProcessingEx();
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                // Owned by the scan board's parent form and centered on it.
                _processForm.ShowDialog(_uC_ScanBoard.ParentForm);
            }
        }

        /// <summary>
        /// Closes and disposes only a live dialog, so repeated calls from the task, its fault
        /// continuation and the catch block do nothing after the first.
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (_uC_ScanBoard.InvokeRequired)
            {
                CloseProcessFormDele closeProcessFormHandle = new CloseProcessFormDele(this.CloseProcessForm);
                _uC_ScanBoard.Invoke(closeProcessFormHandle);
            }
            else
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Changes the text of a live dialog from any thread; does nothing when none is open.
        /// </summary>
        protected virtual void ResetProcessFormText(string msg)
        {
            if (_uC_ScanBoard.InvokeRequired)
            {
                ResetProcessFormTextDele dele = new ResetProcessFormTextDele(this.ResetProcessFormText);
                _uC_ScanBoard.Invoke(dele, new object[] { msg });
            }
            else
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
        }
        /// <summary>
        /// Delegate types used to marshal the three dialog helpers through Control.Invoke.
        /// </summary>
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        private delegate void CloseProcessFormDele();
        private delegate void ResetProcessFormTextDele(string msg);
    }
}
