/*
 * A WPF dialog that lists firmware program packages, lets the user mark one, checks it against the
 * target device and runs the upgrade while reporting progress. The constructor turns the
 * ProgramFile entries into Program rows. Choosing a folder in the tree filters those rows by
 * FolderId, and marking a row saves the choice to the update XML config. The OK handler validates
 * the package, starts a progress loop on the main window's dispatcher, then runs the upgrade on a
 * worker task. That task ends in UpdateState or showUpdateState, which check the device state,
 * send the final progress values and close the splash.
 */
using ControllerParamOperate;
using Controls.MessageBox;
using Discovery;
using FrameWork.GlobalCommon;
using LangStrResource;
using Nova.Base.SplashToWPF;
using Nova.DeviceManager.Comm;
using Nova.DeviceManager.MVVM;
using Nova.DeviceManager.Upgrade;
using Nova.DMLayer.Object.ScanBoard;
using SyveTra.GigabitSystem.HardwareUpdate;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using PDLayer.LibManage;
using PDLayer.License;
using ProgramInfo;
using ProgramInfo.Entity;
using ProtocalLibComomon;
using ScanBoardAccessor;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.MarsProxy;
using System;
using PollingScannerLogic = Nova.SILayer.HardwareWrapper.HWConfigAccessor.PollingScannerAccessor;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using ThirdGenProtocolLib;
using Application = System.Windows.Application;
using Common.Log;
using Common.Public.Models;
using SyveTra.GigabitSystem.Device;
using Color = System.Windows.Media.Color;
using Common.Controls;
using System.Windows.Threading;
using System.Diagnostics;
using CommonApplication = FrameWork.GlobalCommon.CommonApplication;

namespace Nova.DeviceManager
{
    /// <summary>
    /// SelectProgram.xaml 的交互逻辑
    /// </summary>
    public partial class SelectProgram : Window
    {
        /// <summary>
        /// Receives (percent, ok). The progress loop sends 1 up to at most 99, and the completion
        /// paths send 100 and then 101.
        /// </summary>
        public Action<int, bool> PercentAction
        { get; set; }
        /// <summary>
        /// Kept so the detail link can find the ProgramFile whose FileName matches a row's
        /// ProgramName.
        /// </summary>
        private List<ProgramFile> _filesInfo;
        private bool _directConnectionMode;
        /// <summary>
        /// Used only on the single-target direct or Sender path, where it is cast to ushort and
        /// passed as the upgrade target.
        /// </summary>
        private ulong _id;
        /// <summary>
        /// Passed unchanged to PutReceiverCardUpdate on the controller path.
        /// </summary>
        private string _connectionDevice;
        /// <summary>
        /// The equipment handed in by the caller. It is preferred over the global selection
        /// whenever port mode is off and this value is not null.
        /// </summary>
        private AbstractEquipment _equipment;
        /// <summary>
        /// Used only when isPortMode is true, and then its first element stands in as the
        /// representative device.
        /// </summary>
        List<AbstractEquipment> equipments;
        /// <summary>
        /// Folder path text written into Combox item 0. DropDownClosed restores it so the combo box
        /// keeps showing the chosen folder.
        /// </summary>
        private string selectedOrgName=string.Empty;
        /// <summary>
        /// Full, unfiltered list of rows. The view model's PromgramList is either this same
        /// instance (root folder) or a filtered copy of it.
        /// </summary>
        private ObservableCollection<Program> _programList;
        /// <summary>
        /// Written by RecurFindeNode: 2 when the node was found directly under the container
        /// searched, and 3 when it was found deeper. The tree handler reads it to decide how many
        /// path segments to join.
        /// </summary>
        private int level=0;
        /// <summary>
        /// In OS connection mode, true means upgrading every globally selected device. False means
        /// using the port-mode list or the single equipment instead.
        /// </summary>
        private bool isPublic;
        /// <summary>
        /// When true, equipments supplies both the target list and the representative device,
        /// overriding _equipment and the global selection.
        /// </summary>
        private bool isPortMode;

        /// <summary>
        /// 升级返回结果
        /// </summary>
        public Action<bool> ReturnResult;
        private SelectProgramViewModel _viewModel = null;

