/*
 * Lets the user pick a level from a tree, list that level's files from the server and download one
 * of them. The tree comes from the constructor on Load or from a name search that rebuilds it
 * through GetTreeNodeItems. Clicking a tree node asks RcfgxHttpClient for that node's files and
 * fills the grid, with each row's Tag holding its RcfgxFileInfo. Clicking the image cell in the
 * third column downloads that row's file into ConstValue.SCANNER_FILE_DOWNLOAD. On success it
 * passes the local path to the SetRcfgxPath callback.
 */
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Properties;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using System.IO;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LoadingRcfgx : UserControl
    {
        /// <summary>
        /// Initial tree supplied by the caller; it is drawn only on Load, and a search replaces
        /// what is shown but not this list.
        /// </summary>
        private List<TreeNodeItem> _treeNodes;
        /// <summary>
        /// File name to file info for the current grid contents; when two entries share a name, the
        /// later one is the one kept.
        /// </summary>
        private Dictionary<string, RcfgxFileInfo> _fileDic = new Dictionary<string, RcfgxFileInfo>();
        /// <summary>
        /// When this is null, search and node clicks do nothing; DownLoadAndLoadFile replaces it
        /// with a fresh read on each download.
        /// </summary>
        private CloudServerConfig _serverConfig;
        /// <summary>
        /// Sent with every search and file-list request to the server.
        /// </summary>
        private int _factoryID;
        /// <summary>
        /// DownLoadAndLoadFile replaces this with a new client before each download.
        /// </summary>
        private RcfgxHttpClient _rcfgxclient = new RcfgxHttpClient();
        /// <summary>
        /// Receives the local path of a successfully downloaded file; when no handler is set, a
        /// successful download has no further effect.
        /// </summary>
        public Action<string> SetRcfgxPath;
        /// <summary>
        /// Shown as the name of every node whose FactoryID is 0.
        /// </summary>
        private string _factoryName;
        private Hashtable HsLangTable { get; set; }
        /// <summary>
        /// Reads the server settings from config\CloudServerConfig.xml under the startup folder.
        /// Turning off AllowUserToAddRows means the grid has no blank new row, so its rows are only
        /// the listed files.
        /// </summary>
        public UC_LoadingRcfgx(List<TreeNodeItem> treeNodes,int factoryid,string factoryname)
        {
            InitializeComponent();
            _serverConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + @"\config\CloudServerConfig.xml");
            _treeNodes = treeNodes;
            _factoryID = factoryid;
            _factoryName = factoryname;
            dataGridView_rcfgx.AllowUserToAddRows = false;
        }

        /// <summary>
        /// The grid is emptied here as well because no tree node is selected yet.
        /// </summary>
        private void UC_LoadingRcfgx_Load(object sender, EventArgs e)
        {
            if(_treeNodes!=null)
            {
                UpdataTreeView(_treeNodes);
            }
            dataGridView_rcfgx.Rows.Clear();
        }

        /// <summary>
        /// Sorts by id, then puts each item under the already placed node whose ID equals its pid,
        /// or at the root if none matches. Example: (id 1, pid 0), (id 2, pid 1), (id 3, pid 2)
        /// gives 1 as root, 2 under 1, 3 under 2. A child whose parent has a larger id becomes a
        /// root, because the parent is not placed yet. A null or empty input gives an empty list.
        /// </summary>
        public static List<TreeNodeItem> GetTreeNodeItems(List<LevelItem> levelItems)
        {
            List<TreeNodeItem> treeNodeItems = new List<TreeNodeItem>();
            if (levelItems == null || levelItems.Count == 0)
            {
                return treeNodeItems;
            }
            levelItems = levelItems.OrderBy(a => a.id).ToList();
            foreach (LevelItem levelItem in levelItems)
            {
                TreeNodeItem parentNode = FindTreeNode(treeNodeItems, levelItem.pid);
                if (parentNode != null)
                {
                    parentNode.Child.Add( new TreeNodeItem()
                    {
                        Child = new List<TreeNodeItem>(),
                        FactoryID = levelItem.pid,
                        ID = levelItem.id,
                        Name = levelItem.name
                    });
                }
                else
                {
                    treeNodeItems.Add(new TreeNodeItem()
                    {
                        Child = new List<TreeNodeItem>(),
                        FactoryID = levelItem.pid,
                        ID = levelItem.id,
                        Name = levelItem.name
                    });
                }
            }
            return treeNodeItems;
        }
        /// <summary>
        /// Depth-first search that returns the first node in pre-order with the given ID, or null
        /// when no node matches.
        /// </summary>
        private static TreeNodeItem FindTreeNode(List<TreeNodeItem> treeNodeItems, int treeid)
        {
            foreach (TreeNodeItem item in treeNodeItems)
            {
                if (item.ID == treeid)
                {
                    return item;
                }
                if (item.Child != null && item.Child.Count > 0)
                {
                    TreeNodeItem retitem = FindTreeNode(item.Child, treeid);
                    if (retitem != null)
                    {
                        return retitem;
                    }
                   
                }
            }
            return null;
        }

        /// <summary>
        /// 更新树形列表界面
        /// </summary>
        /// <param name="treeNodes"></param>
        private void UpdataTreeView(List<TreeNodeItem> treeNodes)
        {
            treeView_factory.Nodes.Clear();
            foreach (TreeNodeItem treeitem in treeNodes)
            {
                TreeNode node = GetTreeNode(treeitem);
                treeView_factory.Nodes.Add(node);
            }
            // The listed files belong to the previously selected node, so they are dropped
            // whenever the tree is rebuilt.
            dataGridView_rcfgx.Rows.Clear();
            treeView_factory.ExpandAll();
        }

        /// <summary>
        /// Adds one read-only row per file with a non-empty name, so a row index can differ from
        /// the position in fileList.
        /// </summary>
        private void UpdateFileList(List<RcfgxFileInfo> fileList)
        {
            _fileDic.Clear();
            dataGridView_rcfgx.Rows.Clear();
            dataGridView_rcfgx.AllowUserToAddRows = false;
            for (int i = 0; i < fileList.Count; i++)
            {
                if( !String.IsNullOrEmpty(fileList[i].FileName))
                {
                    DataGridViewRow dgvr = new DataGridViewRow();
                    // Rows.Add returns the index of the new row, which the following lines use to
                    // fill its cells.
                    int index = dataGridView_rcfgx.Rows.Add(dgvr);
                    dataGridView_rcfgx.Rows[index].Cells[0].Value = fileList[i].FileName;
                    dataGridView_rcfgx.Rows[index].Cells[1].Value = fileList[i].Rematrks;
                    dataGridView_rcfgx.Rows[index].Cells[0].ReadOnly = true;
                    dataGridView_rcfgx.Rows[index].Cells[1].ReadOnly = true;
                    dataGridView_rcfgx.Rows[index].Cells[2].ReadOnly = true;
                    ((DataGridViewImageCell)dataGridView_rcfgx.Rows[index].Cells[2]).Value = Resources.icon_download;
                    // The download handler reads the file info back from this Tag, not from the
                    // cell text.
                    dataGridView_rcfgx.Rows[index].Tag = fileList[i];
                    // A repeated name still gets its own grid row; only the dictionary entry is
                    // overwritten.
                    if (_fileDic.ContainsKey(fileList[i].FileName))
                    {
                        _fileDic[fileList[i].FileName] = fileList[i];
                    }
                    else
                    {
                        _fileDic.Add(fileList[i].FileName, fileList[i]);
                    }
                }
               
            }
        }
        /// <summary>
        /// Builds the node and its subtree recursively. For an item with FactoryID 0 it overwrites
        /// the item's own Name with _factoryName, so the passed-in list is changed too.
        /// </summary>
        private TreeNode GetTreeNode(TreeNodeItem treeNode)
        {
            if (treeNode.FactoryID == 0)
            {
                treeNode.Name = _factoryName;
            }
            TreeNode node = new TreeNode(treeNode.Name);
            node.Tag = treeNode;
            if (treeNode.Child != null && treeNode.Child.Count > 0)
            {
                foreach (TreeNodeItem item in treeNode.Child)
                {
                    TreeNode snode = GetTreeNode(item);
                    node.Nodes.Add(snode);
                }
            }
            return node;
        }

        /// <summary>
        /// Does nothing if the box is empty or no server config was loaded. If the server returns
        /// no items, the current tree stays as it is.
        /// </summary>
        private void crystalButton_find_Click(object sender, EventArgs e)
        {
            //搜索工厂名称对应的类型树列表
            string factoryname = textBox_FactoryName.Text;
            if (!String.IsNullOrEmpty(factoryname) && _serverConfig != null)
            {
                List<LevelItem> retItems = _rcfgxclient.GetFindNameLevelItems(_serverConfig.RcfgxHost, _factoryID, factoryname);
                if(retItems!=null && retItems.Count>0)
                {
                    List<TreeNodeItem> nodes = GetTreeNodeItems(retItems);
                    if(nodes!=null && nodes.Count>0)
                    {
                        UpdataTreeView(nodes);
                    }
                }
            }
        }

        /// <summary>
        /// Column 2 is the download image column; the header row has RowIndex -1 and is excluded.
        /// </summary>
        private void dataGridView_rcfgx_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if((dataGridView_rcfgx.Rows==null)||
                (dataGridView_rcfgx.Rows.Count==0)||
                (dataGridView_rcfgx.CurrentRow==null))
            {
                return;
            }
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                int index = e.RowIndex;
                DownLoadAndLoadFile(true,index);
            }
        }

        /// <summary>
        /// Finds the file from the row Tag and reloads the server config, returning silently if
        /// either is missing. It creates the download folder when needed and downloads the file. On
        /// success it hands on the download folder joined with the file name; on failure it shows a
        /// message box.
        /// </summary>
        private void DownLoadAndLoadFile(bool isCheckDownLoad,int index)
        {

            string message = "";
            string path = "";
            string filename = "";
            RcfgxFileInfo info = null;
            info = dataGridView_rcfgx.Rows[index].Tag as RcfgxFileInfo;
   
            if (info == null)
            {
                return;
            }
            filename = ConstValue.SCANNER_FILE_DOWNLOAD + info.FileName;
            path = filename;
            //加载服务器端的配置文件
            _serverConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + @"\config\CloudServerConfig.xml");
            if (_serverConfig == null)
            {
                return;
            }
            //创建下载目录如果该目录不存在的话
            if (!Directory.Exists(ConstValue.SCANNER_FILE_DOWNLOAD))
            {
                Directory.CreateDirectory(ConstValue.SCANNER_FILE_DOWNLOAD);
            }
            _rcfgxclient = new RcfgxHttpClient();
            if (_rcfgxclient.DownLoadFile(info.FileName, ConstValue.SCANNER_FILE_DOWNLOAD, info.DownLoadUrl) == DownFileResult.Success)
            {
                {
                    if (SetRcfgxPath != null)
                    {
                        SetRcfgxPath(path);
                    }
                }
            }
            else
            {
                // If the language table has no text for this key, the built-in Chinese text is
                // shown.
                if (!CustomTransform.GetLanguageString("LoadScannerFileFail", HsLangTable, out message))
                {
                    message = "从服务端下载文件失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, message,
                                    "", 
                                    MessageBoxButtons.OK,
                                    MessageBoxIconType.Information);
            }



        }
        /// <summary>
        /// Shows a hand cursor over the download column and the default cursor elsewhere; entering
        /// a header cell leaves the cursor as it was.
        /// </summary>
        private void dataGridView_rcfgx_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex==-1)
            {
                return;
            }
            if (e.ColumnIndex == 2)
            {
                this.dataGridView_rcfgx.Cursor = Cursors.Hand;
            }
            else
            {
                this.dataGridView_rcfgx.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps each product file's tag_file to an RcfgxFileInfo. ModifiedTime is set to the local
        /// current time, not a value from the server. A null response or file list gives an empty
        /// list.
        /// </summary>
        private List<RcfgxFileInfo> GetRcfgxFileItems(ProductResponse productResponse)
        {
            List<RcfgxFileInfo> retItems = new List<RcfgxFileInfo>();
            if (productResponse != null)
            {
                List<ProductFile> productFiles = productResponse.product_files;
                if (productFiles != null && productFiles.Count > 0)
                {
                    foreach(ProductFile pdfile in productFiles)
                    {
                        RcfgxFileInfo info = new RcfgxFileInfo() { 
                             DownLoadUrl=pdfile.tag_file.file_path,
                             FileName=pdfile.tag_file.file_name,
                             Rematrks=pdfile.tag_file.file_describe,
                             FileSize=pdfile.tag_file.file_size,
                             ModifiedTime=DateTime.Now
                        };
                        retItems.Add(info);
                    }
                }
            }
            return retItems;
        }

        /// <summary>
        /// Requests the files for the clicked node's ID. A null response or an empty result clears
        /// both the grid and the dictionary, so files from the previous node never stay visible.
        /// </summary>
        private void treeView_factory_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            if (node == null || _serverConfig == null)
            {
                return;
            }
            TreeNodeItem btag = node.Tag as TreeNodeItem;
            ProductResponse productResponse = _rcfgxclient.GetRxfgxFiles(_serverConfig.RcfgxHost,_factoryID,btag.ID);
            if(productResponse!=null)
            {
                List<RcfgxFileInfo> retItems = GetRcfgxFileItems(productResponse);
                if(retItems!=null && retItems.Count>0)
                {
                    UpdateFileList(retItems);
                }
                else
                {
                    _fileDic.Clear();
                    dataGridView_rcfgx.Rows.Clear();
                }
            }
            else
            {
                _fileDic.Clear();
                dataGridView_rcfgx.Rows.Clear();
            }
           

        }
    }
    /// <summary>
    /// One downloadable file as listed by the server; an instance is stored in each grid row's Tag.
    /// </summary>
    public class RcfgxFileInfo
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime ModifiedTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Rematrks { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileSize { get; set; }
        /// <summary>
        /// 下载路径
        /// </summary>
        public string DownLoadUrl { get; set; }
    }
}
