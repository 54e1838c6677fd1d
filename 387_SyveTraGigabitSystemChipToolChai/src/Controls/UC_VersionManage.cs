/*
 * A WinForms user control that imports chip packages, either from a local file picked in a dialog
 * or by downloading a chip type and version chosen from two list boxes. On load it refreshes cloud
 * chip data into a static version map and fills the chip-type list. It also keeps a map from
 * display name back to chip id. Only then does it build the language package that every later
 * message lookup goes through. Picking a chip type fills the version list, and both import paths
 * end in WhenImportSuccessful, which reports the chip header in green and may offer to reset the
 * current chip. Failures put a translated message in red on the same result label.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.ComponentModel;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipToolChainML.Controls
{
    /// <summary>
    /// Hosts one tab page holding a local-import group and a cloud-download group;
    /// CloudUpdateEnabled can hide the cloud group.
    /// </summary>
    public class UC_VersionManage : UserControl
    {
        private System.Windows.Forms.TabControl tabControl_ChipVersionList;
        private System.Windows.Forms.TabPage tabPage_VersionManage;
        private System.Windows.Forms.ListBox listBox_ChipVersion;
        private System.Windows.Forms.ListBox listBox_ChipType;
        private System.Windows.Forms.Label label_ChipType;
        private System.Windows.Forms.Label label_ChipVersion;
        private System.Windows.Forms.GroupBox groupBox_CloudImport;
        private System.Windows.Forms.GroupBox groupBox_LocalImport;
        private System.Windows.Forms.Label label_NoSupport;
        private Nova.Control.CrystalButton crystalButton_Download;
        private Nova.Control.CrystalButton crystalButton_LocalImport;
        private System.Windows.Forms.Label label_currentExComponentVerInfo;
        private System.Windows.Forms.Label label_ImportRes;
        private System.Windows.Forms.Label label_componentVer;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Defaults to true, so the cloud group is shown unless a caller or the designer turns it
        /// off.
        /// </summary>
        private bool m_CloudUpdateEnabled = true;     //云端功能是否开启

        /// <summary>
        /// 云端功能是否开启
        /// </summary>
        [CategoryAttribute("NovaControlAttributes"),
        DescriptionAttribute("云端功能是否开启")]
        public bool CloudUpdateEnabled
        {
            get => m_CloudUpdateEnabled;
            // Only the cloud group's visibility changes; its lists and download handler stay wired
            // while it is hidden.
            set
            {
                m_CloudUpdateEnabled = value;
                groupBox_CloudImport.Visible = m_CloudUpdateEnabled;
            }
        }

        /// <summary>
        /// Read from the manager on each access, so it reflects the most recent
        /// RefershCloudChipsInfo call.
        /// </summary>
        public static RalsaTia.Common.ChipVersionsTable ChipIdCloudExisted => MLChipVersionsManager.CDVersMgr.CloudChipVersions;

        /// <summary>
        /// Keys are the display names shown in listBox_ChipType and values are the chip ids they
        /// came from; the selection handler uses this map to get back from a name to an id.
        /// </summary>
        private Dictionary<string, int> _mapChipTypeToChipId = new Dictionary<string, int>();
        /// <summary>
        /// Static, so it is shared by every instance and grows across loads; LoadCloudChipList
        /// merges into it rather than rebuilding it.
        /// </summary>
        private static readonly Dictionary<int, List<MLChipReqVersion>> _CloudChipVersionsMap = new Dictionary<int, List<MLChipReqVersion>>();

        public UC_VersionManage()
        {
            InitializeComponent();

            // The setter has not run yet, so the backing field's default is applied to the group
            // box here.
            groupBox_CloudImport.Visible = this.CloudUpdateEnabled;

            crystalButton_LocalImport.Click += (s, e) => ChooseFile();
            crystalButton_Download.Click += (s, e) =>
            {
                DownloadChipBin();
            };
        }

        private void listBox_ChipType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var chipTypeSuffix = this.listBox_ChipType.SelectedItem?.ToString();
            if (string.IsNullOrWhiteSpace(chipTypeSuffix))
                return;

            // Every list item comes from InitChipType, so the key is present; a name missing from
            // the map would throw KeyNotFoundException.
            var chipId = _mapChipTypeToChipId[chipTypeSuffix];
            // Versions come from MLChipVersionsManager.AllChipReqVersions, not from
            // _CloudChipVersionsMap.
            var chipVers = MLChipVersionsManager.AllChipReqVersions[chipId];
            // Cleared first so versions of the previously selected type do not stay listed.
            this.listBox_ChipVersion.Items.Clear();
            foreach (var ver in chipVers)
                this.listBox_ChipVersion.Items.Add(ver.ChipVersion);
        }

        private void DownloadChipBin()
        {
            var chipTypeSuffix = this.listBox_ChipType.SelectedItem?.ToString();
            var chipVer = this.listBox_ChipVersion.SelectedItem?.ToString();
            var msg = string.Empty;
            // Both selections are required; for example, a chip type with no version picked shows
            // the incomplete-selection message in red, and nothing is downloaded.
            if (string.IsNullOrWhiteSpace(chipTypeSuffix) || string.IsNullOrWhiteSpace(chipVer))
            {
                MLCore.ChipUpdateLangPackage.Translate("MainTable", "AboutBox_About_invaildChipInfoSelection", out msg, "请选择完整的芯片下载信息");
                this.label_ImportRes.ForeColor = Color.Red;
                this.label_ImportRes.Text = msg;
                return;
            }

            // On a failed download the result label shows the failure text in red.
            if (MLChipVersionsManager.DownloadChipBin(chipTypeSuffix, chipVer, out var zipFilePath, out var chipHeader))
            {
                // Only the header is used afterwards; the zip path is just written to the console.
                Console.WriteLine(zipFilePath);
                WhenImportSuccessful(chipHeader);
            }
            else
            {
                MLCore.ChipUpdateLangPackage.Translate("MainTable", "AboutBox_About_failure", out msg, "导入芯片包失败！");
                this.label_ImportRes.ForeColor = Color.Red;
                this.label_ImportRes.Text = msg;
            }
        }


        private void ChooseFile()
        {
            string file = "";
            string msg = "";
            // Only the failure text is translated here, since success is reported through
            // ImportChip.
            MLCore.ChipUpdateLangPackage.Translate("MainTable", "AboutBox_About_failure", out msg, "导入芯片包失败！");

            // The using statement covers the following if, so the dialog is disposed once the
            // choice is handled; cancelling does nothing.
            using (OpenFileDialog openDlg = new OpenFileDialog())

            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                file = openDlg.FileName;
                // On success the file is handed to ImportChip, which runs ImportChipBin again and
                // reports that outcome.
                if (MLChipVersionsManager.ImportChipBin(file, out var header))
                {
                    ImportChip(file);
                }
                else
                {
                    this.label_ImportRes.ForeColor = Color.Red;
                    this.label_ImportRes.Text = msg;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadCloudChipList();
            InitChipType();

            // The language package is created only here, so the Translate calls in the button
            // handlers depend on the control having loaded first.
            MLCore.ChipUpdateLangPackage = new ChipUpdateLanguagePackage(this);
            MLCore.ChipUpdateLangPackage.UpdateLanguage(new string[] { Define.LanguageFileName, MLCore.FormLanguageFileName });
        }

        /// <summary>
        /// A chip id not yet in the map gets all its cloud versions as a new list. An existing id
        /// only gains versions whose string is not already present; for example, {V1, V2} merged
        /// with cloud {V2, V3} becomes {V1, V2, V3}. Every added entry gets MLVersionRequired
        /// "V1.0".
        /// </summary>
        private static void LoadCloudChipList()
        {
            // Refreshed first so that ChipIdCloudExisted is read after the update.
            RalsaTia.Shell.ChipDomainShellServices.Cloud.RefershCloudChipsInfo();
            foreach (var item in ChipIdCloudExisted)
            {
                if (_CloudChipVersionsMap.ContainsKey(item.Key))
                {
                    var chipVersion = _CloudChipVersionsMap[item.Key];
                    chipVersion.AddRange(item.Value.Where(x => !chipVersion.Exists(k => k.ChipVersion == x.Version)).Select(x => new MLChipReqVersion
                    {
                        ChipVersion = x.Version,
                        MLVersionRequired = "V1.0"
                    }));
                }
                else
                {
                    _CloudChipVersionsMap.Add(item.Key, item.Value.Select(x => new MLChipReqVersion
                    {
                        ChipVersion = x.Version,
                        MLVersionRequired = "V1.0"
                    }).ToList());
                }
            }
        }

        private void ImportChip(string file)
        {
            if (MLChipVersionsManager.ImportChipBin(file, out var header))
            {
                WhenImportSuccessful(header);
            }
            else
            {
                MLCore.ChipUpdateLangPackage.Translate("MainTable", "AboutBox_About_failure", out var msg, "导入芯片包失败！");
                this.label_ImportRes.ForeColor = Color.Red;
                this.label_ImportRes.Text = msg;
            }
        }

        private void WhenImportSuccessful(RalsaTia.Data.ChipHeader header)
        {
            // All three texts are translated up front, each with a Chinese fallback.
            MLCore.ChipUpdateLangPackage.Translate("MainTable", "AboutBox_About_successInfo", out var info, "导入芯片包成功，芯片头信息");
            MLCore.ChipUpdateLangPackage.Translate("MainTable", "AboutBox_About_success", out var msg, "导入芯片包成功");
            MLCore.ChipUpdateLangPackage.Translate("MainTable", "AboutBox_About_reset", out var resetmsg, "导入芯片包成功，检测到当前导入芯片与显示屏配置中的芯片相同，是否重置显示屏配置中的芯片数据？");

            this.label_ImportRes.ForeColor = Color.Green;
            this.label_ImportRes.Text = info + header.Name + "_" + header.Version;
            // The selected id goes through GetActualId before it is compared with header.Id; the
            // reset offer appears only when both the id and the version match the current chip.
            var chipId = ChipDomainChipGroups.GetActualId(MLCore.SelectedChipId);

            if (header.Id == chipId && header.Version == MLCore.SelectedChipVersion)
            {
                DialogResult result = MessageBox.Show(resetmsg, msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Yes switches to the imported chip's id and version and then confirms; No
                    // leaves the current configuration unchanged.
                    MLCore.SwitchChip(header.Id, header.Version, true);
                    MessageBox.Show(msg);
                }
            }
            else
            {
                // Any other chip just gets an information box with the header name and version.
                MessageBox.Show(info + "\r\n" + header.Name + "_" + header.Version, msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void InitChipType()
        {
            // Both lists are loaded before GetAllVaildChipId is queried, on every call.
            MLChipVersionsManager.LoadMLVersionList();
            MLChipVersionsManager.LoadMLChipList();
            var chips = MLChipVersionsManager.GetAllVaildChipId();
            this.listBox_ChipType.Items.Clear();
            foreach (var item in chips)
            {
                // '&' becomes '/'; for example, a cloud name "A&B" is shown and keyed as "A/B".
                var chipTypeSuffix = MLChipVersionsManager.GetCloudChipName(item).Replace('&', '/');
                // Dictionary.Add throws on a repeated key, so each display name must be unique.
                // Unlike the list box, this map is not cleared, so a second run of this method
                // with the same chips would throw.
                _mapChipTypeToChipId.Add(chipTypeSuffix, item);
                this.listBox_ChipType.Items.Add(chipTypeSuffix);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_ChipVersionList = new System.Windows.Forms.TabControl();
            this.tabPage_VersionManage = new System.Windows.Forms.TabPage();
            this.label_ImportRes = new System.Windows.Forms.Label();
            this.label_componentVer = new System.Windows.Forms.Label();
            this.label_currentExComponentVerInfo = new System.Windows.Forms.Label();
            this.groupBox_LocalImport = new System.Windows.Forms.GroupBox();
            this.crystalButton_LocalImport = new Nova.Control.CrystalButton();
            this.groupBox_CloudImport = new System.Windows.Forms.GroupBox();
            this.crystalButton_Download = new Nova.Control.CrystalButton();
            this.label_NoSupport = new System.Windows.Forms.Label();
            this.listBox_ChipType = new System.Windows.Forms.ListBox();
            this.label_ChipType = new System.Windows.Forms.Label();
            this.listBox_ChipVersion = new System.Windows.Forms.ListBox();
            this.label_ChipVersion = new System.Windows.Forms.Label();
            this.tabControl_ChipVersionList.SuspendLayout();
            this.tabPage_VersionManage.SuspendLayout();
            this.groupBox_LocalImport.SuspendLayout();
            this.groupBox_CloudImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_ChipVersionList
            // 
            this.tabControl_ChipVersionList.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl_ChipVersionList.Controls.Add(this.tabPage_VersionManage);
            this.tabControl_ChipVersionList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tabControl_ChipVersionList.Location = new System.Drawing.Point(3, 3);
            this.tabControl_ChipVersionList.Name = "tabControl_ChipVersionList";
            this.tabControl_ChipVersionList.SelectedIndex = 0;
            this.tabControl_ChipVersionList.Size = new System.Drawing.Size(563, 623);
            this.tabControl_ChipVersionList.TabIndex = 0;
            // 
            // tabPage_VersionManage
            // 
            this.tabPage_VersionManage.Controls.Add(this.label_ImportRes);
            this.tabPage_VersionManage.Controls.Add(this.label_componentVer);
            this.tabPage_VersionManage.Controls.Add(this.label_currentExComponentVerInfo);
            this.tabPage_VersionManage.Controls.Add(this.groupBox_LocalImport);
            this.tabPage_VersionManage.Controls.Add(this.groupBox_CloudImport);
            this.tabPage_VersionManage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tabPage_VersionManage.Location = new System.Drawing.Point(4, 22);
            this.tabPage_VersionManage.Name = "tabPage_VersionManage";
            this.tabPage_VersionManage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_VersionManage.Size = new System.Drawing.Size(555, 597);
            this.tabPage_VersionManage.TabIndex = 0;
            this.tabPage_VersionManage.Text = "芯片版本更新";
            this.tabPage_VersionManage.UseVisualStyleBackColor = true;
            // 
            // label_ImportRes
            // 
            this.label_ImportRes.AutoSize = true;
            this.label_ImportRes.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_ImportRes.Location = new System.Drawing.Point(19, 569);
            this.label_ImportRes.Name = "label_ImportRes";
            this.label_ImportRes.Size = new System.Drawing.Size(101, 12);
            this.label_ImportRes.TabIndex = 9;
            this.label_ImportRes.Text = "导入芯片包信息：";
            // 
            // label_componentVer
            // 
            this.label_componentVer.AutoSize = true;
            this.label_componentVer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_componentVer.Location = new System.Drawing.Point(225, 16);
            this.label_componentVer.Name = "label_componentVer";
            this.label_componentVer.Size = new System.Drawing.Size(29, 12);
            this.label_componentVer.TabIndex = 10;
            this.label_componentVer.Text = "V1.0";
            this.label_componentVer.Visible = false;
            // 
            // label_currentExComponentVerInfo
            // 
            this.label_currentExComponentVerInfo.AutoSize = true;
            this.label_currentExComponentVerInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_currentExComponentVerInfo.Location = new System.Drawing.Point(12, 16);
            this.label_currentExComponentVerInfo.Name = "label_currentExComponentVerInfo";
            this.label_currentExComponentVerInfo.Size = new System.Drawing.Size(161, 12);
            this.label_currentExComponentVerInfo.TabIndex = 8;
            this.label_currentExComponentVerInfo.Text = "当前芯片扩展支持组件版本：";
            this.label_currentExComponentVerInfo.Visible = false;
            // 
            // groupBox_LocalImport
            // 
            this.groupBox_LocalImport.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_LocalImport.Controls.Add(this.crystalButton_LocalImport);
            this.groupBox_LocalImport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.groupBox_LocalImport.Location = new System.Drawing.Point(14, 43);
            this.groupBox_LocalImport.Name = "groupBox_LocalImport";
            this.groupBox_LocalImport.Size = new System.Drawing.Size(533, 70);
            this.groupBox_LocalImport.TabIndex = 7;
            this.groupBox_LocalImport.TabStop = false;
            this.groupBox_LocalImport.Text = "本地导入";
            // 
            // crystalButton_LocalImport
            // 
            this.crystalButton_LocalImport.AutoEllipsis = true;
            this.crystalButton_LocalImport.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LocalImport.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LocalImport.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LocalImport.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LocalImport.ButtonCornorRadius = 5;
            this.crystalButton_LocalImport.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LocalImport.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LocalImport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.crystalButton_LocalImport.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LocalImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LocalImport.IsButtonFoucs = false;
            this.crystalButton_LocalImport.Location = new System.Drawing.Point(22, 25);
            this.crystalButton_LocalImport.Name = "crystalButton_LocalImport";
            this.crystalButton_LocalImport.Size = new System.Drawing.Size(108, 30);
            this.crystalButton_LocalImport.TabIndex = 8;
            this.crystalButton_LocalImport.Text = "选择文件";
            this.crystalButton_LocalImport.Transparency = 50;
            this.crystalButton_LocalImport.UseVisualStyleBackColor = false;
            // 
            // groupBox_CloudImport
            // 
            this.groupBox_CloudImport.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_CloudImport.Controls.Add(this.crystalButton_Download);
            this.groupBox_CloudImport.Controls.Add(this.label_NoSupport);
            this.groupBox_CloudImport.Controls.Add(this.listBox_ChipType);
            this.groupBox_CloudImport.Controls.Add(this.label_ChipType);
            this.groupBox_CloudImport.Controls.Add(this.listBox_ChipVersion);
            this.groupBox_CloudImport.Controls.Add(this.label_ChipVersion);
            this.groupBox_CloudImport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.groupBox_CloudImport.Location = new System.Drawing.Point(14, 119);
            this.groupBox_CloudImport.Name = "groupBox_CloudImport";
            this.groupBox_CloudImport.Size = new System.Drawing.Size(533, 442);
            this.groupBox_CloudImport.TabIndex = 6;
            this.groupBox_CloudImport.TabStop = false;
            this.groupBox_CloudImport.Text = "云端下载";
            // 
            // crystalButton_Download
            // 
            this.crystalButton_Download.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Download.AutoEllipsis = true;
            this.crystalButton_Download.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Download.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Download.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Download.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Download.ButtonCornorRadius = 5;
            this.crystalButton_Download.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Download.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Download.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.crystalButton_Download.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Download.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Download.IsButtonFoucs = false;
            this.crystalButton_Download.Location = new System.Drawing.Point(437, 402);
            this.crystalButton_Download.Name = "crystalButton_Download";
            this.crystalButton_Download.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_Download.TabIndex = 7;
            this.crystalButton_Download.Text = "下载";
            this.crystalButton_Download.Transparency = 50;
            this.crystalButton_Download.UseVisualStyleBackColor = false;
            // 
            // label_NoSupport
            // 
            this.label_NoSupport.AutoSize = true;
            this.label_NoSupport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_NoSupport.Location = new System.Drawing.Point(211, 209);
            this.label_NoSupport.Name = "label_NoSupport";
            this.label_NoSupport.Size = new System.Drawing.Size(89, 12);
            this.label_NoSupport.TabIndex = 6;
            this.label_NoSupport.Text = "暂不支持该功能";
            this.label_NoSupport.Visible = false;
            // 
            // listBox_ChipType
            // 
            this.listBox_ChipType.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left);
            this.listBox_ChipType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.listBox_ChipType.FormattingEnabled = true;
            this.listBox_ChipType.ItemHeight = 12;
            this.listBox_ChipType.Location = new System.Drawing.Point(22, 57);
            this.listBox_ChipType.Name = "listBox_ChipType";
            this.listBox_ChipType.Size = new System.Drawing.Size(217, 328);
            this.listBox_ChipType.TabIndex = 0;
            this.listBox_ChipType.SelectedIndexChanged += new System.EventHandler(this.listBox_ChipType_SelectedIndexChanged);
            // 
            // label_ChipType
            // 
            this.label_ChipType.AutoSize = true;
            this.label_ChipType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_ChipType.Location = new System.Drawing.Point(19, 22);
            this.label_ChipType.Name = "label_ChipType";
            this.label_ChipType.Size = new System.Drawing.Size(53, 12);
            this.label_ChipType.TabIndex = 2;
            this.label_ChipType.Text = "芯片类型";
            // 
            // listBox_ChipVersion
            // 
            this.listBox_ChipVersion.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left);
            this.listBox_ChipVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.listBox_ChipVersion.FormattingEnabled = true;
            this.listBox_ChipVersion.ItemHeight = 12;
            this.listBox_ChipVersion.Location = new System.Drawing.Point(299, 57);
            this.listBox_ChipVersion.Name = "listBox_ChipVersion";
            this.listBox_ChipVersion.Size = new System.Drawing.Size(217, 328);
            this.listBox_ChipVersion.TabIndex = 1;
            // 
            // label_ChipVersion
            // 
            this.label_ChipVersion.AutoSize = true;
            this.label_ChipVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_ChipVersion.Location = new System.Drawing.Point(297, 22);
            this.label_ChipVersion.Name = "label_ChipVersion";
            this.label_ChipVersion.Size = new System.Drawing.Size(53, 12);
            this.label_ChipVersion.TabIndex = 2;
            this.label_ChipVersion.Text = "芯片版本";
            // 
            // UC_VersionManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_ChipVersionList);
            this.Name = "UC_VersionManage";
            this.Size = new System.Drawing.Size(566, 626);
            this.tabControl_ChipVersionList.ResumeLayout(false);
            this.tabPage_VersionManage.ResumeLayout(false);
            this.tabPage_VersionManage.PerformLayout();
            this.groupBox_LocalImport.ResumeLayout(false);
            this.groupBox_CloudImport.ResumeLayout(false);
            this.groupBox_CloudImport.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
