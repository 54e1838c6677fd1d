/*
 * Backs the window for picking a program package to send to devices. Importing unzips the chosen
 * file into the import folder and hands it to the program library singleton. PromgramList is then
 * rebuilt from the library's scanned files, and one program is marked: the one stored as last
 * marked, or else the first. GetFiles inspects the marked program for hardware upgrade files and
 * sets IsSelectedOne and the label text. SetFiles and GetUnSendFiles work on the list GetFiles
 * found, so GetFiles must run before them.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DeviceManager.Comm;
using Nova.DeviceManager.Model;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using BRARARIO.ControllerMode;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Controls;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using PDLayer.LibManage.ScanProvider;
using Common.Log;
using Controls.MessageBox;
using LangStrResource;
using Microsoft.Win32;
using System.IO;

using System.Windows;
using Common.Public.Models;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// 发送节目视图模型
    /// </summary>
    public class SelectProgramViewModel : ViewModelBase
    {
        public SelectProgramViewModel()
        {
            // Folders or Children may be null, and then list starts empty.
            var folders = global::PDLayer.LibManage.ScanProvider.Operation.GetInstance().FolderOp.Folders.Children;
            var list = folders?.ToList() ?? new List<TreeViewModel>();
            var firstOne = list.FirstOrDefault();
            // A synthetic "All" node with id "0" is put first unless the library already lists one
            // there.
            if (firstOne == null || firstOne.Id != "0")
            {
                list.Insert(0, new TreeViewModel() { Id = "0", Name = "All" });
            }
            // Children gets a new ObservableCollection copied from list, so later changes to the
            // library's folder collection do not show here.
            TreeViewModel = new TreeViewModel { Children = new ObservableCollection<TreeViewModel>(list) };

            //显示
            // A later PromgramList assignment moves this handler to the new collection.
            PromgramList.CollectionChanged += PromgramList_CollectionChanged;
        }

        /// <summary>
        /// Recomputes from the current PromgramList rather than from the sender.
        /// </summary>
        private void PromgramList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CabinetCount = PromgramList != null ? PromgramList.Count : 0;
        }

        /// <summary>
        /// 导入节目的文件夹列表
        /// </summary>
        private TreeViewModel _localFolder;

        /// <summary>
        /// 视图可用状态
        /// </summary>
        private bool viewEnable = true;

        /// <summary>
        /// 视图可用状态
        /// </summary>
        public bool ViewEnable
        {
            get
            {
                return viewEnable;
            }
            set
            {
                viewEnable = value;
                RaisePropertyChanged(() => ViewEnable);
            }
        }

        /// <summary>
        /// 广播发送的状态
        /// </summary>
        private bool isBoardCast = true;


        /// <summary>
        /// 广播发送的状态
        /// </summary>
        public bool IsBoardCast
        {
            get { return isBoardCast; }
            set
            {
                isBoardCast = value;
                RaisePropertyChanged(() => IsBoardCast);
            }
        }

        /// <summary>
        /// 是否选择了一个节目
        /// 控制发送固件规则设置按钮
        /// </summary>
        private bool isSelectedOne;


        /// <summary>
        /// 是否选择了一个节目
        /// </summary>
        public bool IsSelectedOne
        {
            get { return isSelectedOne; }
            set
            {
                isSelectedOne = value;
                RaisePropertyChanged(() => IsSelectedOne);
            }
        }

        /// <summary>
        /// 节目升级硬件的文案
        /// </summary>
        private string upgradItemsStr;

        /// <summary>
        /// 被选中的节目包的硬件升级文件集合
        /// </summary>
        private List<HWFileInfo> HWFileInfos;


        /// <summary>
        /// 节目升级硬件的文案
        /// </summary>
        public string UpgradItemsStr
        {
            get { return upgradItemsStr; }
            set
            {
                upgradItemsStr = value;
                RaisePropertyChanged(() => UpgradItemsStr);
            }
        }

        /// <summary>
        /// 节目集合
        /// </summary>
        private ObservableCollection<Program> _promgramList;


        /// <summary>
        /// 节目集合
        /// </summary>
        public ObservableCollection<Program> PromgramList
        {
            get {
                // Created lazily, so the constructor's first read creates the collection it
                // subscribes to, and reads never return null.
                if (_promgramList == null)
                    _promgramList = new ObservableCollection<Program>();
                return _promgramList;
            }
            set
            {
                // Unhooking the old collection stops its later changes from overwriting
                // CabinetCount for the new one.
                if (_promgramList != null)
                    _promgramList.CollectionChanged -= PromgramList_CollectionChanged;
                _promgramList = value;
                if (_promgramList != null)
                    _promgramList.CollectionChanged += PromgramList_CollectionChanged;
                // Recomputed at once, because the incoming collection may already hold items and
                // raises no change event for them.
                CabinetCount = _promgramList != null ? _promgramList.Count : 0;
                RaisePropertyChanged(() => PromgramList);
            }
        }


        /// <summary>
        /// 上次标记的节目
        /// </summary>
        public string MarkProgram { get; set; }

        /// <summary>
        /// 箱体个数
        /// </summary>
        private int _CabinetCount;
        /// <summary>
        /// 箱体个数
        /// </summary>
        public int CabinetCount
        {
            get
            {
                return _CabinetCount;
            }
            set
            {
                _CabinetCount = value;
                RaisePropertyChanged(() => CabinetCount);
            }
        }

        /// <summary>
        /// 文件夹ID
        /// </summary>
        public string FolderId { get; set; }
        private string folderName;
        /// <summary>
        /// 文件夹名称
        /// </summary>
        public string FolderName { get => folderName;
            set
            {
                folderName = value;
                RaisePropertyChanged(() => FolderName);
            }
            }

        /// <summary>
        /// 导入节目的文件夹列表
        /// </summary>
        public TreeViewModel TreeViewModel { get => _localFolder;
            set
            {
                _localFolder = value;
            }
        }


        #region command
        /// <summary>
        /// 导入
        /// </summary>
        public void OpImport()
        {
            string msg = null;
            try
            {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Filter = ModeBase.GetResource("Lib_programFile", "程序文件") + "(*.image,*.zip)|*.image;*.zip|image(*.image)|*.image|zip(*.zip)|*.zip";
                openDlg.Multiselect = false;
                bool? result = openDlg.ShowDialog();

                if (result == true)
                {
                    // Example: choosing demo.zip unzips it into a subfolder named demo under
                    // PROGRAM_IMPORT_FOLDER; .image files are unzipped the same way.
                    string unZipFolder = Path.Combine(ApplicationConstants.PROGRAM_IMPORT_FOLDER, Path.GetFileNameWithoutExtension(openDlg.FileName));
                    ZipUtils.UnZip(openDlg.FileName, unZipFolder);
                    // This test is case-sensitive, so only a lowercase .zip extension gets the ini
                    // check.
                    if (openDlg.FileName.EndsWith(".zip"))
                    {
                        // Only the top level of the unzip folder is searched.
                        string[] unZipFiles = Directory.GetFiles(unZipFolder);
                        string iniFile = null;
                        try
                        {
                            // First throws when no name ends in .ini. The catch logs it, warns,
                            // and abandons the import before the library sees the file.
                            iniFile = unZipFiles.First(r => r.EndsWith(".ini"));
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(new MsgInfo() { Content = "导入程序库zip异常：" + ex.Message, ErrLevel = ErrLevel.Error });
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("data程序包缺少ini文件，无法在箱体工具中使用，请重新打包", "Lib_FileIncorrect"), NovaMessageBoxImage.Warning);
                            return;
                        }
                        if (iniFile == null)
                        {
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("data程序包缺少ini文件，无法在箱体工具中使用，请重新打包", "Lib_FileIncorrect"), NovaMessageBoxImage.Warning);
                            return;
                        }
                    }
                    // Multiselect is off, so FileNames holds the one chosen path. On failure the
                    // library fills msg, which is shown as an error.
                    bool ret = global::PDLayer.LibManage.ScanProvider.Operation.GetInstance().Improt(openDlg.FileNames, ref msg, false, true, null);
                    if (ret)
                    {
                        // ScanFiles is read after a successful import and turned into the program
                        // list.
                        List<ProgramInfo.Entity.ProgramFile> filesInfo = global::PDLayer.LibManage.ScanProvider.Operation.GetInstance().fileOp.ScanFiles;
                        InitProgram(filesInfo);
                    }
                    else
                    {
                        NovaMessageBox.Show(msg, NovaMessageBoxImage.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including one from unzipping, ends the import with this
                // message.
                NovaMessageBox.Show(ModeBase.GetResource("Lib_importFailed", "导入失败:") + ex.Message, NovaMessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 初始化节目句柄
        /// </summary>
        /// <param name="filesInfo"></param>
        public void InitProgram(List<ProgramInfo.Entity.ProgramFile> filesInfo)
        {
            // This replaces the collection; the setter keeps CabinetCount following the new one.
            PromgramList = global::PDLayer.LibManage.ScanProvider.Operation.GetInstance().GetPrograms(filesInfo);
            // Must run after the assignment so the mark lands on the new items.
            InitMarkProgram();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        public void SetMarkProgram(string name)
        {
            // Stores the name in the library, where InitMarkProgram later reads it back.
            global::PDLayer.LibManage.ScanProvider.Operation.GetInstance().fileOp.MarkProgram = name;
        }

        /// <summary>
        /// 标记之前点发送节目
        /// </summary>
        public void InitMarkProgram()
        {
            MarkProgram = global::PDLayer.LibManage.ScanProvider.Operation.GetInstance().GetMarkProgram();
            // Only the first program with a matching name is marked. With no match the first
            // program is marked, and an empty list gets no mark. Marks are only set here, never
            // cleared.
            var item = PromgramList.FirstOrDefault(x => x.ProgramName == this.MarkProgram);
            if (item != null)
            {
                item.Mark = true;
            }
            else if (PromgramList.Count > 0)
            {
                PromgramList[0].Mark = true;
            }

        }

        /// <summary>
        /// 对当前标记的节目，查询是否有升级文件
        /// </summary>
        public void GetFiles()
        {
            // The label is cleared first so old text never remains after the marked program
            // changes.
            UpgradItemsStr = null;
            if (PromgramList == null
                || PromgramList.Count == 0
                || !PromgramList.ToList().Exists(r => r.Mark == true))
            {
                IsSelectedOne = false;
                return;
            }
            // If several programs carry Mark, only the first is inspected.
            var obj = PromgramList.First(r => r.Mark == true);
            //查找现有文件
            HWFileInfos = ProgramHelper.GetUpgrageFiles(obj.ProgramFilePath);

            //判断是否需要显示固件规则设置按钮
            if (HWFileInfos == null || HWFileInfos.Count == 0)
            {
                IsSelectedOne = false;
                return;
            }
            else
            {
                IsSelectedOne = true;
                // Label text is built only when there are files to describe.
                GetFilesStr();
            }//end if

        }

        /// <summary>
        /// 刷新文案
        /// </summary>
        private void GetFilesStr()
        {
            UpgradItemsStr = null;
            StringBuilder chkStr = new StringBuilder();
            foreach (var file in HWFileInfos)
            {
                if (file.IsSelected)
                {
                    // Example: selected labels A and B give "A、B、", and the trim below removes the
                    // final separator to leave "A、B".
                    chkStr.Append(file.FileLabel + "、");
                }
            }
            UpgradItemsStr = chkStr.ToString();
            // With nothing selected the text stays an empty string, not null.
            if (UpgradItemsStr.Length > 0)
            {
                UpgradItemsStr = UpgradItemsStr.Substring(0, UpgradItemsStr.Length - 1);
            }
        }

        /// <summary>
        /// 选择升级的文件
        /// </summary>
        public void SetFiles()
        {
            // The dialog receives the current list, and its callback replaces HWFileInfos with the
            // edited list and rebuilds the label. ShowDialog blocks until the window closes.
            SelectUpgrageFile win = new SelectUpgrageFile(HWFileInfos, (List<HWFileInfo> files) =>
              {
                  HWFileInfos = files;
                  GetFilesStr();
              }
            );
            win.ShowDialog();
        }

        /// <summary>
        /// 得到不升级的文件
        /// </summary>
        /// <returns></returns>
        public List<string> GetUnSendFiles()
        {
            // Returns the file names, not the labels, of entries left unselected; an empty list
            // means every file is sent. It needs HWFileInfos from GetFiles.
            List<string> unSendFiles = new List<string>();
            foreach (var file in HWFileInfos)
            {
                if (!file.IsSelected)
                {
                    unSendFiles.Add(file.FileName);
                }
            }
            return unSendFiles;
        }

        #endregion

    }
}
