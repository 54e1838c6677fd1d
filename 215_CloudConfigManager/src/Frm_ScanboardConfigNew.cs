/*
 * A dialog that shows a remote tree of configuration and firmware packages, lets the user narrow
 * it by screen-band checkboxes and a keyword, and returns the chosen file's path in RcfgxFilePath
 * with DialogResult OK. Load locks the UI and runs InitializeTreeWithLocal on a background task,
 * which reads the cloud server config, creates the RcfgxManagerService, binds a FolderBrowserModel
 * to the tree and builds the band checkboxes; a continuation then unlocks the UI. Each search or
 * checkbox change replaces the model with a new one whose ROOT cache is filtered from
 * FolderBrowserModel.existInfoAll. Double-clicking a file downloads it and opens a detail dialog.
 * UpdateLanguage fills the language table and file that Load, the local-load filter and the
 * download dialog read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Controls.AdvanceTreeView.Tree;
using Nova.Controls.AdvanceTreeView.Tree.NodeControls;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager.Extensions;
using Nova.Resource.Language;

namespace CloudConfigManager
{
    public class Frm_ScanboardConfigNew : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Language strings for this form, filled by UpdateLanguage and read for the wait note and
        /// the local file filter label.
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// Current tree model. Its TreeCacheV2["ROOT"] list is what clicks are mapped back to. Each
        /// search replaces it and disposes the previous one.
        /// </summary>
        private FolderBrowserModel folderModel;
        /// <summary>
        /// Created on the background load from the configured RcfgxHost. It is shared with the
        /// download and detail dialogs and set to null on closing.
        /// </summary>
        private RcfgxManagerService managerService;
        /// <summary>
        /// Node-type filter passed to every FolderBrowserModel this form builds and to the download
        /// dialog.
        /// </summary>
        public TreeNodeType TreeNodeType;
        /// <summary>
        /// Result path, set just before the form closes with DialogResult OK. It comes from the
        /// config detail dialog, the firmware dialog or the open-file dialog.
        /// </summary>
        public string RcfgxFilePath { get; private set; }

        /// <summary>
        /// Language file saved by UpdateLanguage and forwarded to the download dialog.
        /// </summary>
        string cloudlangFile;
        string proxyLangFile;
        public CustomFilterFrm FilterFrm = new CustomFilterFrm();
        /// <summary>
        /// Flag forwarded unchanged to every FolderBrowserModel and to the download dialog.
        /// </summary>
        bool mIsOpmtmizied = false;
        string destFilePath = "";
        string defaultFilePath = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Nova.Control.CrystalButton crystalButton_Download;
        private Nova.Control.CrystalButton crystalButton_Filter;
        private Nova.Control.CrystalButton crystalButton_Search;
        private Nova.Controls.AdvanceTreeView.Tree.TreeViewAdv treeView;
        public Nova.Controls.AdvanceTreeView.Tree.TreeColumn treeColFileName;
        private Nova.Controls.AdvanceTreeView.Tree.TreeColumn treeColFileSize;
        private Nova.Controls.AdvanceTreeView.Tree.TreeColumn treeColFileDate;
        public Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeCheckBox nodeCheckBox;
        public Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox nodeFileName;
        private Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox nodeFileSize;
        private Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox nodeFileDate;
        private Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeStateIcon nodeIcon;
        private System.Windows.Forms.Label label_Stat;
        private Nova.Control.WatermarkTextBox.WatermarkTextBox textBox_Keyword;
        private Nova.Controls.AdvanceTreeView.Tree.TreeColumn treeColNodeID;
        private Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox nodeID;
        private System.Windows.Forms.Panel panel_webError;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private Nova.Control.CrystalButton crystalButton_LoadFromLocation;
        private System.Windows.Forms.Label label_WaitNote;
        private System.Windows.Forms.Panel pnlLoadFile;
        private ProgressControls.ProgressIndicator progressIndicator_Wait;
        private System.Windows.Forms.Label lb_FaileTip;

        /// <summary>
        /// Only stores the filter and the flag; the tree is not built until the Load event.
        /// </summary>
        public Frm_ScanboardConfigNew(TreeNodeType filter,bool isOptmizied = false)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();

            this.TreeNodeType = filter;
            this.mIsOpmtmizied = isOptmizied;
        }

        private void Frm_ScanboardConfigNew_Load(object sender, EventArgs e)
        {
            // The task is created but not started, so the continuation can be attached and the UI
            // locked first; task.Start runs last.
            Task task = new Task(() =>
            {
                InitializeTreeWithLocal(TreeNodeType, mIsOpmtmizied);
            });
            // Runs on a pool thread after the load finishes. Because InitializeTreeWithLocal
            // catches its own exceptions, this also runs after a failed load.
            task.ContinueWith(t =>
            {
                // Invoke needs a window handle, so this waits in 10 ms steps until the form's
                // handle exists.
                while (!this.IsHandleCreated)
                {
                    Thread.Sleep(10);
                }
                this.Invoke(new Action(()=> {
                    treeView.Visible = true;
                    crystalButton_Download.Enabled = true;
                    crystalButton_Filter.Enabled = true;
                    crystalButton_Search.Enabled = true;
                    pnlLoadFile.Visible = false;
                    this.Enabled = true;
                    // An empty tree means the load failed or returned nothing. In that case the
                    // localized failure tip is shown instead of the tree.
                    if (treeView.ItemCount == 0)
                    {
                        lb_FaileTip.Visible = true;
                        lb_FaileTip.Text = CloudLanagueConfig.GetCustomMessage("lb_FaileTip", "查询失败，请您重新搜索或筛选");
                    }
                    else
                    {
                        lb_FaileTip.Visible = false;
                    }
                }));
            });

            // Hides the offline error banner before loading.
            SetStateVisible(true);
            // The form and its buttons stay disabled, and the loading panel stays shown, until the
            // continuation re-enables them.
            this.Enabled = false;
            treeView.Visible = false;
            lb_FaileTip.Visible = false;
            pnlLoadFile.Visible = true;
            crystalButton_Download.Enabled = false;
            crystalButton_Filter.Enabled = false;
            crystalButton_Search.Enabled = false;
            // Falls back to the given default text when the key is not in _hsLangTable.
            label_WaitNote.Text = Frm_ScanboardConfigNewExt.GetLanguageString("FileLoading", _hsLangTable, "正在加载, 请稍后...");
            progressIndicator_Wait.AnimationSpeed = 50;
            progressIndicator_Wait.Start();
            task.Start();
        }

        /// <summary>
        /// Runs on the background task started by Load. Any exception is logged, leaving the tree
        /// with whatever model it already had, or empty on first load.
        /// </summary>
        private void InitializeTreeWithLocal(TreeNodeType filter, bool isOptmizied)
        {
            try
            {
                // The config is read from config\CloudServerConfig.xml under the application's
                // startup folder.
                CloudServerConfig config = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + "\\config\\CloudServerConfig.xml");
                managerService = new RcfgxManagerService(config.RcfgxHost);
                folderModel = new FolderBrowserModel(managerService, filter, isOptmizied, false);
                treeView.Model = new SortedTreeModel(folderModel);
                // The handler is removed before it is added so that a repeated Load, triggered by
                // Search on an empty tree, still leaves exactly one double-click handler.
                treeView.DoubleClick -= new EventHandler(TreeView_DoubleClick);
                treeView.DoubleClick += new EventHandler(TreeView_DoubleClick);
                // Builds one filter checkbox per band reported by the new model; that method
                // marshals onto the UI thread itself.
                InitializeContentMenuStrip(folderModel.ScreenBand);
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
            }
        }

        /// <summary>
        /// Shows panel_webError when isOnline is false and hides it otherwise. A call from a non-UI
        /// thread is re-posted to the UI thread with BeginInvoke.
        /// </summary>
        private void SetStateVisible(bool isOnline)
        {
            // Allow main Window to be modified from background thread without exception
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => SetStateVisible(isOnline)));
            }
            else
            {
                if (isOnline == false)
                {
                    this.panel_webError.Visible = true;
                }
                else
                {
                    this.panel_webError.Visible = false;
                }
            }
        }

        /// <summary>
        /// The event args are cast to MouseEventArgs to hit-test the row under the cursor. The row
        /// is mapped to its data node by NodeID through FindClickTreeNode over the ROOT cache.
        /// </summary>
        private void TreeView_DoubleClick(object sender, EventArgs e)
        {
            Point _point = new Point(((MouseEventArgs)e).Location.X, ((MouseEventArgs)e).Location.Y);
            TreeNodeAdv _treeNode = treeView.GetNodeAt(_point);
            if (_treeNode == null)
                return;

            List<RcfgxTreeNodeV2> tree = folderModel.TreeCacheV2["ROOT"];
            RcfgxTreeNodeV2 selectNodeObj = FindClickTreeNode(_treeNode, tree);

            // Double-clicking a folder does nothing here; folder expand and collapse is handled by
            // treeView_Click.
            if (selectNodeObj.NodeType != TreeNodeType.FOLDER)
            {
                string errMessage = "";
                PingBossErrorCode errorCode = default(PingBossErrorCode);
                // Downloads only the clicked node. On failure, errMessage carries the text shown
                // in the warning below.
                bool _getfile =  managerService.DownLoadRcfgx(new List<RcfgxTreeNodeV2>() { selectNodeObj }, null,  out errMessage, out errorCode);

                if (_getfile)
                {
                    // FILE nodes open the config detail dialog; any other non-folder type opens
                    // the firmware dialog.
                    if (selectNodeObj.NodeType == TreeNodeType.FILE)
                    {
                        Frm_ConfigDetailInfo dlg = new Frm_ConfigDetailInfo(managerService, selectNodeObj);
                        dlg.StartPosition = FormStartPosition.CenterParent;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // DialogResult is set before Close so the caller of ShowDialog sees OK
                            // and can read RcfgxFilePath.
                            this.DialogResult = DialogResult.OK;
                            this.RcfgxFilePath = dlg.RcfgxFilePath;
                            this.Close();
                        }
                    }
                    else
                    {
                        Frm_FirmwareInfo firmwareDlg = new Frm_FirmwareInfo(selectNodeObj);
                        firmwareDlg.StartPosition = FormStartPosition.CenterParent;
                        if (firmwareDlg.ShowDialog() == DialogResult.OK)
                        {
                            this.RcfgxFilePath = firmwareDlg.FirmwareSavePath;
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                }
                else
                {
                    // The service's error text is appended in 【】 brackets only when it is
                    // non-empty.
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, string.Format("文件下载失败{0}", string.IsNullOrEmpty(errMessage)?"":$"【{errMessage}】"), "",
                    MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        /// <summary>
        /// A single click first closes the filter panel. Then it toggles a folder when the click
        /// lands on its row rather than in the indent area.
        /// </summary>
        private void treeView_Click(object sender, EventArgs e)
        {
            try
            {
                if(flowLayoutPanel.Visible)
                        flowLayoutPanel.Visible = false;
                Point p = new Point(((MouseEventArgs)e).Location.X, ((MouseEventArgs)e).Location.Y);
                TreeNodeAdv node = treeView.GetNodeAt(p);
                if (node == null)
                    return;

                // Clicks within 20 px per nesting level on a non-leaf row are ignored. For
                // example, a node at Level 3 ignores a click at X=45, because 45 < 60, but toggles
                // on a click at X=70.
                if (!node.IsLeaf
                 && p.X < 20 * node.Level)
                {
                    return;
                }

                List<RcfgxTreeNodeV2> tree = folderModel.TreeCacheV2["ROOT"];
                RcfgxTreeNodeV2 selectNodeObj = FindClickTreeNode(node, tree);
                if (selectNodeObj.NodeType == TreeNodeType.FOLDER)
                {
                    if (node.IsExpanded)
                    {
                        node.Collapse(true);
                    }
                    else
                    {
                        node.Expand(true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
            }
        }
        /// <summary>
        /// Depth-first search of the cached tree for the node whose TreeID equals the NodeID of the
        /// row's BaseItem tag. It returns the first match or null when no node matches; children
        /// are searched only when Childs is non-null and non-empty.
        /// </summary>
        private RcfgxTreeNodeV2 FindClickTreeNode(TreeNodeAdv treeNode, List<RcfgxTreeNodeV2> tree)
        {
            RcfgxTreeNodeV2 selectNodeObj = null;
            foreach (var treeNodeItem in tree)
            {
                if (treeNodeItem.TreeID == ((BaseItem)treeNode.Tag).NodeID)
                {
                    selectNodeObj = treeNodeItem;
                    break;
                }
                else
                {
                    if (treeNodeItem.Childs != null
                        && treeNodeItem.Childs.Count > 0)
                    {
                        // A null from a subtree means no match there, so the loop continues with
                        // the next sibling.
                        selectNodeObj = FindClickTreeNode(treeNode, treeNodeItem.Childs);

                        if (selectNodeObj != null)
                            break;
                    }
                }
            }

            return selectNodeObj;
        }

        /// <summary>
        /// Called from the background load, so the controls are rebuilt inside Invoke on the UI
        /// thread. Clearing first keeps a repeated load from duplicating checkboxes.
        /// </summary>
        private void InitializeContentMenuStrip(List<string> screenBand)
        {
            try
            {
                this.Invoke(new Action(() => {
                    flowLayoutPanel.Controls.Clear();
                    // The select-all box is three-state so it can show a mixed state after a
                    // single band is toggled. It and every band box start checked.
                    var checkboxItemAll = new CheckBox()
                    {
                        Name = "cb_ItemAll",
                        Size = new Size(130, 20),
                        Text = "全选",
                        Margin = new Padding(3),
                        ThreeState = true,
                        CheckState = CheckState.Checked
                    };
                    checkboxItemAll.CheckedChanged += new EventHandler(CheckAll_CheckedChanged);
                    flowLayoutPanel.Controls.Add(checkboxItemAll);
                    foreach (var band in screenBand)
                    {
                        // Band boxes are named "cb_" plus the band text. SearchByKeyword later
                        // reads the Text property, not the Name.
                        var checkboxItemTmp = new CheckBox()
                        {
                            Name = "cb_" + band,
                            Size = new Size(130, 20),
                            Text = band,
                            Margin = new Padding(3),
                            ThreeState = false,
                            CheckState = CheckState.Checked
                        };
                        // Hooked to Click rather than CheckedChanged, so that select-all can set
                        // every band's state without starting one search per box.
                        checkboxItemTmp.Click += new EventHandler(CheckBox_CheckedChanged);
                        flowLayoutPanel.Controls.Add(checkboxItemTmp);
                    }
                }));
            }
            catch (Exception ex)
            {
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
            }
        }

        /// <summary>
        /// Any manual band toggle marks select-all as Indeterminate and then re-runs the search.
        /// Going from Checked to Indeterminate does not change Checked, so no event fires. Going
        /// from Unchecked does fire one, which CheckAll_CheckedChanged ignores because the state is
        /// Indeterminate.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            if (cb != null)
            {
                foreach (var item in flowLayoutPanel.Controls)
                {
                    var checkbox = item as CheckBox;
                    if (checkbox != null)
                    {
                        if (checkbox.Name == "cb_ItemAll")
                        {
                            if (checkbox.CheckState != CheckState.Indeterminate)
                            {
                                checkbox.CheckState = CheckState.Indeterminate;
                                break;
                            }
                        }
                    }
                }
            }

            SearchByKeyword();
        }

        /// <summary>
        /// Copies select-all's Checked or Unchecked state to every band box, then searches once.
        /// The Indeterminate state is ignored so that the mixed mark set by a band toggle does not
        /// overwrite the bands.
        /// </summary>
        private void CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            if (cb != null)
            {
                if (cb.CheckState == CheckState.Indeterminate)
                    return;

                foreach (var item in flowLayoutPanel.Controls)
                {
                    var checkbox = item as CheckBox;
                    if (checkbox != null)
                    {
                        if (checkbox.Name == "cb_ItemAll")
                        {
                            continue;
                        }
                        else
                        {
                            checkbox.CheckState = cb.CheckState;
                        }
                    }
                }
            }

            SearchByKeyword();
        }

        private void _name_EditorShowing(object sender, CancelEventArgs e)
        {
            if (treeView.CurrentNode.Tag is RootItem)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Closes the filter panel and opens the download dialog modally with the shared service
        /// and the current model.
        /// </summary>
        private void crystalButton_Download_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanel.Visible)
                flowLayoutPanel.Visible = false;
            Frm_DownloadFile frm = new Frm_DownloadFile(managerService, folderModel, this.TreeNodeType, this.mIsOpmtmizied);
            frm.StartPosition = FormStartPosition.CenterParent;

            frm.UpdateLanguage(cloudlangFile);
            frm.ShowDialog();
        }

        private void crystalButton_LoadFromLocation_Click(object sender, EventArgs e)
        {
            string defaultFilter = string.Empty;

            // The filter label comes from the language table, with a built-in default. The
            // resulting filter offers *.rcfgx and *.rcfg files together.
            OpenFileDialog ofd = new OpenFileDialog();
            if (!CustomTransform.GetLanguageString("ScannerConfigFile", _hsLangTable, out defaultFilter))
            {
                defaultFilter = "接收卡配置文件";
            }

            ofd.Filter = defaultFilter + "(*.rcfgx/*.rcfg)|*.rcfgx;*.rcfg";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Picking a file closes this form with OK and the picked path as the result.
                this.DialogResult = DialogResult.OK;
                this.RcfgxFilePath = ofd.FileName;

                this.Close();
            }

            // Runs after Close and sends the picked path under the 本地加载 event. A cancelled,
            // freshly created dialog leaves FileName empty, so nothing is sent in that case.
            if ("" != ofd.FileName)
            {
                Hashtable ht = new Hashtable();
                ht.Add("file_name_var", ofd.FileName);
                ShenceDataTransfer.TransferData("本地加载", ht);
            }

        }

        private void crystalButton_Search_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanel.Visible)
                flowLayoutPanel.Visible = false;

            // An empty tree triggers a full reload through the Load handler; otherwise the loaded
            // data is filtered again.
            if (treeView.ItemCount == 0)
            {
                Frm_ScanboardConfigNew_Load(null, null);
            }
            else
            {
                SearchByKeyword(true);
                if (treeView.ItemCount == 0)
                {
                    lb_FaileTip.Visible = true;
                    lb_FaileTip.Text = "无搜索结果";
                }
                else
                {
                    lb_FaileTip.Visible = false;
                    // The tree's visibility is cycled so that it is redrawn with the new model.
                    treeView.Visible = false;
                    treeView.Visible = true;          
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from the cached full data set, keeping only checked bands and the
        /// keyword. A manual search shows the loading panel and pumps messages so the panel paints
        /// before the blocking rebuild.
        /// </summary>
        private void SearchByKeyword(bool manualSearch = false)
        {
            if (manualSearch)
            {
                pnlLoadFile.Visible = true;
                Application.DoEvents();
            }
            this.Invoke(new Action(()=> {
                string keyWord = textBox_Keyword.Text;
                List<string> screenInfo = new List<string>();
                // Collects the texts of checked band boxes and skips select-all. For example, with
                // bands X and Y where only X is checked, screenInfo is ["X"]; with every band
                // unchecked it is empty.
                foreach (var item in flowLayoutPanel.Controls)
                {
                    var checkbox = item as CheckBox;
                    if (checkbox != null)
                    {
                        if (checkbox.Name == "cb_ItemAll")
                        {
                            continue;
                        }
                        else if (!checkbox.Checked)
                        {
                            continue;
                        }
                        else
                        {
                            var tmps = checkbox.Text;
                            screenInfo.Add(tmps);
                        }
                    }
                }

                // The tree is switched to the new model before the old one is disposed, so the
                // view never holds a disposed model.
                var oldModel = folderModel;
                folderModel = new FolderBrowserModel(managerService, this.TreeNodeType, this.mIsOpmtmizied,true);
                treeView.Model = new SortedTreeModel(folderModel);
                oldModel?.Dispose();

                // The new model's ROOT list is replaced with the filtered copy of the static full
                // data set. RefreshTreeNode then makes the tree show it.
                folderModel.TreeCacheV2["ROOT"] = FolderBrowserModel.existInfoAll.FilterTreeNodes(screenInfo, keyWord);
                folderModel.RefreshTreeNode();

                // Every node is expanded so that matches deep in the hierarchy are visible.
                treeView.ExpandAll();
                pnlLoadFile.Visible = false;
                Application.DoEvents();
            }));

        }

        /// <summary>
        /// Toggles the band filter panel, with layout suspended during the change.
        /// </summary>
        private void crystalButton_Filter_Click(object sender, EventArgs e)
        {
            flowLayoutPanel.SuspendLayout();
            var oldVisible = flowLayoutPanel.Visible;
            flowLayoutPanel.Visible = !oldVisible;
            flowLayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// Clicking the keyword box closes the filter panel.
        /// </summary>
        private void textBox_Keyword_MouseClick(object sender, MouseEventArgs e)
        {
            if (flowLayoutPanel.Visible)
            {
                flowLayoutPanel.Visible = false;
            }
        }

        private void textBox_Keyword_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the empty panel area closes the filter panel.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanel.Visible)
                flowLayoutPanel.Visible = false;
        }

        #region 多语言处理                      
        /// <summary>
        /// 设置窗体语言    
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // The language file is kept for the download dialog; the proxy file is only stored.
            cloudlangFile = langFileName;
            proxyLangFile = proxyLangName;

            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Loads this form's section of the language file into _hsLangTable, which Load and the
            // local-load filter read.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ScanboardConfigNew", out _hsLangTable);
            // Shares the language and table with CloudLanagueConfig, which supplies the failure
            // tip and the window title.
            CloudLanagueConfig.SetLanguage(langFileName);
            CloudLanagueConfig.SetHashTable(_hsLangTable);
            this.Text = CloudLanagueConfig.GetCustomMessage("Frm_ScanboardConfigNew_Head", "载入固件包");
            return true;
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// 窗口退出的时候释放一些资源  
        /// </summary>
        public void Frm_ScanboardConfigNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the model and the tree when the form closes. Errors are logged instead of
            // blocking the close.
            try
            {
                if (managerService != null)
                {
                    // Only the reference is dropped; the service is not disposed here.
                    managerService = null;
                }

                if (folderModel != null)
                {
                    folderModel.Dispose();
                    folderModel = null;
                }

                // The double-click handler is detached and the model cleared before the tree is
                // disposed.
                treeView.DoubleClick -= new EventHandler(TreeView_DoubleClick);
                treeView.Model = null;
                treeView.Controls.Clear();
                treeView.Dispose();

                // Forces a full collection and waits for finalizers after the large tree and model
                // are released.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
            }
        }

        /// <summary>
        /// Disposes only the designer components container before the base form cleanup.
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
        /// Designer layout. The filter panel and the local-load button start hidden, and the date
        /// and NodeID columns have zero width and are hidden. The node controls bind by property
        /// name to IsChecked, Icon, Name, Size, Date and NodeID on each row's data item.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_webError = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_Stat = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLoadFile = new System.Windows.Forms.Panel();
            this.lb_FaileTip = new System.Windows.Forms.Label();
            this.progressIndicator_Wait = new ProgressControls.ProgressIndicator();
            this.label_WaitNote = new System.Windows.Forms.Label();
            this.crystalButton_LoadFromLocation = new Nova.Control.CrystalButton();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.textBox_Keyword = new Nova.Control.WatermarkTextBox.WatermarkTextBox();
            this.treeView = new Nova.Controls.AdvanceTreeView.Tree.TreeViewAdv();
            this.treeColFileName = new Nova.Controls.AdvanceTreeView.Tree.TreeColumn();
            this.treeColFileSize = new Nova.Controls.AdvanceTreeView.Tree.TreeColumn();
            this.treeColFileDate = new Nova.Controls.AdvanceTreeView.Tree.TreeColumn();
            this.treeColNodeID = new Nova.Controls.AdvanceTreeView.Tree.TreeColumn();
            this.nodeCheckBox = new Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon = new Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeStateIcon();
            this.nodeFileName = new Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox();
            this.nodeFileSize = new Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox();
            this.nodeFileDate = new Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox();
            this.nodeID = new Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox();
            this.crystalButton_Download = new Nova.Control.CrystalButton();
            this.crystalButton_Filter = new Nova.Control.CrystalButton();
            this.crystalButton_Search = new Nova.Control.CrystalButton();
            this.panel_webError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlLoadFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_webError
            // 
            this.panel_webError.Controls.Add(this.pictureBox1);
            this.panel_webError.Controls.Add(this.label_Stat);
            this.panel_webError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_webError.Location = new System.Drawing.Point(10, 620);
            this.panel_webError.Name = "panel_webError";
            this.panel_webError.Size = new System.Drawing.Size(773, 29);
            this.panel_webError.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = global::CloudConfigManager.Properties.Resources.error;
            this.pictureBox1.Location = new System.Drawing.Point(3, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label_Stat
            // 
            this.label_Stat.AutoSize = true;
            this.label_Stat.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label_Stat.ForeColor = System.Drawing.Color.DarkOrange;
            this.label_Stat.Location = new System.Drawing.Point(34, 5);
            this.label_Stat.Name = "label_Stat";
            this.label_Stat.Size = new System.Drawing.Size(263, 16);
            this.label_Stat.TabIndex = 1;
            this.label_Stat.Text = "当前无网络，已加载本地离线文件";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lb_FaileTip);
            this.panel1.Controls.Add(this.panel_webError);
            this.panel1.Controls.Add(this.pnlLoadFile);
            this.panel1.Controls.Add(this.crystalButton_LoadFromLocation);
            this.panel1.Controls.Add(this.flowLayoutPanel);
            this.panel1.Controls.Add(this.textBox_Keyword);
            this.panel1.Controls.Add(this.treeView);
            this.panel1.Controls.Add(this.crystalButton_Download);
            this.panel1.Controls.Add(this.crystalButton_Filter);
            this.panel1.Controls.Add(this.crystalButton_Search);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(793, 659);
            this.panel1.TabIndex = 0;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // pnlLoadFile
            // 
            this.pnlLoadFile.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlLoadFile.Controls.Add(this.progressIndicator_Wait);
            this.pnlLoadFile.Controls.Add(this.label_WaitNote);
            this.pnlLoadFile.Location = new System.Drawing.Point(172, 294);
            this.pnlLoadFile.Name = "pnlLoadFile";
            this.pnlLoadFile.Size = new System.Drawing.Size(381, 90);
            this.pnlLoadFile.TabIndex = 49;
            // 
            // lb_FaileTip
            // 
            this.lb_FaileTip.AutoSize = true;
            this.lb_FaileTip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lb_FaileTip.ForeColor = System.Drawing.Color.Gray;
            this.lb_FaileTip.Location = new System.Drawing.Point(279, 275);
            this.lb_FaileTip.Name = "lb_FaileTip";
            this.lb_FaileTip.Size = new System.Drawing.Size(232, 16);
            this.lb_FaileTip.TabIndex = 50;
            this.lb_FaileTip.Text = "查询失败，请您重新搜索或筛选";
            // 
            // progressIndicator_Wait
            // 
            this.progressIndicator_Wait.BackColor = System.Drawing.Color.AliceBlue;
            this.progressIndicator_Wait.CircleColor = System.Drawing.Color.Green;
            this.progressIndicator_Wait.Location = new System.Drawing.Point(18, 19);
            this.progressIndicator_Wait.Name = "progressIndicator_Wait";
            this.progressIndicator_Wait.Size = new System.Drawing.Size(47, 47);
            this.progressIndicator_Wait.TabIndex = 49;
            this.progressIndicator_Wait.Text = "progressIndicator1";
            // 
            // label_WaitNote
            // 
            this.label_WaitNote.BackColor = System.Drawing.Color.Transparent;
            this.label_WaitNote.Location = new System.Drawing.Point(71, 20);
            this.label_WaitNote.Name = "label_WaitNote";
            this.label_WaitNote.Size = new System.Drawing.Size(298, 46);
            this.label_WaitNote.TabIndex = 48;
            this.label_WaitNote.Text = "                ";
            this.label_WaitNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_LoadFromLocation
            // 
            this.crystalButton_LoadFromLocation.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_LoadFromLocation.AutoEllipsis = true;
            this.crystalButton_LoadFromLocation.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFromLocation.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromLocation.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromLocation.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFromLocation.ButtonCornorRadius = 3;
            this.crystalButton_LoadFromLocation.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromLocation.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromLocation.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFromLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFromLocation.IsButtonFoucs = false;
            this.crystalButton_LoadFromLocation.Location = new System.Drawing.Point(693, 12);
            this.crystalButton_LoadFromLocation.Name = "crystalButton_LoadFromLocation";
            this.crystalButton_LoadFromLocation.Size = new System.Drawing.Size(88, 30);
            this.crystalButton_LoadFromLocation.TabIndex = 0;
            this.crystalButton_LoadFromLocation.Text = "从本地载入";
            this.crystalButton_LoadFromLocation.Transparency = 50;
            this.crystalButton_LoadFromLocation.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFromLocation.Visible = false;
            this.crystalButton_LoadFromLocation.Click += new System.EventHandler(this.crystalButton_LoadFromLocation_Click);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(365, 47);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(146, 27);
            this.flowLayoutPanel.TabIndex = 3;
            this.flowLayoutPanel.Visible = false;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // textBox_Keyword
            // 
            this.textBox_Keyword.EmptyTextTip = "请输入文件夹名/文件名进行搜索";
            this.textBox_Keyword.Font = new System.Drawing.Font("宋体", 13F);
            this.textBox_Keyword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox_Keyword.Location = new System.Drawing.Point(10, 13);
            this.textBox_Keyword.Name = "textBox_Keyword";
            this.textBox_Keyword.Size = new System.Drawing.Size(321, 27);
            this.textBox_Keyword.TabIndex = 12;
            this.textBox_Keyword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_Keyword_MouseClick);
            this.textBox_Keyword.TextChanged += new System.EventHandler(this.textBox_Keyword_TextChanged);
            // 
            // treeView
            // 
            this.treeView.AllowColumnReorder = true;
            this.treeView.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.treeView.BackColor = System.Drawing.Color.AliceBlue;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView.BottomEdgeSensivity = 0.5F;
            this.treeView.Columns.Add(this.treeColFileName);
            this.treeView.Columns.Add(this.treeColFileSize);
            this.treeView.Columns.Add(this.treeColFileDate);
            this.treeView.Columns.Add(this.treeColNodeID);
            this.treeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeView.DefaultToolTipProvider = null;
            this.treeView.DisplayDraggingNodes = true;
            this.treeView.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeView.Font = new System.Drawing.Font("等线", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.treeView.GridLineStyle = (Nova.Controls.AdvanceTreeView.Tree.GridLineStyle.Horizontal | Nova.Controls.AdvanceTreeView.Tree.GridLineStyle.Vertical);
            this.treeView.HideSelection = true;
            this.treeView.KeepColumWidth = true;
            this.treeView.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeView.LoadOnDemand = true;
            this.treeView.Location = new System.Drawing.Point(10, 52);
            this.treeView.Model = null;
            this.treeView.Name = "treeView";
            this.treeView.NodeControls.Add(this.nodeCheckBox);
            this.treeView.NodeControls.Add(this.nodeIcon);
            this.treeView.NodeControls.Add(this.nodeFileName);
            this.treeView.NodeControls.Add(this.nodeFileSize);
            this.treeView.NodeControls.Add(this.nodeFileDate);
            this.treeView.NodeControls.Add(this.nodeID);
            this.treeView.RowHeight = 22;
            this.treeView.SelectedNode = null;
            this.treeView.ShowLines = false;
            this.treeView.Size = new System.Drawing.Size(773, 597);
            this.treeView.TabIndex = 0;
            this.treeView.UseColumns = true;
            this.treeView.Click += new System.EventHandler(this.treeView_Click);
            // 
            // treeColFileName
            // 
            this.treeColFileName.Header = "名称（排名不分先后，按品牌首字母排列）";
            this.treeColFileName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColFileName.TooltipText = "";
            this.treeColFileName.Width = 550;
            // 
            // treeColFileSize
            // 
            this.treeColFileSize.Header = "文件大小";
            this.treeColFileSize.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.treeColFileSize.TooltipText = "";
            this.treeColFileSize.Width = 200;
            // 
            // treeColFileDate
            // 
            this.treeColFileDate.Header = "文件日期";
            this.treeColFileDate.IsVisible = false;
            this.treeColFileDate.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColFileDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.treeColFileDate.TooltipText = "";
            this.treeColFileDate.Width = 0;
            // 
            // treeColNodeID
            // 
            this.treeColNodeID.Header = "NodeID";
            this.treeColNodeID.IsVisible = false;
            this.treeColNodeID.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColNodeID.TooltipText = null;
            this.treeColNodeID.Width = 0;
            // 
            // nodeCheckBox
            // 
            this.nodeCheckBox.DataPropertyName = "IsChecked";
            this.nodeCheckBox.EditEnabled = true;
            this.nodeCheckBox.LeftMargin = 0;
            this.nodeCheckBox.ParentColumn = this.treeColFileName;
            // 
            // nodeIcon
            // 
            this.nodeIcon.DataPropertyName = "Icon";
            this.nodeIcon.LeftMargin = 1;
            this.nodeIcon.ParentColumn = this.treeColFileName;
            this.nodeIcon.ScaleMode = Nova.Controls.AdvanceTreeView.Tree.ImageScaleMode.Clip;
            // 
            // nodeFileName
            // 
            this.nodeFileName.DataPropertyName = "Name";
            this.nodeFileName.IncrementalSearchEnabled = true;
            this.nodeFileName.LeftMargin = 3;
            this.nodeFileName.ParentColumn = this.treeColFileName;
            this.nodeFileName.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.nodeFileName.UseCompatibleTextRendering = true;
            // 
            // nodeFileSize
            // 
            this.nodeFileSize.DataPropertyName = "Size";
            this.nodeFileSize.IncrementalSearchEnabled = true;
            this.nodeFileSize.LeftMargin = 3;
            this.nodeFileSize.ParentColumn = this.treeColFileSize;
            this.nodeFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeFileDate
            // 
            this.nodeFileDate.DataPropertyName = "Date";
            this.nodeFileDate.IncrementalSearchEnabled = true;
            this.nodeFileDate.LeftMargin = 3;
            this.nodeFileDate.ParentColumn = this.treeColFileDate;
            this.nodeFileDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeID
            // 
            this.nodeID.DataPropertyName = "NodeID";
            this.nodeID.IncrementalSearchEnabled = true;
            this.nodeID.LeftMargin = 3;
            this.nodeID.ParentColumn = this.treeColNodeID;
            // 
            // crystalButton_Download
            // 
            this.crystalButton_Download.AutoEllipsis = true;
            this.crystalButton_Download.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Download.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Download.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Download.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Download.ButtonCornorRadius = 3;
            this.crystalButton_Download.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Download.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Download.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Download.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Download.IsButtonFoucs = false;
            this.crystalButton_Download.Location = new System.Drawing.Point(488, 12);
            this.crystalButton_Download.Name = "crystalButton_Download";
            this.crystalButton_Download.Size = new System.Drawing.Size(88, 30);
            this.crystalButton_Download.TabIndex = 11;
            this.crystalButton_Download.Text = "保存离线文件";
            this.crystalButton_Download.Transparency = 50;
            this.crystalButton_Download.UseVisualStyleBackColor = false;
            this.crystalButton_Download.Click += new System.EventHandler(this.crystalButton_Download_Click);
            // 
            // crystalButton_Filter
            // 
            this.crystalButton_Filter.AutoEllipsis = true;
            this.crystalButton_Filter.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Filter.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Filter.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Filter.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Filter.ButtonCornorRadius = 3;
            this.crystalButton_Filter.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Filter.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Filter.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Filter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Filter.IsButtonFoucs = false;
            this.crystalButton_Filter.Location = new System.Drawing.Point(412, 12);
            this.crystalButton_Filter.Name = "crystalButton_Filter";
            this.crystalButton_Filter.Size = new System.Drawing.Size(70, 30);
            this.crystalButton_Filter.TabIndex = 10;
            this.crystalButton_Filter.Text = "筛选";
            this.crystalButton_Filter.Transparency = 50;
            this.crystalButton_Filter.UseVisualStyleBackColor = false;
            this.crystalButton_Filter.Click += new System.EventHandler(this.crystalButton_Filter_Click);
            // 
            // crystalButton_Search
            // 
            this.crystalButton_Search.AutoEllipsis = true;
            this.crystalButton_Search.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Search.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Search.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Search.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Search.ButtonCornorRadius = 3;
            this.crystalButton_Search.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Search.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Search.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Search.IsButtonFoucs = false;
            this.crystalButton_Search.Location = new System.Drawing.Point(336, 12);
            this.crystalButton_Search.Name = "crystalButton_Search";
            this.crystalButton_Search.Size = new System.Drawing.Size(70, 30);
            this.crystalButton_Search.TabIndex = 9;
            this.crystalButton_Search.Text = "搜索";
            this.crystalButton_Search.Transparency = 50;
            this.crystalButton_Search.UseVisualStyleBackColor = false;
            this.crystalButton_Search.Click += new System.EventHandler(this.crystalButton_Search_Click);
            // 
            // Frm_ScanboardConfigNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(793, 659);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "Frm_ScanboardConfigNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "载入固件包";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_ScanboardConfigNew_FormClosing);
            this.Load += new System.EventHandler(this.Frm_ScanboardConfigNew_Load);
            this.panel_webError.ResumeLayout(false);
            this.panel_webError.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlLoadFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
