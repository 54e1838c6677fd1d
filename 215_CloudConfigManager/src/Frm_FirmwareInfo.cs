/*
 * Shows a firmware package's details from a tree node in a dialog, and on the load button extracts
 * that package's local archive into a per-package folder under the application data "unzip"
 * directory. The constructor fixes the extraction folder before any click can happen. The click
 * handler logs an analytics event, picks zip or rar extraction by file extension, then follows the
 * first-subdirectory chain to set FirmwareSavePath and closes with OK. On failure it sets
 * DialogResult to Cancel and shows a localized error.
 */
using Nova.Control;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CloudConfigManager
{
    public class Frm_FirmwareInfo : Form
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_package;
        private Label label_Style;
        private Label label_des;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Label label_LCTVersion;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_Date;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_band;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_RcfgxInfo;
        private CrystalButton crystalButton_load;
        private RcfgxTreeNodeV2 _clientNode;

        /// <summary>
        /// Extraction target, fixed in the constructor: either the base unzip folder or a subfolder
        /// named after the package.
        /// </summary>
        private readonly string LocalSavePath;
        /// <summary>
        /// Set only after a successful extraction, so callers should read it only when the dialog
        /// returned OK.
        /// </summary>
        public string FirmwareSavePath { get; private set; }

        #region 语言相关
        /// <summary>
        /// Passed to the language lookup; when no entry is found, the Chinese fallback message is
        /// shown instead.
        /// </summary>
        private System.Collections.Hashtable _hsLangTable = null;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public Frm_FirmwareInfo(RcfgxTreeNodeV2 clickNode)
        {
            InitializeComponent();
            _clientNode = clickNode;
            InitLableText(clickNode);
            //为确保程序安装目录可读，将解压目录设置到应用数据目录下的unzip目录
            LocalSavePath = Path.Combine(ConstValue.APPDATA_PATH, "unzip");
            // Example: "fw.v1.zip" splits into ["fw","v1","zip"], and removing ".zip" gives folder
            // "fw.v1". A name with no dot yields one element, and the Replace leaves it whole.
            string[] fileName = clickNode.Name.Split('.');
            if (fileName != null && fileName.Count() > 0)
            {
                string packageFolder = Path.Combine(LocalSavePath, clickNode.Name.Replace("." + fileName[fileName.Count() - 1], ""));
                // If the package name would resolve outside the unzip folder (for example through
                // ".."), extraction stays in the base folder.
                if (IsUnderDirectory(LocalSavePath, packageFolder))
                {
                    LocalSavePath = packageFolder;
                }
            }
        }

        private static bool IsUnderDirectory(string baseDir, string path)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void InitLableText(RcfgxTreeNodeV2 clickNode)
        {
            this.label_band.Text = clickNode.Name;
            this.label_Style.Text = clickNode.FileContent.Model;

            // CreateTime is read as DateTime ticks. This label is hidden in the designer.
            this.label_package.Text = new DateTime(clickNode.FileContent.CreateTime).ToString("yyyy-MM-dd");
            this.label_LCTVersion.Text = clickNode.FileContent.LCTVersion;
            this.label_des.Text = clickNode.FileContent.Describe;
        }
        
        /// <summary>
        /// 载入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_Search_Click(object sender, EventArgs e)
        {
            Hashtable hsInfo = new Hashtable();
            hsInfo.Add("file_id_var", _clientNode.TreeID);
            hsInfo.Add("file_name_var", _clientNode.FileContent.FilePath);
            // The event is sent before extraction, so it is recorded whether or not loading
            // succeeds.
            ShenceDataTransfer.TransferData("后门云端加载", hsInfo);
            if (UnZipFirmInfoFile(LocalSavePath, _clientNode.FileContent.LocalFilePath))
            {
                DirectoryInfo repeatDir = new DirectoryInfo(LocalSavePath);
                DirectoryInfo[] nextDirs = repeatDir.GetDirectories();
                //期望LocalSavePath目录下只有一个目录，此循环沿第一个子目录逐层查找，通常该目录为发送卡固件目录
                FirmwareSavePath = LocalSavePath;
                // Example: if the only folders are unzip/fw/A/B, the result is unzip/fw/A/B. With
                // no subdirectories, the result stays LocalSavePath.
                while(nextDirs != null && nextDirs.Count() > 0)
                {
                    FirmwareSavePath = Path.Combine(FirmwareSavePath, nextDirs[0].Name);
                    nextDirs = nextDirs[0].GetDirectories();
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();

            }
            else
            {
                string message;
                if (!CustomTransform.GetLanguageString("LoadFileFail", _hsLangTable, out message))
                {
                    message = "文件载入失败";
                }
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #region 解压相关
        /// <summary>
        /// The extension check is case-sensitive, so ".ZIP" or any other type returns false and
        /// triggers the error path.
        /// </summary>
        private bool UnZipFirmInfoFile(string filename, string path)
        {
            FileInfo FileUpdate = new FileInfo(path);
            if (FileUpdate.Extension == ".zip")
            {
                return UnZipFile(path);
            }
            else if (FileUpdate.Extension == ".rar")
            {
                return UnZipRar(filename, path);
            }
            return false;
        }

        /// <summary>
        /// Zip解压
        /// </summary>
        private bool UnZipFile(String file)
        {
            RcfgxConfigInfoReader FirmwareInfo = new RcfgxConfigInfoReader();
            // Writes into LocalSavePath directly, not into the filename argument that the rar path
            // uses.
            return FirmwareInfo.UnZip(file, LocalSavePath);

        }
        /// <summary>
        /// Rar解压
        /// </summary>
        /// <param name="zippath"></param>
        /// <param name="zipname"></param>
        private bool UnZipRar(string zipname, string zippath)
        {
            // Any exception, including the path check below, becomes false so the caller shows the
            // load-failure message.
            try
            {
                return UnRarOrZip(zipname, zippath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rar解压缩
        /// </summary>
        /// <param name="UnPath">解压路径</param>
        /// <param name="rarPathName">文件路径</param>
        private bool UnRarOrZip(string UnPath, string rarPathName)
        {
            //判断是否存在目录，没有则创建
            if (!Directory.Exists(UnPath)) Directory.CreateDirectory(UnPath);
            using (FileStream stream = File.OpenRead(rarPathName))
            {
                using (IArchive archive = ArchiveFactory.Open(stream, null))
                {
                    // Directory entries are skipped because ExtractFullPath recreates folders from
                    // each file's key.
                    foreach (IArchiveEntry entry in archive.Entries.Where(entry => !entry.IsDirectory))
                    {
                        // Each entry is checked before writing. One escaping key aborts the loop,
                        // and files already written are left in place.
                        if (!IsUnderDirectory(UnPath, Path.Combine(UnPath, entry.Key)))
                        {
                            throw new InvalidOperationException(entry.Key);
                        }
                        // Overwrite lets a repeated load replace files from an earlier extraction
                        // of the same package.
                        entry.WriteToDirectory(UnPath, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                    }
                }
            }
            return true;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the date caption and label_package are hidden, and the load button's
        /// Click is wired to CrystalButton_Search_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Style = new System.Windows.Forms.Label();
            this.label_Type = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_band = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_LCTVersion = new System.Windows.Forms.Label();
            this.label_Description = new System.Windows.Forms.Label();
            this.label_des = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_Date = new System.Windows.Forms.Label();
            this.label_package = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_RcfgxInfo = new System.Windows.Forms.Label();
            this.crystalButton_load = new Nova.Control.CrystalButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.920904F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.35028F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.062147F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.11299F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.463277F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.26554F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.485876F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.0565F));
            this.tableLayoutPanel1.Controls.Add(this.label_Style, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Type, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Name, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_band, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Version, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_LCTVersion, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Description, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_des, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.label11, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Date, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_package, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(40, 48);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(708, 75);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // label_Style
            // 
            this.label_Style.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Style.AutoSize = true;
            this.label_Style.Location = new System.Drawing.Point(239, 12);
            this.label_Style.Name = "label_Style";
            this.label_Style.Size = new System.Drawing.Size(11, 12);
            this.label_Style.TabIndex = 26;
            this.label_Style.Text = "-";
            // 
            // label_Type
            // 
            this.label_Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Type.AutoSize = true;
            this.label_Type.Location = new System.Drawing.Point(189, 12);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(41, 12);
            this.label_Type.TabIndex = 2;
            this.label_Type.Text = "型号：";
            // 
            // label_Name
            // 
            this.label_Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(3, 12);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(41, 12);
            this.label_Name.TabIndex = 0;
            this.label_Name.Text = "名称：";
            // 
            // label_band
            // 
            this.label_band.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_band.AutoSize = true;
            this.label_band.Location = new System.Drawing.Point(52, 12);
            this.label_band.Name = "label_band";
            this.label_band.Size = new System.Drawing.Size(11, 12);
            this.label_band.TabIndex = 1;
            this.label_band.Text = "-";
            // 
            // label_Version
            // 
            this.label_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(346, 12);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(59, 12);
            this.label_Version.TabIndex = 6;
            this.label_Version.Text = "LCT版本：";
            // 
            // label_LCTVersion
            // 
            this.label_LCTVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_LCTVersion.AutoSize = true;
            this.label_LCTVersion.Location = new System.Drawing.Point(413, 12);
            this.label_LCTVersion.Name = "label_LCTVersion";
            this.label_LCTVersion.Size = new System.Drawing.Size(11, 12);
            this.label_LCTVersion.TabIndex = 7;
            this.label_LCTVersion.Text = "-";
            // 
            // label_Description
            // 
            this.label_Description.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Description.AutoSize = true;
            this.label_Description.Location = new System.Drawing.Point(514, 12);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(41, 12);
            this.label_Description.TabIndex = 8;
            this.label_Description.Text = "描述：";
            // 
            // label_des
            // 
            this.label_des.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_des.AutoSize = true;
            this.label_des.Location = new System.Drawing.Point(567, 12);
            this.label_des.Name = "label_des";
            this.label_des.Size = new System.Drawing.Size(11, 12);
            this.label_des.TabIndex = 24;
            this.label_des.Text = "-";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(189, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 12);
            this.label11.TabIndex = 10;
            // 
            // label_Date
            // 
            this.label_Date.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Date.AutoSize = true;
            this.label_Date.Location = new System.Drawing.Point(3, 44);
            this.label_Date.Name = "label_Date";
            this.label_Date.Size = new System.Drawing.Size(41, 24);
            this.label_Date.TabIndex = 4;
            this.label_Date.Text = "打包日期：";
            this.label_Date.Visible = false;
            // 
            // label_package
            // 
            this.label_package.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_package.AutoSize = true;
            this.label_package.Location = new System.Drawing.Point(52, 50);
            this.label_package.Name = "label_package";
            this.label_package.Size = new System.Drawing.Size(53, 12);
            this.label_package.TabIndex = 29;
            this.label_package.Text = "序列号：";
            this.label_package.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(106, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 1);
            this.panel1.TabIndex = 4;
            // 
            // label_RcfgxInfo
            // 
            this.label_RcfgxInfo.AutoSize = true;
            this.label_RcfgxInfo.Location = new System.Drawing.Point(25, 23);
            this.label_RcfgxInfo.Name = "label_RcfgxInfo";
            this.label_RcfgxInfo.Size = new System.Drawing.Size(89, 12);
            this.label_RcfgxInfo.TabIndex = 3;
            this.label_RcfgxInfo.Text = "接收卡固件信息";
            // 
            // crystalButton_load
            // 
            this.crystalButton_load.AutoEllipsis = true;
            this.crystalButton_load.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_load.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_load.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_load.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_load.ButtonCornorRadius = 3;
            this.crystalButton_load.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_load.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_load.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_load.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_load.IsButtonFoucs = false;
            this.crystalButton_load.Location = new System.Drawing.Point(692, 159);
            this.crystalButton_load.Name = "crystalButton_load";
            this.crystalButton_load.Size = new System.Drawing.Size(70, 30);
            this.crystalButton_load.TabIndex = 10;
            this.crystalButton_load.Text = "载入";
            this.crystalButton_load.Transparency = 50;
            this.crystalButton_load.UseVisualStyleBackColor = false;
            this.crystalButton_load.Click += new System.EventHandler(this.CrystalButton_Search_Click);
            // 
            // Frm_FirmwareInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(793, 217);
            this.Controls.Add(this.crystalButton_load);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_RcfgxInfo);
            this.Name = "Frm_FirmwareInfo";
            this.Text = "接收卡固件信息";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
