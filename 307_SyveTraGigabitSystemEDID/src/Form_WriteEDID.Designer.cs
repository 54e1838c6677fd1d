using Nova.Control;
namespace SyveTra.GigabitSystem.EDID
{
    partial class Form_WriteEDID
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_CurVersion = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.groupBox_VersionInfo = new System.Windows.Forms.GroupBox();
            this.label_UpdateVersion = new System.Windows.Forms.Label();
            this.crystalButton_UpdateVersion = new Nova.Control.CrystalButton();
            this.crystalButton_Update = new Nova.Control.CrystalButton();
            this.label_UpateVersion = new System.Windows.Forms.Label();
            this.groupBox_UpDate = new System.Windows.Forms.GroupBox();
            this.crystalButton_Write = new Nova.Control.CrystalButton();
            this.checkBox_DefaultPath = new System.Windows.Forms.CheckBox();
            this.crystalButton_Browse = new Nova.Control.CrystalButton();
            this.textBox_EDIDPath = new System.Windows.Forms.TextBox();
            this.label_BrowsePath = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.timer_UpdateProcess = new System.Windows.Forms.Timer(this.components);
            this.groupBox_SelectCOM = new System.Windows.Forms.GroupBox();
            this.comboBox_SerilPort = new System.Windows.Forms.ComboBox();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.groupBox_VersionInfo.SuspendLayout();
            this.groupBox_UpDate.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox_SelectCOM.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_CurVersion
            // 
            this.label_CurVersion.AutoSize = true;
            this.label_CurVersion.Location = new System.Drawing.Point(19, 31);
            this.label_CurVersion.Name = "label_CurVersion";
            this.label_CurVersion.Size = new System.Drawing.Size(59, 12);
            this.label_CurVersion.TabIndex = 0;
            this.label_CurVersion.Text = "当前版本:";
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(127, 29);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(47, 12);
            this.label_Version.TabIndex = 1;
            this.label_Version.Text = "V 3.1.0";
            // 
            // groupBox_VersionInfo
            // 
            this.groupBox_VersionInfo.Controls.Add(this.label_UpdateVersion);
            this.groupBox_VersionInfo.Controls.Add(this.crystalButton_UpdateVersion);
            this.groupBox_VersionInfo.Controls.Add(this.label_CurVersion);
            this.groupBox_VersionInfo.Controls.Add(this.label_Version);
            this.groupBox_VersionInfo.Controls.Add(this.crystalButton_Update);
            this.groupBox_VersionInfo.Controls.Add(this.label_UpateVersion);
            this.groupBox_VersionInfo.Location = new System.Drawing.Point(12, 70);
            this.groupBox_VersionInfo.Name = "groupBox_VersionInfo";
            this.groupBox_VersionInfo.Size = new System.Drawing.Size(453, 99);
            this.groupBox_VersionInfo.TabIndex = 3;
            this.groupBox_VersionInfo.TabStop = false;
            this.groupBox_VersionInfo.Text = "EDID升级";
            // 
            // label_UpdateVersion
            // 
            this.label_UpdateVersion.AutoSize = true;
            this.label_UpdateVersion.Location = new System.Drawing.Point(127, 65);
            this.label_UpdateVersion.Name = "label_UpdateVersion";
            this.label_UpdateVersion.Size = new System.Drawing.Size(47, 12);
            this.label_UpdateVersion.TabIndex = 8;
            this.label_UpdateVersion.Text = "V 3.1.0";
            // 
            // crystalButton_UpdateVersion
            // 
            this.crystalButton_UpdateVersion.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_UpdateVersion.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_UpdateVersion.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_UpdateVersion.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_UpdateVersion.ButtonCornorRadius = 3;
            this.crystalButton_UpdateVersion.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_UpdateVersion.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_UpdateVersion.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_UpdateVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_UpdateVersion.IsButtonFoucs = false;
            this.crystalButton_UpdateVersion.Location = new System.Drawing.Point(379, 20);
            this.crystalButton_UpdateVersion.Name = "crystalButton_UpdateVersion";
            this.crystalButton_UpdateVersion.Size = new System.Drawing.Size(68, 30);
            this.crystalButton_UpdateVersion.TabIndex = 2;
            this.crystalButton_UpdateVersion.Text = "刷新";
            this.crystalButton_UpdateVersion.Transparency = 50;
            this.crystalButton_UpdateVersion.UseVisualStyleBackColor = false;
            this.crystalButton_UpdateVersion.Click += new System.EventHandler(this.crystalButton_UpdateVersion_Click);
            // 
            // crystalButton_Update
            // 
            this.crystalButton_Update.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Update.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Update.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Update.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Update.ButtonCornorRadius = 3;
            this.crystalButton_Update.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Update.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Update.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Update.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Update.IsButtonFoucs = false;
            this.crystalButton_Update.Location = new System.Drawing.Point(379, 56);
            this.crystalButton_Update.Name = "crystalButton_Update";
            this.crystalButton_Update.Size = new System.Drawing.Size(68, 30);
            this.crystalButton_Update.TabIndex = 3;
            this.crystalButton_Update.Text = "升级";
            this.crystalButton_Update.Transparency = 50;
            this.crystalButton_Update.UseVisualStyleBackColor = false;
            this.crystalButton_Update.Click += new System.EventHandler(this.crystalButton_Update_Click);
            // 
            // label_UpateVersion
            // 
            this.label_UpateVersion.AutoSize = true;
            this.label_UpateVersion.Location = new System.Drawing.Point(19, 65);
            this.label_UpateVersion.Name = "label_UpateVersion";
            this.label_UpateVersion.Size = new System.Drawing.Size(47, 12);
            this.label_UpateVersion.TabIndex = 1;
            this.label_UpateVersion.Text = "新版本:";
            // 
            // groupBox_UpDate
            // 
            this.groupBox_UpDate.Controls.Add(this.crystalButton_Write);
            this.groupBox_UpDate.Controls.Add(this.checkBox_DefaultPath);
            this.groupBox_UpDate.Controls.Add(this.crystalButton_Browse);
            this.groupBox_UpDate.Controls.Add(this.textBox_EDIDPath);
            this.groupBox_UpDate.Controls.Add(this.label_BrowsePath);
            this.groupBox_UpDate.Location = new System.Drawing.Point(12, 175);
            this.groupBox_UpDate.Name = "groupBox_UpDate";
            this.groupBox_UpDate.Size = new System.Drawing.Size(453, 145);
            this.groupBox_UpDate.TabIndex = 4;
            this.groupBox_UpDate.TabStop = false;
            this.groupBox_UpDate.Text = "自定义EDID文件";
            // 
            // crystalButton_Write
            // 
            this.crystalButton_Write.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Write.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Write.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Write.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Write.ButtonCornorRadius = 3;
            this.crystalButton_Write.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Write.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Write.Enabled = false;
            this.crystalButton_Write.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Write.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Write.IsButtonFoucs = false;
            this.crystalButton_Write.Location = new System.Drawing.Point(379, 91);
            this.crystalButton_Write.Name = "crystalButton_Write";
            this.crystalButton_Write.Size = new System.Drawing.Size(68, 30);
            this.crystalButton_Write.TabIndex = 8;
            this.crystalButton_Write.Text = "烧写";
            this.crystalButton_Write.Transparency = 50;
            this.crystalButton_Write.UseVisualStyleBackColor = false;
            this.crystalButton_Write.Click += new System.EventHandler(this.crystalButton_Write_Click);
            // 
            // checkBox_DefaultPath
            // 
            this.checkBox_DefaultPath.AutoSize = true;
            this.checkBox_DefaultPath.Location = new System.Drawing.Point(21, 29);
            this.checkBox_DefaultPath.Name = "checkBox_DefaultPath";
            this.checkBox_DefaultPath.Size = new System.Drawing.Size(108, 16);
            this.checkBox_DefaultPath.TabIndex = 7;
            this.checkBox_DefaultPath.Text = "自定义EDID文件";
            this.checkBox_DefaultPath.UseVisualStyleBackColor = true;
            this.checkBox_DefaultPath.CheckedChanged += new System.EventHandler(this.checkBox_DefaultPath_CheckedChanged);
            // 
            // crystalButton_Browse
            // 
            this.crystalButton_Browse.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Browse.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Browse.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Browse.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Browse.ButtonCornorRadius = 3;
            this.crystalButton_Browse.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Browse.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Browse.Enabled = false;
            this.crystalButton_Browse.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Browse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Browse.IsButtonFoucs = false;
            this.crystalButton_Browse.Location = new System.Drawing.Point(379, 55);
            this.crystalButton_Browse.Name = "crystalButton_Browse";
            this.crystalButton_Browse.Size = new System.Drawing.Size(68, 30);
            this.crystalButton_Browse.TabIndex = 6;
            this.crystalButton_Browse.Text = "浏览";
            this.crystalButton_Browse.Transparency = 50;
            this.crystalButton_Browse.UseVisualStyleBackColor = false;
            this.crystalButton_Browse.Click += new System.EventHandler(this.crystalButton_Browse_Click);
            // 
            // textBox_EDIDPath
            // 
            this.textBox_EDIDPath.Location = new System.Drawing.Point(129, 61);
            this.textBox_EDIDPath.Name = "textBox_EDIDPath";
            this.textBox_EDIDPath.ReadOnly = true;
            this.textBox_EDIDPath.Size = new System.Drawing.Size(227, 21);
            this.textBox_EDIDPath.TabIndex = 5;
            // 
            // label_BrowsePath
            // 
            this.label_BrowsePath.AutoSize = true;
            this.label_BrowsePath.Location = new System.Drawing.Point(33, 64);
            this.label_BrowsePath.Name = "label_BrowsePath";
            this.label_BrowsePath.Size = new System.Drawing.Size(59, 12);
            this.label_BrowsePath.TabIndex = 4;
            this.label_BrowsePath.Text = "文件路径:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(219)))), ((int)(((byte)(235)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusInfo,
            this.toolStripProgressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 330);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(477, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusInfo
            // 
            this.StatusInfo.Name = "StatusInfo";
            this.StatusInfo.Size = new System.Drawing.Size(360, 17);
            this.StatusInfo.Spring = true;
            this.StatusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // timer_UpdateProcess
            // 
            this.timer_UpdateProcess.Tick += new System.EventHandler(this.timer_UpdateProcess_Tick);
            // 
            // groupBox_SelectCOM
            // 
            this.groupBox_SelectCOM.Controls.Add(this.comboBox_SerilPort);
            this.groupBox_SelectCOM.Controls.Add(this.label_CurrentSerialPort);
            this.groupBox_SelectCOM.Location = new System.Drawing.Point(12, 3);
            this.groupBox_SelectCOM.Name = "groupBox_SelectCOM";
            this.groupBox_SelectCOM.Size = new System.Drawing.Size(453, 61);
            this.groupBox_SelectCOM.TabIndex = 6;
            this.groupBox_SelectCOM.TabStop = false;
            this.groupBox_SelectCOM.Text = "选择串口";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(161, 26);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(117, 20);
            this.comboBox_SerilPort.TabIndex = 1;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectSerialPort_SelectedIndexChanged);
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoSize = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(19, 29);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(95, 12);
            this.label_CurrentSerialPort.TabIndex = 0;
            this.label_CurrentSerialPort.Text = "当前操作的串口:";
            // 
            // Form_WriteEDID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(477, 352);
            this.Controls.Add(this.groupBox_SelectCOM);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox_UpDate);
            this.Controls.Add(this.groupBox_VersionInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form_WriteEDID";
            this.Text = "EDID升级窗口";
            this.Load += new System.EventHandler(this.Form_WriteEDID_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_WriteEDID_KeyPress);
            this.groupBox_VersionInfo.ResumeLayout(false);
            this.groupBox_VersionInfo.PerformLayout();
            this.groupBox_UpDate.ResumeLayout(false);
            this.groupBox_UpDate.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox_SelectCOM.ResumeLayout(false);
            this.groupBox_SelectCOM.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_CurVersion;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.GroupBox groupBox_VersionInfo;
        private CrystalButton crystalButton_UpdateVersion;
        private System.Windows.Forms.GroupBox groupBox_UpDate;
        private System.Windows.Forms.Label label_UpateVersion;
        private CrystalButton crystalButton_Update;
        private System.Windows.Forms.TextBox textBox_EDIDPath;
        private CrystalButton crystalButton_Browse;
        private System.Windows.Forms.Label label_UpdateVersion;
        private System.Windows.Forms.CheckBox checkBox_DefaultPath;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusInfo;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.Timer timer_UpdateProcess;
        private CrystalButton crystalButton_Write;
        private System.Windows.Forms.Label label_BrowsePath;
        private System.Windows.Forms.GroupBox groupBox_SelectCOM;
        private System.Windows.Forms.ComboBox comboBox_SerilPort;
        private System.Windows.Forms.Label label_CurrentSerialPort;
    }
}
