/*
 * Builds an offline backup package for a LED controller and keeps a JSON registry of the packages
 * it has built. Export and Export_OnlineCheck both start the same way: they validate the scanner
 * data and start a worker thread. For a logged-in asynchronous device, the worker first collects
 * CPU, disk, real SN, MAC and version details. It then fills TEMP_FOLDER\offlineData with monitor
 * files from the monitor client and with backup files for the screen, sender, version and
 * receiving cards, and writes fileinfo.json and checklist.json. Finally it zips that folder into
 * <guid>.oscfg and renames the result to <sn>.oscfg. Export blocks on a modal progress dialog that
 * the worker closes, while the online check waits on an AutoResetEvent and reports failure by
 * throwing. Results travel through the shared _result field, and the static
 * asyncDeviceAffiliateInfo map carries SN and MAC from the device callbacks to the file writers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Bll.MultiLanguage;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Controller.ProtocolUtil;
using SyveTra.GigabitSystem.ExceptionClass;
using SyveTra.GigabitSystem.HardwareCalculator;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HardwareParameter;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.LoginPageSpace;
using SyveTra.GigabitSystem.LoginSpace;
using SyveTra.GigabitSystem.Messeage;
using SyveTra.GigabitSystem.Misc;
using SyveTra.GigabitSystem.Resource;
using SyveTra.GigabitSystem.ScanBoardConstruction;
using SyveTra.GigabitSystem.ScreenConstruction;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.IrregularCabinet;
using SyveTra.GigabitSystem.UserControls;
using SyveTra.GigabitSystem.WinformUse;
using SyveTra.SystemConfig;
using SyveTra.SystemConfig.ProtocolEnum;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System.Linq;
using SyveTra.GigabitSystem.Resource.Language;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Controller.ProtocolUtil.TGProtocol;
using SyveTra.GigabitSystem.DataClass.SystemSetting.TimingSetting;
using Evtavo.Platform.DAL.Player.Access.Common;
using Evtavo.Platform.DAL.Player.Access.Server.Info;
using SyveTra.GigabitSystem.Common.CloudDevice;
using Evtavo.Platform.DAL.Player.Access.SysOuter;
using Evtavo.Platform.DAL.Player.Access.TerminalMonitor;
using SyveTra.GigabitSystem.Component.LoginDeviceController;
using Evtavo.Platform.DAL.Player.Access.Version;
using Newtonsoft.Json;
using Nova.Zip;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Nova.GigabitController;


namespace SyveTra.GigabitSystem.UI {
	public class DataExportor {
        /// <summary>
        /// Root for language resources, &lt;base directory&gt;\Lang\; the constructor appends the
        /// language type folder and the resource file name to it.
        /// </summary>
        private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";
        private static string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";

        /// <summary>
        /// Default output folder under TEMP_FOLDER. LoadData and Remove resolve &lt;sn&gt;.oscfg
        /// files inside it, so packages stored elsewhere are not found through the registry.
        /// </summary>
        public const string FOLDER = "offline-data-backup";
        /// <summary>
        /// Registry of exported packages: a JSON list of OfflineData under TEMP_FOLDER. LoadData,
        /// both Register overloads and Remove read the whole file and rewrite it.
        /// </summary>
        public const string FILE_NAME = FOLDER + "/" + "offline.json";

        private Form_LEDScreenConfig _parent = null;
        BackUpFromParam _backUpFrom = null;

        /// <summary>
        /// Static tables, so every new instance replaces them for all instances.
        /// GetLangTextFromLangAdjustTable reads LangAdjustTable with lower-cased keys.
        /// </summary>
        public static Hashtable LangAdjustTable = null;
        public static Hashtable LangTable = null;

		/// <summary>
		/// Proxy for asynchronous devices, used for CPU, disk, MAC and device searches and for the
		/// equipment table. The asynchronous paths call it directly, so it must be supplied
		/// whenever an asynchronous device is logged in.
		/// </summary>
		private Common.ILCTServerMessageProxyAsyncDevice proxy = null;

		/// <summary>
		/// These are filled by device callbacks on worker or callback threads. SaveMonitorFiles
		/// later reads the CPU rate and SaveLedRegistationJson reads the width and height.
		/// </summary>
		private float tempCupRate = 0f, led_width, led_height;
		/// <summary>
		/// Sizes come from the first storage entry returned by GetDiskInfo, and stay 0 when there
		/// is no entry or no reply.
		/// </summary>
		private long tempAvilDisk = 0, tempTotalDisk = 0;
		/// <summary>
		/// Set in SaveMonitorFiles as "cpu+available+total+Internal Memory:-0-0" and written into
		/// the terminal-info data point of monitorData.json.
		/// </summary>
		private string TerminalInfo = "";
		/// <summary>
		/// Version details gathered either from the firmware callback or from the
		/// AsyncDeviceVersion singleton, then written as taurusVersion into updateConf.json.
		/// </summary>
		private TaurusVersion mTaurusVerion = new TaurusVersion();
		/// <summary>
		/// Reply of monitor client command 53, stored by SaveMonitorFiles. For a synchronous device
		/// it becomes the "sn" field of checklist.json, so saveJsonFile must run after
		/// SaveMonitorFiles.
		/// </summary>
		private string _RetSN = string.Empty;

        /// <summary>
        /// 异步设备相关信息
        /// </summary>
		private class AsyncDeviceAffiliateInfo
		{
            /// <summary>
            /// The SN reported by the device search or by AsyncDeviceVersion, with "-00" appended;
            /// for example, "X1" becomes "X1-00".
            /// </summary>
            public string realSn { get; set; }
            /// <summary>
            /// MAC text with every ':' removed before it is stored.
            /// </summary>
            public string mac { get; set; }
        }
        /// <summary>
        /// Static map keyed by AsyncDeviceDetail.LoginedDeviceSn and shared by both export paths
        /// and all instances. An entry is added only when its key is absent and is never replaced,
        /// so later exports for the same device reuse the first lookup.
        /// </summary>
        private static Dictionary<string, AsyncDeviceAffiliateInfo> asyncDeviceAffiliateInfo = new Dictionary<string, AsyncDeviceAffiliateInfo>();

        /// <param name="parent">父窗体 用来返回界面及信息</param>
        /// <param name="backUpFromParam">数据源</param>
        /// <param name="_proxy">异步设备代理类 解决连接断开问题</param>
        public DataExportor(Form_LEDScreenConfig parent, BackUpFromParam backUpFromParam, Common.ILCTServerMessageProxyAsyncDevice _proxy = null, bool isOnlineCheck = false, string onlineCheckFolder = "")
        {
            this._parent = parent;
            this._backUpFrom = backUpFromParam;
            this.proxy = _proxy;
            this._isOnlineCheck = isOnlineCheck;
            // For a normal export this is TEMP_FOLDER\offline-data-backup; for an online check it
            // is TEMP_FOLDER\<onlineCheckFolder>. The finished <sn>.oscfg is moved here.
            this._folder = Path.Combine(SyveTra.GigabitSystem.Common.ConstValue.TEMP_FOLDER, !isOnlineCheck ? FOLDER : onlineCheckFolder);
            // The path becomes Lang\<LangType>\Form_ExportScreenMonitorData.<LangType>.resources
            // under the base directory.
            string langfile = $"{APPLICATION_LANG_PATH}{SyveTra.GigabitSystem.Common.ConstValue.LangType}" + "\\";
            langfile += $"Form_ExportScreenMonitorData.{SyveTra.GigabitSystem.Common.ConstValue.LangType}.resources";

            // Both tables come from the same resource file, each from its own named section.
            MultiLanguageUtils.ReadLanguageResource(langfile, "Form_ExportScreenMonitorData", out LangTable);
            MultiLanguageUtils.ReadLanguageResource(langfile, "Form_ExportScreenMonitorDataAdjust_String", out LangAdjustTable);
        }

        /// <summary>
        /// Writes checklist.json, listing the file names (not paths) directly inside the backup and
        /// monitor folders; GetFiles does not recurse into subfolders. An existing file is deleted
        /// first. Any exception, including a missing folder or a missing map entry, is logged and
        /// returns false.
        /// </summary>
        private bool saveJsonFile(string backupPath, string monitorPath, string jsonFilename)
        {
            try
            {
                if (File.Exists(jsonFilename))
                {
                    File.Delete(jsonFilename);
                }

                var exportList = new JObject();
                JArray backup = new JArray();
                // For an asynchronous device the real SN must already be in the map, or the
                // indexer throws and the method returns false. A synchronous device uses _RetSN
                // from command 53 instead.
                if (AsyncDeviceDetail.IsLogined)
                {
                    exportList.Add("sn", asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].realSn);
                }
                else
                {
                    exportList.Add("sn", _RetSN);
                }
                exportList.Add("type", AsyncDeviceDetail.IsLogined ? "async" : "sync");
                // Windows file time counts 100-nanosecond intervals; dividing by 1000 gives the
                // value in 100-microsecond units.
                exportList.Add("time", DateTime.Now.ToFileTime() / 1000);

                DirectoryInfo directoryInfo = new DirectoryInfo(backupPath);
                FileInfo[] files = directoryInfo.GetFiles();
                foreach (var fileInfo in files)
                {
                    backup.Add(fileInfo.Name);
                }
                exportList.Add("backup", backup);
                JArray monitorFiles = new JArray();
                DirectoryInfo directoryMonitorInfo = new DirectoryInfo(monitorPath);
                FileInfo[] monitorInfos = directoryMonitorInfo.GetFiles();
                foreach (var fileInfo in monitorInfos)
                {
                    monitorFiles.Add(fileInfo.Name);
                }
                exportList.Add("monitor", monitorFiles);
                File.WriteAllText(jsonFilename, JsonConvert.SerializeObject(exportList));
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"saveJsonFile Error: {ex.ToString()} ");
                return false;
            }
        }

		/// <summary>
		/// Callback for proxy.GetAsyncDeviceMac. A nonzero error code only sets _asyncEvent, which
		/// ends the worker's 10-second wait; the worker then finds no map entry and reports
		/// FAILED_MISS_SN. On success it records the versions and passes control to
		/// GetAsyncDeviceAffiliateInfo, which sets the event itself.
		/// </summary>
		private void LoadDeviceAffiliateInfoAction(ResultInfo<object> result)
		{
            SystemLogCtrl.Info($"DeviceMacAction errorcode:{result.ErrorCode}");
            if (result.ErrorCode == 0)
            {
                // On error code 0 the payload is taken to be FirmwareVersionInfo; any other type
                // would make this cast throw inside the callback.
                var fresult = (FirmwareVersionInfo)result.obj;
                mTaurusVerion.firmwareVersion = fresult.FpgaVersion;
                mTaurusVerion.os = fresult.SystemVersion;
                mTaurusVerion.software = fresult.TerminalMainVersion;
                // Produces text such as "GMT+08:00" from the local UTC offset of this PC.
                mTaurusVerion.terminalTimeZone = $"{@"GMT"}{DateTime.Now.ToString("zzz")}";
                this.GetAsyncDeviceAffiliateInfo(AsyncDeviceDetail.LoginedDeviceSn, fresult);

            }
			else
			{
				_asyncEvent.Set();
			}
		}

		/// <summary>
		/// Finds the equipment-table entry whose FirstSenderSN equals sn, takes the host part of
		/// its key, and searches that host for the device. The callback stores the real SN, MAC and
		/// screen size. Every path, including early exits and exceptions, sets _asyncEvent so the
		/// waiting worker resumes.
		/// </summary>
		private void GetAsyncDeviceAffiliateInfo(string sn, FirmwareVersionInfo info)
		{
            SystemLogCtrl.Info($"GetAsyncDeviceAffiliateInfo sn:{sn}");
            // Only the first matching key is used; with no match screenId is null and the else
            // branch signals without adding an entry.
            string screenId = proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn).Select(equipment => equipment.Key).FirstOrDefault();
			mTaurusVerion.hardwareVersion = proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn).Select(equipment => equipment.Value).FirstOrDefault()?.ModuleID.ToString();
			
			string screendevice = screenId;
			// The key must contain exactly one ':'; for a key like "host:port" only "host" is
			// passed to the search. Any other shape skips the search and leaves the map unchanged.
			if(screendevice != null && screendevice.Split(':').Count() == 2)
			{
				try
				{
					proxy.SearchAsyncDeviceByIp(screendevice.Split(':')[0], (isOk, result) =>
					{
						// The lock on proxy serialises updates to the static map when search
						// callbacks arrive on different threads.
						lock (proxy)
						{
                            if (isOk)
                            {
                                // When the SN already has an entry, nothing is overwritten,
                                // including the screen size.
                                if (!asyncDeviceAffiliateInfo.Keys.Contains(sn))
                                {
                                    asyncDeviceAffiliateInfo.Add(sn, new AsyncDeviceAffiliateInfo()
                                    {
                                        realSn = $"{result.Sn}-00"
                                    });
                                    // The MAC is stored under LoginedDeviceSn, which is the same
                                    // key as sn because LoadDeviceAffiliateInfoAction passes that
                                    // value.
                                    asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac = info.Mac.Replace(":", "");
                                    led_height = result.ScreenHeight;
                                    led_width = result.ScreenWidth;
                                }
                            }
						}
						// The event is set whether or not the search succeeded. Without it the
						// worker would wait the full 10 seconds and report a missing SN.
						_asyncEvent.Set();
					});
				}
				catch (SocketException ex)
				{
                    SystemLogCtrl.Error(ex.ToString());

					// CANCLE makes the worker turn the result into FAILED_MISS_SN after its wait.
					// ShowMessageBox uses BeginInvoke from a non-UI thread, so the event is set
					// without waiting for the user.
					_result.Type = ExportResultType.CANCLE;
					string msg = GetLangTextFromLangAdjustTable("PortUsed", "端口被占用，请关闭 屏精灵桌面端 后打开。");
					ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
					_asyncEvent.Set();
				}
				catch (Exception ex)
				{
					SystemLogCtrl.Error(ex.ToString());

					_result.Type = ExportResultType.CANCLE;
					string msg = GetLangTextFromLangAdjustTable("GetTerminslSnFailedWithUnkonwError", "获取终端sn遇到错误，未知错误。");
					ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
					_asyncEvent.Set();
				}
			}
			else
			{
				_asyncEvent.Set();
			}
        }

        /// <summary>
        /// Reads the parameters of every receiving card, one request at a time. Cards whose
        /// serialised parameters are identical are grouped, so each distinct configuration is saved
        /// once together with the list of positions that use it.
        /// </summary>
        private DirScannerPropertyGroup GetDiffScanBoardProperty()
        {
            DirScannerPropertyGroup result = new DirScannerPropertyGroup();
            string resultstr;
            List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
            Dictionary<ScanBoardPosition, ScanBoardProperty> sucessmap = new Dictionary<ScanBoardPosition, ScanBoardProperty>();
            Dictionary<String, Tuple<ScanBoardProperty, List<ScanBoardPosition>>> map = new Dictionary<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>>();

            List<ScanBoardPosition> failList = new List<ScanBoardPosition>();
            // Only StandardLEDDisplayInfo and ComplexLEDDisplayInfo screens contribute regions;
            // any other screen type is skipped.
            foreach (var screen in _backUpFrom.Screens)
            {
                if (screen is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo ss = screen as StandardLEDDisplayInfo;
                    list.AddRange(ss.ScannerRegionList);
                }
                else if (screen is ComplexLEDDisplayInfo)
                {
                    ComplexLEDDisplayInfo ss = screen as ComplexLEDDisplayInfo;
                    list.AddRange(ss.ScanBoardRegionInfoList);
                }
            }
            // One event is reused for all reads and reset before each request, so each wait covers
            // only the current card.
            ManualResetEventSlim evt = new ManualResetEventSlim(false);
            foreach (var item in list)
            {
                ScanBoardPosition pos = new ScanBoardPosition();

                pos.SenderIndex = item.SenderIndex;
                pos.PortIndex = item.PortIndex;
                pos.ScanBdIndex = item.ConnectIndex;

                bool readresult = false;
                evt.Reset();

                PackageRequestReadData request = TGProtocolParser.ReadOnePackageSBParameters(
                 _backUpFrom.SelectCOM, item.SenderIndex, item.PortIndex, item.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, null,
                 delegate (object o, CompletePackageRequestEventArgs e)
                 {
                     try
                     {
                         // Removing the position from both collections first keeps it in at most
                         // one of them, even if the callback runs more than once.
                         failList.Remove(pos);
                         sucessmap.Remove(pos);
                         // A read counts only when PackResult and CommResult are both SUCCESS and
                         // AckCode is 0; anything else marks the position failed.
                         if (e.Request.PackResult != PackageResults.SUCCESS || e.Request.CommResult != Nova.IO.Port.CommResults.SUCCESS || e.Request.AckCode != 0)
                         {
                             failList.Add(pos);
                             readresult = false;
                         }
                         else
                         {
                             byte[] data;
                             if (TGProtocolParser.ParseOnePackageSBParameters(e.Request as PackageRequestReadData, out data))
                             {
                                 ScanBoardProperty tp = new ScanBoardProperty();
                                 tp.FromArray(data);
                                 sucessmap[pos] = tp;
                                 readresult = true;
                             }
                             else
                             {
                                 failList.Add(pos);
                                 readresult = false;
                             }
                         }
                     }
                     catch (Exception exc)
                     {
                         sucessmap.Remove(pos);
                         failList.Remove(pos);
                         failList.Add(pos);
                         readresult = false;
                         SystemLogCtrl.Error(exc.ToString());
                     }
                     // The event is set on every callback path, including the exception path, so
                     // the wait below ends as soon as a reply is handled.
                     evt.Set();
                 }
                );
                _backUpFrom.Proxy.SendRequestReadData(request);
                // Waits up to five times the simple-command timeout. On a timeout the loop moves
                // on, and that position appears in neither failList nor sucessmap.
                evt.Wait(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 5);
                SystemLogCtrl.Info($"GetDiffScanBoardProperty {"读取接收卡配置文件"} {item.SenderIndex} {item.PortIndex} {item.ConnectIndex} 结果 {(readresult ? "成功" : "失败")}");

            }
            evt.Dispose();
            result.ReadFail = new List<ScanBoardPosition>();
            result.SucessScanBoadMap = new Dictionary<ScanBoardProperty, List<ScanBoardPosition>>();
            result.ReadFail.AddRange(failList);
            // Grouping key is the JSON text of the property. For example, three cards with
            // identical parameters give one key holding all three positions, and a fourth card
            // with different parameters gives a second key.
            foreach (var item in sucessmap)
            {
                resultstr = JsonConvert.SerializeObject(item.Value);
                if (map.ContainsKey(resultstr))
                {
                    if (map[resultstr] != null)
                    {
                        map[resultstr].Item2.Add(item.Key);
                    }
                    else
                    {
                        map[resultstr] = new Tuple<ScanBoardProperty, List<ScanBoardPosition>>(item.Value, new List<ScanBoardPosition>() { item.Key });
                    }
                }
                else
                {
                    map.Add(resultstr, new Tuple<ScanBoardProperty, List<ScanBoardPosition>>(item.Value, new List<ScanBoardPosition>() { item.Key }));
                }
            }

            // Each group is checked with ReadFromScanBoard, using the group's first position.
            // Groups for which it returns false are dropped from SucessScanBoadMap and are not
            // added to ReadFail.
            BackUpFileSaver saver = new BackUpFileSaver();
            foreach (var item in map)
            {
                if (saver.ReadFromScanBoard(_backUpFrom, item.Value.Item1, item.Value.Item2.First()))
                {
                    result.SucessScanBoadMap.Add(item.Value.Item1, item.Value.Item2);
                }
            }
            SystemLogCtrl.Info($"GetDiffScanBoardProperty {"数据整理比对返回"} ");
            return result;
        }

        /// <summary>
        /// Routes start and stop requests for the progress dialog: true opens it with msg and the
        /// cancel-button setting, and false closes it.
        /// </summary>
        void ProcessFormEvent(bool isStartOrStop, string msg, bool isShowCancelButton)
        {
            if (isStartOrStop)
            {
                this.ShowProcessForm(msg, isShowCancelButton);
            }
            else
            {
                this.CloseProcessForm();
            }
        }

        /// <summary>
        /// Handler for the progress dialog's exit event. It aborts the running worker thread and
        /// marks the result CANCLE, for which Export shows no message. SaveScreenParams clears
        /// _SaveThread after the dialog returns, so later calls do nothing.
        /// </summary>
        public void exitHandle(object sender, EventArgs e)
        {
            if (_SaveThread != null)
            {
                _SaveThread.Abort();
                _result.Type = ExportResultType.CANCLE;
            }
        }

        #region 进度条相关
        /// <summary>
        /// 显示进度框
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // On the UI thread this shows the dialog modally, so the call returns only after
            // CloseProcessForm closes it. From any other thread it re-enters itself on the
            // parent's thread through Invoke.
            if (_parent.InvokeRequired == false)
            {
                if (_parent.Visible == false)
                {
                    //父窗口隐藏的话，可能很快就被关闭了，此时再显示或者现实一下会报异常
                    return;
                }

                // Both branches end by creating a fresh form; an existing undisposed form is
                // disposed first.
                if (_processForm == null || _processForm.IsDisposed == true)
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
                // Removing the handler before adding it keeps exitHandle subscribed exactly once.
                _processForm.ExitEvent -= exitHandle;
                _processForm.ExitEvent += exitHandle;
                _processForm.ShowDialog(_parent);
            }
            else
            {
                ShowProcessFormDele dele = new ShowProcessFormDele(ShowProcessForm);
                _parent.Invoke(dele, msg, isShowCancelButton);
            }
        }

        /// <summary>
        /// 关闭进度框
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            // The worker reaches this through Invoke. Because the UI thread is running the modal
            // dialog's message loop, the call can run there, and closing the form makes ShowDialog
            // return in SaveScreenParams.
            if (_parent.InvokeRequired == false)
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele dele = new CloseProcessFormDele(CloseProcessForm);
                _parent.Invoke(dele);
            }
        }

        /// <summary>
        /// 修改进度框提示文字
        /// </summary>
        protected virtual void ResetProcessFormText(string msg)
        {
            // Changes the dialog text on the UI thread; it does nothing when no live dialog
            // exists.
            if (_parent.InvokeRequired == false)
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele dele = new ResetProcessFormTextDele(ResetProcessFormText);
                _parent.Invoke(dele, msg);
            }
        }
        #endregion

        /// <summary>
        /// 切换工作线程
        /// </summary>
        private void ShowMessageBox(string msg, MessageBoxButtons buttons, MessageBoxIconType type)
        {
            // BeginInvoke queues the box without waiting, so a worker thread continues before the
            // user dismisses it.
            if (_parent.InvokeRequired)
            {
                _parent.BeginInvoke(new Action(() =>
                {
                    CustomMessageBox.ShowCustomMessageBox(_parent, msg, String.Empty, buttons, type);
                }));
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(_parent, msg, String.Empty, buttons, type);
            }
        }

        /// <summary>
        /// 将源目录下的所有文件及文件夹压缩到ZIP文件的便利方法
        /// </summary>
        /// <param name="source">源目录</param>
        /// <param name="s">压缩文件流</param>
        /// <param name="staticfile">干扰目录</param>
        public static void Compress(string source, ICSharpCode.SharpZipLib.Zip.ZipOutputStream s, string staticfile)
        {
            // Walks the directory recursively. Each file becomes an entry whose name is its path
            // with the staticfile prefix removed and backslashes turned into '/'.
            foreach (string file in Directory.GetFileSystemEntries(source))
            {
                if (Directory.Exists(file))
                {
                    Compress(file, s, staticfile);
                }
                else
                {
                    using (FileStream fs = File.OpenRead(file))
                    {
                        byte[] data = new byte[4096];
                        // Example: with staticfile "C:\T\offlineData\", the file
                        // "C:\T\offlineData\backup\screen.scr" becomes the entry
                        // "backup/screen.scr".
                        ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(file.Replace(staticfile, string.Empty).Replace("\\", "/"));
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);

                        int sourceBytes;
                        do
                        {
                            // Copies the file in 4096-byte chunks until Read returns 0.
                            sourceBytes = fs.Read(data, 0, data.Length);
                            s.Write(data, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
            }
        }

        /// <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="sourceFilePath">待压缩的文件夹路径</param>
        /// <param name="destinationZipFilePath">压缩后的文件路径</param>
        /// <returns></returns>
        public static bool CreateZip(string sourceFilePath, string destinationZipFilePath)
        {
            //确保Zip文件所在目录存在
            Directory.CreateDirectory(Path.GetDirectoryName(destinationZipFilePath));

            //压缩文件
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(destinationZipFilePath)))
            {
                // Level 0 stores entries without compression. The source folder doubles as the
                // prefix to strip, so entry names are relative to it; the callers pass it with a
                // trailing backslash so no name starts with '/'.
                s.SetLevel(0);
                Compress(sourceFilePath, s, sourceFilePath);
                s.Finish();
                s.Close();
            }
            // Success is judged only by the zip file existing after the stream is closed.
            return File.Exists(destinationZipFilePath);
        }

        #region 数据备份

        /// <summary>
        /// Writes the backup files into backupPath in a fixed order: screen.scr, sender.cfg,
        /// version.cfg, selfloader.rcfgx, one .rcfgx per distinct receiving-card configuration, and
        /// scrgxmap.map. The first failed save stops the method with a matching errMsg and errCode.
        /// An exception returns false, and the out values keep whatever the last completed step
        /// set.
        /// </summary>
        private bool SaveBackupFiles(BackUpFromParam upFromParam, string backupPath, out string errMsg, out SyveTra.GigabitSystem.SystemConfig.PingBossErrorCode errCode)
        {
            errMsg = "";
            errCode = PingBossErrorCode.成功;
            try
            {
                var screenfile = Path.Combine(backupPath, "screen.scr");
                // The screen layout is written through ScreenInfoAccessor, which is built from the
                // proxy, sender type and selected COM.
                bool bSaveScreen = new SyveTra.GigabitSystem.CommonInfoAccessor.ScreenInfoAccessor(upFromParam.Proxy, upFromParam.SenderType, upFromParam.SelectCOM).SaveDviScreenInfoToFile(screenfile, upFromParam.GraphicsDVI, upFromParam.Screens);

                SystemLogCtrl.Info($"SaveScreenParams {"保存screen.scr"} ");
                if (!bSaveScreen)
                {
                    errMsg = "保存文件[screen.scr]失败";
                    errCode = PingBossErrorCode.保存screenscr失败;
                    return false;
                }
                BackUpFileSaver saver = new BackUpFileSaver();
// 保存发送卡配置文件

                var sender = new SenderSaveConfig
                {
                    SenderType = upFromParam.SenderType,
                    SelectCOM = upFromParam.SelectCOM,
                    Redus = upFromParam.Redus
                };

                var senderSavefile = Path.Combine(backupPath, "sender.cfg");
                bool bSaveSender = saver.SaveObjToXmlFile<SenderSaveConfig>(sender, senderSavefile);
                SystemLogCtrl.Info($"SaveScreenParams {"保存sender.cfg"} ");
                if (!bSaveSender)
                {
                    errMsg = "保存文件[sender.cfg]失败";
                    errCode = PingBossErrorCode.保存sendercfg失败;
                    return false;
                }
// 保存软件版本文件
                VersionConfig version;
                if (upFromParam.Version != null)
                {
                    // When Version is present, the receiving-card program version, remark, ID and
                    // name come from it; otherwise only LCTVersion is kept.
                    version = new VersionConfig()
                    {
                        LCTVersion = upFromParam.LCTVersion,
                        ScanBDVersion = upFromParam.Version.ProgramVersion,
                        ScanBDRemark = upFromParam.Version.ProgramRemark,
                        ScanBDType = upFromParam.Version.ScanBoardID.ToString(),
                        ScanBDName = upFromParam.Version.ScanBoardName
                    };
                }
                else //V2情况下跳过
                {
                    version = new VersionConfig()
                    {
                        LCTVersion = upFromParam.LCTVersion,
                        ScanBDVersion = string.Empty,
                        ScanBDRemark = string.Empty,
                        ScanBDType = string.Empty,
                        ScanBDName = string.Empty
                    };
                }


                var versionfile = Path.Combine(backupPath, "version.cfg");
                bool bSaveVersion = saver.SaveObjToXmlFile<VersionConfig>(version, versionfile);
                SystemLogCtrl.Info($"SaveScreenParams {"保存version.cfg"} ");
                if (!bSaveVersion)
                {
                    errMsg = "保存文件[version.cfg]失败";
                    errCode = PingBossErrorCode.保存versioncfg失败;
                    return false;
                }
// 保存主控卡剩余配置文件
                string spersonalfile = "selfloader.rcfgx";
                var personalfile = Path.Combine(backupPath, spersonalfile);
                // selfloader.rcfgx holds the currently selected receiving-card property, not one
                // read back from the hardware.
                var bSaveSelect = saver.SaveScanBoardPropertyToFile(upFromParam.CurrentScanBD, personalfile, upFromParam.SelectCOM,upFromParam.Proxy,upFromParam.ChipMap);
                SystemLogCtrl.Info($"SaveScreenParams {"保存selfloader.rcfgx"} ");
                if (!bSaveSelect)
                {
                    errMsg = $"保存文件[{spersonalfile}]失败";
                    errCode = PingBossErrorCode.保存selfloadercfgx失败;
                    return false;
                }

                SystemLogCtrl.Info($"SaveScreenParams {"获取每张接收卡配置文件"} ");

                // This reads every receiving card in turn, so its duration grows with the card
                // count.
                var dirgroup = GetDiffScanBoardProperty();

                foreach (var item in dirgroup.SucessScanBoadMap)
                {
                    ScanBoardPosition positon = item.Value[0];
                    // The file is named after the group's first position; for example, sender 0,
                    // port 1, card 3 gives "0_1_3.rcfgx". SucessScanMarkMap then maps that file
                    // name to every position sharing the configuration.
                    string sfile = $"{positon.SenderIndex}_{positon.PortIndex}_{positon.ScanBdIndex}.rcfgx";
                    var file = Path.Combine(backupPath, sfile);
                    var bSave = saver.SaveScanBoardPropertyToFile(item.Key, file, upFromParam.SelectCOM,upFromParam.Proxy, upFromParam.ChipMap);
                    if (!bSave)
                    {
                        errMsg = $"保存文件[{sfile}]失败";
                        errCode = PingBossErrorCode.保存接收卡重复机型rcfgx失败;
                        return false;
                    }
                    dirgroup.SucessScanMarkMap.Add(sfile, item.Value);
                }

                var scanmapfile = Path.Combine(backupPath, "scrgxmap.map");
                // The map file serialises the whole group, including ReadFail and the
                // file-to-positions map built above.
                var bSaveMap = saver.SaveObjToXmlFile<DirScannerPropertyGroup>(dirgroup, scanmapfile);
                SystemLogCtrl.Info($"SaveScreenParams {"文件保存scrgxmap.map "} ");
                if (!bSaveMap)
                {
                    errMsg = "保存文件[scrgxmap.map]失败";
                    errCode = PingBossErrorCode.保存scrgxmapmap失败;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {

                SystemLogCtrl.Error($"SaveScreenParams Error: {ex.ToString()} ");
                return false;
            }
        }

        /// <summary>
        /// Gathers monitor data into monitorFilePath through the monitor client, then adjusts the
        /// files by device type. A synchronous device has updateConf.json and rcdeviceInfo.json
        /// removed. An asynchronous device has rcdeviceInfo.json, register.json, updateConf.json
        /// and monitorData.json rewritten with its SN, MAC, versions and terminal figures. Each
        /// failure returns false with its own error code, and the callers retry the whole method.
        /// </summary>
        private bool SaveMonitorFiles(string monitorFilePath, string backupfilename, out string errMsg, out SyveTra.GigabitSystem.SystemConfig.PingBossErrorCode errCode)
        {
            errMsg = "";
            errCode = PingBossErrorCode.成功;

// 保存数据
            try
            {

                string mac;
                string sn;
                // _sn is cleared first and set only after a non-empty SN is found;
                // SaveScreenParams later uses it to name the final .oscfg.
                _sn = string.Empty;

                if (AsyncDeviceDetail.IsLogined)
                {
                    // For an asynchronous device the map entry must already exist, which the
                    // worker checks before calling. A synchronous device uses the host MAC and
                    // DeviceDetail's SN.
                    mac = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac;
                    sn = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].realSn;
                }
                else
                {
                    mac = Form_SaveBackUpToICare.GetMACAddress("");
                    sn = DeviceDetail.LoginedDeviceSn;
                }

                if (sn == string.Empty)
                {
                    errMsg = "获取SN为空";
                    errCode = PingBossErrorCode.获取sn为空;
                    return false;
                }

                _sn = sn;
                // 获取监控数据
                var arg = new
                {
                    sourceFolder = monitorFilePath,
                    folderName = backupfilename,
                    mac = mac,
                    sn = sn,
                    isAsync = AsyncDeviceDetail.IsLogined
                };
                string strArg = JsonConvert.SerializeObject(arg);
                // Runs monitor client command 58 with the JSON argument, then polls command 59
                // until it reports completion.
                SyveTra.GigabitSystem.MonitorClientManager.MonitorClient.Instance().ExecuteCommand(58, strArg, true);
                // The loop body can run 122 times: once before the first test, then for each
                // tested value from 120 down to 0. With a one-second sleep after each unfinished
                // poll, that is about two minutes.
                int wait_count = 120;
                bool isFinished = false;
                do
                {
                    var flag = MonitorClientManager.MonitorClient.Instance().ExecuteCommand(59, string.Empty, true);

                    // An empty reply counts as finished. A reply that is neither "True" nor
                    // "False" makes bool.Parse throw, and the outer catch returns 未知异常.
                    if (string.IsNullOrEmpty(flag) || bool.Parse(flag))
                    {//完成监控数据获取
                        isFinished = true;
                        break;
                    }
                    Thread.Sleep(1000);
                }
                while (wait_count-- >= 0);

                if (!isFinished)
                {
                    errMsg = "2Min仍未获取到监控数据";
                    errCode = PingBossErrorCode.二分钟找不到监控数据;
                    return false;
                }

                // 是否更新rcDeviceInfo.json 的拓扑信息
                _RetSN = MonitorClientManager.MonitorClient.Instance().ExecuteCommand(53, strArg, false);

                // Any reply containing "Error" fails this attempt; otherwise the reply stays in
                // _RetSN for checklist.json.
                if (_RetSN.Contains("Error"))
                {
                    errMsg = "上传拓扑信息失败";
                    errCode = PingBossErrorCode.上传拓扑信息失败;
                    return false;
                }

                var updateConfInfo = monitorFilePath + "\\updateConf.json";
                var rcInfo = monitorFilePath + "\\rcdeviceInfo.json";
                var registerInfo = monitorFilePath + "\\register.json";
                var monitorDataInfo = monitorFilePath + "\\monitorData.json";
                // For a synchronous device these two files are removed so they do not enter the
                // package; register.json and monitorData.json are left as produced.
                if (!AsyncDeviceDetail.IsLogined)
                {
                    if (File.Exists(updateConfInfo))
                    {
                        File.Delete(updateConfInfo);
                    }
                    if (File.Exists(rcInfo))
                    {
                        File.Delete(rcInfo);
                    }

                }
                else
                {
                    // 更新rcDeviceInfo 的CardSnInfo 的tcardSnInfo
                    string line = string.Empty;
                    string json = string.Empty;
                    string text;
                    if (File.Exists(rcInfo))
                    {
                        // Lines are joined without separators, which still forms valid JSON text
                        // for the parser.
                        using (StreamReader srRead = new StreamReader(rcInfo))
                        {
                            while ((line = srRead.ReadLine()) != null)
                            {
                                json += line;
                            }
                        }
                        dynamic result = JsonConvert.DeserializeObject(json);
                        // The three fields are replaced only when the map holds the device. For
                        // example, MAC "001122" and real SN "X1-00" give the Identifier
                        // "001122+X1-00". Without an entry, the file is rewritten with its parsed
                        // content unchanged.
                        if (!string.IsNullOrEmpty(AsyncDeviceDetail.LoginedDeviceSn) && asyncDeviceAffiliateInfo.Keys.Contains(AsyncDeviceDetail.LoginedDeviceSn))
                        {
                            result["Identifier"] = $"{asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac}+{asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].realSn}";
                            // Milliseconds since the Unix epoch, as text.
                            result["Timestamp"] = GetTimeStamp();
                            result["SequenceNumber"] = "";
                        }
                        text = JsonConvert.SerializeObject(result);
                        using (StreamWriter swWrite = new StreamWriter(rcInfo))
                        {
                            swWrite.WriteLine(text);
                        }
                    }
                    else
                    {
                        errMsg = "rcdeviceInfo.json不存在";
                        errCode = PingBossErrorCode.rcdeviceInfo_json失败;

                        // The caller decides whether to retry or report the failure.
                        return false;
                    }


                    // 删除上一次拓扑信息文件
                    try
                    {
                        // register.json is deleted and regenerated. SaveLedRegistationJson writes
                        // to the fixed offlineData\monitor folder, which is the monitorFilePath
                        // both callers pass.
                        if (File.Exists(registerInfo)) {
                            File.Delete(registerInfo);
                        }
                        SaveLedRegistationJson();
                    }
                    catch (Exception)
                    {
                        errMsg = "register.json保存失败";
                        errCode = PingBossErrorCode.register_json失败;
                        return false;
                    }

                    //UpdateConf 增加终端信息
                    try
                    {
                        string updateConfInfoLine = string.Empty;
                        string updateConfInfoJson = string.Empty;
                        // A missing updateConf.json is skipped without error; an existing one gets
                        // taurusVersion replaced by mTaurusVerion.
                        if (File.Exists(updateConfInfo)) {
                            using (StreamReader srRead = new StreamReader(updateConfInfo)) {
                                while ((updateConfInfoLine = srRead.ReadLine()) != null) {
                                    updateConfInfoJson += updateConfInfoLine;
                                }
                            }

                            var updateConfInfoResult = JsonConvert.DeserializeObject<UpdataConfigInfo>(updateConfInfoJson);
                            updateConfInfoResult.taurusVersion = mTaurusVerion;
                            var updateConfInfoResText = JsonConvert.SerializeObject(updateConfInfoResult);
                            using (StreamWriter swWrite = new StreamWriter(updateConfInfo)) {
                                swWrite.WriteLine(updateConfInfoResText);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        errMsg = "updateConf.json保存失败";
                        errCode = PingBossErrorCode.updateConf_json失败;
                        return false;
                    }


                    // 更新monitordata CPU内存
                    if (AsyncDeviceDetail.IsLogined)
                    {
                        try
                        {

                            // Example: CPU 12.5 with 1000 available and 4000 total gives
                            // "12.5+1000+4000+Internal Memory:-0-0".
                            TerminalInfo = $"{tempCupRate}+{tempAvilDisk}+{tempTotalDisk}+Internal Memory:-0-0";

                            string monitorLine = string.Empty;
                            string monitorJson = string.Empty;
                            if (File.Exists(monitorDataInfo))
                            {
                                using (StreamReader srRead = new StreamReader(monitorDataInfo))
                                {
                                    while ((monitorLine = srRead.ReadLine()) != null)
                                    {
                                        monitorJson += monitorLine;
                                    }
                                }
                                List<WebPacketData> result = JsonConvert.DeserializeObject<List<WebPacketData>>(monitorJson);
                                foreach (var item in result)
                                {
                                    var collect = JsonConvert.DeserializeObject<List<DataPoint>>(item.DataPointCollection);
                                    foreach (DataPoint data in collect)
                                    {
                                        //终端信息
                                        if (data.Key == "B|A|0|01")
                                        {
                                            // The terminal-info data point takes the text built
                                            // above, replacing whatever the monitor client wrote.
                                            data.Value = TerminalInfo;
                                        }

                                        // The text is compared case-insensitively, and "hdmi" and
                                        // "dvi" are exchanged, so a value read as "hdmi" is
                                        // written as "DVI" and the other way round. A null Value
                                        // throws here and ends in the monitorData.json failure.
                                        if (data.Value.ToString().ToLower() == "hdmi")
                                            data.Value = "DVI";
                                        else if (data.Value.ToString().ToLower() == "dvi")
                                            data.Value = "HDMI";
                                    }
                                    // Each collection is read as plain JSON and written back as
                                    // GZip-compressed serialised JSON, replacing the original
                                    // text.
                                    item.DataPointCollection = GZipCompression.Compress(JsonConvert.SerializeObject(collect));
                                }
                                var textresult = JsonConvert.SerializeObject(result);
                                using (StreamWriter swWrite = new StreamWriter(monitorDataInfo))
                                {
                                    swWrite.WriteLine(textresult);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            errMsg = "monitorData.json保存失败";
                            errCode = PingBossErrorCode.monitorData_json失败;
                            return false;
                        }
                        
                    }
                }

                return true;
            }
            catch (Exception ex)
            {

                // An unexpected exception reports its message with 未知异常; the retry loops in the
                // callers treat it like any other failure.
                errMsg = ex.Message;
                errCode = PingBossErrorCode.未知异常;

                SystemLogCtrl.Error($"SaveScreenParams Error: {ex.ToString()} ");
                return false;
            }
        }

        /// <summary>
        /// Runs the whole export on _SaveThread while the calling thread shows the modal progress
        /// dialog. The worker closes the dialog on every exit path, which lets this method
        /// continue, copy the worker's error values and return _result. If the parent form is
        /// hidden, ShowProcessForm returns at once and this method does not wait for the worker.
        /// </summary>
        private ExportResult SaveScreenParams(BackUpFromParam upFromParam, string path, string backupfilename, out string errMsg, out SyveTra.GigabitSystem.SystemConfig.PingBossErrorCode errCode)
		{

            // A fresh result per call, written by the worker, by the SN lookup callbacks and by
            // exitHandle.
            _result = new ExportResult();
			

            // 1 保存screen.scr
            // 2 保存发送卡配置文件
            // 3 保存版本文件

            errMsg = "";
            errCode = PingBossErrorCode.成功;
            string errMsg2 = "";
            SyveTra.GigabitSystem.SystemConfig.PingBossErrorCode errCode2 = PingBossErrorCode.成功;
            _SaveThread = new Thread(() =>
            {
                try
                {
                    // 保存获取TemCup
                    if (AsyncDeviceDetail.IsLogined)
                    {
                        // An empty task serves as a completion signal: the CPU and disk callbacks
                        // start it, and the Wait(5000) below limits how long the export waits for
                        // those figures.
                        Task monitorFinish = new Task(() =>
                        {
                        });

                        proxy.GetCpuRate(AsyncDeviceDetail.LoginedDeviceSn, result =>
                        {
                            // The CPU rate is stored before the disk query is sent, so a failed
                            // disk query keeps the CPU figure and leaves the disk sizes at their
                            // previous values.
                            tempCupRate = result.t.Value;
                            proxy.GetDiskInfo(AsyncDeviceDetail.LoginedDeviceSn, (sucResult) =>
                            {
                                if (sucResult != null)
                                {
                                    // Only the first storage entry is used; with none, both sizes
                                    // become 0.
                                    var storageInfo = sucResult.t.storageInfos.FirstOrDefault();
                                    tempAvilDisk = storageInfo == null ? 0 : storageInfo.DiskAvailableSize;
                                    tempTotalDisk = storageInfo == null ? 0 : storageInfo.DiskTotalSize;
                                }
                                monitorFinish.Start();
                            }, errResult =>
                            {
                                monitorFinish.Start();
                            });
                        }, result =>
                        {
                            monitorFinish.Start();
                        });
// 需要获取SN的情形需要添加判定，在线时需预防没拿到SN的情况
// 获取mac地址 去掉：
                        if (String.IsNullOrEmpty(AsyncDeviceVersion.Instance().RealSN))
                        {
                            _asyncEvent = new ManualResetEventSlim(false);
                            proxy.GetAsyncDeviceMac(AsyncDeviceDetail.LoginedDeviceSn, LoadDeviceAffiliateInfoAction);
                            // A timeout ends the export as FAILED_MISS_SN and closes the dialog so
                            // the modal wait in the caller ends.
                            if (!_asyncEvent.Wait(10000))
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;

                                this.ProcessFormEvent(false, "", true);

                                return;
                            }

                            // CANCLE here comes from an exception in GetAsyncDeviceAffiliateInfo
                            // and is reported as a missing SN.
                            if (_result.Type == ExportResultType.CANCLE)
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;

                                this.ProcessFormEvent(false, "", true);

                                return;
                            }

                            // The event can be set without an entry being added (error code, no
                            // matching equipment, failed search), so presence in the map is
                            // checked explicitly.
                            if (!asyncDeviceAffiliateInfo.ContainsKey(AsyncDeviceDetail.LoginedDeviceSn))
                            {
                                _result.Type = ExportResultType.FAILED_MISS_SN;
                                _result.FilePath = string.Empty;

                                this.ProcessFormEvent(false, "", true);

                                return;
                            }
                        }
                        else
                        {
                            string sn = AsyncDeviceDetail.LoginedDeviceSn;
                            if (!asyncDeviceAffiliateInfo.ContainsKey(sn))
                            {
                                // An existing entry is kept, matching the callback path's add-once
                                // rule.
                                asyncDeviceAffiliateInfo.Add(sn, new AsyncDeviceAffiliateInfo
                                {
                                    realSn = AsyncDeviceVersion.Instance().RealSN + "-00"
                                });
                                asyncDeviceAffiliateInfo[sn].mac = AsyncDeviceVersion.Instance().Mac.Replace(":", "");
                            }

                            mTaurusVerion.firmwareVersion = AsyncDeviceVersion.Instance().FpgaVersion;
                            mTaurusVerion.os = AsyncDeviceVersion.Instance().SystemVersion;
                            mTaurusVerion.software = AsyncDeviceVersion.Instance().TerminalMainVersion;
                            mTaurusVerion.terminalTimeZone = $"{@"GMT"}{DateTime.Now.ToString("zzz")}";
                            mTaurusVerion.hardwareVersion = proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn).Select(equipment => equipment.Value).FirstOrDefault().ModuleID.ToString();
                        }

                        // The CPU and disk queries run alongside the SN lookup, so this wait adds
                        // at most 5 seconds after it.
                        monitorFinish.Wait(5000);
                    }                    

                    // The staging tree is fixed under TEMP_FOLDER and shared by both export paths
                    // and SaveLedRegistationJson, so two exports running at once would write into
                    // the same folders.
                    string tempDocumentPath = Path.Combine(SyveTra.GigabitSystem.Common.ConstValue.TEMP_FOLDER, "offlineData");
                    string backupTempPath = Path.Combine(tempDocumentPath, "backup");
                    string monitorTempPath = Path.Combine(tempDocumentPath, "monitor");

                    // Only files directly inside backup and monitor are deleted; missing folders
                    // are created. Files at the staging root are replaced later when written.
                    if (Directory.Exists(tempDocumentPath))
                    {
                        if (Directory.Exists(backupTempPath))
                        {
                            var files = Directory.GetFiles(backupTempPath);
                            if (files != null && files.Length > 0)
                            {
                                foreach (var file in files) {
                                    File.Delete(file);
                                }
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(backupTempPath);
                        }

                        if (Directory.Exists(monitorTempPath))
                        {
                            var files = Directory.GetFiles(monitorTempPath);
                            if (files != null && files.Length > 0)
                            {
                                foreach (var file in files)
                                {
                                    File.Delete(file);
                                }
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(monitorTempPath);
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(tempDocumentPath);
                        Directory.CreateDirectory(backupTempPath);
                        Directory.CreateDirectory(monitorTempPath);
                    }

                    // A temporary zip named after the GUID is built in the target folder and later
                    // renamed once the SN is known; a leftover with the same name is removed.
                    var fullPath = path + "\\" + backupfilename + ".oscfg";
                    if (File.Exists(fullPath))
                    {
                        File.Delete(fullPath);
                    }


                    // Retry trace: a failed attempt tests 5, 4, 3, 2, 1 and continues, then tests
                    // 0 and gives up. That allows 6 attempts with 5 pauses of 5 seconds.
                    int waitMilli = 5;
// 保存数据
                    while (true)
                    {
                        if (SaveMonitorFiles(monitorTempPath, backupfilename, out errMsg2, out errCode2))
                        {
                            break;
                        }

                        if (waitMilli-- <= 0)
                        {
                            _result.Type = ExportResultType.FAILED;
                            _result.FilePath = string.Empty;

                            this.ProcessFormEvent(false, "", true);

                            return;
                        }
                        Thread.Sleep(5000);
                    }

                    // Backup files get a single attempt here, whereas the online check retries
                    // them.
                    if (!SaveBackupFiles(upFromParam, backupTempPath, out errMsg2, out errCode2))
                    {
                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;

                        this.ProcessFormEvent(false, "", true);

                        return;
                    }

                    // screen and rude reflect whether screens and redundancy entries exist; rcfgx
                    // and version are always marked present.
                    var fileinfo = new BackUpFileExInfo();
                    fileinfo.screen = _backUpFrom.Screens != null && _backUpFrom.Screens.Count > 0;
                    fileinfo.rcfgx = true;
                    fileinfo.rude = _backUpFrom.Redus != null && _backUpFrom.Redus.Count > 0;
                    fileinfo.version = true;


                    var fileInfoText = JsonConvert.SerializeObject(fileinfo);

                    var FileInfoPath = tempDocumentPath + "\\fileinfo.json";
                    if (File.Exists(FileInfoPath)) {
                        File.Delete(FileInfoPath);
                    }

                    File.WriteAllText(FileInfoPath, fileInfoText);

                    var checklist = tempDocumentPath + "\\checklist.json";

                    // checklist.json is written after both folders are filled because it lists
                    // their file names.
                    if (!saveJsonFile(backupTempPath,monitorTempPath, checklist)) {
                        errMsg2 = "保存文件[checklist.json]失败";
                        errCode2 = PingBossErrorCode.保存checklistjson失败;

                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;

                        this.ProcessFormEvent(false, "", true);

                        return;
                    }

//压缩为 oscfg
                    tempDocumentPath += "\\";

                    // The trailing backslash added above makes Compress strip the full prefix, so
                    // entries are named like "backup/screen.scr" and "fileinfo.json".
                    bool bZip = CreateZip(tempDocumentPath, fullPath);
                    SystemLogCtrl.Info($"SaveScreenParams {"最终文件压缩完成"} ");

                    if (!bZip)
                    {
                        errMsg2 = "保存文件[XXX.Oscfg]失败";
                        errCode2 = PingBossErrorCode.保存OSCfg失败;

                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;

                        this.ProcessFormEvent(false, "", true);

                        return;
                    }
					// The final name uses the SN set by SaveMonitorFiles, so a new export for the
					// same device replaces its earlier package.
					string filName = _sn + ".oscfg";
					string filPath = Path.Combine(_folder, filName);

					if (File.Exists(filPath))
					{
						File.Delete(filPath);
					}

					File.Move(fullPath, filPath);
					fullPath = filPath;

					// The registry stores only the file name with status NotBinding; LoadData
					// rebuilds FullPath by joining it with FOLDER.
					Register(_sn, _backUpFrom.SenderType, OfflineDataStatus.NotBinding, filName);
                   
                    _result.FilePath = fullPath;
                    _result.Type = ExportResultType.OK;

                    this.ProcessFormEvent(false, "", true);
                }
                catch (Exception e)
                {

                    // Any exception in the worker becomes FAILED and still closes the dialog so
                    // the caller's modal wait ends.
                    SystemLogCtrl.Error($"SaveScreenParams Error: {e.ToString()} ");
                    errMsg2 = e.Message;
                    errCode2 = PingBossErrorCode.未知异常;

                    _result.Type = ExportResultType.FAILED;
                    _result.FilePath = string.Empty;

                    this.ProcessFormEvent(false, "", true);
                }
            });
            _SaveThread.Start();
            // This call blocks on the modal dialog until the worker closes it, so the error values
            // copied next are the worker's final ones.
            this.ProcessFormEvent(true, GetLangTextFromLangAdjustTable("ExportingOfflineFile", "正在生成备份文件"),true);

            errMsg = errMsg2;
            errCode = errCode2;
            // Clearing the thread makes a later exit event do nothing.
            _SaveThread = null;

            return _result;
        }

        /// <summary>
        /// Writes a single-card registration request for the logged-in asynchronous device, using
        /// the MAC, real SN and screen size from the search callback. A missing map entry throws,
        /// which SaveMonitorFiles reports as a register.json failure.
        /// </summary>
        private void SaveLedRegistationJson() {
            var registationInfos = new List<LedRegistationInfo>();

            registationInfos.Add(new LedRegistationInfo {
                card_num = "0-0-0",
                mac = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac,
                sn_num = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].realSn,
                led_height = led_height, led_width = led_width, IsReregistering = false,
                ControlSystem = ControlSystemType.Taurus, Latitude = 0, Longitude = 0, UserID = String.Empty,
                led_name = string.Empty, IsSupperDisplay = false, BasicSNList = new List<String>()
            });
            
            var request = new LedRegistationRequest {
                User = "", RegistationInfos = registationInfos,
                Mac = asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac,
                IsReregistering = true, CombinScreens = null
            };

            var text = JsonConvert.SerializeObject(request);
            string tempDocumentPath = Path.Combine(SyveTra.GigabitSystem.Common.ConstValue.TEMP_FOLDER, "offlineData");
            string registerPath = Path.Combine(tempDocumentPath, "monitor") + "\\register.json";
            File.WriteAllText(registerPath, text);
        }

		private string GetTimeStamp()
		{
			// Whole milliseconds since the Unix epoch in UTC; for example, 1.5 seconds after the
			// epoch gives "1500".
			return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0))
				.TotalMilliseconds).ToString();
		}
#endregion

		/// <summary>
		/// CANCLE is set by the cancel button and by exceptions during the SN lookup; the worker
		/// turns the latter into FAILED_MISS_SN.
		/// </summary>
		public enum ExportResultType
		{
			OK,
			FAILED,
			FAILED_MISS_SN,
			CANCLE
		}

		public class ExportResult
		{
			/// <summary>
			/// Defaults to FAILED, so a result that no path updates counts as a failure.
			/// </summary>
			public ExportResultType Type { get; set; } = ExportResultType.FAILED;
			public string FilePath { get; set; } = string.Empty;
        }

        private ExportResult _result = null;
        private bool _isOnlineCheck = false; // 如果是在线校验文件 则正式导出时不需要
        private Form_ProcessingEx _processForm = null;
        private String _folder = string.Empty;
		private string _sn = string.Empty;
		private Thread _SaveThread = null;
		private Thread _SaveThread_OnlineCheck = null;
		/// <summary>
		/// Created anew for each SN lookup on the worker thread and set by the lookup callbacks.
		/// </summary>
		private ManualResetEventSlim _asyncEvent = null;
		private ManualResetEventSlim _asyncEvent_OnlineCheck = null;
		/// <summary>
		/// User-facing export. Demo logins only see the success form. Invalid scanner data shows a
		/// message and stops. Otherwise it runs SaveScreenParams and reports OK, FAILED or
		/// FAILED_MISS_SN; CANCLE shows nothing.
		/// </summary>
		public void Export()
		{
            if (AsyncDeviceDetail.IsDemoLogined)
            {
                Form_SaveResultSucess_Solidify demoForm = new Form_SaveResultSucess_Solidify();
                demoForm.ShowDialog(this._parent);
                return;
            }

            if (!VertifyScannerData(_backUpFrom.ScannerData))
            {
                return;
            }

			string fileFolder = _folder;
			
            // A GUID names the temporary zip, since the device SN is not known until
            // SaveMonitorFiles runs.
            string checkMd5FileName = Guid.NewGuid().ToString();
            string errMsg = "";
            PingBossErrorCode errCode = PingBossErrorCode.成功;
			ExportResult bRes = SaveScreenParams(_backUpFrom, fileFolder, checkMd5FileName, out errMsg, out errCode);


		    if (bRes.Type == ExportResultType.OK)
            {
                // The proxy's search resource is released only when the device is not synchronous.
                if (!DeviceDetail.IsSyncDevice)
                {
                    proxy.ReleaseSearchResource();
                }

                Form_SaveResultSucess_Solidify msgForm = new Form_SaveResultSucess_Solidify();

                msgForm.ShowDialog(this._parent);
            }
            else if (bRes.Type == ExportResultType.FAILED)
            {
                // The numeric error code is appended in brackets after the localised text.
                string msg = GetLangTextFromLangAdjustTable("ExportingOfflineFileFailed", "备份文件生成失败")+$"[{(int)errCode}]";
                ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else if (
                bRes.Type == ExportResultType.FAILED_MISS_SN)
            {
                string msg = GetLangTextFromLangAdjustTable("GetTerminalSnFailedNew", "备份系统配置文件失败，请关闭 屏精灵桌面端 或将T卡升级到V3.7及以上版本后重试。");
                ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Keys are lower-cased before lookup, so "PortUsed" matches the entry "portused". The
        /// default text is returned when the table is not loaded or has no such key.
        /// </summary>
        private static string GetLangTextFromLangAdjustTable(string key, string defaultText)
        {
            if (LangAdjustTable == null)
            {
                return defaultText;
            }
            else if (LangAdjustTable.ContainsKey(key.ToLower()))
            {
                return LangAdjustTable[key.ToLower()] as string;
            }
            else
            {
                return defaultText;
            }
        }



        private delegate void ResetProcessFormTextDele(string msg);
		private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
		private delegate void CloseProcessFormDele();


        /// <summary>
        /// Returns the registry entries. A demo login gets one fixed sample entry; otherwise the
        /// list comes from offline.json, or is empty when that file is missing. Each entry's
        /// FullPath is rebuilt from FOLDER and its stored file name.
        /// </summary>
        public static List<OfflineData> LoadData()
        {
            List<OfflineData> result = new List<OfflineData>();
            if (AsyncDeviceDetail.IsDemoLogined)
            {
                // 演示模式下 构造一个数组 把下载文件按钮打开 然后点击后提示 请登陆
                OfflineData item = new OfflineData()
                {
                    SN = "9912310000999999",
                    DeviceType = NSCardType.TX6,
                    CreateAt = DateTime.Now,
                    Status = OfflineDataStatus.NotBinding,
                    FullPath = string.Empty,
                };
                result.Add(item);
            }
            else
            {
                string tempFile = Path.Combine(ConstValue.TEMP_FOLDER, FILE_NAME);
                if (File.Exists(tempFile))
                {
                    string t = File.ReadAllText(tempFile);
                    // The deserialised list replaces the empty one created above.
                    result = JsonConvert.DeserializeObject<List<OfflineData>>(t);
                }

                foreach (var item in result)
                {
                    item.FullPath = Path.Combine(ConstValue.TEMP_FOLDER, DataExportor.FOLDER, item.FilePath);
                }
            }
            return result;
        }


        /// <summary>
        /// Adds or updates the registry entry for sn and rewrites offline.json. CreateAt is reset
        /// to now on every call, and both Status and StatusAuto take the given status.
        /// </summary>
        public static void Register(string sn, NSCardType senderType, OfflineDataStatus status, string dataFilePath)
        {
            var data = LoadData();
            var found = data.Find((t) => { return t.SN == sn; });
            if (found == null)
            {
                found = new OfflineData();
                found.SN = sn;
                found.CreateAt = DateTime.Now;
                data.Add(found);
            }
            found.DeviceType = senderType;
            found.Status = status;
            found.StatusAuto = status;
            found.FilePath = dataFilePath;
            found.CreateAt = DateTime.Now;

            string tempFile = Path.Combine(ConstValue.TEMP_FOLDER, DataExportor.FILE_NAME);
            string text = JsonConvert.SerializeObject(data);
            File.WriteAllText(tempFile, text);
        }

        /// <summary>
        /// Upserts an entry from a full OfflineData. DeviceType is always copied. The file is
        /// written only outside demo mode, so in demo mode the changes are lost.
        /// </summary>
        public static void Register(OfflineData input, Boolean isAuto = false)
        {
            var data = LoadData();
            var found = data.Find((t) => { return t.SN == input.SN; });
            if (found == null)
            {
                found = new OfflineData();
                found.SN = input.SN;
                found.CreateAt = DateTime.Now;
                data.Add(found);
            }
            found.DeviceType = input.DeviceType;

            // Only NotBinding, Error, BindDefaultFile and UnBinde overwrite Status and StatusAuto.
            // Sync and Binding keep the stored values, or the defaults for a new entry.
            switch (input.Status)
            {
                case OfflineDataStatus.NotBinding:
                case OfflineDataStatus.Error:
                case OfflineDataStatus.BindDefaultFile:
                case OfflineDataStatus.UnBinde:
                    found.Status = input.Status;
                    found.StatusAuto = input.StatusAuto;
                    break;
                case OfflineDataStatus.Sync:
                case OfflineDataStatus.Binding:
                    break;
            }

            if (!AsyncDeviceDetail.IsDemoLogined)
            {
                found.FilePath = input.FilePath;
                found.Remark = input.Remark;
                string tempFile = Path.Combine(ConstValue.TEMP_FOLDER, DataExportor.FILE_NAME);
                string text = JsonConvert.SerializeObject(data);
                File.WriteAllText(tempFile, text);
            }
        }

        /// <summary>
        /// Drops every entry with this SN and, outside demo mode, rewrites the registry and deletes
        /// &lt;sn&gt;.oscfg from FOLDER when it exists.
        /// </summary>
        public static void Remove(string sn)
        {
            var data = LoadData();
            data.RemoveAll((t) => { return t.SN == sn; });

            if (!AsyncDeviceDetail.IsDemoLogined)
            {
                string tempFile = Path.Combine(ConstValue.TEMP_FOLDER, DataExportor.FILE_NAME);
                string text = JsonConvert.SerializeObject(data);
                File.WriteAllText(tempFile, text);

                string f = Path.Combine(ConstValue.TEMP_FOLDER, DataExportor.FOLDER, $"{sn}.oscfg");
                if (File.Exists(f))
                {
                    File.Delete(f);
                }
            }
        }

        #region 因为接口不同 id 会有一定盈余
        /// <summary>
        /// Blocks an export when page parameters are invalid or when an irregular cabinet is
        /// selected but not built, showing the parent form's localised message.
        /// </summary>
        private bool VertifyScannerData(ScannerData scannerData)
        {
            if (!scannerData.IsParametersValidate)
            {
                var message = _parent.GetLangTextFromLangAdjustTable("UnsuitableRedParas", "当前页面中的一些参数不合理，请仔细检查页面中红色字体的参数值！");
                ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            if (scannerData.RadioButton_IrregularChecked && !DetectIrregualarIsValid(scannerData.ScanBdProperty))
            {
                string msg = _parent.GetLangTextFromLangAdjustTable("SelIrrNoConstruct", "选择了异形箱体，但没有构造该异形箱体！");

                ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            return true;
        }

        private bool DetectIrregualarIsValid(ScanBoardProperty scanBoardProperty)
        {
            // An irregular cabinet counts as built only when its property and module list exist
            // and the list has at least one module.
            if (scanBoardProperty.IrCabinetProp == null || scanBoardProperty.IrCabinetProp.ModuleListInCabinet == null || scanBoardProperty.IrCabinetProp.ModuleListInCabinet.Count <= 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region  在线校验功能使用到的接口

        /// <summary>
        /// Silent variant of Export for online checks. It returns true on OK and throws on every
        /// other result type; invalid scanner data also throws rather than returning false.
        /// </summary>
        public bool Export_OnlineCheck()
        {
            if (!VertifyScannerData_OnlineCheck(_backUpFrom.ScannerData))
            {
                return false;
            }

            string fileFolder = _folder;

            string checkMd5FileName = Guid.NewGuid().ToString();
            ExportResult bRes = SaveScreenParams_OnlineCheck(_backUpFrom, fileFolder, checkMd5FileName);


            if (bRes.Type == ExportResultType.OK)
            {
                SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck]保存结果成功");
                if (!DeviceDetail.IsSyncDevice)
                {
                    proxy.ReleaseSearchResource();
                }

                return true;
            }
            else if (bRes.Type == ExportResultType.FAILED)
            {
                SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck]保存结果失败 - ExportResultType.FAILED");
                throw new Exception("备份文件生成失败 ExportResultType.FAILED");
            }
            else if (bRes.Type == ExportResultType.FAILED_MISS_SN)
            {
                SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck]保存结果失败 - ExportResultType.FAILED_MISS_SN");
                throw new Exception("备份系统配置文件失败，请关闭Express或将T卡升级到V3.7及以上版本后重试。 ExportResultType.FAILED_MISS_SN:");
            }
            else
            {
                SystemLogCtrl.Info($"[VertifyScannerData_OnlineCheck]保存结果失败 - default：{bRes.Type}");
                throw new Exception($"备份系统配置文件失败，result.Type={bRes.Type} ");
            }
        }

        /// <summary>
        /// Same staging steps as SaveScreenParams, but with no progress dialog, no message boxes
        /// and no Register call. The caller blocks on SaveScreenParams_OnlineCheck_FinishedEvent,
        /// which every exit path of the worker sets.
        /// </summary>
        private ExportResult SaveScreenParams_OnlineCheck(BackUpFromParam upFromParam, string path, string backupfilename)
        {

            _result = new ExportResult();

            // 1 保存screen.scr
            // 2 保存发送卡配置文件
            // 3 保存版本文件
            _SaveThread_OnlineCheck = new Thread(() =>
            {
                try
                {
                    SystemLogCtrl.Info($"[SaveScreenParams_OnlineCheck] _SaveThread_OnlineCheck 开始");
                    // 保存获取TemCup
                    if (AsyncDeviceDetail.IsLogined)
                    {
                        SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 异步卡数据获取");
                        Task monitorFinish = new Task(() =>
                        {
                        });

                        proxy.GetCpuRate(AsyncDeviceDetail.LoginedDeviceSn, result =>
                        {
                            tempCupRate = result.t.Value;
                            proxy.GetDiskInfo(AsyncDeviceDetail.LoginedDeviceSn, (sucResult) =>
                            {
                                if (sucResult != null)
                                {
                                    var storageInfo = sucResult.t.storageInfos.FirstOrDefault();
                                    tempAvilDisk = storageInfo == null ? 0 : storageInfo.DiskAvailableSize;
                                    tempTotalDisk = storageInfo == null ? 0 : storageInfo.DiskTotalSize;
                                }
                                monitorFinish.Start();
                            }, errResult =>
                            {
                                monitorFinish.Start();
                            });
                        }, result =>
                        {
                            monitorFinish.Start();
                        });
                        // 需要获取SN的情形需要添加判定，在线时需预防没拿到SN的情况
                        // 获取mac地址 去掉：
                        if (String.IsNullOrEmpty(AsyncDeviceVersion.Instance().RealSN))
                        {
                            // A separate event and callback pair is used, so this lookup never
                            // shows a message box.
                            _asyncEvent_OnlineCheck = new ManualResetEventSlim(false);
                            proxy.GetAsyncDeviceMac(AsyncDeviceDetail.LoginedDeviceSn, LoadDeviceAffiliateInfoAction_OnlineCheck);
                            if (!_asyncEvent_OnlineCheck.Wait(10000))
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
                                asyncDeviceAffiliateInfo.Add(sn, new AsyncDeviceAffiliateInfo
                                {
                                    realSn = AsyncDeviceVersion.Instance().RealSN + "-00"
                                });
                                asyncDeviceAffiliateInfo[sn].mac = AsyncDeviceVersion.Instance().Mac.Replace(":", "");
                            }

                            mTaurusVerion.firmwareVersion = AsyncDeviceVersion.Instance().FpgaVersion;
                            mTaurusVerion.os = AsyncDeviceVersion.Instance().SystemVersion;
                            mTaurusVerion.software = AsyncDeviceVersion.Instance().TerminalMainVersion;
                            mTaurusVerion.terminalTimeZone = $"{@"GMT"}{DateTime.Now.ToString("zzz")}";
                            mTaurusVerion.hardwareVersion = proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn).Select(equipment => equipment.Value).FirstOrDefault().ModuleID.ToString();
                        }

                        monitorFinish.Wait(5000);
                    }

                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始整合数据");

                    string tempDocumentPath = Path.Combine(SyveTra.GigabitSystem.Common.ConstValue.TEMP_FOLDER, "offlineData");
                    string backupTempPath = Path.Combine(tempDocumentPath, "backup");
                    string monitorTempPath = Path.Combine(tempDocumentPath, "monitor");

                    if (Directory.Exists(tempDocumentPath))
                    {
                        if (Directory.Exists(backupTempPath))
                        {
                            var files = Directory.GetFiles(backupTempPath);
                            if (files != null && files.Length > 0)
                            {
                                foreach (var file in files)
                                {
                                    File.Delete(file);
                                }
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(backupTempPath);
                        }

                        if (Directory.Exists(monitorTempPath))
                        {
                            var files = Directory.GetFiles(monitorTempPath);
                            if (files != null && files.Length > 0)
                            {
                                foreach (var file in files)
                                {
                                    File.Delete(file);
                                }
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(monitorTempPath);
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(tempDocumentPath);
                        Directory.CreateDirectory(backupTempPath);
                        Directory.CreateDirectory(monitorTempPath);
                    }

                    var fullPath = path + "\\" + backupfilename + ".oscfg";
                    if (File.Exists(fullPath))
                    {
                        File.Delete(fullPath);
                    }
                    string errMsg2 = "";
                    SyveTra.GigabitSystem.SystemConfig.PingBossErrorCode errCode2 = PingBossErrorCode.成功;

                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始保存监控数据");
                    // Retry trace: 11 attempts with 10 pauses of 3 seconds before FAILED.
                    int waitMilli = 10;
                    // 保存数据
                    while (true)
                    {
                        if (SaveMonitorFiles(monitorTempPath, backupfilename, out errMsg2, out errCode2))
                        {
                            break;
                        }

                        if (waitMilli-- <= 0)
                        {
                            _result.Type = ExportResultType.FAILED;
                            _result.FilePath = string.Empty;

                            SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                            return;
                        }
                        Thread.Sleep(3000);
                    }
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始保存配屏数据");
                    // Backup files get 4 attempts back to back, with no pause between them.
                    waitMilli = 3;

                    while (true)
                    {
                        if (SaveBackupFiles(upFromParam, backupTempPath, out errMsg2, out errCode2))
                        {
                            break;
                        }

                        if (waitMilli-- <= 0)
                        {
                            _result.Type = ExportResultType.FAILED;
                            _result.FilePath = string.Empty;

                            SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                            return;
                        }
                    }

                    var fileinfo = new BackUpFileExInfo();
                    fileinfo.screen = _backUpFrom.Screens != null && _backUpFrom.Screens.Count > 0;
                    fileinfo.rcfgx = true;
                    fileinfo.rude = _backUpFrom.Redus != null && _backUpFrom.Redus.Count > 0;
                    fileinfo.version = true;

                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始 *.json 数据");
                    var fileInfoText = JsonConvert.SerializeObject(fileinfo);

                    var FileInfoPath = tempDocumentPath + "\\fileinfo.json";
                    if (File.Exists(FileInfoPath))
                    {
                        File.Delete(FileInfoPath);
                    }

                    File.WriteAllText(FileInfoPath, fileInfoText);

                    var checklist = tempDocumentPath + "\\checklist.json";

                    if (!saveJsonFile(backupTempPath, monitorTempPath, checklist))
                    {
                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;

                        SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                        return;
                    }

                    //压缩为 oscfg
                    tempDocumentPath += "\\";
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始 压缩 oscfg文件");
                    bool bZip = CreateZip(tempDocumentPath, fullPath);

                    if (!bZip)
                    {
                        _result.Type = ExportResultType.FAILED;
                        _result.FilePath = string.Empty;

                        SaveScreenParams_OnlineCheck_FinishedEvent.Set();
                        return;
                    }
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] 开始 拷贝 oscfg文件");
                    // The package is renamed to <sn>.oscfg in the online-check folder and not
                    // added to the registry.
                    string filName = _sn + ".oscfg";
                    string filPath = Path.Combine(_folder, filName);

                    if (File.Exists(filPath))
                    {
                        File.Delete(filPath);
                    }

                    File.Move(fullPath, filPath);
                    fullPath = filPath;
                    SystemLogCtrl.Info("[SaveScreenParams_OnlineCheck] oscfg文件已准备完成");

                    _result.FilePath = fullPath;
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
            // Missing a Set on any path would leave the caller blocked, since the wait has no
            // timeout.
            _SaveThread_OnlineCheck.Start();
            // 这里使用AutoResetEvent 等待线程处理完成
            SaveScreenParams_OnlineCheck_FinishedEvent.WaitOne();
            _SaveThread_OnlineCheck = null;

            return _result;
        }

        /// <summary>
        /// AutoResetEvent returns to unsignalled after releasing the waiter, so each call waits for
        /// its own worker.
        /// </summary>
        private AutoResetEvent SaveScreenParams_OnlineCheck_FinishedEvent = new AutoResetEvent(false);


        #endregion


        #region 异步逻辑

        /// <summary>
        /// 异步设备备份 相应回调
        /// </summary>
        private void LoadDeviceAffiliateInfoAction_OnlineCheck(ResultInfo<object> result)
        {
            // Same as LoadDeviceAffiliateInfoAction but signals _asyncEvent_OnlineCheck, so it
            // only releases the online-check worker.
            if (result.ErrorCode == 0)
            {
                var fresult = (FirmwareVersionInfo)result.obj;
                mTaurusVerion.firmwareVersion = fresult.FpgaVersion;
                mTaurusVerion.os = fresult.SystemVersion;
                mTaurusVerion.software = fresult.TerminalMainVersion;
                mTaurusVerion.terminalTimeZone = $"{@"GMT"}{DateTime.Now.ToString("zzz")}";
                this.GetAsyncDeviceAffiliateInfo_OnlineCheck(AsyncDeviceDetail.LoginedDeviceSn, fresult);
            }
            else
            {
                _asyncEvent_OnlineCheck.Set();
            }
        }

        /// <summary>
        /// 异步备份设备相关信息
        /// </summary>
        private void GetAsyncDeviceAffiliateInfo_OnlineCheck(string sn, FirmwareVersionInfo info)
        {
            // Same lookup and map update as GetAsyncDeviceAffiliateInfo, except that failures are
            // only logged. The CANCLE result is still turned into FAILED_MISS_SN by the
            // online-check worker.
            SystemLogCtrl.Info($"GetAsyncDeviceAffiliateInfo sn:{sn}");

            string screenId = proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn).Select(equipment => equipment.Key).FirstOrDefault();
            mTaurusVerion.hardwareVersion = proxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn).Select(equipment => equipment.Value).FirstOrDefault()?.ModuleID.ToString();
            string screendevice = screenId;
            if (screendevice != null && screendevice.Split(':').Count() == 2)
            {
                try
                {
                    proxy.SearchAsyncDeviceByIp(screendevice.Split(':')[0], (isOk, result) =>
                    {
                        lock (proxy)
                        {
                            // Both conditions are checked together: an existing entry is left
                            // untouched and the screen size is not updated.
                            if (isOk && !asyncDeviceAffiliateInfo.Keys.Contains(sn))
                            {
                                asyncDeviceAffiliateInfo.Add(sn, new AsyncDeviceAffiliateInfo()
                                {
                                    realSn = $"{result.Sn}-00"
                                });
                                asyncDeviceAffiliateInfo[AsyncDeviceDetail.LoginedDeviceSn].mac = info.Mac.Replace(":", "");
                                led_height = result.ScreenHeight;
                                led_width = result.ScreenWidth;

                            }
                        }
                        // Set on every callback outcome so the online-check worker's 10-second
                        // wait ends early.
                        _asyncEvent_OnlineCheck.Set();
                    });
                }
                catch (SocketException ex)
                {
                    SystemLogCtrl.Error(ex.ToString());

                    _result.Type = ExportResultType.CANCLE;
                    SystemLogCtrl.Info("[GetAsyncDeviceAffiliateInfo_OnlineCheck] 端口被占用，请关闭 屏精灵桌面端 后打开。");

                    _asyncEvent_OnlineCheck.Set();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());

                    _result.Type = ExportResultType.CANCLE;
                    SystemLogCtrl.Info("[GetAsyncDeviceAffiliateInfo_OnlineCheck] 获取终端sn遇到错误，未知错误");
                    _asyncEvent_OnlineCheck.Set();
                }
            }
            else
            {
                _asyncEvent_OnlineCheck.Set();
            }
        }

        #endregion
        #region 因为接口不同 id 会有一定盈余
        /// <summary>
        /// Same checks as VertifyScannerData, but each failure is logged and thrown as an exception
        /// for the online-check caller.
        /// </summary>
        private bool VertifyScannerData_OnlineCheck(ScannerData scannerData)
        {
            if (!scannerData.IsParametersValidate)
            {
                SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck] 校验失败1");
                throw new Exception("[VertifyScannerData_OnlineCheck] 当前页面中的一些参数不合理，请仔细检查页面中红色字体的参数值！");
            }
            if (scannerData.RadioButton_IrregularChecked && !DetectIrregualarIsValid(scannerData.ScanBdProperty))
            {
                SystemLogCtrl.Info("[VertifyScannerData_OnlineCheck] 校验失败2");
                throw new Exception("[VertifyScannerData_OnlineCheck] 选择了异形箱体，但没有构造该异形箱体！");
            }

            return true;
        }

        #endregion


    }
}