        /// <summary>
        /// Builds the unfiltered row list, copies the broadcast flag from the global selection
        /// manager, stores the arguments, fills the image combo box and only then sets DataContext.
        /// Bindings therefore first see a fully prepared view model.
        /// </summary>
        public SelectProgram(List<ProgramFile> filesInfo, string connectionDevice, bool directConnectionMode, ulong id, AbstractEquipment equip, Action<int, bool> percentAction, bool ispublic = true, List<AbstractEquipment> equipments=null, bool isPortMode = false)
        {
            InitializeComponent();
            _viewModel = new SelectProgramViewModel();
            // Built before the view model's own list is set up. The tree handler later filters
            // this list by FolderId.
            _programList = InitPrograms(filesInfo);
            _viewModel.PromgramList = new ObservableCollection<Program>();
            _viewModel.IsBoardCast = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast;
            this.isPublic = ispublic;
            _viewModel.InitProgram(filesInfo);
            // The window can be dragged by holding the left button anywhere on it.
            this.MouseDown += (s, e) =>
            {
                if (e.ChangedButton == MouseButton.Left)
                    this.DragMove();
            };
            _filesInfo = filesInfo;
            _directConnectionMode = directConnectionMode;
            _id = id;
            _equipment = equip;
            this.isPortMode = isPortMode;
            this.equipments = equipments;
            _connectionDevice = connectionDevice;
            LoadComBox(_filesInfo);
            this.PercentAction = percentAction;
            this.DataContext = _viewModel;
        }
        /// <summary>
        /// Copies each ProgramFile field into a new Program. ProgramNameWithExtension is taken from
        /// the file path, so a FilePath of "C:\x\a.zip" gives "a.zip".
        /// </summary>
        private ObservableCollection<Program> InitPrograms(List<ProgramFile> filesInfo)
        {
            ObservableCollection<Program> programs = new ObservableCollection<Program>();
            // With a null list, `filesInfo?.Count` is null and `i < null` is false, so an empty
            // collection is returned instead of an exception.
            for (int i = 0; i < filesInfo?.Count; i++)
            {
                Program program = new Program();
                program.ProgramName = filesInfo[i].FileName;
                program.ProgramFilePath = filesInfo[i].FilePath;
                program.ProgramIniFilePath = filesInfo[i].FileIniPath;
                program.ProgramNameWithExtension = Path.GetFileName(filesInfo[i].FilePath);
                program.FileTypeStr = filesInfo[i].FileTypeStr;
                program.FileModel = filesInfo[i].FileModel;
                program.Version = filesInfo[i].Version;
                program.IniInfo = filesInfo[i].IniInfo;
                program.MCUNote = filesInfo[i].MCUNote;
                program.FPGANote = filesInfo[i].FPGANote;
                program.MCUVersion = filesInfo[i].MCUVersion;
                program.FPGAVersion = filesInfo[i].FPGAVersion;
                program.FolderId = filesInfo[i].FolderId;
                programs.Add(program);
            }
            return programs;
        }
        /// <summary>
        /// Restores the previously marked program, then shows the first top-level folder: its name
        /// goes into combo item 0 and its Id becomes FolderId. When the tree has no children,
        /// FolderId falls back to "0", which the tree handler treats as the root that shows all
        /// rows.
        /// </summary>
        private void selectProgramWindow_Loaded(object sender, RoutedEventArgs e)
        {
            _viewModel.InitMarkProgram();// 初始化标记程序
            _viewModel.GetFiles();
            this.selectedOrgName= _viewModel.TreeViewModel?.Children?.ElementAtOrDefault(0)?.Name;
            // Overwrites the existing entry at index 0 rather than adding one, so the combo box
            // always holds a single display item.
            Combox.Items[0] = selectedOrgName;
            Combox.SelectedItem = Combox.Items[0];
            _viewModel.FolderId = _viewModel.TreeViewModel?.Children?.ElementAtOrDefault(0)?.Id ?? "0";
        }
        /// <summary>
        /// Runs only when the combo box has no text yet. It forces a layout pass so the tree
        /// template and the first item container exist, then shows and selects the first folder.
        /// </summary>
        private void Combox_Loaded(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(Combox.Text))
            {
                // Without this layout pass, FindName and ContainerFromIndex can return null before
                // the template is applied.
                Combox.UpdateLayout();
                if (_viewModel.TreeViewModel.Children.Count > 0)
                {
                    Combox.Text = _viewModel.TreeViewModel.Children[0].Name;
                    TreeView treeView = tree.Template.FindName("treeView", tree) as TreeView;
                    if (treeView != null)
                    {
                        TreeViewItem treeViewItem = treeView.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
                        if (treeViewItem != null)
                            treeViewItem.IsSelected = true;
                    }
                }
            }
        }
        private void treeView_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #region 窗体移动和最大最小化
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion
        /// <summary>
        /// Lists every package as FileName plus ".image" and selects the first entry. A null or
        /// empty list leaves the box empty and unselected.
        /// </summary>
        private void LoadComBox(List<ProgramFile> filesInfo)
        {
            for (int i = 0; i < filesInfo?.Count; i++)
            {
                programCombox.Items.Add(filesInfo[i].FileName + ".image");
            }
            if (programCombox.Items.Count > 0)
            {
                programCombox.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Clears the temp folder, unpacks the image there and returns the first ".zip" listed
        /// under TempFolder + package name + "\". It returns an empty string when decompression
        /// fails or no zip is present.
        /// </summary>
        private string GetFirmwareFile(string imageFilePath)
        {
            LibCommon.ClearTempFile();
            if (ZipOpreration.DecompressFile(imageFilePath, LibCommon.TempFolder))
            {
                var packageName = Path.GetFileNameWithoutExtension(imageFilePath);

                string[] files = Directory.GetFiles(LibCommon.TempFolder + packageName + "\\");
                foreach (string file in files)
                {
                    if (file.EndsWith(".zip"))
                    {
                        return file;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Saves the name of the marked program into the "select" element of the update config.
        /// Nothing happens when no row is marked.
        /// </summary>
        private void saveSelectCfg()
        {
            Program program = _viewModel.PromgramList?.FirstOrDefault(c => c.Mark);
            if (program == null)
            {
                return;
            }
            bool flagLoadFile = true;
            XDocument xmlDoc;
            try
            {
                xmlDoc = XDocument.Load(LibCommon.UpdateCfgXMLFile);
            }
            catch (Exception)
            {
                // An unreadable or missing file is replaced by a fresh document with a "scan"
                // root, so the save below recreates it.
                xmlDoc = new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement("scan"));
                flagLoadFile = false;
            }
            if (flagLoadFile)
            {
                // Only the first "select" element anywhere in the document is updated. One is
                // added under the root only when none exists.
                XElement xt = (from c in xmlDoc.Descendants("select")
                               select c).FirstOrDefault();
                if (xt != null)
                {
                    xt.Value = program.ProgramName;
                }
                else
                {
                    xmlDoc.Root.Add(new XElement("select", program.ProgramName));
                }
            }
            else
            {
                xmlDoc.Root.Add(new XElement("select", program.ProgramName));
            }
            try
            {
                // SetMarkProgram runs only after a successful save. A save error is logged and the
                // view model's mark is left as it was.
                xmlDoc.Save(LibCommon.UpdateCfgXMLFile);
                _viewModel.SetMarkProgram(program.ProgramName);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(new MsgInfo { Content = "Error:\n " + e.Message + "\nStackTrace: \n" + e.StackTrace });
            }
        }
        /// <summary>
        /// Validates the marked package, picks a representative device, rejects unsuitable
        /// packages, then starts the progress loop and the upgrade task. The handler returns before
        /// the upgrade finishes.
        /// </summary>
        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            Program file = _viewModel.PromgramList?.FirstOrDefault(c => c.Mark);
            // A missing row or missing ini file shows a short message in the wait splash and
            // leaves the window open.
            if (file == null || !File.Exists(file.ProgramIniFilePath))
            {
                Splasher.Status = ModeBase.GetLangStrEx("未选择文件", "folder_SearchFolder1");
                Splasher.Show(typeof(WaitWindow), false);
                ThreadNewUtils.Delay(1000, 20);
                Splasher.Close();
                return;
            }
            // The window is hidden during the checks and made visible again only on the rejection
            // paths below.
            this.Visibility = Visibility.Hidden;

            ProgramINI ProgramInfo = null;
            try
            {
                string strJson = System.IO.File.ReadAllText(file.ProgramIniFilePath);
                ProgramInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ProgramINI>(strJson);
                // ModuleID is accepted if it matches ModelId when read as hex or as decimal. "10"
                // matches a ModelId of 16 (hex) or 10 (decimal), and anything else rejects the
                // package.
                if (Convert.ToInt32(ProgramInfo.basicInfo.ModuleID, 16) != _equipment.ModelId 
                    && (!int.TryParse(ProgramInfo.basicInfo.ModuleID, out int decimalModuleId) || decimalModuleId != _equipment.ModelId))
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("升级", "Device_Update"), ModeBase.GetLangStrEx("固件程序包错误", "Device_ProgramError"),
                       MessageBoxButton.OK, NovaMessageBoxImage.Warning);
                    this.Visibility = Visibility.Visible;
                    return;
                }
            }
            catch (Exception ex)
            {
                // A ModuleID that is not valid hex, or an unreadable ini, lands here. The error is
                // logged and the upgrade goes on; ProgramInfo may still be null.
                LogHelper.WriteLog(new MsgInfo { Content = "Error:\n " + ex.Message + "\nStackTrace: \n" + ex.StackTrace });
            }

            // Representative device for the register read below: the first port-mode device, else
            // the given equipment, else the first globally selected device.
            AbstractEquipment equip = null;
            if (isPortMode)
                equip = equipments[0];
            else if (_equipment != null)
            {
                equip = _equipment;
            }
            else
            {
                equip = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
            }
            // The register check is skipped in Sender and HAKAI modes.
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode != EquipmentConnectionMode.Sender
                && Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode != EquipmentConnectionMode.HAKAI)
            {
                var readData = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(
                        new PackageRequestV3() { ScanboardAddr = 0x03000780, Length = 1 }, false
                        , equip, 30000);
                // A successful one-byte read of 5 at 0x03000780 rejects the package unless its ini
                // is present and marked IsEncrypt.
                if (readData.State == PackageResult.Succeed && readData.Data[0] == 5
                        && (ProgramInfo == null || ProgramInfo.encryption == null || !ProgramInfo.encryption.IsEncrypt))
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("升级", "Device_Update"), ModeBase.GetLangStrEx("固件程序包错误", "Device_ProgramError"),
                       MessageBoxButton.OK, NovaMessageBoxImage.Warning);
                    this.Visibility = Visibility.Visible;
                    return;
                }
            }

