/*
 * Shows the details of one receive-card configuration file picked from a tree and lets the user
 * save it or download its firmware parts. The constructor reads the config info for the tree node
 * through a reader, fills the label values and builds a grid of firmware entries, tagging each row
 * with the entry it came from. Save copies the node's local file to a chosen .rcfgx path, while
 * clicking the icon in column 5 downloads that row's firmware through the manager service. The
 * load button closes the form with DialogResult.OK, so a caller can then read RcfgxFilePath. Save
 * and load both send a tracking event with the node's id and file path first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CloudConfigManager.Properties;
using Nova.Control;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using Nova.Windows.Forms;

namespace CloudConfigManager
{
    public partial class Frm_ConfigDetailInfo : Form
    {
        /// <summary>
        /// Kept from the constructor; DownLoadAndLoadFile uses it to fetch firmware files.
        /// </summary>
        private RcfgxManagerService _managerService = null;
        /// <summary>
        /// The node given to the constructor; Save and load read its TreeID and FileContent.
        /// </summary>
        private RcfgxTreeNodeV2 SelectNode { get; set; }
        private RcfgxConfigInfo RcfgxConfig {get ;set; }

        public string RcfgxFilePath
        {
            // The null-conditional gives null when the node has no FileContent, but a null
            // SelectNode would still throw.
            get { return SelectNode.FileContent?.LocalFilePath; }
        }
        /// <summary>
        /// InitializeComponent must run before anything else here, because it creates the labels
        /// and the grid that the following lines fill.
        /// </summary>
        public Frm_ConfigDetailInfo(RcfgxManagerService managerService,RcfgxTreeNodeV2 treeNode)
        {
            InitializeComponent();
            this.SelectNode = treeNode;
            RcfgxConfigInfoReader reader = new RcfgxConfigInfoReader();
            var info = reader.ReadConfigInfoFromTreeNode(treeNode, managerService);
            this.RcfgxConfig = info;
            _managerService = managerService;
            // When the reader returns null, every value label keeps its designer placeholder "-"
            // and the grid stays empty.
            if (info != null)
            {
                label_band.Text = info.ScreenFactroy;
                label_Style.Text = info.Type;
                label_SerialNum.Text = info.SerialNum;
                label_LCTVersion.Text = info.LCTVersion;
                // Width and height are joined with an asterisk, so 64 and 32 show as "64*32".
                label_ModulSize.Text = string.Format("{0}*{1}", info.ModuleWidth, info.ModuleHeight);
                label_chipDirver.Text = info.ChipDriver;
                label_ScanNum.Text = info.ScanNum.ToString();
                // The refresh and gray-level labels are hidden in the designer, so these values
                // are set but not shown unless something makes the labels visible.
                label_Refresh.Text = info.Vertrefresh + "Hz";//刷新次数
                label_Decoder.Text = info.DecodeChip;
                label_GrayLevel.Text = string.Format("{0}bit", info.GrayLevel);//灰度级别
                label_BoxSize.Text = string.Format("{0}*{1}",info.BoxWidth, info.BoxHeight);//箱体大小
                label_ModArrange.Text = info.ModuleArrange;
                //配置文件固件信息（发送卡等固件信息）
                dataGridView_rcfgx.AllowUserToAddRows = false;
                UpdateFileList(info.ScanBDInfos);
            }
        }

        /// <summary>
        /// Keyed by FileName and rebuilt on every UpdateFileList call.
        /// </summary>
        private Dictionary<string, FirmwareInfo> _fileDic = new Dictionary<string, FirmwareInfo>();

        /// <summary>
        /// Both the dictionary and the rows are cleared first, so a second call replaces the list
        /// instead of adding to it. Cell indexes follow the designer's column order: file name,
        /// receive card, LCT version, the hidden path column, description and the download icon.
        /// </summary>
        private void UpdateFileList(List<FirmwareInfo> fileList)
        {
            _fileDic.Clear();
            dataGridView_rcfgx.Rows.Clear();
            dataGridView_rcfgx.AllowUserToAddRows = false;
            DataGridViewRow row;
            for (var i = 0; i < fileList.Count; i++)
            {
                // Entries without a file name are skipped, because the name is the dictionary key.
                if (string.IsNullOrEmpty(fileList[i].FileName)) continue;
                row = new DataGridViewRow(); //先添加一个空行
                var index =dataGridView_rcfgx.Rows.Add(row);
                //给单元格赋值
                dataGridView_rcfgx.Rows[index].Cells[0].Value = fileList[i].FileName;
                dataGridView_rcfgx.Rows[index].Cells[1].Value = fileList[i].ScanBDName;
                dataGridView_rcfgx.Rows[index].Cells[2].Value = fileList[i].LCTVersion;
                dataGridView_rcfgx.Rows[index].Cells[3].Value = fileList[i].FilePath;
                dataGridView_rcfgx.Rows[index].Cells[4].Value = fileList[i].Description;
                dataGridView_rcfgx.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_rcfgx.Rows[index].Cells[1].ReadOnly = true;
                dataGridView_rcfgx.Rows[index].Cells[2].ReadOnly = true;
                dataGridView_rcfgx.Rows[index].Cells[3].ReadOnly = true;
                dataGridView_rcfgx.Rows[index].Cells[4].ReadOnly = true;
                dataGridView_rcfgx.Rows[index].Cells[5].ReadOnly = true;
                ((DataGridViewImageCell)dataGridView_rcfgx.Rows[index].Cells[5]).Value = Resources.icon_download;
                // DownLoadAndLoadFile reads this Tag back to find the entry for a clicked row.
                dataGridView_rcfgx.Rows[index].Tag = fileList[i];

                // Duplicate file names overwrite earlier entries, so the last one wins. Each
                // duplicate still gets its own row, and each row keeps its own entry in its Tag.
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

        /// <summary>
        /// 埋点
        /// </summary>
        private void reportShenceData(string key,int fielid,string filePath)
        { 
            // The file id and path go under two fixed keys, and the table is sent together with
            // the event key.
            var description = new Hashtable();
            description.Add("file_id_var", fielid);
            description.Add("file_name_var", filePath);
            ShenceDataTransfer.TransferData(key, description);  
        }

        /// <summary>
        /// Passed as the language table to every GetLanguageString call here; when a lookup fails,
        /// each caller uses its own built-in Chinese text instead.
        /// </summary>
        private Hashtable _hsLangTable = null;

        private void CrystalButton_Save_Click(object sender, EventArgs e)
        {
            // The dialog only offers .rcfgx, and cancelling it does nothing.
            SaveFileDialog fileDig = new SaveFileDialog();
            string saveTitle = string.Empty;
            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ScannerConfigFile", _hsLangTable, out saveTitle))
            {
                saveTitle = "接收卡配置文件";
            }
            fileDig.Filter = saveTitle + "(*.rcfgx)|*.rcfgx";
            fileDig.DefaultExt = ".rcfgx";
            if (fileDig.ShowDialog() == DialogResult.OK )
            {
                string localDirectory = fileDig.FileName;
                string msg;
                try
                {
                    //添加埋点
                    reportShenceData("保存下载", this.SelectNode.TreeID,this.SelectNode.FileContent.FilePath);
                    if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SaveSuccess", _hsLangTable, out msg))
                    {
                        msg = "保存成功！";
                    }
                    // Overwrite is true, so an existing file at the chosen path is replaced. Any
                    // exception, including a missing FileContent, is caught below and shown as a
                    // failure instead of success.
                    File.Copy(this.SelectNode.FileContent.LocalFilePath, localDirectory, true);
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                catch
                { 
                    if(!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SaveFail", _hsLangTable, out msg))
                    {
                        msg = "保存失败！";
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        private void CrystalButton_SendToBD_Click(object sender, EventArgs e)
        {
            //添加埋点
            reportShenceData("云端加载", this.SelectNode.TreeID, this.SelectNode.FileContent?.FilePath);
            // Setting DialogResult to OK and closing makes ShowDialog return OK to whoever opened
            // this form.
            this.DialogResult = DialogResult.OK;
            this.Close(); 
        }

        private void dataGridView_rcfgx_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks while the grid has no rows or no current row.
            if (dataGridView_rcfgx.Rows == null || dataGridView_rcfgx.Rows.Count == 0 || dataGridView_rcfgx.CurrentRow == null)
            {
                return;
            }
            int row = e.RowIndex;   //行
            int clo = e.ColumnIndex;//列
            // Only the download icon column starts a download; other cells are display only.
            if (clo != 5)
            {
                return;
            }
            // This uses the clicked row. The header row reports index -1 and is ignored.
            if (row < 0) return;
            int rowIndex = row;
            //下载并加载文件到载入界面
            DownLoadAndLoadFile(true, rowIndex);
        }

        private void DownLoadAndLoadFile(bool isCheckDownLoad, int index)
        {
            string str = "";
            FirmwareInfo firmwareInfo = null;
            #region 下载该文件
            // Each row's Tag holds the firmware entry it was built from.
            firmwareInfo = dataGridView_rcfgx.Rows[index].Tag as FirmwareInfo;
            #endregion  
            // Rows without a FirmwareInfo in their Tag are ignored.
            if (firmwareInfo == null) return;

            // Everything after the last dot becomes the save filter. For example "fw.v2.bin" gives
            // "bin", and a name with no dot keeps "zip".
            var fileExt = firmwareInfo.FileName.Split('.');
            var zipExt = "zip";
            if (fileExt != null && fileExt.Length > 1)
            {
                zipExt = fileExt[fileExt.Length - 1];
            }
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.DefaultExt = firmwareInfo.FileName;
            string title = string.Empty;
            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ScannerConfigZipFile", _hsLangTable, out title))
            {
                title = "压缩文件";
            }
            // With the default title and extension "bin" this gives "压缩文件(*.bin)|*.bin".
            saveDlg.Filter = title + "(*."+ zipExt + ")|*."+ zipExt;
            saveDlg.DefaultExt = zipExt;
            // Cancelling the dialog ends here, before any download or message.
            if (saveDlg.ShowDialog() != DialogResult.OK) return;
            string localZIPPath = saveDlg.FileName;
            // The service gets the local target path first and the entry's stored FilePath second;
            // its true or false result picks the message shown.
            if (_managerService.DownLoadFile(localZIPPath, firmwareInfo.FilePath))
            {
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SaveSuccess", _hsLangTable, out str))
                {
                    str = "保存成功！";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SaveFail", _hsLangTable, out str))
                {
                    str = "保存失败！";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }


        /// <summary>
        /// Shows a hand cursor over the download icon column and the normal cursor elsewhere;
        /// header cells, with row index -1, leave the cursor unchanged.
        /// </summary>
        private void dataGridView_rcfgx_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == 5)
            {
                dataGridView_rcfgx.Cursor = Cursors.Hand;
            }
            else
            {
                dataGridView_rcfgx.Cursor = Cursors.Default;
            }
        }
    }
}
