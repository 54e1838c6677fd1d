/*
 * Loads a tree of receiving-card configuration and firmware files from a cloud service and lets
 * the user pick one, returning the chosen path through RcfgxFilePath with DialogResult.OK. The
 * Load handler shows a wait panel and starts a background task, which posts InitializeTree back to
 * the UI thread. That method builds the service, the FolderBrowserModel behind the tree and the
 * brand filter checkboxes. Double-clicking a file downloads it and opens a detail dialog, while
 * search and the brand checkboxes rebuild the model's "ROOT" list through SearchByKeyword. The
 * local tab instead opens a file dialog and closes the form at once.
 */
using CloudConfigManager.Properties;
using Nova.Controls.AdvanceTreeView.Tree;
using Nova.Controls.AdvanceTreeView.Tree.NodeControls;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.Extensions;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CloudConfigManager
{
    public partial class Frm_ScanboardConfig : Form, ILCTFunctionForm
    {

        /// <summary>
        /// Language strings read by UpdateLanguage for this form; null until UpdateLanguage runs,
        /// and looked up for the wait note and the file-dialog filter label.
        /// </summary>
        private Hashtable _hsLangTable;

        /// <summary>
        /// Model behind treeView; its TreeCacheV2["ROOT"] list is read by the double-click lookup
        /// and replaced by SearchByKeyword.
        /// </summary>
        FolderBrowserModel folderModel;
        /// <summary>
        /// Created in InitializeTree; stays null until then, and the Load continuation keeps the
        /// toolbar buttons disabled while it is null.
        /// </summary>
        private RcfgxManagerService managerService;
        public TreeNodeType TreeNodeType;
        private string cloudlangFile;
        private string proxyLangFile;
        /// <summary>
        /// Chooses GetRcfgxTreeOptimizate over GetRcfgxTree in SearchByKeyword, and is also passed
        /// to FolderBrowserModel and Frm_DownloadFile.
        /// </summary>
        bool mIsOpmtmizied = false;


        public string RcfgxFilePath { get; private set; }

        public List<RcfgxTreeNodeV2> DownloadTreeNode
        {
            get;
            set;
        } = new List<RcfgxTreeNodeV2>();

        public CustomFilterFrm FilterFrm = new CustomFilterFrm();

        /// <summary>
        /// filter sets TreeNodeType, which is passed to the model and the download dialog; Firmware
        /// also removes the local-file tab in SetStateVisible.
        /// </summary>
        public Frm_ScanboardConfig(TreeNodeType filter, bool isOptmizied = false)
        {
            InitializeComponent();
            mIsOpmtmizied = isOptmizied;
            TreeNodeType = filter;
        }

        private void Frm_ScanboardConfig_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            // The worker waits two seconds and then only queues InitializeTree onto the UI thread,
            // so the wait panel stays up for at least that long.
            Task t = new Task(() =>
            {
                System.Threading.Thread.Sleep(2000);
                InitializeTree(TreeNodeType, mIsOpmtmizied);
            });
            t.ContinueWith((task) =>
            {
                // Invoke needs a window handle. This spins until the form's handle exists, in case
                // the task finishes before the form is fully created, and stops if the form is disposed.
                while (!IsHandleCreated)
                {
                    if (IsDisposed) return;
                    System.Threading.Thread.Sleep(0);
                }
                Invoke(new Action(() =>
                {
                    treeView.Visible = true;
                    // The buttons are enabled only if InitializeTree got as far as creating the
                    // service and assigning the tree model; an exception before that leaves them
                    // disabled for the life of the form.
                    bool loaded = managerService != null && treeView.Model != null;
                    crystalButton_Download.Enabled = loaded;
                    crystalButton_Filter.Enabled = loaded;
                    crystalButton_Search.Enabled = loaded;
                    pnlLoadFile.Visible = false;
                }));
            });

            // Wait state is set up before t.Start below, so the continuation can never run before
            // these lines and leave the panel stuck visible.
            treeView.Visible = false;
            pnlLoadFile.Visible = true;
            crystalButton_Download.Enabled = false;
            crystalButton_Filter.Enabled = false;
            crystalButton_Search.Enabled = false;

            label_WaitNote.Text = Frm_ScanboardConfigNewExt.GetLanguageString("FileLoading", _hsLangTable, "正在加载, 请稍后...");
            progressIndicator_Wait.AnimationSpeed = 50;
            progressIndicator_Wait.Start();
            Application.DoEvents();

            t.Start();
        }

        private void InitializeTree(TreeNodeType filter, bool isOptmizied)
        {
            // All of the work runs on the UI thread through BeginInvoke, because it touches
            // controls and is called from the background task.
            BeginInvoke(new System.Action(() =>
            {
                bool isOnline = false;
                try
                {
                    // The server host comes from config\CloudServerConfig.xml under the
                    // application folder; a missing or unreadable file ends up in the catch, which
                    // shows the offline banner.
                    var serverConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + @"\config\CloudServerConfig.xml");
                    managerService = new RcfgxManagerService(serverConfig.RcfgxHost);
                    nodeFileName.EditorShowing += new CancelEventHandler(_name_EditorShowing);

                    isOnline = managerService.GetHostStates();
                    LogHelper.WriteLog($"InitializeTree isOnline:{isOnline}", "666888Update");
                    // Called before the model is built, so the banner and heights match the host
                    // check even if building the model then fails.
                    SetStateVisible(isOnline);
                    folderModel = new FolderBrowserModel(managerService, filter, isOptmizied);
                    LogHelper.WriteLog($"InitializeTree folderModel.count:{folderModel?.FileCache?.Count}", "666888Update");

                    treeView.Model = new SortedTreeModel(folderModel);
                    treeView.DoubleClick += TreeView_DoubleClick;

                    InitializeContentMenuStrip(folderModel.ScreenBand);
                    LogHelper.WriteLog($"InitializeTree finished normal", "666888Update");
                }
                catch (Exception ex)
                {
                    // isOnline is still false if the exception came before or during
                    // GetHostStates, so the offline banner is shown.
                    SetStateVisible(isOnline);
                    LogHelper.WriteLog($"InitializeTree Error:{ex.ToString()}", "666888Update");
                    LogHelper.RecordErrorInfo(ex);
                }
            }));
        }

        /// <summary>
        /// The offline banner takes space at the bottom, so the tree shrinks from 620 to 590 and
        /// panel1 from 665 to 635 while it is shown.
        /// </summary>
        private void SetStateVisible(bool isOnline)
        {
            if (!isOnline)
            {
                panel_webError.Visible = true;
                treeView.Height = 590;
                panel1.Height = 625 + 10;
            }
            else
            {
                panel_webError.Visible = false;
                treeView.Height = 620;
                panel1.Height = 665;
            }
            if (TreeNodeType == TreeNodeType.Firmware)
            {
                // Firmware mode offers only the cloud tab; this runs on each call, whatever the
                // online state.
                tabControl.TabPages.Remove(tabPageLocal);
            }
        }

        private void TreeView_DoubleClick(object sender, EventArgs e)
        {
            // The handler casts e to MouseEventArgs to get the click position, then maps it to the
            // displayed node.
            Point pointClick = new Point(((MouseEventArgs)e).Location.X, ((MouseEventArgs)e).Location.Y);
            TreeNodeAdv sourceNode = treeView.GetNodeAt(pointClick);
            if (sourceNode == null) return;
            // The display node only carries a NodeID, so the matching RcfgxTreeNodeV2 is searched
            // for in the model's cached "ROOT" list.
            var curNode = folderModel.TreeCacheV2["ROOT"];
            var currentNode = FindClickTreeNode(sourceNode, curNode);
            // Double-clicking a folder does nothing here; only file nodes are downloaded.
            if (currentNode != null && currentNode.NodeType != TreeNodeType.Folder)
            {
                string msgInfo = "";
                var isSuccess = managerService.DownLoadRcfgx(new List<RcfgxTreeNodeV2>() { currentNode }, null, out msgInfo, out PingBossErrorCode error);
                if (isSuccess)
                {
                    // Screen nodes open the configuration detail dialog and take its
                    // RcfgxFilePath; any other file type is treated as firmware and takes
                    // FirmwareSavePath. Either dialog returning OK closes this form with OK.
                    if (currentNode.NodeType == TreeNodeType.Screen)
                    {
                        Frm_ConfigDetailInfo frmConfigDetail = new Frm_ConfigDetailInfo(managerService, currentNode)
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        if (frmConfigDetail.ShowDialog() == DialogResult.OK)
                        {
                            DialogResult = DialogResult.OK;
                            RcfgxFilePath = frmConfigDetail.RcfgxFilePath;
                            Close();
                        }
                    }
                    else
                    {
                        Frm_FirmwareInfo frmfirmware = new Frm_FirmwareInfo(currentNode)
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        if (frmfirmware.ShowDialog() == DialogResult.OK)
                        {
                            RcfgxFilePath = frmfirmware.FirmwareSavePath;
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }

                }
                else
                {
                    // The service message is appended in 【】 brackets only when it is non-empty.
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, $"文件下载失败{(string.IsNullOrEmpty(msgInfo) ? "" : $"【{msgInfo}】")}", "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// Depth-first search comparing each TreeID to the clicked node's NodeID, returning the
        /// first match or null. Example: for ROOT [A{A1,A2}, B] and a click on A2, A fails, its
        /// children are searched, A2 matches and the loop over ROOT stops before B.
        /// </summary>
        private RcfgxTreeNodeV2 FindClickTreeNode(TreeNodeAdv treeNode, List<RcfgxTreeNodeV2> tree)
        {
            RcfgxTreeNodeV2 currentNode = null;
            foreach (var item in tree)
            {
                if (item.TreeID == (treeNode.Tag as BaseItem).NodeID)
                {
                    currentNode = item;
                    break;
                }
                else
                {
                    if (item.Childs.Count > 0)
                    {
                        currentNode = FindClickTreeNode(treeNode, item.Childs);
                        if (currentNode != null)
                        {
                            break;
                        }
                    }
                }
            }

            return currentNode;
        }

        private void InitializeContentMenuStrip(List<string> screenBand)
        {
            try
            {
                // Re-posts itself to the UI thread when called from another thread, since it
                // creates controls.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        InitializeContentMenuStrip(screenBand);
                    }
                    ));
                    return;
                }
                // The "select all" box is added first and is the only non-brand control;
                // CheckBox_CheckedChanged relies on that when it takes Count - 1 as the number of
                // brands.
                CheckBox cbAll = new CheckBox
                {
                    Name = "cb_ItemAll",
                    Size = new Size(130, 20),
                    Text = "全选",
                    Margin = new Padding(3),
                    ThreeState = true,
                    CheckState = CheckState.Checked
                };
                cbAll.CheckedChanged += CheckAll_CheckedChanged;
                flowLayoutPanel.Controls.Add(cbAll);
                foreach (string item in screenBand)
                {
                    CheckBox cbItem = new CheckBox
                    {
                        Name = "cb_" + item,
                        Size = new Size(130, 20),
                        Text = item,
                        Margin = new Padding(3),
                        ThreeState = false,
                        CheckState = CheckState.Checked
                    };
                    // Brand boxes use Click rather than CheckedChanged, so the programmatic state
                    // changes made by CheckAll_CheckedChanged do not call back into this handler.
                    cbItem.Click += CheckBox_CheckedChanged;
                    flowLayoutPanel.Controls.Add(cbItem);
                }
            }
            catch (Exception ex)
            {
                // Any exception while building the filter list is discarded and the list may stay
                // partly built.
                ex.ToString();
            }
        }

        /// <summary>
        /// Sets the select-all box from the count of checked brands, then re-filters. Example: with
        /// 5 brands, 5 checked gives Checked, 0 gives Unchecked and 3 gives Indeterminate.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int checkedNum = CheckBoxStateNum();
            int allNum = flowLayoutPanel.Controls.Count - 1;
            if (sender is CheckBox currentCheck)
            {
                foreach (var type in flowLayoutPanel.Controls)
                {
                    if (type is CheckBox cb)
                    {
                        if (cb.Name == "cb_ItemAll")
                        {
                            if (checkedNum == allNum)
                            {
                                cb.CheckState = CheckState.Checked;
                            }
                            else if (checkedNum == 0)
                            {
                                cb.CheckState = CheckState.Unchecked;
                            }
                            else
                            {
                                cb.CheckState = CheckState.Indeterminate;
                            }
                        }
                    }
                }
            }
            SearchByKeyword();
        }

        /// <summary>
        /// Counts checked brand boxes only, skipping the select-all box.
        /// </summary>
        private int CheckBoxStateNum()
        {
            int checkedNum = 0;
            foreach (var type in flowLayoutPanel.Controls)
            {
                if (type is CheckBox cb)
                {
                    if (cb.Name != "cb_ItemAll")
                    {
                        if (cb.CheckState == CheckState.Checked)
                        {
                            checkedNum++;
                        }
                    }
                }
            }
            return checkedNum;
        }

        /// <summary>
        /// Pushes the select-all state onto every brand box. It also fires when
        /// CheckBox_CheckedChanged changes the box programmatically and Checked flips, for example
        /// Unchecked to Indeterminate; the early return keeps that Indeterminate state from being
        /// copied to the brands.
        /// </summary>
        private void CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox cb)
            {
                if (cb.CheckState == CheckState.Indeterminate) return;
                foreach (var type in flowLayoutPanel.Controls)
                {
                    if (type is CheckBox item)
                    {
                        if (item.Name == "cb_ItemAll") { continue; }
                        item.CheckState = cb.CheckState;
                    }
                }
            }
            SearchByKeyword();
        }

        /// <summary>
        /// Blocks in-place editing of the name cell on the root item.
        /// </summary>
        private void _name_EditorShowing(object sender, CancelEventArgs e)
        {
            if (treeView.CurrentNode.Tag is RootItem) e.Cancel = true;
        }

        private void crystalButton_Download_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanel.Visible) flowLayoutPanel.Visible = false;
            // Passes the language file stored by UpdateLanguage; it is null if UpdateLanguage was
            // never called.
            Frm_DownloadFile frmdownload = new Frm_DownloadFile(managerService, folderModel, this.TreeNodeType,mIsOpmtmizied)
            {
                StartPosition = FormStartPosition.CenterParent
            };

            frmdownload.UpdateLanguage(cloudlangFile);
            frmdownload.ShowDialog();
        }

        private void crystalButton_Search_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanel.Visible) flowLayoutPanel.Visible = false;
            SearchByKeyword();
        }

        /// <summary>
        /// Builds the list of checked brand names and fetches the whole tree from the service again
        /// on each call. It then replaces the model's "ROOT" list with the nodes that match both
        /// the brands and the keyword, and refreshes the tree. expand is false only when the
        /// keyword box is cleared.
        /// </summary>
        private void SearchByKeyword(bool expand = true)
        {
            List<string> screenBand = new List<string>();
            foreach (var item in flowLayoutPanel.Controls)
            {
                if (item is CheckBox cb)
                {
                    if (cb.Name == "cb_ItemAll")
                    {
                        continue;
                    }
                    if (cb.Checked)
                    {
                        screenBand.Add(cb.Text);
                    }
                }
            }

            var keyword = textBox_Keyword.Text;

            var treeV2 = new List<RcfgxTreeNodeV2>();

            if (mIsOpmtmizied)
            {
                treeV2 = managerService.GetRcfgxTreeOptimizate();
            }
            else
            {
                treeV2 = managerService.GetRcfgxTree();
            }

            // Creates the model if InitializeTree never assigned one; that model is not attached
            // to treeView here.
            if (folderModel == null)
            {
                folderModel = new FolderBrowserModel(managerService, TreeNodeType, mIsOpmtmizied);
            }
            folderModel.TreeCacheV2["ROOT"] = treeV2.FilterTreeNodes(screenBand, keyword);
            folderModel.RefreshTreeNode();
            if (expand)
            {
                treeView.ExpandAll();
            }
        }

        private void crystalButton_InportFile_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            OpenFileDialog fileDialog = new OpenFileDialog();
            // Uses the localized label when the language table has MSG_FileFilter, otherwise a
            // built-in Chinese label, for both .rcfgx and .rcfg files.
            if (!CustomTransform.GetLanguageString("MSG_FileFilter", _hsLangTable, out msg))
                msg = "接收卡配置文件";
            fileDialog.Filter = $"{msg}(*.rcfgx/*.rcfg)|*.rcfgx;*.rcfg";
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancelling still closes the form with DialogResult.OK and an empty path, so
                // callers must check RcfgxFilePath for an empty string.
                SetRcfgxFilePath("");
            }

            if (fileDialog.FileName != "")
            {
                // When a file was chosen, its name is sent with the "本地加载" event through
                // ShenceDataTransfer before the form closes.
                Hashtable ht = new Hashtable();
                ht.Add("file_name_var", fileDialog.FileName);
                ShenceDataTransfer.TransferData("本地加载", ht);
            }

            SetRcfgxFilePath(fileDialog.FileName);
        }

        /// <summary>
        /// Reports OK whatever the path, including an empty one, and closes the form.
        /// </summary>
        private void SetRcfgxFilePath(string filepath)
        {
            RcfgxFilePath = filepath;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Toggles the brand filter popup; the other click handlers below only hide it.
        /// </summary>
        private void crystalButton_Filter_Click(object sender, EventArgs e)
        {
            flowLayoutPanel.SuspendLayout();
            var flag = flowLayoutPanel.Visible;
            flowLayoutPanel.Visible = !flag;
            flowLayoutPanel.ResumeLayout();
        }

        private void textBox_Keyword_MouseClick(object sender, MouseEventArgs e)
        {
            if (flowLayoutPanel.Visible)
            {
                flowLayoutPanel.Visible = false;
            }
        }

        private void treeView_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanel.Visible) flowLayoutPanel.Visible = false;
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanel.Visible) flowLayoutPanel.Visible = false;
        }

        /// <summary>
        /// Only clearing the box re-filters, without expanding; typed text waits for the Search
        /// button.
        /// </summary>
        private void textBox_Keyword_TextChanged(object sender, EventArgs e)
        {
            string word = textBox_Keyword.Text;
            if (string.IsNullOrEmpty(word))
            {
                SearchByKeyword(false);
            }
        }



        #region ILCTFunctionForm Members
        /// <summary>
        /// Stores both language files, applies localized text to the form's controls and loads this
        /// form's string table into _hsLangTable. Calling it before the form loads lets the wait
        /// note use the localized text.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            cloudlangFile = langFileName;
            proxyLangFile = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ScanboardConfig", out _hsLangTable);
            CloudLanagueConfig.SetLanguage(langFileName);
            return true;
        }

        /// <summary>
        /// Font changes are not applied; the method always reports success.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            return true;
        }
        #endregion


    }
}