            // The view stays disabled until one of the worker tasks sets ViewEnable back to true.
            _viewModel.ViewEnable = false;
            FileInfo fileInfo = new FileInfo(file.ProgramFilePath);
            if (!fileInfo.Exists)
            {
                return;
            }
            // isOk, isRun and isUpdate are captured by the lambdas below. The worker task writes
            // them and the progress loop reads them, so all three act as shared state between the
            // tasks.
            var isOk = true;
            bool isRun = true;
            //升级UI
            Splasher.Status = ModeBase.GetLangStrEx("正在升级固件", "Device_ProgramUpdating");
            Splasher.Show(typeof(WaitWindow), true);
            bool isUpdate = true;
            // The Task only hands off to the main window's dispatcher, so the counting loop below
            // runs on that window's thread and not on a pool thread.
            Task.Run(() =>
            {
                DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                {
                    var i = 0;
                    // Stops early once isRun becomes false. Otherwise it counts i from 1 to 99,
                    // reporting each value with the current isOk.
                    while (i <= 98 && isRun)
                    {
                        i++;
                        PercentAction?.Invoke(i, isOk);
                        ThreadNewUtils.Delay(1000, 8);
                    };
                    // After counting, it keeps waiting until the completion path clears isUpdate.
                    while (isUpdate)
                    {
                        ThreadNewUtils.Delay(1000, 8);
                    }
                }); 
            });

            // Only exceptions raised on this thread are caught here, such as opening the file.
            // Exceptions inside the Task.Run bodies do not reach this block.
            try
            {
                // OS mode hands the whole Program to Upgrade.UpdgradeProgram together with the
                // files to leave out. The other modes send the raw package bytes instead.
                if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.OS)
                {
                    Task.Run(() =>
                    {
                        if (isPublic)
                        {
                            equip = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
                            isOk = new Nova.DeviceManager.Upgrade.Upgrade().UpdgradeProgram(file, Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList
                                , true, Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast, _viewModel.GetUnSendFiles());
                        }
                        else
                        {
                            // Private mode targets either the port-mode list or just the given
                            // equipment. The global selection is not used here.
                            List<AbstractEquipment> upgradeEquipments = isPortMode ? equipments : new List<AbstractEquipment> { _equipment };
                            isOk = new Nova.DeviceManager.Upgrade.Upgrade().UpdgradeProgram(file, upgradeEquipments
                                , true, Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast, _viewModel.GetUnSendFiles());
                            equip = isPortMode ? equipments[0] : _equipment;
                        }
                        // The out arguments write straight into the captured isRun and isUpdate,
                        // so UpdateState's first assignment stops the progress loop at once.
                        UpdateState(isOk, equip, out isRun, out isUpdate);
                        _viewModel.ViewEnable = true;
                    });
                }
                else
                {
                    var filename = file.ProgramFilePath;
                    // Outside Sender mode the package may be rebuilt without the excluded files.
                    // filename and fileInfo then point at the rebuilt zip.
                    if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode != EquipmentConnectionMode.Sender)
                    {
                        FetNewZipFilePath(file, ref fileInfo, ref filename);
                    }
                    // The buffer is sized from fileInfo, which is why FetNewZipFilePath has to
                    // refresh it together with filename.
                    var fileData = new byte[fileInfo.Length];

                    using (FileStream fs = new FileStream(filename, FileMode.Open))
                    {
                        fs.Read(fileData, 0, fileData.Length);
                        // The id list follows the same precedence as the representative device:
                        // the port list, then the single equipment, then every selected device.
                        List<ulong> idList = new List<ulong>();
                        if (isPortMode)
                        {
                            equipments.ForEach((r) => idList.Add(r.Id));
                            equip = equipments[0];
                        }
                        else if (_equipment != null)
                        {
                            idList.Add(_equipment.Id);
                            equip = _equipment;
                        }
                        else
                        {
                            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.ForEach((r) => idList.Add(r.Id));
                            equip = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
                        }
                        Task.Run(() =>
                        {
                            // Broadcast and single-target each pick the scan board accessor when
                            // in direct mode or Sender mode, and otherwise the controller cabinet
                            // path with the id list.
                            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast)
                            {
                                // 点击全部升级
                                if (_directConnectionMode || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Sender)
                                {
                                    // Broadcast on the scan board path passes the fixed value
                                    // 65535 where the single-target path passes _id.
                                    isOk = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.FirmwareUpgrade(fileData, 65535);
                                }
                                else
                                {
                                    isOk = Singleton.NormalSingleton<XxControllerCabinetController>.Instance.PutReceiverCardUpdate(_connectionDevice, idList, Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0].ModelId, fileData);
                                }
                            }
                            else
                            {
                                // 单选某块灯板升级
                                if (_directConnectionMode || Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.Sender)
                                {
                                    // The cast keeps only the low 16 bits of _id.
                                    isOk = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.FirmwareUpgrade(fileData, (ushort)_id);
                                }
                                else
                                {
                                    isOk = Singleton.NormalSingleton<XxControllerCabinetController>.Instance.PutReceiverCardUpdate(_connectionDevice, idList, equip.ModelId, fileData);
                                }
                            }
                            // Stops the progress count. The dispatcher loop then waits on
                            // isUpdate.
                            isRun = false;

                            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode != EquipmentConnectionMode.Sender && _viewModel.GetUnSendFiles().Count > 0)// 控制器全系列升级LOADER、BootLoader没有移除步骤
                                isOk = true;
                            // showUpdateState always returns false, so this assignment releases
                            // the dispatcher loop.
                            isUpdate = showUpdateState(isOk, equip);
                            _viewModel.ViewEnable = true;
                        });
                    }
                }
            }
            catch (Exception)
            {
                // Clears both flags so the progress loop can end, re-enables the window and shows
                // a failure message in the splash.
                isRun = false;
                isUpdate = false;
                this.IsEnabled = true;
                Splasher.Status = ModeBase.GetLangStrEx("升级失败!", "Device_UpdateFailed");
                ThreadNewUtils.Delay(1000,20);
                Splasher.Close();
            }
            // This runs as soon as the worker task has been started, not when it finishes, so the
            // caller receives 101 here and again from the completion path.
            PercentAction?.Invoke(101, isRun);

        }

        /// <summary>
        /// Only when the view model reports excluded files: it unpacks the package into
        /// TEMP_FOLDER\programTemp\&lt;name&gt;, deletes those files and zips the result to
        /// programTemp\&lt;name&gt;.zip. For a program "A" the output is programTemp\A.zip.
        /// </summary>
        private void FetNewZipFilePath(Program file, ref FileInfo fileInfo, ref string filename)
        {
            if (_viewModel.GetUnSendFiles().Count > 0)
            {
                try
                {
                    string textLogPath = Path.Combine(CommonApplication.ApplicationConstants.TEMP_FOLDER, "programTemp");
                    string proPath = Path.Combine(textLogPath, file.ProgramName);
                    // The whole programTemp folder is deleted first, so files left from an earlier
                    // run cannot end up in the new zip.
                    if (Directory.Exists(textLogPath))
                    {
                        Directory.Delete(textLogPath, true);
                    }
                    ZipUtils.UnZip(file.ProgramFilePath, proPath);
                    filename = Path.Combine(textLogPath, file.ProgramName + ".zip");
                    string pathTemp = Path.Combine(proPath, file.ProgramName);
                    // Some packages unpack into a nested <name>\<name> folder. When that folder
                    // exists, it is the one pruned and zipped, so the archive does not gain an
                    // extra level.
                    if (Directory.Exists(pathTemp))
                    {
                        _viewModel.GetUnSendFiles().ForEach(r => File.Delete(Path.Combine(pathTemp, r)));
                        ZipUtils.ZipFromDir(filename, pathTemp);
                    }
                    else
                    {
                        _viewModel.GetUnSendFiles().ForEach(r => File.Delete(Path.Combine(proPath, r)));
                        ZipUtils.ZipFromDir(filename, proPath);
                    }
                    // Refreshed so the caller's buffer length matches the rebuilt zip and not the
                    // original package.
                    fileInfo = new FileInfo(filename);
                }
                catch (Exception ex)
                {
                    // On any error the original package path is used again. fileInfo is only
                    // replaced after a successful rebuild.
                    filename = file.ProgramFilePath;
                    LogHelper.WriteLog(new MsgInfo { Content = "升级解压删除压缩固件异常：" + ex.Message, ErrLevel = ErrLevel.Error });
                }
            }
        }


        /// <summary>
        /// 升级过后刷新界面
        /// </summary>
        /// <param name="isOk"></param>
        /// <param name="equipment"></param>
        private bool showUpdateState(bool isOk, AbstractEquipment equipment)
        {
            // Completion path for the byte-upload modes. Success needs both the upgrade result and
            // a successful device state poll; both outcomes send 100, wait, send 101 and close the
            // splash.
            bool isUpdate;
            var result = NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(10, 500, 100, equipment);
            //显示升级提示
            if (isOk && result)
            {
                // On success the state is polled a second time with the same arguments before
                // completion is reported.
                NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(10, 500, 100,
                    equipment);
                Splasher.Status = ModeBase.GetLangStrEx("升级完成!", "Device_UpdateComp");
                PercentAction?.Invoke(100, isOk);
                ThreadNewUtils.Delay(1500, 20);
                PercentAction?.Invoke(101, isOk);
                Splasher.Close();
                isUpdate = false;
                ReturnResult?.Invoke(true);
            }
            else
            {
                Splasher.Status = ModeBase.GetLangStrEx("升级失败!", "Device_UpdateFailed");
                PercentAction?.Invoke(100, isOk);
                ThreadNewUtils.Delay(1500,20);
                PercentAction?.Invoke(101, isOk);
                Splasher.Close();
                this.Dispatcher.Invoke(() =>
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("升级", "Device_Update"), ModeBase.GetLangStrEx("升级失败!", "Device_UpdateFailed"),
                       MessageBoxButton.OK, NovaMessageBoxImage.Warning);
                });
                isUpdate = false;
                // ReturnResult receives true on failure as well as on success, so it only signals
                // that an upgrade attempt finished.
                ReturnResult?.Invoke(true);
            }
            return isUpdate;
        }

        /// <summary>
        /// Completion path for OS mode. It matches showUpdateState except that the first poll
        /// passes 20 instead of 10, and in both outcomes the window is closed through the main
        /// window's dispatcher.
        /// </summary>
        private void UpdateState(bool isOk, AbstractEquipment equipment, out bool isRun, out bool isUpdate)
        {
            // Written first so the progress count stops before the device polling starts.
            isRun = false;
            // Result of the device state poll, combined with isOk below to decide between the
            // success and failure messages.
            var result = NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(20, 500, 100, equipment);
            //显示升级提示
            if (isOk && result)
            {
                NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(10, 500, 100,
                    equipment);
                Splasher.Status = ModeBase.GetLangStrEx("升级完成!", "Device_UpdateComp");
                PercentAction?.Invoke(100, isOk);
                ThreadNewUtils.Delay(1500, 20);
                PercentAction?.Invoke(101, isOk);
                Splasher.Close();
                isUpdate = false;
                ReturnResult?.Invoke(true);
                // Close runs on the main window's dispatcher because this method is called from a
                // pool thread.
                DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                {
                    this.Close();
                });
            }
            else
            {
                Splasher.Status = ModeBase.GetLangStrEx("升级失败!", "Device_UpdateFailed");
                PercentAction?.Invoke(100, isOk);
                ThreadNewUtils.Delay(1500, 20);
                PercentAction?.Invoke(101, isOk);
                Splasher.Close();
                this.Dispatcher.Invoke(() =>
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("升级失败!", "Device_UpdateFailed"), MessageBoxButton.OK);
                });
                isUpdate = false;
                ReturnResult?.Invoke(true);
                DeviceManagerWindow.Instance.Dispatcher.Invoke(() =>
                {
                    this.Close();
                });
            }
        }

        private void btn_Import_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.OpImport();
        }
        /// <summary>
        /// Completion variant that polls with a null equipment, sets DialogResult to true on both
        /// outcomes and re-enables the view.
        /// </summary>
        private bool ShowUpState(bool isOk, bool isRun)
        {

            if (isOk)
            {
                // The poll result is not used here; success depends on isOk alone.
                NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(10, 500, 100,
                    null);
                Splasher.Status = ModeBase.GetLangStrEx("升级完成!", "Device_UpdateComp");
                PercentAction?.Invoke(100, isOk);
                ThreadNewUtils.Delay(1500, 20);
                PercentAction?.Invoke(101, isOk);
                Splasher.Close();
                this.Dispatcher.Invoke(() =>
                {
                    this.DialogResult = true;
                });
            }
            else
            {
                Splasher.Status = ModeBase.GetLangStrEx("升级失败!", "Device_UpdateFailed");
                PercentAction?.Invoke(100, isOk);
                ThreadNewUtils.Delay(1500, 20);
                PercentAction?.Invoke(101, isOk);
                Splasher.Close();
                NovaMessageBox.Show(ModeBase.GetLangStrEx("升级失败!", "Device_UpdateFailed"), MessageBoxButton.OK);
                this.Dispatcher.Invoke(() =>
                {
                    this.DialogResult = true;
                });
            }
            _viewModel.ViewEnable = true;
            // Always returns false, whatever isOk was.
            return false;
        }
        /// <summary>
        /// Reports false through ReturnResult before closing, in contrast to the upgrade paths,
        /// which always report true.
        /// </summary>
        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            ReturnResult?.Invoke(false);
            this.DialogResult = false;                 
            Close();
        }
        private void Btn_CloseWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ReturnResult?.Invoke(false);
            this.DialogResult = false;
            Close();
        }

        #region  DataGrid和checkbox
        /// <summary>
        /// Despite its name, this handler expects a RadioButton. It clears Mark on every row with a
        /// different ProgramName, so at most one program stays marked.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            // The row's Program is reached through the button's templated ContentPresenter and not
            // through DataContext.
            ContentPresenter pre = radio.TemplatedParent as ContentPresenter;
            Program program = pre?.Content as Program;
            if (program != null)
            {
                // Rows are compared by ProgramName, so rows sharing a name stay marked together.
                foreach (var proItem in _viewModel.PromgramList)
                {
                    if (program.ProgramName != proItem.ProgramName)
                    {
                        proItem.Mark = false;
                    }
                }
            }

            // OK is enabled only while a marked row has an existing ini file, which is the same
            // test btn_ok_Click repeats.
            _viewModel.GetFiles();
            Program file = _viewModel.PromgramList?.FirstOrDefault(c => c.Mark);
            if (file == null || !File.Exists(file.ProgramIniFilePath))
            {
                btn_ok.IsEnabled = false;
            }
            else
            {
                btn_ok.IsEnabled = true;
            }
            // Every check is persisted immediately to the update config.
            saveSelectCfg();
        }
        #endregion

        /// <summary>
        /// Opens a modal detail window for the row under the mouse, then clears the grid selection.
        /// </summary>
        private void OnCellLinkLabelMouseDown(object sender, MouseButtonEventArgs e)
        {
            var selectedFile = UIHelper.GetElementUnderMouse<DataGridRow>()?.DataContext as Program;
            if (selectedFile == null)
                return;
            // Matched by FileName because InitPrograms copied FileName into ProgramName.
            var fileInfo = _filesInfo.FirstOrDefault(r => r.FileName.Equals(selectedFile.ProgramName));
            if (fileInfo == null)
                return;
            ProgramDetailWindow programInfo = new ProgramDetailWindow(fileInfo);
            programInfo.ShowDialog();
            dataGrid.UnselectAll();
        }

        private void btnSetClick(object sender, RoutedEventArgs e)
        {
            _viewModel.SetFiles();
        }

        /// <summary>
        /// The display item is reset after the drop-down closes, so the box shows the folder path
        /// and not whatever the drop-down left.
        /// </summary>
        private void Combox_DropDownClosed(object sender, EventArgs e)
        {
            Combox.Items[0] = selectedOrgName;
            Combox.SelectedItem = Combox.Items[0];
        }

        /// <summary>
        /// Builds a slash-joined folder path for the selected tree node, stores it and the node's
        /// Id, then shows either all rows or only the rows in that folder.
        /// </summary>
        private void treeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Nothing happens when there are no packages at all.
            if (!(_programList?.Count > 0))
                return;

            string selectedDevice = string.Empty;
            if (e.NewValue is TreeViewModel)
            {
                TreeViewModel temp = (TreeViewModel)e.NewValue;
                TreeView treeView = tree.Template.FindName("treeView", tree) as TreeView;
                // A top-level match uses just its name. Otherwise each top-level container is
                // searched, and the loop stops at the first one that holds the node.
                for (int i = 0; i < treeView.Items.Count; i++)
                {
                    TreeViewModel o = treeView.Items[i] as TreeViewModel;
                    TreeViewItem container = treeView.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem;
                    if (o == temp && container != null)
                    {
                        selectedDevice = o.Name;
                        break;
                    }
                    if (container != null)
                    {
                        // Also sets level. For a tree Root > A > B with B selected, the inner
                        // search finds B under A (level 2) and the outer call raises level to 3,
                        // giving "Root/A/B".
                        TreeViewItem item = RecurFindeNode(temp, container);
                        if (item != null)
                        {
                            TextBlock textBlock2 = FindVisualChild<TextBlock>(item);
                            // Level 2 joins the parent's text with the node's text. Level 3 joins
                            // the parent and grandparent texts with it, so deeper nodes still
                            // produce three segments.
                            if (level == 2)
                            {
                                TreeViewItem parentTreeViewItemOfHeadNode = GetSelectedTreeViewItemParent(item) as TreeViewItem;
                                TextBlock textBlock = FindVisualChild<TextBlock>(parentTreeViewItemOfHeadNode);
                                selectedDevice = textBlock.Text + "/" + textBlock2.Text;
                            }
                            else
                            {
                                // The path texts come from the first TextBlock in each item's
                                // visual tree, which is the item's header.
                                TreeViewItem nodeOFLeafNode = GetSelectedTreeViewItemParent(item) as TreeViewItem;
                                TextBlock textBlock1 = FindVisualChild<TextBlock>(nodeOFLeafNode);
                                TreeViewItem node = GetSelectedTreeViewItemParent(nodeOFLeafNode) as TreeViewItem;
                                TextBlock textBlock = FindVisualChild<TextBlock>(node);
                                selectedDevice = textBlock.Text + "/" + textBlock1.Text + "/" + textBlock2.Text;

                            }

                        }
                        else
                            continue;
                        break;
                    }
                }
                _viewModel.FolderName = selectedDevice;
                this.selectedOrgName = selectedDevice;
                _viewModel.FolderId = temp.Id;
                //只有这种情况下显示所有节目
                if (temp.Id == "0")//[root]
                {
                    // For the root id "0" the full list instance itself is shown, so renumbering
                    // below also changes _programList.
                    _viewModel.PromgramList = _programList;
                    AfterTreeViewSelectedItemChanged();
                }
                else
                {
                    // The filtered view is a new collection holding the same Program objects.
                    // Marks and numbers set on it are therefore seen through _programList too.
                    _viewModel.PromgramList = new ObservableCollection<Program>(_programList.Where(w => w.FolderId == temp.Id).ToList());

                    AfterTreeViewSelectedItemChanged();
                }
            }
        }
        /// <summary>
        /// Numbers the visible rows from 1 and reapplies the saved mark. An empty view skips both
        /// steps.
        /// </summary>
        private void AfterTreeViewSelectedItemChanged()
        {
            if (!(_viewModel.PromgramList?.Count > 0))
                return;
            int pcont = 1;
            foreach (Program p in _viewModel.PromgramList)
            {
                p.Number = pcont++;
            }
            _viewModel.InitMarkProgram();
        }
        /// <summary>
        /// Depth-first search below a container for the container of model n. It expands the direct
        /// parent of a match and sets level to 2 for a direct child or 3 for a deeper hit.
        /// </summary>
        private TreeViewItem RecurFindeNode(TreeViewModel n, TreeViewItem items)
        {
            TreeViewItem item = null;
            if (n != null && items != null && items.HasItems)
            {
                foreach (var ai in items.Items)
                {
                    TreeViewModel nl = ai as TreeViewModel;
                    // Forces a layout pass when child containers have not been generated yet,
                    // because ContainerFromItem returns null for collapsed or virtualized nodes.
                    if (items.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    { items.UpdateLayout();}
                    TreeViewItem item2 = items.ItemContainerGenerator.ContainerFromItem(ai) as TreeViewItem;
                    if (n == nl && item2 != null)
                    {
                        items.IsExpanded = true;
                        item = item2;
                        // A direct match does not end the loop; only a match found by recursion
                        // breaks out early.
                        level = 2;
                    }
                    else
                    {
                        var i = RecurFindeNode(n, item2);
                        if (i != null)
                        {
                            item = i;
                            level = 3;
                            break;
                        }
                    }
                }
            }
            return item;
        }
        /// <summary>
        /// Depth-first search of the visual tree that returns the first descendant of the requested
        /// type, checking each child before its own descendants. A null start returns null.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            if (obj == null)
            {
                return null;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return default(childItem);
        }
        /// <summary> 
        /// 通过TreeViewItem获取父级对象 
        /// </summary> 
        public ItemsControl GetSelectedTreeViewItemParent(TreeViewItem item)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(item);
            // Climbs the visual tree until it reaches the nearest TreeViewItem or TreeView,
            // skipping the template elements in between.
            while (!(parent is TreeViewItem || parent is TreeView))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }
            return parent as ItemsControl;
        }

        private void Combox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Only ever disables OK. Enabling it again is left to CheckBox_Checked.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            _viewModel.GetFiles();
            Program file = _viewModel.PromgramList?.FirstOrDefault(c => c.Mark);
            if (file == null || !File.Exists(file.ProgramIniFilePath))
            {
                btn_ok.IsEnabled = false;
            }
        }

        /// <summary>
        /// Scrolls the marked row into view once the grid loads. IndexOf returns -1 when nothing is
        /// marked, which ends the method.
        /// </summary>
        private void dataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            if (_viewModel.PromgramList == null || _viewModel.PromgramList.Count == 0)
                return;
            Program program = _viewModel.PromgramList.FirstOrDefault(r => r.Mark);
            // Assumes the grid's items are in the same order as PromgramList.
            int index = _viewModel.PromgramList.IndexOf(program);
            if (index < 0)
                return;
            object item = dataGrid.Items[index];//取出A控件
            dataGrid.ScrollIntoView(item);//滚动到A控件
        }

    }
}
