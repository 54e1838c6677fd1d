/*
 * Downloads firmware packages for one device from an update server and hands them to an upload
 * form for installation. On load, a background task queries the server's package list filtered by
 * the device's product and platform. It sorts the list newest first and picks the newest package,
 * queuing a fixed intermediate version ahead of it when the device runs something older. Packages
 * download in that order into a folder beside the executable, and HttpHelper's percent callbacks
 * are marshalled to the UI thread and folded into one overall progress value. Any failure logs and
 * shows an error picture; success opens Frm_Uploading and closes this form when that one closes.
 */
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_DownLoadFile : Form
    {
        /// <summary>
        /// Concatenated directly with _requestFilePath, which begins with a slash.
        /// </summary>
        private string _server = "";
        /// <summary>
        /// Ends with "?" so GetPackageList can append the query string as is.
        /// </summary>
        private string _requestFilePath = "/Rest/Player/handyUpdatePackage?"; 
        private CardInfoBase _curCardInfo;
        /// <summary>
        /// Packages in the order they are downloaded and later installed: the intermediate package
        /// first when needed, then the newest. Its count splits the progress range in ShowProgress.
        /// </summary>
        private List<PackageInfo> _downloadTask = new List<PackageInfo>();
        private HttpHelper _httpHelper = new HttpHelper();
        private string _downloadPath = AppDomain.CurrentDomain.BaseDirectory + "download\\";
        /// <summary>
        /// Progress state shared across files: how many have reported 100 percent, and the overall
        /// percent already credited to finished files.
        /// </summary>
        private int _downloadSuccessCounts = 0;
        private int _downloadAllreadyProgress = 0;
        /// <summary>
        /// Joined with _stableVersionIteration this gives "0203000601", the same layout Load builds
        /// from the device's version; devices below it get this package installed first.
        /// </summary>
        private readonly string _stableVersionMain = "020300";
        private readonly string _stableVersionIteration = "0601";

        /// <summary>
        /// Lets UpdateProgressBar call itself back on the UI thread.
        /// </summary>
        private delegate void delegateUpgradeProgressBar(int progress);
        /// <summary>
        /// The progress handler is attached here so it is in place before Load starts any download.
        /// </summary>
        public Frm_DownLoadFile(string serverAddr, CardInfoBase info)
        {
            InitializeComponent();
            _server = serverAddr;
            _curCardInfo = info;
            _httpHelper.ShowDownloadPercent += UpdateProgressBar;
        }

        /// <summary>
        /// call package list 
        /// </summary>
        private string GetPackageList()
        {
            // %5B and %5D are URL-encoded square brackets, giving
            // filter[platform]=…&filter[product]=…&filter[platformSystem]=….
            string requestPara = $"filter%5Bplatform%5D={_curCardInfo.platform}&filter%5Bproduct%5D={_curCardInfo.product}&" 
                                 + $"filter%5BplatformSystem%5D={_curCardInfo.platformSystem}";
            // Returns the raw response body; Load treats null as a failed request.
            return _httpHelper.GetDate(_server + _requestFilePath + requestPara);

        }

        /// <summary>
        /// Resolves a package name under the download folder and returns null when it lands outside
        /// it or on the folder itself. With base C:\app\download\, "a.bin" gives
        /// C:\app\download\a.bin; "..\a.bin" gives C:\app\a.bin and fails the prefix test; an empty
        /// name resolves to the base and fails the length test.
        /// </summary>
        private string GetPackageFilePath(string packageName)
        {
            string basePath = Path.GetFullPath(_downloadPath);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, packageName));
            if (fullPath.Length <= basePath.Length || !fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return fullPath;
        }

        /// <summary>
        /// Called from the background task, so the control updates are posted to the UI thread with
        /// BeginInvoke instead of running in place.
        /// </summary>
        private void ShowErrDialog()
        {
            string downloadtext = "";
            // _hsLangTable must already be loaded by UpdateLanguage, which Load calls first.
            CustomTransform.GetLanguageString("DownloadErr", _hsLangTable, out downloadtext);
            Action<string> act = (string str) =>
            {
                downloadStatusLabel.Text = downloadtext;
                downloadStatusLabel.Refresh();
                circularProgressBar.Hide();
                pictureBox.Image = Properties.Resources.savefail;
                pictureBox.Show();
                pictureBox.Refresh();
            };          
            if (downloadStatusLabel.InvokeRequired)
            {
                BeginInvoke(act, new object[] { downloadtext });
            }
            else
            {
                act(downloadtext);
            }
        }

        /// <summary>
        /// Shows a message box on the UI thread, posting it asynchronously when called from another
        /// thread.
        /// </summary>
        public void MessageBoxShow(string message, MessageBoxIconType iconType = MessageBoxIconType.Error)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    CustomMessageBox.ShowCustomMessageBox(this, message,"", MessageBoxButtons.OK, iconType);
                }
                ));
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this, message,"", MessageBoxButtons.OK, iconType);
            }
        }



        #region 语言文件Dictionary初始化
        private Hashtable _hsLangTable;
        public static string LanguageFileName = "";

        /// <summary>
        /// Applies the language file to the designer controls, then loads this form's string table
        /// into _hsLangTable for texts set in code.
        /// </summary>
        public bool UpdateLanguage()
        {
            MultiLanguageUtils.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, this);
            //添加代码自己维护的控件的多语言		
            MultiLanguageUtils.ReadLanguageResource(Form_LEDScreenConfig.LanguageFileName, "Frm_DownLoadFile_String", out _hsLangTable);
            return true;
        }
        #endregion

        /// <summary>
        /// Handler for HttpHelper.ShowDownloadPercent, raised off the UI thread during downloads.
        /// Invoke waits for the UI thread, so each percent reaches ShowProgress in order before the
        /// next; exceptions are logged so a failed UI update does not escape into the download.
        /// </summary>
        private void UpdateProgressBar(int progress)
        {
            try
            {
                if (circularProgressBar.InvokeRequired)
                {
                    delegateUpgradeProgressBar deleface = new delegateUpgradeProgressBar(UpdateProgressBar);
                    this.Invoke(deleface, new Object[] { progress });
                }
                else
                {
                    ShowProgress(progress);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Maps one file's percent onto an overall percent across _downloadTask. With two files,
        /// file one at 50 shows 50/2+0=25; its 100 raises the count to 1 and credits 100/2*1=50,
        /// showing 50. File two at 50 shows 25+50=75; its 100 makes the count equal 2, so 100
        /// passes through and the completed text appears. With one file every percent passes
        /// through unchanged; integer division drops remainders.
        /// </summary>
        private void ShowProgress(int progress)
        {
            if (progress == 100)
            {
                if( (++_downloadSuccessCounts) != _downloadTask.Count )
                {
                    _downloadAllreadyProgress += 100/_downloadTask.Count * _downloadSuccessCounts;
                    progress = _downloadAllreadyProgress;
                }
            }
            else
            {
                progress = progress/_downloadTask.Count + _downloadAllreadyProgress;
            }

            if (progress == 100)
            {
                string downloadcompletedtext = "";
                CustomTransform.GetLanguageString("DownloadCompleted", _hsLangTable, out downloadcompletedtext);
                downloadStatusLabel.Text = downloadcompletedtext;
                downloadStatusLabel.Refresh();
            }

            circularProgressBar.Progress = progress;
        }

        /// <summary>
        /// Runs on the UI thread; builds one upgrade task per downloaded package in download order,
        /// hides this form and shows the upload form modally until it closes.
        /// </summary>
        private void UpgradeDevice()
        {
            this.BeginInvoke(new Action(()=>
            {
                Frm_Uploading upgradeForm = new Frm_Uploading();
                upgradeForm.StartPosition = FormStartPosition.CenterScreen;
                upgradeForm.ShowTips = true;
                SystemLogCtrl.Error( string.Format("在线升级：下载文件完成，待升级安装包：{0}",  _downloadTask.Count) );
                foreach ( var packageinfo in _downloadTask )
                {
                    UpgradeTaskInfo upgradeTask = new UpgradeTaskInfo();
                    
                    // Same path the file was downloaded to.
                    upgradeTask.filePath = GetPackageFilePath(packageinfo.packageName);
                    upgradeTask.fileSize = long.Parse( packageinfo.size );
                    upgradeTask.fileMd5 = packageinfo.md5;
                    upgradeTask.curCardSn = _curCardInfo.sn;
                    upgradeTask.usrName = AsyncDeviceVersion.Instance().getLoginUsername();
                    upgradeTask.passWd = AsyncDeviceVersion.Instance().getLoginpasswoed();
                    // If characters 1–6 of packageVersion are "020300" and characters 9–12 are
                    // "0601", the target is "2.3.0.0601": int.Parse drops the leading zeros of the
                    // two-digit fields, while the last field stays as text.
                    upgradeTask.targetVersion = string.Format("{0}.{1}.{2}.{3}",int.Parse(packageinfo.packageVersion.Substring(1, 2)),
                                                              int.Parse(packageinfo.packageVersion.Substring(3, 2)),int.Parse( packageinfo.packageVersion.Substring(5, 2)),
                                                              packageinfo.packageVersion.Substring(9, 4)   );
                    upgradeForm.AddUpgradeTask(upgradeTask);
                }
                //启动升级
                string respacetxt = "";
                CustomTransform.GetLanguageString("UploadingForm", _hsLangTable, out respacetxt);
                upgradeForm.setLableTextAndIcon( respacetxt, Properties.Resources.loading_gif ); 
                // When the upload form closes, closethis closes this form too.
                upgradeForm.closefather += new Frm_Uploading.childclose(closethis);
                this.Hide();
                upgradeForm.ShowDialog(this);
                upgradeForm.Dispose();
            }));
        }
        public delegate void childclose();
        /// <summary>
        /// Raised directly from FormClosed without a null check, so a handler has to be attached
        /// before this form is closed.
        /// </summary>
        public event childclose closefather;
        /// <summary>
        /// Closes this form on its own UI thread; the upload form calls it when it closes.
        /// </summary>
        public void closethis()
        {
            if (this != null)
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { this.Close(); }));
                }
                else
                {
                    this.Close();
                }
        }

        /// <summary>
        /// UpdateLanguage runs first because the error and completion texts come from _hsLangTable.
        /// The request and downloads run on a thread-pool task so the window stays responsive.
        /// </summary>
        private void Frm_DownLoadFile_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            pictureBox.Hide();
            Task.Factory.StartNew(() =>
            {
                try
                {
                    string response = GetPackageList();
                    SystemLogCtrl.Info(string.Format("在线升级：请求安装包列表, url:{0} ", response));
                    if (response == null)
                    {
                        SystemLogCtrl.Info(string.Format("在线升级：请求安装包列表失败，request url: {0}", response));
                        ShowErrDialog();
                        return;
                    }

                    SearchPackageInfo searchResult = JsonConvert.DeserializeObject<SearchPackageInfo>(response);
                    // A null data list makes Count throw; that, like any deserialisation error,
                    // ends in the catch below with the error dialog.
                    if (searchResult.http_code != 200 || searchResult.data.Count <= 0)
                    {
                        SystemLogCtrl.Info(string.Format("在线升级：安装包列表请求失败或返回列表为空，http响应码: {0}，返回列表数量：{1}",
                                                         searchResult.http_code, searchResult.data.Count));
                        ShowErrDialog();
                        return;
                    }

                    //按版本号从高到低排序
                    searchResult.data.Sort((x, y) => -x.packageVersion.CompareTo(y.packageVersion));
                    SystemLogCtrl.Info(string.Format("在线升级：请求安装包列表成功, 当前版本号：{0} ", _curCardInfo.version));

                    string[] versionParts = _curCardInfo.version.Split('.');
                    if (versionParts.Length < 4)
                    {
                        SystemLogCtrl.Info(string.Format("在线升级：分割当前版本号异常，当前版本号：{0}", _curCardInfo.version));
                        ShowErrDialog();
                        return;
                    }

                    // Builds a fixed-layout string for comparison: "1.5.2.0300" becomes
                    // "01"+"05"+"02"+"0300" = "0105020300", which sorts below "0203000601", so the
                    // intermediate package is queued. The fourth part is kept as typed, so its
                    // width affects the comparison.
                    string curVersion = string.Format("{0:00}{1:00}{2:00}{3}", int.Parse(versionParts[0]), int.Parse(versionParts[1]),
                                                      int.Parse(versionParts[2]), versionParts[3]);
                    if (curVersion.CompareTo(_stableVersionMain + _stableVersionIteration) < 0)
                    {
                        //当前版本过低时需先升级到中间版本
                        SystemLogCtrl.Info("在线升级：当前版本小于中间版本");
                        // The list is already sorted newest first, so the first match is the
                        // highest-listed intermediate build; with no match only the newest package
                        // is fetched.
                        foreach (PackageInfo package in searchResult.data)
                        {
                            if (package.packageVersion.Substring(1, 6) == _stableVersionMain
                                && package.packageVersion.Substring(9, 4) == _stableVersionIteration)
                            {
                                _downloadTask.Add(package);
                                SystemLogCtrl.Info(string.Format("在线升级：当前版本：{0}，增加下载安装包版本：{1}", _curCardInfo.version, package.packageVersion));
                                break;
                            }
                        }
                    }
                    // data[0] is the newest after the descending sort and is always added, after
                    // any intermediate package.
                    _downloadTask.Add(searchResult.data[0]);
                    SystemLogCtrl.Info(string.Format("在线升级：当前版本：{0}，增加下载安装包版本：{1}", _curCardInfo.version, searchResult.data[0].packageVersion));

                    foreach (PackageInfo package in _downloadTask)
                    {
                        // Creates the folder if absent and does nothing if it exists.
                        Directory.CreateDirectory(_downloadPath);
                        string packageFilePath = GetPackageFilePath(package.packageName);
                        if (packageFilePath == null)
                        {
                            SystemLogCtrl.Info(string.Format("在线升级：下载文件：{0}失败", package.packageName));
                            ShowErrDialog();
                            return;
                        }
                        // A non-zero return counts as failure; later packages are not downloaded
                        // and no upgrade starts.
                        if (_httpHelper.DownloadFiles(package.downloadAddress, long.Parse(package.size), packageFilePath, package.md5) != 0)
                        {
                            SystemLogCtrl.Info(string.Format("在线升级：下载文件：{0}失败", package.packageName));
                            ShowErrDialog();
                            return;
                        }
                    }
                    // Reached only after every queued package has downloaded.
                    UpgradeDevice();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(string.Format("在线升级：请求安装包列表过程异常，异常原因：{0}", ex.ToString()));
                    ShowErrDialog();
                }
            });
        }

        private void Frm_DownLoadFile_FormClosed(object sender, FormClosedEventArgs e)
        {
            closefather();
        }
    }
}
