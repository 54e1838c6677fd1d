/*
 * Builds an offline backup package for an LED controller. A worker thread gathers device identity
 * and terminal CPU and disk data, has an external monitor client write monitoring files, and saves
 * the screen, sender, version and scan-board files. It then zips the staging folder
 * TEMP_FOLDER\offlineData into an .oscfg named after the device serial and, in the normal path,
 * records it in a JSON index. Export waits behind a modal progress form and reports by message
 * box, while Export_OnlineCheck blocks on an event and throws on failure. A static cache keyed by
 * logged-in serial holds the real serial and MAC, and static methods read, update and delete index
 * entries.
 */
using Newtonsoft.Json.Linq;
using System;
using LCT.DataManager.XcenterBusiness.Model;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.Model;
using Novc.Platform.DAL.Player.Access.Version;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    public class DataExportor
    {
        #region "UI语言"

        /// <summary>
        /// Language resource folder under the application base directory; the constructor builds
        /// each resource file path from it and ConstValue.LangType.
        /// </summary>
        private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";

        private static string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";

        //动态加载的可调语言项
        public static Hashtable LangAdjustTable = null;

        /// <summary>
        /// Translated strings loaded by every constructor call; because the field is static, each
        /// new instance replaces the table that all instances see.
        /// </summary>
        public static Hashtable LangTable = null;

        #endregion

        /// <summary>
        /// Subfolder of ConstValue.TEMP_FOLDER that holds finished .oscfg files for normal exports;
        /// LoadData and Remove resolve entry file names against it.
        /// </summary>
        public const string FOLDER = "offline-data-backup";

        /// <summary>
        /// Index of exported packages, relative to ConstValue.TEMP_FOLDER: a JSON array of
        /// OfflineData that LoadData reads and that Register and Remove rewrite in full each time.
        /// </summary>
        public const string FILE_NAME = "offline-data-backup/offline.json";

        /// <summary>
        /// Owner for dialogs and message boxes, and the control whose thread receives Invoke calls
        /// from the worker.
        /// </summary>
        private Form_LEDScreenConfig _parent;

        /// <summary>
        /// Export inputs (screens, sender type, selected port, proxy, redundancy list, scanner
        /// data) read by every save step.
        /// </summary>
        private BackUpFromParam _backUpFrom;

        /// <summary>
        /// Async-device proxy used for CPU, disk and MAC queries, the equipment-table lookup and
        /// the IP search; the search callbacks also lock on it while updating the cache.
        /// </summary>
        private ILCTServerMessageProxyAsyncDevice proxy;

        /// <summary>
        /// CPU rate from GetCpuRate, later written into the terminal-information data point of
        /// monitorData.json; it keeps its previous value when the query fails or is late.
        /// </summary>
        private float tempCupRate;

        /// <summary>
        /// Available size of the first storage entry reported by GetDiskInfo, or 0 when the reply
        /// lists none.
        /// </summary>
        private long tempAvilDisk;

        /// <summary>
        /// Total size of the same first storage entry, or 0 when the reply lists none.
        /// </summary>
        private long tempTotalDisk;

        /// <summary>
        /// Screen width from the IP search result, used in register.json; it is only set when the
        /// search callback adds a new cache entry, otherwise it keeps its earlier value.
        /// </summary>
        private float led_width;

        private float led_height;

        /// <summary>
        /// Destination folder of the renamed .oscfg: TEMP_FOLDER plus FOLDER for a normal export,
        /// or plus the supplied online-check folder.
        /// </summary>
        private string _folder;

        /// <summary>
        /// Screen UUID bindings computed at the start of SaveScreenParams and stored with the index
        /// entry by Register.
        /// </summary>
        private List<ScreenBind> _uuidList;

        /// <summary>
        /// Worker of the normal export; exitHandle aborts it when the progress form is cancelled,
        /// and SaveScreenParams clears it after the form closes.
        /// </summary>
        private Thread _SaveThread;

        /// <summary>
        /// Result shared between the worker and the caller; the worker fills it and the callers
        /// read it once the progress form has closed or the finished event is signalled.
        /// </summary>
        private ExportResult _result;

        private bool _isOnlineCheck;

        /// <summary>
        /// Current modal progress form; ShowProcessForm replaces it with a new instance on every
        /// call.
        /// </summary>
        private Form_ProcessingEx _processForm;

        /// <summary>
        /// Terminal-information string written into monitorData.json as cpu+available+total
        /// followed by a fixed memory suffix.
        /// </summary>
        private string TerminalInfo = "";

        /// <summary>
        /// Static cache from logged-in device serial to its real serial and MAC, shared by all
        /// instances; entries are added only when the serial is absent and are not removed here, so
        /// the first successful lookup for a serial is kept for the life of the process.
        /// </summary>
        private static Dictionary<string, AsyncDeviceAffiliateInfo> asyncDeviceAffiliateInfo = new Dictionary<string, AsyncDeviceAffiliateInfo>();

        /// <summary>
        /// Stores the inputs, picks the output folder from isOnlineCheck and loads both static
        /// language tables from Lang\{LangType}\Form_ExportScreenMonitorData.{LangType}.resources.
        /// </summary>
        public DataExportor(Form_LEDScreenConfig parent, BackUpFromParam backUpFromParam, ILCTServerMessageProxyAsyncDevice _proxy = null, bool isOnlineCheck = false, string onlineCheckFolder = "")
        {
            _parent = parent;
            _backUpFrom = backUpFromParam;
            proxy = _proxy;
            _isOnlineCheck = isOnlineCheck;

            _folder = Path.Combine(ConstValue.TEMP_FOLDER, !isOnlineCheck ? FOLDER : onlineCheckFolder);

            //读取语言资源文件
            string langResFilePath = APPLICATION_LANG_PATH + ConstValue.LangType + "\\" + "Form_ExportScreenMonitorData." + ConstValue.LangType + ".resources";
            MultiLanguageUtils.ReadLanguageResource(langResFilePath, "Form_ExportScreenMonitorData", out LangTable);
            MultiLanguageUtils.ReadLanguageResource(langResFilePath, "Form_ExportScreenMonitorDataAdjust_String", out LangAdjustTable);
        }

        #region Save

        /// <summary>
        /// Cached identity of an async device: realSn is the searched serial with "-00" appended,
        /// mac is the device MAC with its colons removed.
        /// </summary>
        private class AsyncDeviceAffiliateInfo
        {
            public string realSn { get; set; }
            public string mac { get; set; }
        }
        /// <summary>
        /// Writes checklist.json with sn, type, time and the names of the files directly inside the
        /// backup and monitor folders. In async mode sn comes from the cache, and a missing key
        /// throws and is caught. In sync mode it is _RetSN, so SaveMonitorFiles must have run
        /// first. time is ToFileTime divided by 1000, which gives units of 100 microseconds since
        /// 1601 UTC. Any exception is logged and yields false.
        /// </summary>
        bool saveJsonFile(string backupPath, string monitorPath, string jsonFilename)
        {
            try
            {
                if (File.Exists(jsonFilename))
                {
                    File.Delete(jsonFilename);
                }

                JObject jobj = new JObject();
                JArray backuparr = new JArray();

                if (AsyncDeviceDetail.IsLogined)
                {
                    jobj.Add("sn", asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].realSn);
                }
                else
                {
                    jobj.Add("sn", _RetSN);
                }
                jobj.Add("type", AsyncDeviceDetail.IsLogined ? "async" : "sync");
                jobj.Add("time", (DateTime.Now.ToFileTime() / 1000));

                DirectoryInfo dirInfo = new DirectoryInfo(backupPath);
                // Only top-level file names are listed; subfolders are not walked here, whereas
                // Compress recurses into them.
                foreach (FileInfo fInfo in dirInfo.GetFiles())
                {
                    backuparr.Add(fInfo.Name);
                }
                jobj.Add("backup", backuparr);


                JArray monitorarr = new JArray();
                DirectoryInfo dirInfo2 = new DirectoryInfo(monitorPath);
                foreach (FileInfo fInfo in dirInfo2.GetFiles())
                {
                    monitorarr.Add(fInfo.Name);
                }
                jobj.Add("monitor", monitorarr);

                File.WriteAllText(jsonFilename, JsonConvert.SerializeObject(jobj));

                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("saveJsonFile Error: {0} ", ex.ToString()));
            }

            return false;
        }

        /// <summary>
        /// Set by LoadDeviceAffiliateInfoAction or GetAsyncDeviceAffiliateInfo on every outcome, so
        /// the worker's 10-second wait ends as soon as the MAC and search chain finishes or fails.
        /// </summary>
        private ManualResetEventSlim _asyncEvent;

        /// <summary>
        /// Serial that names the final .oscfg; SaveMonitorFiles clears it at the start of each
        /// attempt and sets it only once a non-empty serial is found.
        /// </summary>
        private string _sn = string.Empty;

        /// <summary>
        /// Reply of monitor-client command 53; saveJsonFile uses it as the checklist serial for
        /// sync devices.
        /// </summary>
        private string _RetSN = string.Empty;
        /// <summary>
        /// Callback for GetAsyncDeviceMac. On error code 0 it copies the FPGA, system and terminal
        /// versions plus the local GMT offset into mTaurusVerion, then continues with the IP
        /// search, which signals _asyncEvent itself. On any other code it signals at once, so the
        /// waiting worker finds no cache entry and reports FAILED_MISS_SN.
        /// </summary>
        private void LoadDeviceAffiliateInfoAction(ResultInfo<object> result)
        {
            SystemLogCtrl.Info(string.Format("DeviceMacAction errorcode:{0}", result.ErrorCode));
            if (result.ErrorCode == 0)
            {
                FirmwareVersionInfo info = (FirmwareVersionInfo)result.obj;
                mTaurusVerion.firmwareVersion = info.FpgaVersion;
                mTaurusVerion.os = info.SystemVersion;
                mTaurusVerion.software = info.TerminalMainVersion;
                // The zzz format gives the signed hour and minute offset, so a machine at UTC+8
                // yields GMT+08:00.
                mTaurusVerion.terminalTimeZone = string.Format("{0}{1}", "GMT", DateTime.Now.ToString("zzz"));
                GetAsyncDeviceAffiliateInfo(AsyncDeviceDetail.LoginedDeviceSn, info);
            }
            else
            {
                this._asyncEvent.Set();
            }
        }

        /// <summary>
        /// Version block that SaveMonitorFiles writes into updateConf.json; it is filled either
        /// from the MAC callback or from AsyncDeviceVersion.
        /// </summary>
        private TaurusVersion mTaurusVerion = new TaurusVersion();

        /// <summary>
        /// Finds the equipment whose FirstSenderSN equals sn, takes its table key as host:port and
        /// searches that host for the device. The search callback caches realSn, mac and the screen
        /// size under sn if absent, and always signals _asyncEvent. If no key matches, or the key
        /// does not split into exactly two parts on ':', it signals at once without searching. An
        /// exception while starting the search marks the result CANCLE, shows an error box and
        /// signals.
        /// </summary>
        private void GetAsyncDeviceAffiliateInfo(string sn, FirmwareVersionInfo info)
        {
            SystemLogCtrl.Info(string.Format("GetAsyncDeviceAffiliateInfo sn:{0}", sn));

            string ip = this.proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn)
                .Select(equipment => equipment.Key).FirstOrDefault();

            // ModuleID of the same equipment entry; the null-conditional leaves hardwareVersion
            // null when no entry matches.
            this.mTaurusVerion.hardwareVersion = this.proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn)
                .Select(equipment => equipment.Value).FirstOrDefault()?.ModuleID.ToString();

            // A key of the form host:port splits into two parts and passes; a key with no port or
            // with extra colons skips the search.
            if (ip != null && ip.Split(':').Count() == 2)
            {
                try
                {
                    proxy.SearchAsyncDeviceByIp(ip.Split(':')[0], (bool isOk, SearchResult result) =>
                    {
                        // The lock serializes the check-then-add on the static cache and the size
                        // fields with the online-check search callback, which locks the same
                        // proxy.
                        lock (proxy)
                        {
                            if (isOk && !asyncDeviceAffiliateInfo.Keys.Contains(sn))
                            {
                                asyncDeviceAffiliateInfo.Add(sn,
                                new AsyncDeviceAffiliateInfo() { realSn = result.Sn + "-00" });
                                asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac = info.Mac.Replace(":", "");
                                led_height = result.ScreenHeight;
                                led_width = result.ScreenWidth;

                            }
                        }
                        // Signalled whether or not the search succeeded or the serial was already
                        // cached; the worker then decides the outcome by checking the cache.
                        this._asyncEvent.Set();
                    }
                             );
                }
                catch (SocketException ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    // The worker reads CANCLE after its wait and turns it into FAILED_MISS_SN.
                    _result.Type = ExportResultType.CANCLE;

                    string msg = GetLangTextFromLangAdjustTable("PortUsed", "端口被占用，请关闭 屏精灵桌面端 后打开。");
                    ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    this._asyncEvent.Set();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    _result.Type = ExportResultType.CANCLE;
                    string msg = GetLangTextFromLangAdjustTable("GetTerminslSnFailedWithUnkonwError", "获取终端sn遇到错误，未知错误。");
                    ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    this._asyncEvent.Set();
                }

            }
            else
            {
                this._asyncEvent.Set();
            }

        }

        /// <summary>
        /// 获取与备份全局扫描板不同求扫描板配置
        /// </summary>
        /// <returns></returns>
        private DirScannerPropertyGroup GetDiffScanBoardProperty()
        {
            // Reads every receiving card's parameters one at a time, then groups cards whose
            // base-info JSON matches, so each distinct configuration is saved once together with
            // the positions that use it. ReadFail gets positions whose read failed;
            // SucessScanBoadMap maps each group's CabinetFileInfo to its positions.
            DirScannerPropertyGroup ret = new DirScannerPropertyGroup();


            // Regions of all standard and complex screens; screens of any other ILEDDisplayInfo
            // type add nothing.
            List<ScanBoardRegionInfo> rangeList = new List<ScanBoardRegionInfo>();
            Dictionary<ScanBoardPosition, ScanBoardProperty> propMap = new Dictionary<ScanBoardPosition, ScanBoardProperty>();
            // Keyed by the base-info JSON of a board's properties, so boards with identical JSON
            // share one entry; three such boards give one key whose list holds three positions.
            Dictionary<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>> fliterMap = new Dictionary<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>>();
            List<ScanBoardPosition> failRead = new List<ScanBoardPosition>();
            foreach (ILEDDisplayInfo screen in _backUpFrom.Screens)
            {
                if (screen is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo standardInfo = screen as StandardLEDDisplayInfo;
                    if (standardInfo != null)
                    {
                        rangeList.AddRange(standardInfo.ScannerRegionList);
                    }
                }
                else if (screen is ComplexLEDDisplayInfo)
                {
                    ComplexLEDDisplayInfo complexInfo = screen as ComplexLEDDisplayInfo;
                    if (complexInfo != null)
                    {
                        rangeList.AddRange(complexInfo.ScanBoardRegionInfoList);
                    }
                }
            }

            BackUpFileSaver saveToFile;

            // One event reused for every board: reset before each request, set by the callback,
            // waited on after sending.
            ManualResetEventSlim evt = new ManualResetEventSlim();
            foreach (ScanBoardRegionInfo item in rangeList)
            {
                ScanBoardPosition pos = new ScanBoardPosition();
                pos.SenderIndex = item.SenderIndex;
                pos.PortIndex = item.PortIndex;
                pos.ScanBdIndex = item.ConnectIndex;

                // Set inside the callback and read only for the log line below.
                bool readresult = false;
                evt.Reset();
                PackageRequestReadData packageRequest = TGProtocolParser.ReadOnePackageSBParameters(this._backUpFrom.SelectCOM, item.SenderIndex, item.PortIndex, item.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, null, (o, e) =>
                {
                    try
                    {
                        // Removing the position from both collections before recording keeps it in
                        // at most one of them, even if a reply arrives more than once.
                        failRead.Remove(pos);
                        propMap.Remove(pos);
                        // A read counts as failed on a bad package result, a port communication
                        // error or a nonzero acknowledgement code.
                        if (e.Request.PackResult != PackageResults.ok
                            || e.Request.CommResult != Nova.IO.Port.CommResults.Ok
                            || e.Request.AckCode != 0)
                        {
                            failRead.Add(pos);
                            readresult = false;
                        }
                        else
                        {
                            byte[] buf;
                            if (TGProtocolParser.ParseOnePackageSBParameters(e.Request as PackageRequestReadData, out buf))
                            {
                                ScanBoardProperty info = new ScanBoardProperty();
                                info.FromArray(buf);
                                propMap[pos] = info;
                                readresult = true;
                            }
                            else
                            {
                                failRead.Add(pos);
                                readresult = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        propMap.Remove(pos);
                        failRead.Remove(pos);
                        failRead.Add(pos);
                        readresult = false;
                        SystemLogCtrl.Error(ex.ToString());
                    }
                    evt.Set();
                });
                this._backUpFrom.Proxy.SendRequestReadData(packageRequest);
                // Waits up to five times the simple-command timeout; if no reply arrives in that
                // time, the position is in neither collection and the log line reports failure.
                evt.Wait(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 5);

                SystemLogCtrl.Info(string.Format("GetDiffScanBoardProperty {0} {1} {2} {3} 结果 {4}", "读取接收卡配置文件", item.SenderIndex, item.PortIndex, item.ConnectIndex, readresult ? "成功" : "失败"));
            }

            evt.Dispose();
            ret.ReadFail = new List<ScanBoardPosition>();
            ret.SucessScanBoadMap = new Dictionary<CabinetFileInfo, List<ScanBoardPosition>>();


            ret.ReadFail.AddRange(failRead);
            // Builds the groups from successful reads; the dictionary's enumeration order decides
            // which position comes first in each list.
            foreach (KeyValuePair<ScanBoardPosition, ScanBoardProperty> item in propMap)
            {
                string jsonstr = new CabinetBaseInfo().GetCabinetBaseInfoJson(item.Value);
                if (fliterMap.ContainsKey(jsonstr))
                {
                    if (fliterMap[jsonstr] != null)
                    {
                        fliterMap[jsonstr].Item2.Add(item.Key);
                    }
                    else
                    {
                        fliterMap[jsonstr] = new Tuple<ScanBoardProperty, List<ScanBoardPosition>>(item.Value, new List<ScanBoardPosition>() { item.Key });
                    }
                }
                else
                {
                    fliterMap.Add(jsonstr, new Tuple<ScanBoardProperty, List<ScanBoardPosition>>(item.Value, new List<ScanBoardPosition>() { item.Key }));
                }
            }



            saveToFile = new BackUpFileSaver();

            foreach (KeyValuePair<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>> item in fliterMap)
            {

                byte[] buf = null;
                // The file bytes are produced from the group's property using its first position;
                // a group whose bytes cannot be produced is left out of SucessScanBoadMap and does
                // not appear in ReadFail either.
                Boolean ProduceBytesResult = saveToFile.ReadFromScanBoard(_backUpFrom, item.Value.Item1, out buf, item.Value.Item2.First());
                if (ProduceBytesResult)
                {
                    CabinetFileInfo cabinetInfo = new CabinetFileInfo();
                    cabinetInfo.ScanBoardProperty = item.Value.Item1;
                    cabinetInfo.binData = buf;
                    ret.SucessScanBoadMap.Add(cabinetInfo, item.Value.Item2);
                }
            }


            SystemLogCtrl.Info(string.Format("GetDiffScanBoardProperty {0} ", "数据整理比对返回"));

            return ret;
        }

        #region 进度条
        /// <summary>
        /// true opens the modal progress form with msg and false closes it; the worker calls it
        /// with false as its last step on every exit path, so the blocked export call can continue.
        /// </summary>
        private void ProcessFormEvent(bool isStartOrStop, string msg, bool isShowCancelButton)
        {
            if (isStartOrStop)
            {
                ShowProcessForm(msg, isShowCancelButton);
            }
            else
            {
                CloseProcessForm();
            }
        }

        /// <summary>
        /// Cancel handler of the progress form: aborts the normal-export worker and marks the
        /// result CANCLE. It does nothing once _SaveThread has been cleared, and the online-check
        /// worker is a separate field that it does not touch.
        /// </summary>
        public void exitHandle(object sender, EventArgs e)
        {
            if (_SaveThread != null)
            {
                _SaveThread.Abort();
                _result.Type = ExportResultType.CANCLE;
            }
        }

        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        /// <summary>
        /// Marshals to the parent's UI thread, then shows a new progress form modally; it returns
        /// without showing anything when the parent is hidden. A live earlier form is disposed. The
        /// handler is removed before being added, so exitHandle is attached once. ShowDialog does
        /// not return until the form is closed, which holds SaveScreenParams until the worker calls
        /// ProcessFormEvent(false).
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (_parent.InvokeRequired)
            {
                ShowProcessFormDele d = new ShowProcessFormDele(ShowProcessForm);
                _parent.Invoke(d, new object[] { msg, isShowCancelButton });
            }
            else
            {
                if (!_parent.Visible) return;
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

                _processForm.ExitEvent -= this.exitHandle;
                _processForm.ExitEvent += this.exitHandle;

                _processForm.ShowDialog(_parent);
            }
        }

        private delegate void CloseProcessFormDele();
        /// <summary>
        /// Closes and disposes the current progress form on the UI thread, doing nothing when there
        /// is none or it is already disposed; closing it lets the pending ShowDialog return.
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (_parent.InvokeRequired)
            {
                CloseProcessFormDele d = new CloseProcessFormDele(CloseProcessForm);
                _parent.Invoke(d);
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

        private delegate void ResetProcessFormTextDele(string msg);
        /// <summary>
        /// Updates the progress text on the UI thread, but only while a live progress form exists.
        /// </summary>
        protected virtual void ResetProcessFormText(string msg)
        {
            if (_parent.InvokeRequired)
            {
                ResetProcessFormTextDele d = new ResetProcessFormTextDele(ResetProcessFormText);
                _parent.Invoke(d, new object[] { msg });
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
        /// Uses the parent as owner only while it is alive and has a handle. From another thread
        /// the box is posted with BeginInvoke, so the caller does not wait for the user, and the
        /// parent is checked again inside the posted action. If BeginInvoke throws
        /// ObjectDisposedException, the box is shown without an owner on the current thread.
        /// </summary>
        private void ShowMessageBox(string msg, MessageBoxButtons buttons, MessageBoxIconType type)
        {
            Form owner = null;
            if (_parent != null && !_parent.IsDisposed && _parent.IsHandleCreated)
                owner = _parent;
            if (owner != null && owner.InvokeRequired)
            {
                try
                {
                    owner.BeginInvoke(new Action(() =>
                    {
                        if (_parent != null && !_parent.IsDisposed && _parent.IsHandleCreated)
                        {
                            CustomMessageBox.ShowCustomMessageBox(_parent, msg, string.Empty, buttons, type);
                        }
                        else
                        {
                            CustomMessageBox.ShowCustomMessageBox(null, msg, string.Empty, buttons, type);
                        }
                    }));
                }
                catch (ObjectDisposedException)
                {
                    CustomMessageBox.ShowCustomMessageBox(null, msg, string.Empty, buttons, type);
                }
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(owner, msg, string.Empty, buttons, type);
            }
        }
        #endregion

        /// <summary>
        /// Recursively writes every file under source into the zip stream in 4 KB chunks, stamping
        /// each entry with the current time. The entry name is the full path with staticfile
        /// removed and backslashes turned into slashes: with staticfile T\offlineData\, the file
        /// T\offlineData\backup\screen.scr becomes backup/screen.scr. Empty subfolders produce no
        /// entry.
        /// </summary>
        public static void Compress(string source, ICSharpCode.SharpZipLib.Zip.ZipOutputStream s, string staticfile)
        {
            string[] filesOrDictionary = Directory.GetFileSystemEntries(source);
            foreach (string file in filesOrDictionary)
            {
                if (Directory.Exists(file))
                {
                    Compress(file, s, staticfile);
                }
                else
                {
                    using (FileStream fs = File.OpenRead(file))
                    {
                        byte[] list = new byte[4096];
                        ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(file.Replace(staticfile, string.Empty).Replace("\\", "/"));
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);

                        int li;
                        do
                        {
                            li = fs.Read(list, 0, list.Length);
                            s.Write(list, 0, li);
                        } while (li > 0);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the destination folder, zips the whole source tree at level 0, so data is not
        /// compressed, and reports success by whether the zip file exists. sourceFilePath must end
        /// with a separator for relative entry names, which is why both callers append one.
        /// Exceptions reach the caller.
        /// </summary>
        public static bool CreateZip(string sourceFilePath, string destinationZipFilePath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(destinationZipFilePath));
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(destinationZipFilePath)))
            {
                s.SetLevel(0);
                Compress(sourceFilePath, s, sourceFilePath);
                s.Finish();
                s.Close();
            }

            return File.Exists(destinationZipFilePath);
        }
        /// <summary>
        /// Writes the screen configuration into backupPath in a fixed sequence: screen.scr,
        /// sender.cfg, version.cfg, selfloader.rcfgx, one .rcfgx per distinct scan-board group,
        /// then scrgxmap.map. The first failing step sets errMsg and its own PingBossErrorCode and
        /// returns false, so later files are not written. An exception is only logged and returns
        /// false with errMsg empty and errCode still Success.
        /// </summary>
        private bool SaveBackupFiles(BackUpFromParam upFromParam, string backupPath,
            out string errMsg, out PingBossErrorCode errCode)
        {
            errMsg = "";
            errCode = PingBossErrorCode.Success;

            try
            {
                string udrscrFileName = Path.Combine(backupPath, "screen.scr");

                ScreenInfoAccessor accessor = new ScreenInfoAccessor(upFromParam.Proxy,
                    upFromParam.SenderType, upFromParam.SelectCOM);
                bool result1 = accessor.SaveDviScreenInfoToFile(
                    udrscrFileName, upFromParam.GraphicsDVI, upFromParam.Screens);
                SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存screen.scr"));
                if (!result1)
                {
                    errMsg = "保存文件[screen.scr]失败";
                    errCode = PingBossErrorCode.SaveOscfgFile_BackUp_ScreenScr_Error;
                    return false;
                }

                BackUpFileSaver backUpFile = new BackUpFileSaver();

                SenderSaveConfig senderCfg = new SenderSaveConfig();
                senderCfg.SenderType = upFromParam.SenderType;
                senderCfg.SelectCOM = upFromParam.SelectCOM;
                senderCfg.Redus = upFromParam.Redus;
                string senderFilename = Path.Combine(backupPath, "sender.cfg");
                bool resulted2 = backUpFile.SaveObjToXmlFile<SenderSaveConfig>(senderCfg, senderFilename);
                SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存sender.cfg"));
                if (!resulted2)
                {
                    errMsg = "保存文件[sender.cfg]失败";
                    errCode = PingBossErrorCode.SaveOscfgFile_BackUp_SenderCfg_Error;
                    return false;
                }

                VersionConfig versionCfg;
                // Without scan-board version info, only LCTVersion is filled and the scan-board
                // fields are empty strings.
                if (upFromParam.Version != null)
                {
                    versionCfg = new VersionConfig()
                    {
                        //屏控软件
                        LCTVersion       = upFromParam.LCTVersion,
                        ScanBDVersion       = upFromParam.Version.ProgramVersion,
                        ScanBDRemark       = upFromParam.Version.ProgramRemark,
                        ScanBDType       = upFromParam.Version.ScanBoardID.ToString(),
                        ScanBDName       = upFromParam.Version.ScanBoardName
                    };
                }
                else
                {
                    versionCfg = new VersionConfig()
                    {
                        //屏控软件
                        LCTVersion = upFromParam.LCTVersion,
                        ScanBDVersion = string.Empty,
                        ScanBDRemark = string.Empty,
                        ScanBDType = string.Empty,
                        ScanBDName = string.Empty
                    };
                }
                string versionFilename = Path.Combine(backupPath, "version.cfg");
                bool result3 = backUpFile.SaveObjToXmlFile<VersionConfig>(versionCfg, versionFilename);
                SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存version.cfg"));
                if (!result3)
                {
                    errMsg = "保存文件[version.cfg]失败";
                    errCode = PingBossErrorCode.SaveOscfgFile_BackUp_VersionCfg_Error;
                    return false;
                }

                string selfrcfgFileName_New = "selfloader.rcfgx";
                string balanceFilename = Path.Combine(backupPath, selfrcfgFileName_New);
                bool result4 = backUpFile.SaveScanBoardPropertyToFile(
                    upFromParam.CurrentScanBD, balanceFilename,
                    upFromParam.SelectCOM, upFromParam.Proxy, upFromParam.ChipMap);
                SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存selfloader.rcfgx"));
                if (!result4)
                {
                    errMsg = "保存文件[selfloader.rcfgx]失败";
                    errCode = PingBossErrorCode.SaveOscfgFile_BackUp_SelfloaderRcfgx_Error;
                    return false;
                }

                SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "获取每张接收卡配置文件"));
                //读取异型屏与其他扫描板重复的配置文件，这样可以减少文件备份数量
                DirScannerPropertyGroup getDiffGroup = GetDiffScanBoardProperty();


                // Each group's file is named after its first position (sender 0, port 1, board 3
                // gives 0_1_3.rcfgx), and the name is recorded in SucessScanMarkMap so
                // scrgxmap.map can point every position sharing that configuration to the one
                // file.
                foreach (var item in getDiffGroup.SucessScanBoadMap)
                {
                    var desk = item.Value[0];
                    string filename = string.Format("{0}_{1}_{2}.rcfgx", desk.SenderIndex, desk.PortIndex, desk.ScanBdIndex);
                    string photoFilePath = Path.Combine(backupPath, filename);
                    var result = backUpFile.SaveScanBoardPropertyToFileNew(item.Key, photoFilePath);
                    if (!result)
                    {
                        errMsg = "保存文件[" + filename + "]失败";
                        errCode = PingBossErrorCode.SaveOscfgFile_BackUp_X_X_X_Rcfgx_Error;
                        return false;
                    }
                    getDiffGroup.SucessScanMarkMap.Add(filename, item.Value);
                }

                string scangrpFilePath = Path.Combine(backupPath, "scrgxmap.map");

                // Serialized after the loop, so the map holds every file name added above together
                // with ReadFail.
                bool result6 = backUpFile.SaveObjToXmlFile<DirScannerPropertyGroup>(getDiffGroup, scangrpFilePath);
                SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "文件保存scrgxmap.map "));
                if (!result6)
                {
                    errMsg = "保存文件[scrgxmap.map]失败";
                    errCode = PingBossErrorCode.SaveOscfgFile_BackUp_ScrgxmapMap_Error;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("SaveScreenParams Error: {0} ", ex.ToString()));
                return false;
            }
        }

        #region online check

        #region online check

        /// <summary>
        /// Non-UI variant of Export: validation errors and every non-OK result surface as
        /// exceptions instead of message boxes, and success returns true. It blocks until the
        /// worker finishes, and after success it releases the proxy's search resources when
        /// DeviceDetail.IsSyncDevice is false.
        /// </summary>
        public bool Export_OnlineCheck()
        {
            // The returned bool is ignored because every failing check throws.
            VertifyScannerData_OnlineCheck(_backUpFrom.ScannerData);

            string folder = _folder;
            // A GUID is only the temporary name of the zip; the worker renames the file to the
            // device serial once it is written.
            string filename = Guid.NewGuid().ToString();
            ExportResult result = SaveScreenParams_OnlineCheck(_backUpFrom, folder, filename);
            if (result.Type == ExportResultType.OK)
            {
                SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck]保存结果成功");

                if (!DeviceDetail.IsSyncDevice)
                {
                    proxy.ReleaseSearchResource();
                }
                return true;
            }
            else
            {
                switch (result.Type)
                {
                    case ExportResultType.FAILED:
                        SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck]保存结果失败 - ExportResultType.FAILED");
                        throw new Exception("备份文件生成失败 ExportResultType.FAILED");
                    case ExportResultType.FAILED_MISS_SN:
                        SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck]保存结果失败 - ExportResultType.FAILED_MISS_SN");
                        throw new Exception("备份系统配置文件失败，请关闭Express或将T卡升级到V3.7及以上版本后重试。 ExportResultType.FAILED_MISS_SN:");
                    default:
                        SystemLogCtrl.Info(string.Format("[VertifyScannerData_OnlineCheck]保存结果失败 - default：{0}", result.Type));
                        throw new Exception(string.Format("备份系统配置文件失败，result.Type={0} ", result.Type));
                }

            }
        }

        /// <summary>
        /// Same pipeline as SaveScreenParams, but with no progress form and no entry in the offline
        /// index. The calling thread blocks on SaveScreenParams_OnlineCheck_FinishedEvent, which
        /// the worker sets on every exit path, then returns _result.
        /// </summary>
        private ExportResult SaveScreenParams_OnlineCheck(
            BackUpFromParam upFromParam,
            string path, string backupfilename)
        {
            _result = new ExportResult();

            //异步线程进行保存操作，显示进度条避免造成界面卡死现象
            _SaveThread_OnlineCheck = new Thread(() =>
            {
                try
                {
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] _SaveThread_OnlineCheck 开始");


                    if (AsyncDeviceDetail.IsLogined)
                    {
                        SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 异步卡数据获取");

                        // The unstarted task serves as a completion flag: GetCpuRate and then
                        // GetDiskInfo run as a chain, and each success or error callback starts
                        // the task, which task.Wait(5000) below observes. The CPU and disk fields
                        // keep their previous values when the chain fails or takes longer.
                        Task task = new Task(() => { });
                        this.proxy.GetCpuRate(AsyncDeviceDetail.LoginedDeviceSn,
                            (ResultInfo<TerminalMonitorParam> result) =>
                            {
                                this.tempCupRate = result.t.Value;

                                this.proxy.GetDiskInfo(AsyncDeviceDetail.LoginedDeviceSn, (ResultInfo<TerminalDiskInfo> sucResult) =>
                                {
                                    if (sucResult != null)
                                    {
                                        var whatever = sucResult.t.storageInfos.FirstOrDefault();
                                        this.tempAvilDisk = (whatever?.DiskAvailableSize) ?? 0;
                                        this.tempTotalDisk = (whatever?.DiskTotalSize) ?? 0;
                                    }

                                    task.Start();
                                }, errResult => { task.Start(); });
                            }, result => { task.Start(); });
                        // An empty RealSN means the version singleton holds no identity yet, so
                        // MAC and serial are fetched from the device with a 10-second limit;
                        // otherwise they are taken from the singleton and cached.
                        if (string.IsNullOrEmpty(AsyncDeviceVersion.Instance().RealSN))
                        {
                            this._asyncEvent_OnlineCheck = new ManualResetEventSlim(false);
                            this.proxy.GetAsyncDeviceMac(AsyncDeviceDetail.LoginedDeviceSn, LoadDeviceAffiliateInfoAction_OnlineCheck);

                            // Three outcomes end as FAILED_MISS_SN: no signal within 10 seconds,
                            // an exception while starting the search (CANCLE), or a chain that
                            // ended without a cache entry for the serial.
                            var waitResult = this._asyncEvent_OnlineCheck.Wait(10 * 1000);
                            if (!waitResult)
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;
                                SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                                return;
                            }

                            if (_result.Type == ExportResultType.CANCLE)
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;
                                SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                                return;
                            }

                            if (!asyncDeviceAffiliateInfo.ContainsKey(AsyncDeviceDetail.LoginedDeviceSn))
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;
                                SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                                return;
                            }
                        }
                        else
                        {
                            string sn = AsyncDeviceDetail.LoginedDeviceSn;
                            if (!asyncDeviceAffiliateInfo.ContainsKey(sn))
                            {
                                asyncDeviceAffiliateInfo.Add(sn,
                                    new AsyncDeviceAffiliateInfo() { realSn = AsyncDeviceVersion.Instance().RealSN + "-00" });
                                asyncDeviceAffiliateInfo[sn].mac = AsyncDeviceVersion.Instance().Mac.Replace(":", "");
                            }

                            this.mTaurusVerion.firmwareVersion = AsyncDeviceVersion.Instance().FpgaVersion;
                            this.mTaurusVerion.os = AsyncDeviceVersion.Instance().SystemVersion;
                            this.mTaurusVerion.software = AsyncDeviceVersion.Instance().TerminalMainVersion;
                            this.mTaurusVerion.terminalTimeZone = string.Format("{0}{1}", "GMT", DateTime.Now.ToString("zzz"));
                            this.mTaurusVerion.hardwareVersion =
                                this.proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn)
                                    .Select(equipment => equipment.Value).FirstOrDefault().ModuleID.ToString();
                        }
                        // Waited only after the identity step, so the CPU and disk queries run
                        // alongside it; their values are needed later in SaveMonitorFiles.
                        task.Wait(5000);
                    }

                    // Staging area with backup and monitor subfolders; files directly inside each
                    // subfolder are deleted so no earlier export ends up in this package, while
                    // fileinfo.json and checklist.json at the root are rewritten below.
                    string tmpPath = Path.Combine(ConstValue.TEMP_FOLDER, "offlineData");
                    string backupDir = Path.Combine(tmpPath, "backup");
                    string monitorDir = Path.Combine(tmpPath, "monitor");
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始整合数据");
                    if (Directory.Exists(tmpPath))
                    {
                        if (Directory.Exists(backupDir))
                        {
                            string[] files = Directory.GetFiles(backupDir);
                            if (files != null && files.Length > 0)
                            {
                                foreach (string file in files)
                                    File.Delete(file);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(backupDir);
                        }

                        if (Directory.Exists(monitorDir))
                        {
                            string[] files = Directory.GetFiles(monitorDir);
                            if (files != null && files.Length > 0)
                            {
                                foreach (string file in files)
                                    File.Delete(file);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(monitorDir);
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(tmpPath);
                        Directory.CreateDirectory(backupDir);
                        Directory.CreateDirectory(monitorDir);
                    }

                    // The zip is written under path, outside the staging folder, so the archive is
                    // not part of its own input.
                    string oscfgPath = path + "\\" + backupfilename + ".oscfg";
                    if (File.Exists(oscfgPath))
                    {
                        File.Delete(oscfgPath);
                    }

                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始保存监控数据");
                    //保存监控数据
                    string errMsg;
                    PingBossErrorCode errCode;
                    int tryCount = 10;
                    // tryCount-- compares before decrementing, so 10 allows 11 monitor attempts in
                    // total, with 3-second pauses between them.
                    while (!SaveMonitorFiles(monitorDir, backupfilename, out errMsg, out errCode))
                    {
                        if (tryCount-- <= 0)
                        {
                            _result.Type = ExportResultType.FAILED;
                            _result.FilePath = string.Empty;
                            SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                            return;
                        }
                        Thread.Sleep(3000);
                    }

                    //保存配屏相关文件
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始保存配屏数据");
                    tryCount = 3;
                    // With tryCount 3 the backup files get 4 attempts in total, back to back with
                    // no pause.
                    while (!SaveBackupFiles(upFromParam, backupDir, out errMsg, out errCode))
                    {
                        if (tryCount-- <= 0)
                        {
                            _result.Type = ExportResultType.FAILED;
                            _result.FilePath = string.Empty;
                            SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                            return;
                        }
                    }


                    // fileinfo.json flags: screen and rude are true only for non-empty Screens and
                    // Redus lists, while rcfgx and version are always true.
                    BackUpFileExInfo backUpFileInfo = new BackUpFileExInfo();
                    backUpFileInfo.screen = _backUpFrom.Screens != null && _backUpFrom.Screens.Count > 0;
                    backUpFileInfo.rcfgx = true;
                    backUpFileInfo.rude = _backUpFrom.Redus != null && _backUpFrom.Redus.Count > 0;
                    backUpFileInfo.version = true;
                    string json = JsonConvert.SerializeObject(backUpFileInfo);
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始 *.json 数据");
                    string infoFile = tmpPath + "\\fileinfo.json";
                    if (File.Exists(infoFile))
                    {
                        File.Delete(infoFile);
                    }
                    File.WriteAllText(infoFile, json);
                    string checkFile = tmpPath + "\\checklist.json";
                    if (!saveJsonFile(backupDir, monitorDir, checkFile))
                    {
                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;
                        SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                        return;
                    }

                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始 压缩 oscfg文件");
                    // The trailing separator makes entry names relative; without it Compress would
                    // produce names such as /backup/screen.scr.
                    tmpPath += "\\";
                    bool folderCompressFlag = CreateZip(tmpPath, oscfgPath);

                    if (!folderCompressFlag)
                    {
                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;
                        SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                        return;
                    }

                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始 拷贝 oscfg文件");
                    string udrscrNewFileName = _sn + ".oscfg";
                    string newFilePhath = Path.Combine(_folder, udrscrNewFileName);
                    // File.Move throws when the destination exists, so an older package for the
                    // same serial is deleted first and thereby replaced.
                    if (File.Exists(newFilePhath))
                    {
                        File.Delete(newFilePhath);
                    }
                    File.Move(oscfgPath, newFilePhath);

                    oscfgPath = newFilePhath;

                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] oscfg文件已准备完成");
                    _result.FilePath = oscfgPath;
                    _result.Type = ExportResultType.OK;
                    SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] Error:" + ex.ToString());
                    _result.Type = ExportResultType.FAILED;
                    _result.FilePath = string.Empty;
                    SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                }
            });

            _SaveThread_OnlineCheck.Start();

            SaveScreenParams_OnlineCheck_FinishedEvent.WaitOne();
            _SaveThread_OnlineCheck = null;
            return _result;
        }

        private Thread _SaveThread_OnlineCheck;

        /// <summary>
        /// An AutoResetEvent, so one WaitOne consumes one Set, and each call waits for its worker's
        /// signal.
        /// </summary>
        private AutoResetEvent SaveScreenParams_OnlineCheck_FinishedEvent = new AutoResetEvent(false);

        private ManualResetEventSlim _asyncEvent_OnlineCheck;

        /// <summary>
        /// Online-check counterpart of LoadDeviceAffiliateInfoAction: same version copy and search
        /// chain, but it signals _asyncEvent_OnlineCheck and writes no log line on entry.
        /// </summary>
        private void LoadDeviceAffiliateInfoAction_OnlineCheck(ResultInfo<object> result)
        {
            if (result.ErrorCode == 0)
            {
                FirmwareVersionInfo info = (FirmwareVersionInfo)result.obj;
                mTaurusVerion.firmwareVersion = info.FpgaVersion;
                mTaurusVerion.os = info.SystemVersion;
                mTaurusVerion.software = info.TerminalMainVersion;
                mTaurusVerion.terminalTimeZone = string.Format("{0}{1}", "GMT", DateTime.Now.ToString("zzz"));
                GetAsyncDeviceAffiliateInfo_OnlineCheck(AsyncDeviceDetail.LoginedDeviceSn, info);
            }
            else
            {
                this._asyncEvent_OnlineCheck.Set();
            }

        }
        /// <summary>
        /// Online-check counterpart of GetAsyncDeviceAffiliateInfo: same lookup, search and
        /// caching, but errors are only logged instead of shown in a message box, and it signals
        /// _asyncEvent_OnlineCheck.
        /// </summary>
        private void GetAsyncDeviceAffiliateInfo_OnlineCheck(string sn, FirmwareVersionInfo info)
        {
            SystemLogCtrl.Info(string.Format("GetAsyncDeviceAffiliateInfo sn:{0}", sn));

            string ip = this.proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn)
                .Select(equipment => equipment.Key).FirstOrDefault();

            this.mTaurusVerion.hardwareVersion = this.proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn)
                .Select(equipment => equipment.Value).FirstOrDefault()?.ModuleID.ToString();

            if (ip != null && ip.Split(':').Count() == 2)
            {
                try
                {
                    proxy.SearchAsyncDeviceByIp(ip.Split(':')[0], (bool isOk, SearchResult result) =>
                    {
                        lock (proxy)
                        {
                            if (isOk && !asyncDeviceAffiliateInfo.Keys.Contains(sn))
                            {
                                asyncDeviceAffiliateInfo.Add(sn,
                                new AsyncDeviceAffiliateInfo() { realSn = result.Sn + "-00" });
                                asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac = info.Mac.Replace(":", "");
                                led_height = result.ScreenHeight;
                                led_width = result.ScreenWidth;

                            }
                        }
                        this._asyncEvent_OnlineCheck.Set();
                    }
                             );
                }
                catch (SocketException ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    _result.Type = ExportResultType.CANCLE;

                    string msg = "端口被占用，请关闭 屏精灵桌面端 后打开。";
                    SystemLogCtrl.Info("[GetAsyncDeviceAffiliateInfo_OnlineCheck] " + msg);
                    this._asyncEvent_OnlineCheck.Set();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    _result.Type = ExportResultType.CANCLE;
                    string msg = "获取终端sn遇到错误，未知错误";
                    SystemLogCtrl.Info("[GetAsyncDeviceAffiliateInfo_OnlineCheck] " + msg);
                    this._asyncEvent_OnlineCheck.Set();
                }

            }
            else
            {
                this._asyncEvent_OnlineCheck.Set();
            }

        }

        /// <summary>
        /// Same two checks as VertifyScannerData, but it throws with the message text instead of
        /// showing a box, so it never returns false.
        /// </summary>
        private bool VertifyScannerData_OnlineCheck(ScannerData scannerData)
        {
            if (!scannerData.IsParametersValidate)
            {
                //错误提示：当前页面中的一些参数不合理，请仔细检查页面中红色字体的参数值！
                SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck] 校验失败1");
                throw new Exception("[VertifyScannerData_OnlineCheck] 当前页面中的一些参数不合理，请仔细检查页面中红色字体的参数值！");
            }

            if (scannerData.RadioButton_IrregularChecked && !DetectIrregualarIsValid(scannerData.ScanBdProperty))
            {
                //错误提示：选择了异形箱体，但没有构造该异形箱体！
                SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck] 校验失败2");
                throw new Exception("[VertifyScannerData_OnlineCheck] 选择了异形箱体，但没有构造该异形箱体！");
            }

            return true;
        }

        #endregion

        #endregion

        /// <summary>
        /// Drives the external monitor client to write monitoring data into monitorFilePath, then
        /// adjusts the generated files. Command 58 starts the job with a JSON request, command 59
        /// is polled until done, and command 53 returns a serial. Sync devices lose updateConf.json
        /// and rcdeviceInfo.json; async devices get rcdeviceInfo.json, register.json,
        /// updateConf.json and monitorData.json rewritten with cached identity and terminal data.
        /// Each failure returns false with its own errMsg and errCode, so callers can retry.
        /// </summary>
        private bool SaveMonitorFiles(string monitorFilePath, string backupfilename,
            out string errMsg, out PingBossErrorCode errCode)
        {
            errMsg = "";
            errCode = PingBossErrorCode.Success;

            try
            {
                string mac = "";
                string sn = "";
                _sn = string.Empty;
                // Async identity must already be cached; a missing key throws and ends in the
                // outer catch as SaveOscfgFile_UnknowError.
                if (AsyncDeviceDetail.IsLogined)
                {
                    mac = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac;
                    sn = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].realSn;
                }
                else
                {
                    mac = Form_SaveBackUpToICare.GetMACAddress("");
                    sn = DeviceDetail.LoginedDeviceSn;
                }

                // An empty serial fails before anything is sent to the monitor client and leaves
                // _sn empty.
                if (sn == string.Empty)
                {
                    errMsg = "获取SN为空";
                    errCode = PingBossErrorCode.SaveOscfgFile_MonitorFail_NotGetSN;
                    return false;
                }

                _sn = sn;
                //传递路径给监控软件获取监控数据
                var inputdata = new { monitorFilePath, backupfilename, mac, sn, AsyncDeviceDetail.IsLogined };
                string monitorPath = JsonConvert.SerializeObject(inputdata);
                MonitorClient.Instance().ExecuteCommand(58, monitorPath, true);

                //检查监控数据是否完成
                int timeout = 120;
                bool finished = false;
                do
                {
                    string oRes = MonitorClient.Instance().ExecuteCommand(59, string.Empty, true);
                    if (string.IsNullOrEmpty(oRes) || bool.Parse(oRes))
                    {
                        finished = true;
                        break;
                    }
                    Thread.Sleep(1000);
                } while (timeout-- >= 0);

                if (!finished)
                {
                    errMsg = "2Min仍未获取到监控数据";
                    errCode = PingBossErrorCode.SaveOscfgFile_MonitorFail_Overtime2Min;
                    return false;
                }

                //获取备份文件片段并拷贝到输出文件夹里
                _RetSN = MonitorClient.Instance().ExecuteCommand(53, monitorPath, false);
                // Any reply containing "Error" fails the attempt before the generated files are
                // touched.
                if (_RetSN.Contains("Error"))
                {
                    errMsg = "上传拓扑信息失败";
                    errCode = PingBossErrorCode.SaveOscfgFile_MonitorFail_UploadTopologyFail;
                    return false;
                }

                //生成其他必要的信息
                string updateJsonFilePath = monitorFilePath + "\\updateConf.json";
                string registerJsonFilePath = monitorFilePath + "\\rcdeviceInfo.json";
                string ledRegistrationJsonFile = monitorFilePath + "\\register.json";

                string monitorJsonFilePath = monitorFilePath + "\\monitorData.json";

                // Only async packages keep these two files.
                if (!AsyncDeviceDetail.IsLogined)
                {
                    if (File.Exists(updateJsonFilePath))
                    {
                        File.Delete(updateJsonFilePath);
                    }

                    if (File.Exists(registerJsonFilePath))
                    {
                        File.Delete(registerJsonFilePath);
                    }

                }
                else
                {
                    string temp = string.Empty;
                    string registerstr = string.Empty;
                    if (File.Exists(registerJsonFilePath))
                    {
                        using (StreamReader sr = new StreamReader(registerJsonFilePath))
                        {
                            while ((temp = sr.ReadLine()) != null)
                            {
                                registerstr += temp;
                            }
                        }

                        // Identifier becomes mac+realSn, so mac AABBCC with realSn X-00 gives
                        // AABBCC+X-00, with a millisecond Unix timestamp and an empty sequence
                        // number. When the serial is not cached, the JSON is written back
                        // unchanged apart from reserialization.
                        dynamic jsobj = JsonConvert.DeserializeObject(registerstr);
                        if (!string.IsNullOrEmpty(AsyncDeviceDetail.LoginedDeviceSn)
                            && asyncDeviceAffiliateInfo.Keys.Contains(AsyncDeviceDetail.LoginedDeviceSn))
                        {
                            jsobj["Identifier"] = string.Format("{0}+{1}", 
                                asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac,
                                asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].realSn);
                            jsobj["Timestamp"] = GetTimeStamp();
                            jsobj["SequenceNumber"] = "";
                        }

                        string jsonstr = JsonConvert.SerializeObject(jsobj);

                        using (StreamWriter sw = new StreamWriter(registerJsonFilePath, false))
                        {
                            sw.WriteLine(jsonstr);
                        }
                    }
                    else
                    {
                        errMsg = "rcdeviceInfo.json不存在";
                        errCode = PingBossErrorCode.SaveOscfgFile_MonitorFail_RcdeviceInfoJsonNotExist;
                        // The caller decides whether to retry or report the failure.
                        return false;
                    }

                    // 清除之前保存的register.json(删除该功能后再修改)
                    try
                    {
                        // register.json is deleted and regenerated from the cache;
                        // SaveLedRegistationJson always writes to TEMP_FOLDER\offlineData\monitor,
                        // which is the folder both callers pass as monitorFilePath.
                        if (File.Exists(ledRegistrationJsonFile))
                        {
                            File.Delete(ledRegistrationJsonFile);
                        }

                        SaveLedRegistationJson();
                    }
                    catch (Exception)
                    {
                        errMsg = "register.json保存失败";
                        errCode = PingBossErrorCode.SaveOscfgFile_MonitoryFail_RegisterJsonSaveFail;
                        return false;
                    }

                    try
                    {
                        string line = string.Empty;
                        string update = string.Empty;
                        if (File.Exists(updateJsonFilePath))
                        {
                            using (StreamReader sr = new StreamReader(updateJsonFilePath))
                            {
                                while ((line = sr.ReadLine()) != null)
                                {
                                    update += line;
                                }
                            }

                            // Only the taurusVersion block is replaced and the rest of
                            // updateConf.json is kept; a missing file is skipped without error.
                            UpdataConfigInfo updateInfo = JsonConvert.DeserializeObject<UpdataConfigInfo>(update);
                            updateInfo.taurusVersion = this.mTaurusVerion;
                            string jsonstr = JsonConvert.SerializeObject(updateInfo);
                            using (StreamWriter sw = new StreamWriter(updateJsonFilePath, false))
                            {
                                sw.WriteLine(jsonstr);
                            }
                        }

                    }
                    catch (Exception)
                    {
                        errMsg = "updateConf.json保存失败";
                        errCode = PingBossErrorCode.SaveOscfgFile_MonitorFail_UpdateCofgJsonSaveFail;
                        return false;
                    }


                    if (AsyncDeviceDetail.IsLogined)
                    {
                        // With CPU 12.5, 1000 available and 8000 total, TerminalInfo becomes
                        // 12.5+1000+8000+Internal Memory:-0-0.
                        try
                        {
                            //添加机器信息
                            TerminalInfo = string.Format("{0}+{1}+{2}+Internal Memory:-0-0", tempCupRate,
                                tempAvilDisk, tempTotalDisk);

                            string line = string.Empty;
                            string update = string.Empty;
                            if (File.Exists(monitorJsonFilePath))
                            {
                                using (StreamReader sr = new StreamReader(monitorJsonFilePath))
                                {
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        update += line;
                                    }
                                }

                                // Each packet's DataPointCollection is read as plain JSON text and
                                // written back GZip-compressed.
                                List<WebPacketData> lstWebPacketData = JsonConvert.DeserializeObject<List<WebPacketData>>(update);
                                foreach (WebPacketData packetData in lstWebPacketData)
                                {
                                    List<DataPoint> dataPointCollection =
                                        JsonConvert.DeserializeObject<List<DataPoint>>(packetData.DataPointCollection);
                                    foreach (var dataPoint in dataPointCollection)
                                    {
                                        // 修改终端信息
                                        if (dataPoint.Key == "B|A|0|01")
                                        {
                                            dataPoint.Value = TerminalInfo;
                                        }
                                        // 将视频源全部设置成相反需求
                                        if (dataPoint.Value.ToString().ToLower() == "hdmi")
                                        {
                                            // Matching ignores case and the else-if tests each
                                            // value once, so HDMI becomes DVI and DVI becomes HDMI
                                            // without flipping back.
                                            dataPoint.Value = "DVI";
                                        }
                                        else if (dataPoint.Value.ToString().ToLower() == "dvi")
                                        {
                                            dataPoint.Value = "HDMI";
                                        }
                                    }

                                    // Compressed only after every point of the packet has been
                                    // processed.
                                    packetData.DataPointCollection = GZipCompression.Compress(
                                        JsonConvert.SerializeObject(dataPointCollection));
                                }

                                var jsonstr = JsonConvert.SerializeObject(lstWebPacketData);
                                using (StreamWriter sw = new StreamWriter(monitorJsonFilePath, false))
                                {
                                    sw.WriteLine(jsonstr);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            errMsg = "monitorData.json保存失败";
                            errCode = PingBossErrorCode.SaveOscfgFile_MonitorFail_monitorDataJsonSaveFail;
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                errCode = PingBossErrorCode.SaveOscfgFile_UnknowError;
                SystemLogCtrl.Error(string.Format("SaveScreenParams Error: {0} ", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Normal export pipeline on a worker thread. It computes UUID bindings and async identity
        /// with CPU and disk data, resets the staging folder, and writes the monitor files, the
        /// backup files (one attempt), fileinfo.json and checklist.json. It then zips, renames the
        /// package to the serial and registers it in the offline index. The caller sits in the
        /// modal progress form until the worker closes it, then copies errMsg2 and errCode2 to the
        /// out parameters and returns _result.
        /// </summary>
        private ExportResult SaveScreenParams(
            BackUpFromParam upFromParam, string path, string backupfilename,
            out string errMsg, out PingBossErrorCode errCode)
        {
            _result = new ExportResult();
            errMsg = "";
            errCode = PingBossErrorCode.Success;
            string errMsg2 = "";
            PingBossErrorCode errCode2 = PingBossErrorCode.Success;


            //异步线程进行保存操作，显示进度条避免造成界面卡死现象
            _SaveThread = new Thread(() =>
            {
                try
                {
                    // Computed first, so Register at the end stores bindings for the current
                    // screens.
                    _uuidList = GetUuid(this._backUpFrom);
                    
                    if (AsyncDeviceDetail.IsLogined)
                    {
                        // Unstarted task used as a completion flag for the CPU and disk chain; it
                        // is waited on for up to 5 seconds after the identity step.
                        Task task = new Task(() => { });
                        this.proxy.GetCpuRate(AsyncDeviceDetail.LoginedDeviceSn,
                            (ResultInfo<TerminalMonitorParam> result) =>
                            {
                                this.tempCupRate = result.t.Value;

                                this.proxy.GetDiskInfo(AsyncDeviceDetail.LoginedDeviceSn, (ResultInfo<TerminalDiskInfo> sucResult) =>
                                {
                                    if (sucResult != null)
                                    {
                                        var whatever = sucResult.t.storageInfos.FirstOrDefault();
                                        this.tempAvilDisk = (whatever?.DiskAvailableSize) ?? 0;
                                        this.tempTotalDisk = (whatever?.DiskTotalSize) ?? 0;
                                    }

                                    task.Start();
                                }, errResult => task.Start());
                            }, result => task.Start());
                        // Identity comes from the device when the version singleton has no real
                        // serial, otherwise from the singleton; each early return reports
                        // FAILED_MISS_SN and closes the progress form.
                        if (string.IsNullOrEmpty(AsyncDeviceVersion.Instance().RealSN))
                        {
                            this._asyncEvent = new ManualResetEventSlim(false);
                            this.proxy.GetAsyncDeviceMac(AsyncDeviceDetail.LoginedDeviceSn, LoadDeviceAffiliateInfoAction);

                            var waitResult = this._asyncEvent.Wait(10 * 1000);
                            if (!waitResult)
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;
                                ProcessFormEvent(false, "", true);
                                return;
                            }

                            if (_result.Type == ExportResultType.CANCLE)
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;
                                ProcessFormEvent(false, "", true);
                                return;
                            }

                            if (!asyncDeviceAffiliateInfo.ContainsKey(AsyncDeviceDetail.LoginedDeviceSn))
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;
                                ProcessFormEvent(false, "", true);
                                return;
                            }
                        }
                        else
                        {
                            string sn = AsyncDeviceDetail.LoginedDeviceSn;
                            if (!asyncDeviceAffiliateInfo.ContainsKey(sn))
                            {
                                asyncDeviceAffiliateInfo.Add(sn,
                                    new AsyncDeviceAffiliateInfo() { realSn = AsyncDeviceVersion.Instance().RealSN + "-00" });
                                asyncDeviceAffiliateInfo[sn].mac = AsyncDeviceVersion.Instance().Mac.Replace(":", "");
                            }

                            this.mTaurusVerion.firmwareVersion = AsyncDeviceVersion.Instance().FpgaVersion;
                            this.mTaurusVerion.os = AsyncDeviceVersion.Instance().SystemVersion;
                            this.mTaurusVerion.software = AsyncDeviceVersion.Instance().TerminalMainVersion;
                            this.mTaurusVerion.terminalTimeZone = string.Format("{0}{1}", "GMT", DateTime.Now.ToString("zzz"));
                            this.mTaurusVerion.hardwareVersion =
                                this.proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn)
                                    .Select(equipment => equipment.Value).FirstOrDefault().ModuleID.ToString();
                        }
                        task.Wait(5000);
                    }

                    string tmpPath = Path.Combine(ConstValue.TEMP_FOLDER, "offlineData");
                    string backupDir = Path.Combine(tmpPath, "backup");
                    string monitorDir = Path.Combine(tmpPath, "monitor");
                    if (Directory.Exists(tmpPath))
                    {
                        if (Directory.Exists(backupDir))
                        {
                            string[] files = Directory.GetFiles(backupDir);
                            if (files != null && files.Length > 0)
                            {
                                foreach (string file in files)
                                    File.Delete(file);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(backupDir);
                        }

                        if (Directory.Exists(monitorDir))
                        {
                            string[] files = Directory.GetFiles(monitorDir);
                            if (files != null && files.Length > 0)
                            {
                                foreach (string file in files)
                                    File.Delete(file);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(monitorDir);
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(tmpPath);
                        Directory.CreateDirectory(backupDir);
                        Directory.CreateDirectory(monitorDir);
                    }

                    string oscfgPath = path + "\\" + backupfilename + ".oscfg";
                    if (File.Exists(oscfgPath))
                    {
                        File.Delete(oscfgPath);
                    }

                    //保存监控数据
                    int tryCount = 5;
                    // tryCount 5 with post-decrement allows 6 monitor attempts, 5 seconds apart.
                    while (!SaveMonitorFiles(monitorDir, backupfilename, out errMsg2, out errCode2))
                    {
                        if (tryCount-- <= 0)
                        {
                            _result.Type = ExportResultType.FAILED;
                            _result.FilePath = string.Empty;
                            ProcessFormEvent(false, "", true);
                            return;
                        }
                        Thread.Sleep(5000);
                    }

                    //保存配屏相关文件
                    if (!SaveBackupFiles(upFromParam, backupDir, out errMsg2, out errCode2))
                    {
                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;
                        ProcessFormEvent(false, "", true);
                        return;
                    }


                    BackUpFileExInfo backUpFileInfo = new BackUpFileExInfo();
                    backUpFileInfo.screen = _backUpFrom.Screens != null && _backUpFrom.Screens.Count > 0;
                    backUpFileInfo.rcfgx = true;
                    backUpFileInfo.rude = _backUpFrom.Redus != null && _backUpFrom.Redus.Count > 0;
                    backUpFileInfo.version = true;
                    string json = JsonConvert.SerializeObject(backUpFileInfo);
                    string infoFile = tmpPath + "\\fileinfo.json";
                    if (File.Exists(infoFile))
                    {
                        File.Delete(infoFile);
                    }
                    File.WriteAllText(infoFile, json);
                    string checkFile = tmpPath + "\\checklist.json";
                    // errMsg2 and errCode2 are set here because saveJsonFile reports only a bool.
                    if (!saveJsonFile(backupDir, monitorDir, checkFile))
                    {
                        errMsg2 = "保存文件[checklist.json]失败";
                        errCode2 = PingBossErrorCode.SaveOscfgFile_SaveCheckListJson_Error;
                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;
                        ProcessFormEvent(false, "", true);
                        return;
                    }

                    tmpPath += "\\";
                    bool folderCompressFlag = CreateZip(tmpPath, oscfgPath);
                    SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "最终文件压缩完成"));
                    if (!folderCompressFlag)
                    {
                        errMsg2 = "保存文件[XXX.Oscfg]失败";
                        errCode2 = PingBossErrorCode.SaveOscfgFile_CreateZip_Error;
                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;
                        ProcessFormEvent(false, "", true);
                        return;
                    }

                    string udrscrNewFileName = _sn + ".oscfg";
                    string newFilePhath = Path.Combine(_folder, udrscrNewFileName);
                    // File.Move throws when the destination exists, so an older package for the
                    // same serial is deleted first.
                    if (File.Exists(newFilePhath))
                    {
                        File.Delete(newFilePhath);
                    }
                    File.Move(oscfgPath, newFilePhath);

                    oscfgPath = newFilePhath;

                    // Registers the package as NotBinding under the serial, replacing the fields
                    // of any earlier entry for it; only the file name is stored, and LoadData
                    // joins it with FOLDER.
                    Register(_sn, _backUpFrom.SenderType, OfflineDataStatus.NotBinding, udrscrNewFileName, _uuidList);

                    _result.FilePath = oscfgPath;
                    _result.Type = ExportResultType.OK;
                    ProcessFormEvent(false, "", true);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(string.Format("SaveScreenParams Error: {0} ", ex.ToString()));
                    errMsg2 = ex.Message;
                    errCode2 = PingBossErrorCode.SaveOscfgFile_UnknowError;
                    _result.Type = ExportResultType.FAILED;
                    _result.FilePath = string.Empty;
                    ProcessFormEvent(false, "", true);
                }

            });
            _SaveThread.Start();
            // Blocks here while the progress form is shown; the worker's final
            // ProcessFormEvent(false) closes it and lets execution continue.
            ProcessFormEvent(true, GetLangTextFromLangAdjustTable("ExportingOfflineFile", "正在生成备份文件"), true);
            // Copied after the form closes, so the worker's last error values are returned.
            errMsg = errMsg2;
            errCode = errCode2;
            _SaveThread = null;
            return _result;
        }

        /// <summary>
        /// Defaults to FAILED with an empty path, so an exit that sets nothing reads as a failure.
        /// </summary>
        public class ExportResult
        {
            public ExportResultType Type { get; set; } = ExportResultType.FAILED;
            public string FilePath { get; set; } = string.Empty;
        }

        /// <summary>
        /// 设置必丢字段
        /// </summary>
        /// <param name="backUpFrom"></param>
        /// <returns></returns>
        private List<ScreenBind> GetUuid(BackUpFromParam backUpFrom)
        {
            // One binding per screen in list order, each named after the selected port plus its
            // index: SelectCOM COM3 with two screens gives COM3_0 and COM3_1, each carrying that
            // screen's UUID.
            List<ScreenBind> res = new List<ScreenBind>();
            string selectedSenderName = backUpFrom.SelectCOM;
            for (int i = 0; i < backUpFrom.Screens.Count; i++)
            {
                ILEDDisplayInfo info = backUpFrom.Screens[i];
                ScreenBind uuidInfo = new ScreenBind()
                {
                    Id = info.UUID,
                    Name = $"{selectedSenderName}_{i}"// 数据机时 卡连接的端口，必须和屏幕的名称中含有的端口名字相同，否则无法还原数据时还原。
                };
                res.Add(uuidInfo);
            }

            return res;
        }

        /// <summary>
        /// Writes register.json as a registration request with one entry for the logged-in async
        /// device: cached MAC and real serial, the screen size from the search, card number 0-0-0
        /// and zero coordinates. The cache must hold LoginedDeviceSn; otherwise the lookup throws,
        /// and SaveMonitorFiles reports that as a register.json failure.
        /// </summary>
        private void SaveLedRegistationJson()
        {
            List<LedRegistationInfo> registerInfoList = new List<LedRegistationInfo>();
            registerInfoList.Add(new LedRegistationInfo()
            {
                card_num = "0-0-0",
                mac = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac,
                sn_num = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].realSn,
                led_height = led_height,
                led_width = led_width,
                IsReregistering = false,
                ControlSystem = ControlSystemType.Taurus,
                Latitude = 0,
                Longitude = 0,
                UserID = string.Empty,
                led_name = string.Empty,
                IsSupperDisplay = false,
                BasicSNList = new List<string>()
            });
            LedRegistationRequest registerRequest = new LedRegistationRequest()
            {
                User = string.Empty,
                RegistationInfos = registerInfoList,
                Mac = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac,
                IsReregistering = true,
                CombinScreens = null,
            };
            string tmpPath = Path.Combine(Path.Combine(ConstValue.TEMP_FOLDER, "offlineData"), "monitor");
            string ledRegistrationJsonFile = tmpPath + @"\register.json";
            string json = JsonConvert.SerializeObject(registerRequest);
            File.WriteAllText(ledRegistrationJsonFile, json);
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC, as a decimal string; one second after the
        /// epoch gives 1000.
        /// </summary>
        private string GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString();
        }

        #endregion

        /// <summary>
        /// UI entry point. Demo logins see the success form without any file being created.
        /// Otherwise it validates the scanner data, runs SaveScreenParams with a GUID as the
        /// temporary name, and shows either the success form or an error box. FAILED messages end
        /// with the numeric PingBossErrorCode in brackets, and CANCLE shows nothing.
        /// </summary>
        public void Export()
        {
            if (AsyncDeviceDetail.IsDemoLogined)
            {
                var sucessform = new Form_SaveResultSucess_Solidify();
                sucessform.ShowDialog(_parent);
                return;
            }

            if (!VertifyScannerData(_backUpFrom.ScannerData))
            {
                return;
            }

            string folder = _folder;

            string filename = Guid.NewGuid().ToString();
            string errMsg = "";
            PingBossErrorCode errCode = PingBossErrorCode.Success;
            var result = SaveScreenParams(_backUpFrom, folder, filename, out errMsg, out errCode);

            if (result.Type == ExportResultType.OK)
            {
                // Search resources are released only for non-sync devices, after a successful
                // export.
                if (!DeviceDetail.IsSyncDevice)
                {
                    proxy.ReleaseSearchResource();
                }
                var sucessform = new Form_SaveResultSucess_Solidify();
                sucessform.ShowDialog(_parent);
            }
            else
            {
                switch (result.Type)
                {
                    case ExportResultType.FAILED:
                        {
                            //错误提示：备份文件生成失败
                            string msg = GetLangTextFromLangAdjustTable("ExportingOfflineFileFailed", "备份文件生成失败") +
                                                                        string.Format("[{0}]", (int)errCode);
                            ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                        break;
                    case ExportResultType.FAILED_MISS_SN:
                        {
                            string msg = GetLangTextFromLangAdjustTable("GetTerminalSnFailedNew", "备份系统配置文件失败，请关闭 屏精灵桌面端 或将T卡升级到V3.7及以上版本后重试。");
                            ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                        break;
                    case ExportResultType.CANCLE:
                        break;
                    default:
                        break;

                }
            }
        }

        #region 静态方法

        /// <summary>
        /// Looks up the lower-cased key, so only lower-case keys in the table can match; a null
        /// table or a missing key returns defaultText, and a non-string value comes back as null.
        /// </summary>
        private static string GetLangTextFromLangAdjustTable(string key, string defaultText)
        {
            if (LangAdjustTable == null) return defaultText;
            if (LangAdjustTable.ContainsKey(key.ToLower()))
            {
                return LangAdjustTable[key.ToLower()] as string;
            }
            return defaultText;
        }

        /// <summary>
        /// Demo logins get one fixed NotBinding entry. Otherwise the index file is deserialized,
        /// and a missing file gives an empty list. FullPath is recomputed for every entry from
        /// TEMP_FOLDER, FOLDER and the stored FilePath rather than taken from the file.
        /// </summary>
        public static List<OfflineData> LoadData()
        {
            List<OfflineData> rtn = new List<OfflineData>();

            if (AsyncDeviceDetail.IsDemoLogined)
            {
                OfflineData data = new OfflineData()
                {
                    SN = "9912310000999999",
                    DeviceType = NSCardType.A8N,
                    CreateAt = DateTime.Now,
                    Status = OfflineDataStatus.NotBinding,
                    FullPath = string.Empty
                };
                rtn.Add(data);
            }
            else
            {
                string dataFilePath = Path.Combine(ConstValue.TEMP_FOLDER, FILE_NAME);
                if (File.Exists(dataFilePath))
                {
                    rtn = JsonConvert.DeserializeObject<List<OfflineData>>(File.ReadAllText(dataFilePath));
                }

                foreach (OfflineData item in rtn)
                {
                    item.FullPath = Path.Combine(ConstValue.TEMP_FOLDER, FOLDER, item.FilePath);
                }
            }




            return rtn;
        }

        /// <summary>
        /// 全量保存
        /// </summary>
        public static void Register(string sn, NSCardType senderType, OfflineDataStatus status, string dataFilePath, List<ScreenBind> uuidList)
        {
            // Upsert by serial: loads the whole index and finds the first entry with that serial
            // or adds one. It overwrites type, both statuses, file path, UUID list and creation
            // time, which is reset to now even for an existing entry, then rewrites the whole
            // file.
            List<OfflineData> old = LoadData();
            OfflineData data = old.Find(t => t.SN == sn);
            if (data == null)
            {
                data = new OfflineData();
                data.SN = sn;
                data.CreateAt = DateTime.Now;
                old.Add(data);
            }
            data.DeviceType = senderType;
            data.Status = status;
            data.StatusAuto = status;
            data.FilePath = dataFilePath;
            data.CreateAt = DateTime.Now;
            data.UuidList = uuidList;

            string dataFilePath_ = Path.Combine(ConstValue.TEMP_FOLDER, FILE_NAME);
            string json = JsonConvert.SerializeObject(old);
            File.WriteAllText(dataFilePath_, json);
        }

        /// <summary>
        /// 更新备份数据
        /// </summary>
        public static void Register(OfflineData input, bool isAuto = false)
        {
            // Merge by serial: DeviceType is always copied, while both statuses are copied only
            // for the five listed values, so any other value keeps the stored ones. Demo logins
            // return before FilePath, Remark or the file are touched, so nothing is saved.
            List<OfflineData> old = LoadData();
            OfflineData data = old.Find(t => t.SN == input.SN);
            if (data == null)
            {
                data = new OfflineData();
                data.SN = input.SN;
                data.CreateAt = DateTime.Now;
                old.Add(data);
            }
            data.DeviceType = input.DeviceType;
            switch (input.Status)
            {
                case OfflineDataStatus.NotBinding:
                case OfflineDataStatus.ReadError:
                case OfflineDataStatus.NoMatch:
                case OfflineDataStatus.Match_UnConfirmed:
                case OfflineDataStatus.Match_Confirmed:
                    data.Status = input.Status;
                    data.StatusAuto = input.StatusAuto;
                    break;
                default:
                    break;
            }

            if (AsyncDeviceDetail.IsDemoLogined)
                return;

            data.FilePath = input.FilePath;
            data.Remark = input.Remark;

            string dataFilePath_ = Path.Combine(ConstValue.TEMP_FOLDER, FILE_NAME);
            string json = JsonConvert.SerializeObject(old);
            File.WriteAllText(dataFilePath_, json);
        }

        public static void Remove(string sn)
        {
            // Drops every entry with the serial, rewrites the index and deletes that serial's
            // .oscfg under FOLDER if present; in demo mode nothing is written or deleted.
            List<OfflineData> old = LoadData();
            old.RemoveAll(t => t.SN == sn);

            if (AsyncDeviceDetail.IsDemoLogined)
                return;

            string dataFilePath_ = Path.Combine(ConstValue.TEMP_FOLDER, FILE_NAME);
            string json = JsonConvert.SerializeObject(old);
            File.WriteAllText(dataFilePath_, json);

            string oscfgPath = Path.Combine(ConstValue.TEMP_FOLDER, FOLDER, sn + ".oscfg");
            if (File.Exists(oscfgPath))
            {
                File.Delete(oscfgPath);
            }
        }

        /// <summary>
        /// Checks that the page parameters are valid and that a selected irregular cabinet has
        /// modules; the first failing check shows a translated error from the parent form's table
        /// and returns false.
        /// </summary>
        private bool VertifyScannerData(ScannerData scannerData)
        {
            if (!scannerData.IsParametersValidate)
            {
                //错误提示：当前页面中的一些参数不合理，请仔细检查页面中红色字体的参数值！
                string msg = _parent.GetLangTextFromLangAdjustTable("UnsuitableRedParas", "当前页面中的一些参数不合理，请仔细检查页面中红色字体的参数值！");
                ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            if (scannerData.RadioButton_IrregularChecked && !DetectIrregualarIsValid(scannerData.ScanBdProperty))
            {
                //错误提示：选择了异形箱体，但没有构造该异形箱体！
                string msg = _parent.GetLangTextFromLangAdjustTable("SelIrrNoConstruct", "选择了异形箱体，但没有构造该异形箱体！");
                ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            return true;
        }

        private bool DetectIrregualarIsValid(ScanBoardProperty scanBoardProperty)
        {
            // Valid only when the irregular cabinet property exists and its module list holds at
            // least one module.
            if (scanBoardProperty.IrCabinetProp == null
                || scanBoardProperty.IrCabinetProp.ModuleListInCabinet == null
                || scanBoardProperty.IrCabinetProp.ModuleListInCabinet.Count <= 0)
                return false;

            return true;
        }
        #endregion

        /// <summary>
        /// FAILED is the ExportResult default, and FAILED_MISS_SN means the device identity could
        /// not be obtained. CANCLE is set by exitHandle or by an exception while starting the
        /// device search, and the workers turn the latter into FAILED_MISS_SN.
        /// </summary>
        public enum ExportResultType
        {
            OK = 0,
            FAILED = 1,
            FAILED_MISS_SN = 2,
            CANCLE = 3
        }
    }
}
