/*
 * Shows a restore dialog where the user picks one of three restore scopes and a .pbk backup file;
 * after it closes with OK, the caller reads RestoreType and BackUpFileName. The constructor builds
 * the controls, loads this form's language text and string table, then applies the shared font. On
 * Load the radio buttons are set from _restoreType. The three CheckedChanged handlers write the
 * user's choice back into that field. The Recover button closes with OK only once a file path is
 * shown, while Cancel closes through its designer-set DialogResult.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class Form_RecoverSystemConfig : Form
    {
        #region Member

        /// <summary>
        /// 字符串哈希表
        /// </summary>
        private Hashtable _hsTable;

        /// <summary>
        /// 还原类型
        /// </summary>
        private Common.RestoreType _restoreType = Common.RestoreType.AllSystem;

        /// <summary>
        /// 备份文件名
        /// </summary>
        private string _backUpFileName;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_RecoverScan;
        private System.Windows.Forms.RadioButton radioButton_RecoverSender;
        private System.Windows.Forms.RadioButton radioButton_RecoverSystem;
        private System.Windows.Forms.TextBox textBox_FilePath;
        private System.Windows.Forms.Label label_BackUpFile;
        private System.Windows.Forms.Label label_RemarkInfo;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_SelectFile;
        private Nova.Control.CrystalButton crystalButton_Recover;
        private System.Windows.Forms.Label label_Hint;

        #endregion

        #region Property

        /// <summary>
        /// 还原类别
        /// </summary>
        public Common.RestoreType RestoreType
        {
            // Setting this affects the radio buttons only if done before Load, because
            // InitialRestoreType reads the field once at Load.
            get { return this._restoreType; }
            set { this._restoreType = value; }
        }

        /// <summary>
        /// 备份文件名
        /// </summary>
        public string BackUpFileName
        {
            // Stays null until a file is picked in the open dialog; cancelling that dialog keeps
            // the earlier value.
            get { return this._backUpFileName; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_RecoverSystemConfig()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since it updates this form's controls and fills
            // _hsTable, which the click handlers read for message text.
            UpdateLanguage();

            UpdateFont();
        }

        #endregion

        public void UpdateLanguage()
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, this);

            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_LEDScreenConfig.LanguageFileName, "Form_LEDScreenConfig_String", out this._hsTable);
        }

        public void UpdateFont()
        {
            // Attach comes first so the following UpdateFont reaches this form's controls.
            Form_LEDScreenConfig.FontAdjuster.Attach(this);

            Form_LEDScreenConfig.FontAdjuster.UpdateFont(Form_LEDScreenConfig.CurrentFont);
        }

        #region 事件

        private void Form_RecoverSystemConfig_Load(object sender, EventArgs e)
        {
            InitialRestoreType(this._restoreType);
        }

        /// <summary>
        /// 初始化还原类型
        /// </summary>
        private void InitialRestoreType(Common.RestoreType type)
        {
            // Any value outside the three named cases shows the whole-system option, as AllSystem
            // does.
            switch (type)
            {
                case Common.RestoreType.Sender:
                    // Setting a button's Checked to true raises its CheckedChanged, and that
                    // handler records the matching type in _restoreType.
                    this.radioButton_RecoverSender.Checked = true;
                    this.radioButton_RecoverScan.Checked = false;
                    this.radioButton_RecoverSystem.Checked = false;
                    break;

                case Common.RestoreType.Scander:
                    this.radioButton_RecoverSender.Checked = false;
                    this.radioButton_RecoverScan.Checked = true;
                    this.radioButton_RecoverSystem.Checked = false;
                    break;

                case Common.RestoreType.AllSystem:
                    this.radioButton_RecoverSender.Checked = false;
                    this.radioButton_RecoverScan.Checked = false;
                    this.radioButton_RecoverSystem.Checked = true;
                    break;

                default:
                    this.radioButton_RecoverSender.Checked = false;
                    this.radioButton_RecoverScan.Checked = false;
                    this.radioButton_RecoverSystem.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// All three handlers are identical. Each reads the whole group in a fixed order rather
        /// than only its own button, so the result depends only on which button is checked. If none
        /// is checked, _restoreType keeps its value.
        /// </summary>
        private void radioButton_RecoverSystem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_RecoverSystem.Checked)
            {
                this._restoreType = Common.RestoreType.AllSystem;
            }
            else if (this.radioButton_RecoverSender.Checked)
            {
                this._restoreType = Common.RestoreType.Sender;
            }
            else if (this.radioButton_RecoverScan.Checked)
            {
                this._restoreType = Common.RestoreType.Scander;
            }
        }

        /// <summary>
        /// Same group-wide mapping as radioButton_RecoverSystem_CheckedChanged.
        /// </summary>
        private void radioButton_RecoverSender_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_RecoverSystem.Checked)
            {
                this._restoreType = Common.RestoreType.AllSystem;
            }
            else if (this.radioButton_RecoverSender.Checked)
            {
                this._restoreType = Common.RestoreType.Sender;
            }
            else if (this.radioButton_RecoverScan.Checked)
            {
                this._restoreType = Common.RestoreType.Scander;
            }
        }

        /// <summary>
        /// Same group-wide mapping as radioButton_RecoverSystem_CheckedChanged.
        /// </summary>
        private void radioButton_RecoverScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_RecoverSystem.Checked)
            {
                this._restoreType = Common.RestoreType.AllSystem;
            }
            else if (this.radioButton_RecoverSender.Checked)
            {
                this._restoreType = Common.RestoreType.Sender;
            }
            else if (this.radioButton_RecoverScan.Checked)
            {
                this._restoreType = Common.RestoreType.Scander;
            }
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void crystalButton_SelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            string strTitle = string.Empty;
            try
            {
                // When the key is not found in _hsTable, the built-in Chinese title is used
                // instead.
                if (!Common.CustomTransform.GetLanguageString("BackUpFile", this._hsTable, out strTitle))
                {
                    strTitle = "备份文件";
                }

                // Produces "title(*.pbk)|*.pbk;", so the dialog lists only .pbk files.
                openFileDialog.Filter = strTitle + "(*.pbk)|*.pbk;";
                // Cancelling returns here and leaves both the field and the text box unchanged;
                // the finally block still disposes the dialog.
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The field and the read-only text box are set together, so the Recover check on
                // the text box matches BackUpFileName.
                this._backUpFileName = openFileDialog.FileName;

                this.textBox_FilePath.Text = this._backUpFileName;
            }
            catch { }
            finally
            {
                openFileDialog.Dispose();
            }
        }

        /// <summary>
        /// 点击还原按键
        /// </summary>
        private void crystalButton_Recover_Click(object sender, EventArgs e)
        {
            // A call from another thread re-enters this handler on the UI thread through Invoke
            // and then returns, so the checks below run only on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.crystalButton_Recover_Click(sender, e);
                }));
                return;
            }
            // The text box is read-only, so it is empty exactly when no file has been chosen in
            // the open dialog.
            if (this.textBox_FilePath.Text == "")
            {
                string strTitle = string.Empty;
                if (!Common.CustomTransform.GetLanguageString("SelectBackUpFile", this._hsTable, out strTitle))
                {
                    strTitle = "请选择备份文件！";
                }

                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTitle, "", MessageBoxButtons.OK);
                return;
            }
            
            // Setting DialogResult closes a modally shown form and returns OK to the caller, which
            // then reads RestoreType and BackUpFileName.
            DialogResult = DialogResult.OK;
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
        /// Cancel gets DialogResult.Cancel, so it closes the dialog without a handler. Recover has
        /// no DialogResult, so its click handler decides whether to close. label_Hint starts
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_Hint = new System.Windows.Forms.Label();
            this.label_RemarkInfo = new System.Windows.Forms.Label();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_Recover = new Nova.Control.CrystalButton();
            this.crystalButton_SelectFile = new Nova.Control.CrystalButton();
            this.textBox_FilePath = new System.Windows.Forms.TextBox();
            this.label_BackUpFile = new System.Windows.Forms.Label();
            this.radioButton_RecoverScan = new System.Windows.Forms.RadioButton();
            this.radioButton_RecoverSender = new System.Windows.Forms.RadioButton();
            this.radioButton_RecoverSystem = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_Hint);
            this.panel1.Controls.Add(this.label_RemarkInfo);
            this.panel1.Controls.Add(this.crystalButton_Cancel);
            this.panel1.Controls.Add(this.crystalButton_Recover);
            this.panel1.Controls.Add(this.crystalButton_SelectFile);
            this.panel1.Controls.Add(this.textBox_FilePath);
            this.panel1.Controls.Add(this.label_BackUpFile);
            this.panel1.Controls.Add(this.radioButton_RecoverScan);
            this.panel1.Controls.Add(this.radioButton_RecoverSender);
            this.panel1.Controls.Add(this.radioButton_RecoverSystem);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(496, 242);
            this.panel1.TabIndex = 0;
            // 
            // label_Hint
            // 
            this.label_Hint.AutoEllipsis = true;
            this.label_Hint.Location = new System.Drawing.Point(21, 211);
            this.label_Hint.Name = "label_Hint";
            this.label_Hint.Size = new System.Drawing.Size(415, 12);
            this.label_Hint.TabIndex = 9;
            this.label_Hint.Text = "说明：备份/还原过程中，监控会暂停";
            this.label_Hint.Visible = false;
            // 
            // label_RemarkInfo
            // 
            this.label_RemarkInfo.AutoEllipsis = true;
            this.label_RemarkInfo.Location = new System.Drawing.Point(19, 191);
            this.label_RemarkInfo.Name = "label_RemarkInfo";
            this.label_RemarkInfo.Size = new System.Drawing.Size(437, 12);
            this.label_RemarkInfo.TabIndex = 8;
            this.label_RemarkInfo.Text = "还原操作会将整个系统（发送卡、接收卡）当前的运行状态还原到备份文件的状态";
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(147, 129);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(70, 30);
            this.crystalButton_Cancel.TabIndex = 7;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // crystalButton_Recover
            // 
            this.crystalButton_Recover.AutoEllipsis = true;
            this.crystalButton_Recover.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Recover.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Recover.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Recover.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Recover.ButtonCornorRadius = 3;
            this.crystalButton_Recover.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Recover.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Recover.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Recover.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Recover.IsButtonFoucs = false;
            this.crystalButton_Recover.Location = new System.Drawing.Point(23, 129);
            this.crystalButton_Recover.Name = "crystalButton_Recover";
            this.crystalButton_Recover.Size = new System.Drawing.Size(70, 30);
            this.crystalButton_Recover.TabIndex = 6;
            this.crystalButton_Recover.Text = "还原";
            this.crystalButton_Recover.Transparency = 50;
            this.crystalButton_Recover.UseVisualStyleBackColor = false;
            this.crystalButton_Recover.Click += new System.EventHandler(this.crystalButton_Recover_Click);
            // 
            // crystalButton_SelectFile
            // 
            this.crystalButton_SelectFile.AutoEllipsis = true;
            this.crystalButton_SelectFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SelectFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SelectFile.ButtonCornorRadius = 3;
            this.crystalButton_SelectFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SelectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SelectFile.IsButtonFoucs = false;
            this.crystalButton_SelectFile.Location = new System.Drawing.Point(383, 72);
            this.crystalButton_SelectFile.Name = "crystalButton_SelectFile";
            this.crystalButton_SelectFile.Size = new System.Drawing.Size(70, 30);
            this.crystalButton_SelectFile.TabIndex = 5;
            this.crystalButton_SelectFile.Text = "浏览";
            this.crystalButton_SelectFile.Transparency = 50;
            this.crystalButton_SelectFile.UseVisualStyleBackColor = false;
            this.crystalButton_SelectFile.Click += new System.EventHandler(this.crystalButton_SelectFile_Click);
            // 
            // textBox_FilePath
            // 
            this.textBox_FilePath.Location = new System.Drawing.Point(83, 78);
            this.textBox_FilePath.Name = "textBox_FilePath";
            this.textBox_FilePath.ReadOnly = true;
            this.textBox_FilePath.Size = new System.Drawing.Size(284, 21);
            this.textBox_FilePath.TabIndex = 4;
            // 
            // label_BackUpFile
            // 
            this.label_BackUpFile.AutoEllipsis = true;
            this.label_BackUpFile.Location = new System.Drawing.Point(19, 81);
            this.label_BackUpFile.Name = "label_BackUpFile";
            this.label_BackUpFile.Size = new System.Drawing.Size(53, 12);
            this.label_BackUpFile.TabIndex = 3;
            this.label_BackUpFile.Text = "备份文件";
            // 
            // radioButton_RecoverScan
            // 
            this.radioButton_RecoverScan.AutoEllipsis = true;
            this.radioButton_RecoverScan.Location = new System.Drawing.Point(314, 27);
            this.radioButton_RecoverScan.Name = "radioButton_RecoverScan";
            this.radioButton_RecoverScan.Size = new System.Drawing.Size(121, 16);
            this.radioButton_RecoverScan.TabIndex = 2;
            this.radioButton_RecoverScan.TabStop = true;
            this.radioButton_RecoverScan.Text = "还原接收卡配置";
            this.radioButton_RecoverScan.UseVisualStyleBackColor = true;
            this.radioButton_RecoverScan.CheckedChanged += new System.EventHandler(this.radioButton_RecoverScan_CheckedChanged);
            // 
            // radioButton_RecoverSender
            // 
            this.radioButton_RecoverSender.AutoEllipsis = true;
            this.radioButton_RecoverSender.Location = new System.Drawing.Point(160, 27);
            this.radioButton_RecoverSender.Name = "radioButton_RecoverSender";
            this.radioButton_RecoverSender.Size = new System.Drawing.Size(123, 16);
            this.radioButton_RecoverSender.TabIndex = 1;
            this.radioButton_RecoverSender.TabStop = true;
            this.radioButton_RecoverSender.Text = "还原发送卡配置";
            this.radioButton_RecoverSender.UseVisualStyleBackColor = true;
            this.radioButton_RecoverSender.CheckedChanged += new System.EventHandler(this.radioButton_RecoverSender_CheckedChanged);
            // 
            // radioButton_RecoverSystem
            // 
            this.radioButton_RecoverSystem.AutoEllipsis = true;
            this.radioButton_RecoverSystem.Location = new System.Drawing.Point(23, 27);
            this.radioButton_RecoverSystem.Name = "radioButton_RecoverSystem";
            this.radioButton_RecoverSystem.Size = new System.Drawing.Size(110, 16);
            this.radioButton_RecoverSystem.TabIndex = 0;
            this.radioButton_RecoverSystem.TabStop = true;
            this.radioButton_RecoverSystem.Text = "还原系统配置";
            this.radioButton_RecoverSystem.UseVisualStyleBackColor = true;
            this.radioButton_RecoverSystem.CheckedChanged += new System.EventHandler(this.radioButton_RecoverSystem_CheckedChanged);
            // 
            // Form_RecoverSystemConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(496, 242);
            this.Controls.Add(this.panel1);
            this.Name = "Form_RecoverSystemConfig";
            this.Text = "还原系统配置";
            this.Load += new System.EventHandler(this.Form_RecoverSystemConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
