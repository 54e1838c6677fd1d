using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Controls.AdvanceTreeView.Tree;
using Nova.Controls.AdvanceTreeView.Tree.NodeControls;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;

namespace CloudConfigManager
{
    /// <summary>
    /// "Save offline files": shows the browser's tree with check boxes and downloads the checked
    /// entries through the browser's service, so that they are kept locally (the service records
    /// them in its local tree). A checked folder stands for its files of the browser's type.
    /// </summary>
    public class Frm_DownloadFile : Form
    {
        private readonly RcfgxManagerService _managerService;
        private readonly FolderBrowserModel _folderModel;
        private readonly TreeNodeType _filter;
        private Hashtable _hsLangTable;

        private readonly TreeViewAdv treeView;
        private readonly TreeColumn treeColFileName;
        private readonly TreeColumn treeColFileSize;
        private readonly NodeCheckBox nodeCheckBox;
        private readonly NodeStateIcon nodeIcon;
        private readonly NodeTextBox nodeFileName;
        private readonly NodeTextBox nodeFileSize;
        private readonly Label label_Progress;
        private readonly Button button_Download;
        private readonly Button button_Cancel;

        /// <summary>isOptmizied is how the caller read its tree; this dialog shows that same model.</summary>
        public Frm_DownloadFile(RcfgxManagerService managerService, FolderBrowserModel folderModel, TreeNodeType filter, bool isOptmizied)
        {
            _managerService = managerService;
            _folderModel = folderModel;
            _filter = filter;

            Name = "Frm_DownloadFile";
            Text = "保存离线文件";
            ClientSize = new Size(600, 480);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            treeColFileName = new TreeColumn("名称", 420);
            treeColFileSize = new TreeColumn("文件大小", 150) { TextAlign = HorizontalAlignment.Right };
            nodeCheckBox = new NodeCheckBox { DataPropertyName = "IsChecked", EditEnabled = true, ParentColumn = treeColFileName };
            nodeIcon = new NodeStateIcon { DataPropertyName = "Icon", LeftMargin = 1, ParentColumn = treeColFileName };
            nodeFileName = new NodeTextBox { DataPropertyName = "Name", LeftMargin = 3, ParentColumn = treeColFileName };
            nodeFileSize = new NodeTextBox { DataPropertyName = "Size", LeftMargin = 3, ParentColumn = treeColFileSize, TextAlign = HorizontalAlignment.Right };
            treeView = new TreeViewAdv
            {
                Name = "treeView",
                Location = new Point(10, 10),
                Size = new Size(580, 400),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                UseColumns = true,
                RowHeight = 22,
                GridLineStyle = GridLineStyle.Horizontal
            };
            treeView.Columns.Add(treeColFileName);
            treeView.Columns.Add(treeColFileSize);
            treeView.NodeControls.Add(nodeCheckBox);
            treeView.NodeControls.Add(nodeIcon);
            treeView.NodeControls.Add(nodeFileName);
            treeView.NodeControls.Add(nodeFileSize);

            label_Progress = new Label { Name = "label_Progress", Location = new Point(10, 425), Size = new Size(380, 40), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            button_Download = new Button { Name = "button_Download", Text = "下载", Location = new Point(400, 430), Size = new Size(90, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            button_Cancel = new Button { Name = "button_Cancel", Text = "取消", Location = new Point(500, 430), Size = new Size(90, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            button_Download.Click += Button_Download_Click;
            Controls.Add(treeView);
            Controls.Add(label_Progress);
            Controls.Add(button_Download);
            Controls.Add(button_Cancel);
            CancelButton = button_Cancel;

            if (_folderModel != null)
            {
                treeView.Model = new SortedTreeModel(_folderModel);
            }
        }

        public bool UpdateLanguage(string langFileName)
        {
            if (string.IsNullOrEmpty(langFileName))
            {
                return false;
            }
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_DownloadFile", out _hsLangTable);
            return true;
        }

        /// <summary>
        /// The catalogue nodes of the checked rows: a checked file, and for a checked folder each
        /// of its files whose type is the browser's. Each node is taken once.
        /// </summary>
        public List<RcfgxTreeNodeV2> GetCheckedNodes()
        {
            List<RcfgxTreeNodeV2> result = new List<RcfgxTreeNodeV2>();
            if (_folderModel == null || !_folderModel.Cache.ContainsKey("ROOT"))
            {
                return result;
            }
            HashSet<int> taken = new HashSet<int>();
            CollectChecked(_folderModel.Cache["ROOT"], result, taken);
            return result;
        }

        private void CollectChecked(List<BaseItem> items, List<RcfgxTreeNodeV2> result, HashSet<int> taken)
        {
            foreach (BaseItem item in items)
            {
                RcfgxTreeNodeV2 node;
                if (item.IsChecked && _folderModel.FileCache.TryGetValue(item.NodeID, out node))
                {
                    AddFiles(node, result, taken);
                }
                else if (item.Children != null)
                {
                    CollectChecked(item.Children, result, taken);
                }
            }
        }

        private void AddFiles(RcfgxTreeNodeV2 node, List<RcfgxTreeNodeV2> result, HashSet<int> taken)
        {
            if (node.NodeType == TreeNodeType.Folder)
            {
                if (node.Childs != null)
                {
                    foreach (RcfgxTreeNodeV2 child in node.Childs)
                    {
                        AddFiles(child, result, taken);
                    }
                }
            }
            else if (node.NodeType == _filter && taken.Add(node.TreeID))
            {
                result.Add(node);
            }
        }

        private string GetText(string key, string defaultText)
        {
            return Frm_ScanboardConfigNewExt.GetLanguageString(key, _hsLangTable, defaultText);
        }

        private void Button_Download_Click(object sender, EventArgs e)
        {
            List<RcfgxTreeNodeV2> nodes = GetCheckedNodes();
            if (nodes.Count == 0 || _managerService == null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, GetText("NoFileChecked", "请选择要下载的文件"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            button_Download.Enabled = false;
            treeView.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                string errMsg;
                PingBossErrorCode errCode;
                bool ok = _managerService.DownLoadRcfgx(nodes, status => BeginInvoke(new Action(() =>
                {
                    label_Progress.Text = string.Format("{0}/{1} {2}", status.NowNum, status.ALLNum, status.NowName);
                })), out errMsg, out errCode);
                BeginInvoke(new Action(() =>
                {
                    button_Download.Enabled = true;
                    treeView.Enabled = true;
                    if (ok)
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, GetText("DownloadSuccess", "下载成功！"), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, GetText("DownloadFail", "下载失败") + (string.IsNullOrEmpty(errMsg) ? "" : "【" + errMsg + "】"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                }));
            });
        }
    }
}
